/*
 * Defines binary messages for three refresh request/response pairs and one purchase record, each
 * implementing IDarMsg the same way. Save writes the required fields in declaration order through
 * StreamHelper, then a one-byte count of optional fields, which is always zero here.
 * SaveWithoutOptional writes only the required fields. Load reads the same layout back, then steps
 * over any optional entries a sender appended, using each entry's header type, without storing
 * them. GetLength predicts the size of Save output, and ToString renders the fields as JSON
 * through SaveJSON.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Request message with only the sequence key; on the wire it is 4 bytes for seqKey plus the
	/// optional-field count byte.
	/// </summary>
	public class RefreshBonusRewardMaster_Req : IDarMsg
	{
		/// <summary>
		/// シーケンスキー
		///  サーバで利用するため任意の値をセットしてください
		/// </summary>
		public uint seqKey;

		public RefreshBonusRewardMaster_Req()
		{
			// Init and Clear set the same defaults, so a new instance and a cleared one serialize
			// identically.
			Init();
		}

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{
			seqKey = 0;
		}

		public void Clear()
		{
			seqKey = 0;
		}

		public IDarMsg NewInstance()
		{
			// Returns a fresh default instance rather than a copy; the seqKey of this instance is
			// not carried over.
			return new RefreshBonusRewardMaster_Req();
		}

		public int GetLength()
		{
			int result = 0;
			// 4 bytes for the uint seqKey, then 1 for the optional count byte that Save writes,
			// giving 5; SaveWithoutOptional output is 4 bytes, one less than this.
			result += 4;
			result += 1;
			return result;
		}

		public bool Save( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save(stream, seqKey);
			// Writes zero as the optional-field count, since this type defines no optional fields;
			// Load on the reading side expects this byte to be present.
			byte len = 0;
			StreamHelper.Save(stream, len);
			return true;
		}

		public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
		{
			// Omits the count byte, so the result can only be read back with LoadWithoutOptional;
			// Load would try to read a count byte after seqKey.
			StreamHelper.Save(stream, seqKey);
			return true;
		}

		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Each read passes bRequareByteOrder on to StreamHelper and returns false on the first
			// failure; fields already read keep their new values, so a failed Load can leave the
			// message half-filled.
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
			byte len = 0;
			if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false) return false;
			// With a byte count and a uint counter, len 0 skips the loop and at most 255 optional
			// entries are stepped over; none of their contents are stored.
			for (uint i = 0; i != len; i++)
			{
				ushort headFlag = 0;
				if (StreamHelper.Load(stream, out headFlag, bRequareByteOrder) == false) return false;
				// The low three bits of the header decide how much payload follows: 0, 1, 2 and 3
				// skip 1, 2, 4 and 8 bytes, and 4 reads an int length and skips that many. For
				// header 0x0012, type is 2 and 4 bytes are skipped. Values 5 to 7 consume only the
				// header.
				ushort type = (ushort)(headFlag & 0x07);
				if (type == 0) StreamHelper.Skip(stream, 1);
				else if (type == 1) StreamHelper.Skip(stream, 2);
				else if (type == 2) StreamHelper.Skip(stream, 4);
				else if (type == 3) StreamHelper.Skip(stream, 8);
				else if (type == 4) { int skipSize = 0; if (StreamHelper.Load(stream, out skipSize, bRequareByteOrder) == false) return false; StreamHelper.Skip(stream, skipSize); }
			}
			return true;
		}

		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Reads only seqKey, matching SaveWithoutOptional; any count byte that follows is left
			// unread in the stream.
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			// SaveJSON in this class returns true unconditionally, so the "{}" branch is not taken
			// for this type.
			if (SaveJSON(json_root) == false) 
			{
				return "{}";
			}
			return json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// Widening the uint to long keeps values above int.MaxValue, such as 4000000000,
			// positive in the JSON.
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			return true;
		}

		/// <summary>
		/// GetMessageId and GetMessageName return these static fields, which are public and
		/// writable, so assigning them changes the value for every instance of the class.
		/// </summary>
		public static uint msgid_ = 278346523;
		public static string msgname_ = "CALVOBEX::CasinoStar::RefreshBonusRewardMaster_Req";
	}

	/// <summary>
	/// Response counterpart with seqKey followed by errorcode; both are required and are written in
	/// that order.
	/// </summary>
	public class RefreshBonusRewardMaster_Res : IDarMsg
	{
		/// <summary>
		/// シーケンスキー
		///  サーバで利用するため任意の値をセットしてください
		/// </summary>
		public uint seqKey;
		/// <summary>
		/// エラーコードです。
		///  シーケンスキー以外の結果部分を利用するにはエラーコードが0であることを確認してください
		/// </summary>
		public uint errorcode;

		public RefreshBonusRewardMaster_Res()
		{
			// The constructor defers to Init, so both fields start at 0, the same state Clear
			// restores.
			Init();
		}

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
		}

		public IDarMsg NewInstance()
		{
			return new RefreshBonusRewardMaster_Res();
		}

		public int GetLength()
		{
			int result = 0;
			// seqKey 4 + errorcode 4 + count byte 1 = 9 bytes for Save, and 8 for
			// SaveWithoutOptional.
			result += 4;
			result += 4;
			result += 1;
			return result;
		}

		public bool Save( System.IO.BinaryWriter stream )
		{
			// The write order, seqKey then errorcode, must match the read order in Load and
			// LoadWithoutOptional; since both are uint, swapping either side would exchange the
			// two values without any error.
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			byte len = 0;
			StreamHelper.Save(stream, len);
			return true;
		}

		public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			return true;
		}

		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
			// If errorcode cannot be read, seqKey has already been overwritten with the value from
			// the stream before false is returned.
			if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false) return false;
			byte len = 0;
			if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false) return false;
			// Optional entries are skipped with the same header rules as in the request types;
			// nothing from them is stored.
			for (uint i = 0; i != len; i++)
			{
				ushort headFlag = 0;
				if (StreamHelper.Load(stream, out headFlag, bRequareByteOrder) == false) return false;
				ushort type = (ushort)(headFlag & 0x07);
				if (type == 0) StreamHelper.Skip(stream, 1);
				else if (type == 1) StreamHelper.Skip(stream, 2);
				else if (type == 2) StreamHelper.Skip(stream, 4);
				else if (type == 3) StreamHelper.Skip(stream, 8);
				else if (type == 4) { int skipSize = 0; if (StreamHelper.Load(stream, out skipSize, bRequareByteOrder) == false) return false; StreamHelper.Skip(stream, skipSize); }
			}
			return true;
		}

		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Matches SaveWithoutOptional: exactly two uints are read and no optional count is
			// expected.
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false) return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			if (SaveJSON(json_root) == false) 
			{
				return "{}";
			}
			return json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			// errorcode is also widened to long, so the full uint range appears unsigned in the
			// JSON text.
			Json_root.Add(new JsonNumericValue("errorcode", (long)errorcode));
			return true;
		}

		public static uint msgid_ = 1864396835;
		public static string msgname_ = "CALVOBEX::CasinoStar::RefreshBonusRewardMaster_Res";
	}

	/// <summary>
	/// Same layout as the other request types: a single seqKey and a zero optional count, 5 bytes
	/// in total from Save.
	/// </summary>
	public class RefreshProductMaster_Req : IDarMsg
	{
		/// <summary>
		/// シーケンスキー
		///  サーバで利用するため任意の値をセットしてください
		/// </summary>
		public uint seqKey;

		public RefreshProductMaster_Req()
		{
			Init();
		}

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{
			seqKey = 0;
		}

		public void Clear()
		{
			seqKey = 0;
		}

		public IDarMsg NewInstance()
		{
			// Factory method giving a new zeroed RefreshProductMaster_Req; nothing from this
			// instance is copied.
			return new RefreshProductMaster_Req();
		}

		public int GetLength()
		{
			int result = 0;
			result += 4;
			result += 1;
			return result;
		}

		public bool Save( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save(stream, seqKey);
			// No optional fields are declared for this message, so the count written is always 0.
			byte len = 0;
			StreamHelper.Save(stream, len);
			return true;
		}

		public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save(stream, seqKey);
			return true;
		}

		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
			byte len = 0;
			// A missing count byte makes Load fail even though seqKey was read, so data written
			// with SaveWithoutOptional must not be read here.
			if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false) return false;
			for (uint i = 0; i != len; i++)
			{
				ushort headFlag = 0;
				if (StreamHelper.Load(stream, out headFlag, bRequareByteOrder) == false) return false;
				// Masking with 0x07 ignores the upper 13 bits of the header; for example, 0xFFFB
				// gives type 3, and 8 bytes are skipped.
				ushort type = (ushort)(headFlag & 0x07);
				if (type == 0) StreamHelper.Skip(stream, 1);
				else if (type == 1) StreamHelper.Skip(stream, 2);
				else if (type == 2) StreamHelper.Skip(stream, 4);
				else if (type == 3) StreamHelper.Skip(stream, 8);
				else if (type == 4) { int skipSize = 0; if (StreamHelper.Load(stream, out skipSize, bRequareByteOrder) == false) return false; StreamHelper.Skip(stream, skipSize); }
			}
			return true;
		}

		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			if (SaveJSON(json_root) == false) 
			{
				return "{}";
			}
			return json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			return true;
		}

		public static uint msgid_ = 2713125744;
		public static string msgname_ = "CALVOBEX::CasinoStar::RefreshProductMaster_Req";
	}

	/// <summary>
	/// Response with seqKey and errorcode, laid out exactly like RefreshBonusRewardMaster_Res; only
	/// the message id and name differ.
	/// </summary>
	public class RefreshProductMaster_Res : IDarMsg
	{
		/// <summary>
		/// シーケンスキー
		///  サーバで利用するため任意の値をセットしてください
		/// </summary>
		public uint seqKey;
		/// <summary>
		/// エラーコードです。
		///  シーケンスキー以外の結果部分を利用するにはエラーコードが0であることを確認してください
		/// </summary>
		public uint errorcode;

		public RefreshProductMaster_Res()
		{
			Init();
		}

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
		}

		public IDarMsg NewInstance()
		{
			return new RefreshProductMaster_Res();
		}

		public int GetLength()
		{
			int result = 0;
			// Two 4-byte uints and the count byte make 9 bytes, consistent with what Save writes.
			result += 4;
			result += 4;
			result += 1;
			return result;
		}

		public bool Save( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			byte len = 0;
			// Writes the zero optional count after errorcode, which Load reads before it finishes.
			StreamHelper.Save(stream, len);
			return true;
		}

		public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			return true;
		}

		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false) return false;
			byte len = 0;
			// A stream holding only the 8 required bytes fails here, because Load insists on the
			// count byte.
			if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false) return false;
			for (uint i = 0; i != len; i++)
			{
				ushort headFlag = 0;
				// Each optional entry begins with a 2-byte header; a truncated header ends Load
				// with false.
				if (StreamHelper.Load(stream, out headFlag, bRequareByteOrder) == false) return false;
				ushort type = (ushort)(headFlag & 0x07);
				if (type == 0) StreamHelper.Skip(stream, 1);
				else if (type == 1) StreamHelper.Skip(stream, 2);
				else if (type == 2) StreamHelper.Skip(stream, 4);
				else if (type == 3) StreamHelper.Skip(stream, 8);
				else if (type == 4) { int skipSize = 0; if (StreamHelper.Load(stream, out skipSize, bRequareByteOrder) == false) return false; StreamHelper.Skip(stream, skipSize); }
			}
			return true;
		}

		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
			// Reads the two required uints in write order and nothing more.
			if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false) return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			if (SaveJSON(json_root) == false) 
			{
				return "{}";
			}
			return json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", (long)errorcode));
			return true;
		}

		/// <summary>
		/// Paired with msgname_; both are static fields shared by every instance.
		/// </summary>
		public static uint msgid_ = 1573105880;
		public static string msgname_ = "CALVOBEX::CasinoStar::RefreshProductMaster_Res";
	}

	/// <summary>
	/// Request carrying only seqKey; GetLength gives 4 + 1 = 5.
	/// </summary>
	public class RefreshPromotionMaster_Req : IDarMsg
	{
		/// <summary>
		/// シーケンスキー
		///  サーバで利用するため任意の値をセットしてください
		/// </summary>
		public uint seqKey;

		public RefreshPromotionMaster_Req()
		{
			Init();
		}

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{
			// Init resets seqKey to 0, and Clear below does the same, so an instance reused after
			// Clear behaves like a new one.
			seqKey = 0;
		}

		public void Clear()
		{
			seqKey = 0;
		}

		public IDarMsg NewInstance()
		{
			return new RefreshPromotionMaster_Req();
		}

		public int GetLength()
		{
			int result = 0;
			result += 4;
			result += 1;
			return result;
		}

		public bool Save( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save(stream, seqKey);
			byte len = 0;
			// The trailing count byte is the only difference between Save output and
			// SaveWithoutOptional output.
			StreamHelper.Save(stream, len);
			return true;
		}

		public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save(stream, seqKey);
			return true;
		}

		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
			byte len = 0;
			if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false) return false;
			// Entries after the count are walked but discarded, so any extra data from a sender
			// never reaches seqKey.
			for (uint i = 0; i != len; i++)
			{
				ushort headFlag = 0;
				if (StreamHelper.Load(stream, out headFlag, bRequareByteOrder) == false) return false;
				ushort type = (ushort)(headFlag & 0x07);
				if (type == 0) StreamHelper.Skip(stream, 1);
				else if (type == 1) StreamHelper.Skip(stream, 2);
				else if (type == 2) StreamHelper.Skip(stream, 4);
				else if (type == 3) StreamHelper.Skip(stream, 8);
				else if (type == 4) { int skipSize = 0; if (StreamHelper.Load(stream, out skipSize, bRequareByteOrder) == false) return false; StreamHelper.Skip(stream, skipSize); }
			}
			return true;
		}

		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Leaves the stream positioned directly after seqKey.
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			if (SaveJSON(json_root) == false) 
			{
				return "{}";
			}
			return json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			return true;
		}

		public static uint msgid_ = 1338401270;
		public static string msgname_ = "CALVOBEX::CasinoStar::RefreshPromotionMaster_Req";
	}

	/// <summary>
	/// Response with seqKey then errorcode, using the same 9-byte Save layout as the other
	/// responses.
	/// </summary>
	public class RefreshPromotionMaster_Res : IDarMsg
	{
		/// <summary>
		/// シーケンスキー
		///  サーバで利用するため任意の値をセットしてください
		/// </summary>
		public uint seqKey;
		/// <summary>
		/// エラーコードです。
		///  シーケンスキー以外の結果部分を利用するにはエラーコードが0であることを確認してください
		/// </summary>
		public uint errorcode;

		public RefreshPromotionMaster_Res()
		{
			Init();
		}

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{
			seqKey = 0;
			// errorcode defaults to 0, the value the field's own comment treats as usable, so an
			// instance that was never loaded already looks successful.
			errorcode = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
		}

		public IDarMsg NewInstance()
		{
			return new RefreshPromotionMaster_Res();
		}

		public int GetLength()
		{
			int result = 0;
			result += 4;
			result += 4;
			result += 1;
			return result;
		}

		public bool Save( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save(stream, seqKey);
			// Written right after seqKey; Load reads them back in this order.
			StreamHelper.Save(stream, errorcode);
			byte len = 0;
			StreamHelper.Save(stream, len);
			return true;
		}

		public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			return true;
		}

		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false) return false;
			byte len = 0;
			if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false) return false;
			for (uint i = 0; i != len; i++)
			{
				ushort headFlag = 0;
				// One header is read per optional entry; any read failure inside the loop ends
				// Load with false.
				if (StreamHelper.Load(stream, out headFlag, bRequareByteOrder) == false) return false;
				ushort type = (ushort)(headFlag & 0x07);
				if (type == 0) StreamHelper.Skip(stream, 1);
				else if (type == 1) StreamHelper.Skip(stream, 2);
				else if (type == 2) StreamHelper.Skip(stream, 4);
				else if (type == 3) StreamHelper.Skip(stream, 8);
				else if (type == 4) { int skipSize = 0; if (StreamHelper.Load(stream, out skipSize, bRequareByteOrder) == false) return false; StreamHelper.Skip(stream, skipSize); }
			}
			return true;
		}

		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
			// Two required reads; a failure on the second leaves seqKey already replaced.
			if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false) return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			if (SaveJSON(json_root) == false) 
			{
				return "{}";
			}
			return json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
			// Both fields are added as numeric JSON values; there are no optional entries to add.
			Json_root.Add(new JsonNumericValue("errorcode", (long)errorcode));
			return true;
		}

		public static uint msgid_ = 1254983838;
		public static string msgname_ = "CALVOBEX::CasinoStar::RefreshPromotionMaster_Res";
	}

	/// <summary>
	/// SamsungSmartTVの購入情報
	/// </summary>
	public class SamsungSmartTV_PurchaseInfo : IDarMsg
	{
		/// <summary>
		/// 購入時に付与される発注時点の購入ID
		/// </summary>
		public string invoiceID;
		/// <summary>
		/// 購入アイテム(商品)のID
		/// </summary>
		public string itemID;
		/// <summary>
		/// 購入確認時刻
		/// </summary>
		public string orderTime;
		/// <summary>
		/// 購入金額
		/// </summary>
		public double price;
		/// <summary>
		/// 購入金額の通貨
		/// </summary>
		public string orderCurrencyID;

		/// <summary>
		/// The constructor calls Init, so all four string fields start as string.Empty rather than
		/// null, and price starts at 0.
		/// </summary>
		public SamsungSmartTV_PurchaseInfo()
		{
			Init();
		}

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{
			invoiceID = string.Empty;
			itemID = string.Empty;
			orderTime = string.Empty;
			price = 0;
			orderCurrencyID = string.Empty;
		}

		public void Clear()
		{
			invoiceID = string.Empty;
			itemID = string.Empty;
			orderTime = string.Empty;
			price = 0;
			orderCurrencyID = string.Empty;
		}

		public IDarMsg NewInstance()
		{
			return new SamsungSmartTV_PurchaseInfo();
		}

		public int GetLength()
		{
			int result = 0;
			// Each string is counted as a 4-byte prefix plus its encoded size under
			// StreamHelper.defaultEncoder_, price as 8 bytes, and then the count byte. If each of
			// the four strings encodes to 10 bytes, the total is 4 × (4 + 10) + 8 + 1 = 65.
			result += 4;
			result += StreamHelper.defaultEncoder_.GetByteCount(invoiceID);
			result += 4;
			result += StreamHelper.defaultEncoder_.GetByteCount(itemID);
			result += 4;
			result += StreamHelper.defaultEncoder_.GetByteCount(orderTime);
			// price is a double counted as 8 bytes; it sits between orderTime and orderCurrencyID
			// on the wire.
			result += 8;
			result += 4;
			result += StreamHelper.defaultEncoder_.GetByteCount(orderCurrencyID);
			result += 1;
			return result;
		}

		public bool Save( System.IO.BinaryWriter stream )
		{
			// The field order invoiceID, itemID, orderTime, price, orderCurrencyID must be the
			// same in Load, LoadWithoutOptional and GetLength; reordering any one of them breaks
			// the others.
			StreamHelper.Save(stream, invoiceID);
			StreamHelper.Save(stream, itemID);
			StreamHelper.Save(stream, orderTime);
			StreamHelper.Save(stream, price);
			StreamHelper.Save(stream, orderCurrencyID);
			byte len = 0;
			// A zero optional count follows the five required fields.
			StreamHelper.Save(stream, len);
			return true;
		}

		public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
		{
			// Writes the same five fields without the count byte, so the written size is GetLength
			// minus 1.
			StreamHelper.Save(stream, invoiceID);
			StreamHelper.Save(stream, itemID);
			StreamHelper.Save(stream, orderTime);
			StreamHelper.Save(stream, price);
			StreamHelper.Save(stream, orderCurrencyID);
			return true;
		}

		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// A failure part way, for instance at price, returns false after invoiceID, itemID and
			// orderTime have already been replaced.
			if (StreamHelper.Load(stream, out invoiceID, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out itemID, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out orderTime, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out price, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out orderCurrencyID, bRequareByteOrder) == false) return false;
			byte len = 0;
			if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false) return false;
			// Optional entries are consumed under the same header rules as the other messages in
			// this file.
			for (uint i = 0; i != len; i++)
			{
				ushort headFlag = 0;
				if (StreamHelper.Load(stream, out headFlag, bRequareByteOrder) == false) return false;
				ushort type = (ushort)(headFlag & 0x07);
				if (type == 0) StreamHelper.Skip(stream, 1);
				else if (type == 1) StreamHelper.Skip(stream, 2);
				else if (type == 2) StreamHelper.Skip(stream, 4);
				else if (type == 3) StreamHelper.Skip(stream, 8);
				else if (type == 4) { int skipSize = 0; if (StreamHelper.Load(stream, out skipSize, bRequareByteOrder) == false) return false; StreamHelper.Skip(stream, skipSize); }
			}
			return true;
		}

		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Pairs with SaveWithoutOptional and reads no count byte.
			if (StreamHelper.Load(stream, out invoiceID, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out itemID, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out orderTime, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out price, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out orderCurrencyID, bRequareByteOrder) == false) return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			if (SaveJSON(json_root) == false) 
			{
				return "{}";
			}
			return json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// Strings go in as JSON string values and price as a numeric value, in the same order
			// as the binary layout.
			Json_root.Add(new JsonStringValue("invoiceID", invoiceID));
			Json_root.Add(new JsonStringValue("itemID", itemID));
			Json_root.Add(new JsonStringValue("orderTime", orderTime));
			Json_root.Add(new JsonNumericValue("price", price));
			Json_root.Add(new JsonStringValue("orderCurrencyID", orderCurrencyID));
			return true;
		}

		public static uint msgid_ = 3104528255;
		public static string msgname_ = "CALVOBEX::CasinoStar::SamsungSmartTV_PurchaseInfo";
	}

} // namespace Telsavex.Quatano.CALVOBEX.CasinoStar
