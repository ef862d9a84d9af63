/*
 * Defines five message types that each carry a fixed set of fields and convert them to and from a
 * binary stream and a JSON tree. Each class pairs a static numeric id and name with its own
 * instance fields. GetLength, Save, Load and SaveJSON all walk those fields in the same order, so
 * a change to one of them must be made in all four. Save writes the fields and then a one-byte
 * count of optional fields, which is zero in every class here. Load reads the same fields, then
 * reads that count and skips each optional field by the width its tag encodes. The WithoutOptional
 * variants handle the fields alone, with no trailing count byte and no optional data.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.Odin.HostManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Response message that carries a sequence key, an error code, a user key and a dealer record.
	/// On the wire the order is seqKey, errorcode, userKey, dealerInfo and then the optional-field
	/// count byte.
	/// </summary>
	public class PurchaseDealer_Res : IDarMsg
	{
		/// <summary>
		/// メッセージID※１
		/// </summary>
		public static uint msgid_ = 393675359;

		/// <summary>
		/// メッセージ名
		/// </summary>
		public static string msgname_ = "CALVOBEX::CasinoStar::PurchaseDealer_Res";

		/// <summary>
		/// 一意に結果を表すシーケンス番号
		/// </summary>
		public uint seqKey;
		/// <summary>
		/// データ内でのエラーコードを表します。
		/// </summary>
		public uint errorcode;
		/// <summary>
		/// The nested objects are created when the instance is created, so Clear, Save and Load can
		/// call into them without a null check. Load fills these same objects in place rather than
		/// replacing them.
		/// </summary>
		public UserKey userKey = new UserKey();
		public DealerInfo dealerInfo = new DealerInfo();

		/// <summary>
		/// constructor
		/// </summary>
		public PurchaseDealer_Res()
		{
			// Only the scalar fields are reset here. The nested objects already start in the state
			// their own constructors give them.
			Init();
		}

		/// <summary>
		/// message idを返します
		/// </summary>
		/// <returns>message id</returns>
		public uint GetMessageId()
		{
			return msgid_;
		}

		/// <summary>
		/// message名を返します
		/// </summary>
		/// <returns>message名</returns>
		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// 初期化します
		/// </summary>
		public void Init()
		{
			// Init leaves userKey and dealerInfo untouched. Use Clear instead when the nested
			// objects must also be reset.
			seqKey = 0;
			errorcode = 0;
		}

		/// <summary>
		/// クリアします
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			// Clear goes further than Init: besides zeroing the scalars, it also empties each
			// nested object through its own Clear.
			userKey.Clear();
			dealerInfo.Clear();
		}

		/// <summary>
		/// 新しいインスタンスを返します
		/// </summary>
		/// <returns>新しいインスタンス</returns>
		public IDarMsg NewInstance()
		{
			// Returns a fresh default instance of the same type, not a copy of this one. The id
			// and name stay shared because they are static.
			return new PurchaseDealer_Res();
		}

		// series

		public int GetLength()
		{
			// Byte size of what Save writes. Each uint counts 4, the nested objects report their
			// own sizes, and 1 more covers the count byte. For example, with userKey at U bytes
			// and dealerInfo at D bytes, the result is 4 + 4 + U + D + 1.
			int nLength = 0;
			nLength += 4;	// seqKey
			nLength += 4;	// errorcode
			nLength += userKey.GetLength();
			nLength += dealerInfo.GetLength();
			// This byte is written only by Save. SaveWithoutOptional writes exactly one byte less
			// than this total.
			nLength += 1;	// optional tag

			return nLength;
		}

		/// <summary>
		/// Writes the fields in declaration order and stops with false at the first nested object
		/// whose Save fails. By then the earlier bytes are already in the stream.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (!userKey.Save(stream))
			{
				return false;
			}
			if (!dealerInfo.Save(stream))
			{
				return false;
			}

			//
			// optional members writing process.
			//
			byte ui8OptionalFieldCount = 0;
			// The optional-field count is written as zero, so no tag or optional data follows it.
			// Load on the other side accepts any count.
			StreamHelper.Save(stream, ui8OptionalFieldCount);

			return true;
		}

		/// <summary>
		/// Writes the same bytes as Save but leaves out the trailing count byte. The output must
		/// therefore be read back with LoadWithoutOptional, not with Load.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (!userKey.Save(stream))
			{
				return false;
			}
			if (!dealerInfo.Save(stream))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Reads the fields in the order Save wrote them and passes bRequareByteOrder to every
		/// read. On the first failure it returns false, leaving earlier fields filled and the
		/// stream partway through the message.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!dealerInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			//
			// optional members reading process.
			//
			byte ui8OptionalFieldCount = 0;
			// This count byte is required even when it is zero. A stream written by
			// SaveWithoutOptional ends before it, so Load fails at this point.
			if (!StreamHelper.Load(stream, out ui8OptionalFieldCount, bRequareByteOrder))
			{
				return false;
			}
			
			// Each optional entry is a 16-bit tag followed by data whose size the tag's low three
			// bits select. None of the data is kept, and since the counter is one byte, at most
			// 255 entries are read.
			for (uint i = 0; i < ui8OptionalFieldCount; i++)
			{
				ushort ui16TagNo = 0;
				if (!StreamHelper.Load(stream, out ui16TagNo, bRequareByteOrder))
				{
					return false;
				}

				// here is not used any optional member, so skip optional bytes.
				ushort ui16DataType = (ushort)(ui16TagNo & 0x0007);
				// Low three bits 0 to 3 mean fixed widths of 1, 2, 4 and 8 bytes. For example, tag
				// 0x000A masks to 2 and skips 4 bytes. Any other value except 4 skips nothing
				// before the next tag is read.
				if (ui16DataType == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (ui16DataType == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (ui16DataType == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (ui16DataType == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (ui16DataType == 4)
				{
					// Type 4 is length-prefixed: an int gives the byte count to skip. For example,
					// tag 0x0014 masks to 4, and a prefix of 6 skips the next 6 bytes.
					int nVecLen = 0;
					if (!StreamHelper.Load(stream, out nVecLen, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, nVecLen);
				}
			}

			return true;
		}

		/// <summary>
		/// Mirror of SaveWithoutOptional: reads the fields only and stops before the count byte.
		/// Data that has an optional section is left unread in the stream.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!dealerInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// JSON文字列に変換して返します
		/// </summary>
		/// <returns>JSON文字列</returns>
		public override string ToString()
		{
			// Builds the JSON text through SaveJSON. If a nested object fails to serialize, the
			// partly built tree is discarded and "{}" is returned.
			JsonObjectCollection json = new JsonObjectCollection();
			if (!SaveJSON(json))
			{
				return "{}";
			}
			return json.ToString();
		}

		/// <summary>
		/// JSON文字列に変換します
		/// </summary>
		/// <returns>成功か？</returns>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			//
			// serialize all members in struct.
			//
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));

			{
				// Each nested object writes into its own named collection, which is added to the
				// root only after it succeeds. A failure can still leave the numeric entries added
				// above in Json_root.
				JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
				if (!userKey.SaveJSON(Json_userKey))
				{
					return false;
				}
				Json_root.Add(Json_userKey);
			}
			{
				JsonObjectCollection Json_dealerInfo = new JsonObjectCollection("dealerInfo");
				if (!dealerInfo.SaveJSON(Json_dealerInfo))
				{
					return false;
				}
				Json_root.Add(Json_dealerInfo);
			}
			return true;
		}
	}

	/// <summary>
	/// 購入情報リスト
	/// 4420
	/// </summary>
	public class PurchaseInfoList : IDarMsg
	{
		/// <summary>
		/// メッセージID※１
		/// </summary>
		public static uint msgid_ = 2087108856;

		/// <summary>
		/// メッセージ名
		/// </summary>
		public static string msgname_ = "CALVOBEX::CasinoStar::PurchaseInfoList";

		/// <summary>
		/// 購入情報リスト
		/// </summary>
		public List<PurchaseInfo> purchaseInfoList = new List<PurchaseInfo>();

		/// <summary>
		/// constructor
		/// </summary>
		public PurchaseInfoList()
		{
			// Init has no fields to reset here, so a new instance starts with an empty list.
			Init();
		}

		/// <summary>
		/// message idを返します
		/// </summary>
		/// <returns>message id</returns>
		public uint GetMessageId()
		{
			return msgid_;
		}

		/// <summary>
		/// message名を返します
		/// </summary>
		/// <returns>message名</returns>
		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// 初期化します
		/// </summary>
		public void Init()
		{
		}

		/// <summary>
		/// クリアします
		/// </summary>
		public void Clear()
		{
			// Clear is the only member that empties the list. Load adds to whatever entries are
			// already there.
			purchaseInfoList.Clear();
		}

		/// <summary>
		/// 新しいインスタンスを返します
		/// </summary>
		/// <returns>新しいインスタンス</returns>
		public IDarMsg NewInstance()
		{
			return new PurchaseInfoList();
		}

		// series

		public int GetLength()
		{
			// The leading 4 is the int element count that Save writes before the entries. For
			// example, two entries of 10 bytes each give 4 + 20 + 1 = 25.
			int nLength = 0;
			nLength += 4;
			for (int i = 0; i < purchaseInfoList.Count; i++)
			{
				nLength += purchaseInfoList[i].GetLength();
			}
			nLength += 1;	// optional tag

			return nLength;
		}

		public bool Save(BinaryWriter stream)
		{
			// The element count is written before the entries so that Load knows how many
			// PurchaseInfo records to read.
			int nPurchaseInfoListCount = purchaseInfoList.Count;
			StreamHelper.Save(stream, nPurchaseInfoListCount);
			for (int i = 0; i < nPurchaseInfoListCount; i++)
			{
				if (!purchaseInfoList[i].Save(stream))
				{
					return false;
				}
			}

			//
			// optional members writing process.
			//
			byte ui8OptionalFieldCount = 0;
			StreamHelper.Save(stream, ui8OptionalFieldCount);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			int nPurchaseInfoListCount = purchaseInfoList.Count;
			StreamHelper.Save(stream, nPurchaseInfoListCount);
			for (int i = 0; i < nPurchaseInfoListCount; i++)
			{
				if (!purchaseInfoList[i].Save(stream))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Reads the count and then that many entries, appending each one to purchaseInfoList. If a
		/// read fails partway, the entries loaded so far stay in the list.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			int nPurchaseInfoListCount = 0;
			if (!StreamHelper.Load(stream, out nPurchaseInfoListCount, bRequareByteOrder))
			{
				return false;
			}
			// A count of zero or less reads no entries and goes straight to the optional-field
			// count byte.
			for (int i = 0; i < nPurchaseInfoListCount; i++)
			{
				// A separate PurchaseInfo is created for each element so that every list slot
				// holds its own object. Reusing one instance would make every slot point to the
				// same record.
				PurchaseInfo tmpPurchaseInfoList = new PurchaseInfo();
				if (!tmpPurchaseInfoList.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				purchaseInfoList.Add(tmpPurchaseInfoList);
			}

			//
			// optional members reading process.
			//
			byte ui8OptionalFieldCount = 0;
			if (!StreamHelper.Load(stream, out ui8OptionalFieldCount, bRequareByteOrder))
			{
				return false;
			}
			
			// Same optional-field skipping as the other messages: the low three bits of each tag
			// choose a 1, 2, 4 or 8 byte skip, or a length-prefixed skip for type 4.
			for (uint i = 0; i < ui8OptionalFieldCount; i++)
			{
				ushort ui16TagNo = 0;
				if (!StreamHelper.Load(stream, out ui16TagNo, bRequareByteOrder))
				{
					return false;
				}

				// here is not used any optional member, so skip optional bytes.
				ushort ui16DataType = (ushort)(ui16TagNo & 0x0007);
				if (ui16DataType == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (ui16DataType == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (ui16DataType == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (ui16DataType == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (ui16DataType == 4)
				{
					int nVecLen = 0;
					if (!StreamHelper.Load(stream, out nVecLen, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, nVecLen);
				}
			}

			return true;
		}

		/// <summary>
		/// Appends entries just as Load does, but ends right after the last entry with no count
		/// byte.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			int nPurchaseInfoListCount = 0;
			if (!StreamHelper.Load(stream, out nPurchaseInfoListCount, bRequareByteOrder))
			{
				return false;
			}
			for (int i = 0; i < nPurchaseInfoListCount; i++)
			{
				PurchaseInfo tmpPurchaseInfoList = new PurchaseInfo();
				if (!tmpPurchaseInfoList.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				purchaseInfoList.Add(tmpPurchaseInfoList);
			}

			return true;
		}

		/// <summary>
		/// JSON文字列に変換して返します
		/// </summary>
		/// <returns>JSON文字列</returns>
		public override string ToString()
		{
			JsonObjectCollection json = new JsonObjectCollection();
			if (!SaveJSON(json))
			{
				return "{}";
			}
			return json.ToString();
		}

		/// <summary>
		/// JSON文字列に変換します
		/// </summary>
		/// <returns>成功か？</returns>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			//
			// serialize all members in struct.
			//
			{
				// The list becomes a JSON array named purchaseInfoList with one unnamed object per
				// entry, in list order. An empty list produces an empty array.
				JsonArrayCollection Json_purchaseInfoList;
				Json_purchaseInfoList = new JsonArrayCollection("purchaseInfoList");
				foreach (var ObjpurchaseInfoList in purchaseInfoList)
				{
					JsonObjectCollection Json_purchaseInfoList_Struct = new JsonObjectCollection();
					if(!ObjpurchaseInfoList.SaveJSON(Json_purchaseInfoList_Struct))
					{
						return false;
					}
					Json_purchaseInfoList.Add(Json_purchaseInfoList_Struct);
				}
				Json_root.Add(Json_purchaseInfoList);
			}
			return true;
		}
	}

	/// <summary>
	/// 通知商品情報メッセージ
	/// 4400
	/// </summary>
	public class PurchaseProductResult : IDarMsg
	{
		/// <summary>
		/// メッセージID※１
		/// </summary>
		public static uint msgid_ = 3697867105;

		/// <summary>
		/// メッセージ名
		/// </summary>
		public static string msgname_ = "CALVOBEX::CasinoStar::PurchaseProductResult";

		/// <summary>
		/// This single nested object holds the whole payload. Every method here passes through to
		/// it and adds only the count byte and the optional-field handling.
		/// </summary>
		public ItemInfoListResult itemInfoListResult = new ItemInfoListResult();

		/// <summary>
		/// constructor
		/// </summary>
		public PurchaseProductResult()
		{
			Init();
		}

		/// <summary>
		/// message idを返します
		/// </summary>
		/// <returns>message id</returns>
		public uint GetMessageId()
		{
			return msgid_;
		}

		/// <summary>
		/// message名を返します
		/// </summary>
		/// <returns>message名</returns>
		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// 初期化します
		/// </summary>
		public void Init()
		{
		}

		/// <summary>
		/// クリアします
		/// </summary>
		public void Clear()
		{
			itemInfoListResult.Clear();
		}

		/// <summary>
		/// 新しいインスタンスを返します
		/// </summary>
		/// <returns>新しいインスタンス</returns>
		public IDarMsg NewInstance()
		{
			return new PurchaseProductResult();
		}

		// series

		public int GetLength()
		{
			// The size is the nested object's length plus the one count byte. For example, if
			// itemInfoListResult reports 30, GetLength returns 31.
			int nLength = 0;
			nLength += itemInfoListResult.GetLength();
			nLength += 1;	// optional tag

			return nLength;
		}

		/// <summary>
		/// The nested object is written first, then the zero optional-field count. A failure in the
		/// nested Save returns false before that byte is written.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			if (!itemInfoListResult.Save(stream))
			{
				return false;
			}

			//
			// optional members writing process.
			//
			byte ui8OptionalFieldCount = 0;
			StreamHelper.Save(stream, ui8OptionalFieldCount);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			if (!itemInfoListResult.Save(stream))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// The nested Load must succeed before the count byte is read. Any optional entries after
		/// it are skipped, not stored.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!itemInfoListResult.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			//
			// optional members reading process.
			//
			byte ui8OptionalFieldCount = 0;
			if (!StreamHelper.Load(stream, out ui8OptionalFieldCount, bRequareByteOrder))
			{
				return false;
			}
			
			for (uint i = 0; i < ui8OptionalFieldCount; i++)
			{
				ushort ui16TagNo = 0;
				if (!StreamHelper.Load(stream, out ui16TagNo, bRequareByteOrder))
				{
					return false;
				}

				// here is not used any optional member, so skip optional bytes.
				ushort ui16DataType = (ushort)(ui16TagNo & 0x0007);
				if (ui16DataType == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (ui16DataType == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (ui16DataType == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (ui16DataType == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (ui16DataType == 4)
				{
					int nVecLen = 0;
					if (!StreamHelper.Load(stream, out nVecLen, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, nVecLen);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!itemInfoListResult.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// JSON文字列に変換して返します
		/// </summary>
		/// <returns>JSON文字列</returns>
		public override string ToString()
		{
			JsonObjectCollection json = new JsonObjectCollection();
			if (!SaveJSON(json))
			{
				return "{}";
			}
			return json.ToString();
		}

		/// <summary>
		/// JSON文字列に変換します
		/// </summary>
		/// <returns>成功か？</returns>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			//
			// serialize all members in struct.
			//
			{
				JsonObjectCollection Json_itemInfoListResult = new JsonObjectCollection("itemInfoListResult");
				if (!itemInfoListResult.SaveJSON(Json_itemInfoListResult))
				{
					return false;
				}
				Json_root.Add(Json_itemInfoListResult);
			}
			return true;
		}
	}

	/// <summary>
	/// テーマ購入要求メッセージ
	/// </summary>
	public class PurchaseTheme_Req : IDarMsg
	{
		/// <summary>
		/// メッセージID※１
		/// </summary>
		public static uint msgid_ = 695752292;

		/// <summary>
		/// メッセージ名
		/// </summary>
		public static string msgname_ = "CALVOBEX::CasinoStar::PurchaseTheme_Req";

		/// <summary>
		/// 処理要求者を識別するための一意なシーケンス番号
		/// </summary>
		public uint seqKey;
		/// <summary>
		/// Request message whose wire order is seqKey, userKey, themeInfo and then the count byte.
		/// It differs from the response below only by having no errorcode.
		/// </summary>
		public UserKey userKey = new UserKey();
		public ThemeInfo themeInfo = new ThemeInfo();

		/// <summary>
		/// constructor
		/// </summary>
		public PurchaseTheme_Req()
		{
			Init();
		}

		/// <summary>
		/// message idを返します
		/// </summary>
		/// <returns>message id</returns>
		public uint GetMessageId()
		{
			return msgid_;
		}

		/// <summary>
		/// message名を返します
		/// </summary>
		/// <returns>message名</returns>
		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// 初期化します
		/// </summary>
		public void Init()
		{
			// Only seqKey is reset. userKey and themeInfo keep whatever state they already have
			// until Clear is called.
			seqKey = 0;
		}

		/// <summary>
		/// クリアします
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			themeInfo.Clear();
		}

		/// <summary>
		/// 新しいインスタンスを返します
		/// </summary>
		/// <returns>新しいインスタンス</returns>
		public IDarMsg NewInstance()
		{
			return new PurchaseTheme_Req();
		}

		// series

		public int GetLength()
		{
			// For example, if userKey reports 8 bytes and themeInfo reports 12, the total is 4 + 8
			// + 12 + 1 = 25.
			int nLength = 0;
			nLength += 4;	// seqKey
			nLength += userKey.GetLength();
			nLength += themeInfo.GetLength();
			nLength += 1;	// optional tag

			return nLength;
		}

		/// <summary>
		/// seqKey is written first and cannot fail here. Only the nested Save calls can make this
		/// method return false.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream))
			{
				return false;
			}
			if (!themeInfo.Save(stream))
			{
				return false;
			}

			//
			// optional members writing process.
			//
			byte ui8OptionalFieldCount = 0;
			StreamHelper.Save(stream, ui8OptionalFieldCount);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream))
			{
				return false;
			}
			if (!themeInfo.Save(stream))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Reads seqKey, userKey and themeInfo in the same order Save wrote them, then handles the
		/// optional section the same way the other messages do.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!themeInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			//
			// optional members reading process.
			//
			byte ui8OptionalFieldCount = 0;
			if (!StreamHelper.Load(stream, out ui8OptionalFieldCount, bRequareByteOrder))
			{
				return false;
			}
			
			for (uint i = 0; i < ui8OptionalFieldCount; i++)
			{
				ushort ui16TagNo = 0;
				if (!StreamHelper.Load(stream, out ui16TagNo, bRequareByteOrder))
				{
					return false;
				}

				// here is not used any optional member, so skip optional bytes.
				ushort ui16DataType = (ushort)(ui16TagNo & 0x0007);
				if (ui16DataType == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (ui16DataType == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (ui16DataType == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (ui16DataType == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (ui16DataType == 4)
				{
					int nVecLen = 0;
					if (!StreamHelper.Load(stream, out nVecLen, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, nVecLen);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!themeInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// JSON文字列に変換して返します
		/// </summary>
		/// <returns>JSON文字列</returns>
		public override string ToString()
		{
			JsonObjectCollection json = new JsonObjectCollection();
			if (!SaveJSON(json))
			{
				return "{}";
			}
			return json.ToString();
		}

		/// <summary>
		/// JSON文字列に変換します
		/// </summary>
		/// <returns>成功か？</returns>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			//
			// serialize all members in struct.
			//
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));

			{
				// themeInfo is serialized only after userKey succeeds, so a userKey failure leaves
				// themeInfo out of the tree.
				JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
				if (!userKey.SaveJSON(Json_userKey))
				{
					return false;
				}
				Json_root.Add(Json_userKey);
			}
			{
				JsonObjectCollection Json_themeInfo = new JsonObjectCollection("themeInfo");
				if (!themeInfo.SaveJSON(Json_themeInfo))
				{
					return false;
				}
				Json_root.Add(Json_themeInfo);
			}
			return true;
		}
	}

	/// <summary>
	/// テーマ購入応答メッセージ
	/// </summary>
	public class PurchaseTheme_Res : IDarMsg
	{
		/// <summary>
		/// メッセージID※１
		/// </summary>
		public static uint msgid_ = 302702988;

		/// <summary>
		/// メッセージ名
		/// </summary>
		public static string msgname_ = "CALVOBEX::CasinoStar::PurchaseTheme_Res";

		/// <summary>
		/// 一意に結果を表すシーケンス番号
		/// </summary>
		public uint seqKey;
		/// <summary>
		/// データ内でのエラーコードを表します。
		/// </summary>
		public uint errorcode;
		/// <summary>
		/// Nested objects are set up exactly as in the request message. A response can therefore be
		/// filled by Load without any extra construction.
		/// </summary>
		public UserKey userKey = new UserKey();
		public ThemeInfo themeInfo = new ThemeInfo();

		/// <summary>
		/// constructor
		/// </summary>
		public PurchaseTheme_Res()
		{
			Init();
		}

		/// <summary>
		/// message idを返します
		/// </summary>
		/// <returns>message id</returns>
		public uint GetMessageId()
		{
			return msgid_;
		}

		/// <summary>
		/// message名を返します
		/// </summary>
		/// <returns>message名</returns>
		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// 初期化します
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
		}

		/// <summary>
		/// クリアします
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			themeInfo.Clear();
		}

		/// <summary>
		/// 新しいインスタンスを返します
		/// </summary>
		/// <returns>新しいインスタンス</returns>
		public IDarMsg NewInstance()
		{
			return new PurchaseTheme_Res();
		}

		// series

		public int GetLength()
		{
			// Four bytes larger than the request message's size for the same nested data, because
			// of the errorcode field.
			int nLength = 0;
			nLength += 4;	// seqKey
			nLength += 4;	// errorcode
			nLength += userKey.GetLength();
			nLength += themeInfo.GetLength();
			nLength += 1;	// optional tag

			return nLength;
		}

		/// <summary>
		/// Layout is seqKey, errorcode, userKey, themeInfo and then the zero count byte. Load and
		/// LoadWithoutOptional read the fields in this order.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (!userKey.Save(stream))
			{
				return false;
			}
			if (!themeInfo.Save(stream))
			{
				return false;
			}

			//
			// optional members writing process.
			//
			byte ui8OptionalFieldCount = 0;
			StreamHelper.Save(stream, ui8OptionalFieldCount);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (!userKey.Save(stream))
			{
				return false;
			}
			if (!themeInfo.Save(stream))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// The seqKey and errorcode reads come before any nested object is read. A short stream
		/// therefore fails before userKey or themeInfo is touched.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!themeInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			//
			// optional members reading process.
			//
			byte ui8OptionalFieldCount = 0;
			if (!StreamHelper.Load(stream, out ui8OptionalFieldCount, bRequareByteOrder))
			{
				return false;
			}
			
			for (uint i = 0; i < ui8OptionalFieldCount; i++)
			{
				ushort ui16TagNo = 0;
				if (!StreamHelper.Load(stream, out ui16TagNo, bRequareByteOrder))
				{
					return false;
				}

				// here is not used any optional member, so skip optional bytes.
				ushort ui16DataType = (ushort)(ui16TagNo & 0x0007);
				// Same width rule as elsewhere: 0, 1, 2 and 3 skip 1, 2, 4 and 8 bytes. For
				// example, tag 0x0013 masks to 3 and skips 8 bytes.
				if (ui16DataType == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (ui16DataType == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (ui16DataType == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (ui16DataType == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (ui16DataType == 4)
				{
					// For type 4 the skipped length comes from the stream itself, so a prefix of 0
					// skips nothing and the loop moves on to the next tag.
					int nVecLen = 0;
					if (!StreamHelper.Load(stream, out nVecLen, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, nVecLen);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!themeInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// JSON文字列に変換して返します
		/// </summary>
		/// <returns>JSON文字列</returns>
		public override string ToString()
		{
			JsonObjectCollection json = new JsonObjectCollection();
			if (!SaveJSON(json))
			{
				return "{}";
			}
			return json.ToString();
		}

		/// <summary>
		/// JSON文字列に変換します
		/// </summary>
		/// <returns>成功か？</returns>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			//
			// serialize all members in struct.
			//
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			// errorcode is written as a plain number next to seqKey, before the nested objects,
			// which is the same order as the binary layout.
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));

			{
				JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
				if (!userKey.SaveJSON(Json_userKey))
				{
					return false;
				}
				Json_root.Add(Json_userKey);
			}
			{
				// The nested JSON objects take the field names as keys, so the JSON keys match the
				// member names userKey and themeInfo.
				JsonObjectCollection Json_themeInfo = new JsonObjectCollection("themeInfo");
				if (!themeInfo.SaveJSON(Json_themeInfo))
				{
					return false;
				}
				Json_root.Add(Json_themeInfo);
			}
			return true;
		}
	}

}
