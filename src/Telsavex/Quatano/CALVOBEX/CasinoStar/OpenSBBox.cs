/*
 * Defines the request and response messages for opening a box, each serialized field by field in a
 * fixed order to a binary stream and also renderable as JSON. The request carries a sequence key,
 * a user key, a box type and an int64 item number; the response carries a sequence key, an error
 * code, a user key and a nested result object. Save writes the fields then a zero optional count,
 * and Load reads them in the same order and skips any optional entries it finds. The
 * WithoutOptional variants omit that trailer and only work with each other.
 */
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	// ＜SBOXオープンAPIリクエスト＞ : SBOXオープンAPIリクエスト
	public class OpenSBBox_Req : IDarMsg
	{
		public static uint msgid_ = 3293932015;
		public static string msgname_ = "CALVOBEX::CasinoStar::OpenSBBox_Req";

		public uint seqKey;
		/// <summary>
		/// Built by the field initializer and reset through its own Clear; Init leaves it alone.
		/// </summary>
		public Odin.UserManager.UserKey userKey = new Odin.UserManager.UserKey();
		public int boxType;
		public System.Int64 keyItemUniqueNo;

		public OpenSBBox_Req() { Init(); }

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		/// <summary>
		/// Sets the three value fields to 0 after construction; userKey already exists from its
		/// initializer.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			boxType = 0;
			keyItemUniqueNo = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			boxType = 0;
			keyItemUniqueNo = 0;
		}

		public IDarMsg NewInstance()
		{
			return new OpenSBBox_Req();
		}

		/// <summary>
		/// Fixed sizes 4 + 4 + 8 plus userKey's length and optional_count; with a user key of
		/// length L the total is 16 + L + optional_count.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4;	// uint32 0 : シーケンスキー
			length += userKey.GetLength();	// UserKey 1 : ユーザキー
			length += 4;	// int32 2 : ボックスの種類
			length += 8;	// int64 3 : 鍵アイテムユニーク番号
			length += StreamHelper.optional_count;	// オプショナル配列数

			return length;
		}

		/// <summary>
		/// Field order here must match Load: seqKey, userKey, boxType, keyItemUniqueNo. A false
		/// from userKey.Save returns with seqKey already written.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);	// uint32 0 : シーケンスキー
			if(!userKey.Save(stream)){ return false; }	// UserKey 1 : ユーザキー
			StreamHelper.Save(stream, boxType);	// int32 2 : ボックスの種類
			StreamHelper.Save(stream, keyItemUniqueNo);	// int64 3 : 鍵アイテムユニーク番号

			byte optionalCount = 0;	// オプショナル配列数
			StreamHelper.Save(stream, optionalCount);
			return true;
		}

		/// <summary>
		/// Omits the trailing count byte, so the output can only be read by LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);	// uint32 0 : シーケンスキー
			if(!userKey.Save(stream)){ return false; }	// UserKey 1 : ユーザキー
			StreamHelper.Save(stream, boxType);	// int32 2 : ボックスの種類
			StreamHelper.Save(stream, keyItemUniqueNo);	// int64 3 : 鍵アイテムユニーク番号
			return true;
		}

		/// <summary>
		/// Reads fields in Save's order; a failure partway leaves earlier fields holding the newly
		/// read values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)){ return false; }	// uint32 0 : シーケンスキー
			if(!userKey.Load(stream, bRequareByteOrder)){ return false; }	// UserKey 1 : ユーザキー
			if(!StreamHelper.Load(stream, out boxType, bRequareByteOrder)){ return false; }	// int32 2 : ボックスの種類
			if(!StreamHelper.Load(stream, out keyItemUniqueNo, bRequareByteOrder)){ return false; }	// int64 3 : 鍵アイテムユニーク番号

			// オプショナル処理
			byte optionalCount = 0;	// オプショナル配列数
			if(!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
			// The low three bits of each header choose the skipped size: 0 → 1, 1 → 2, 2 → 4, 3 →
			// 8 bytes, 4 → an int32 length then that many bytes; other values skip nothing more.
			// The member number in the upper bits is ignored.
			for(uint _n_i = 0;_n_i < optionalCount;_n_i++)
			{
				ushort flagAndMemberNo = 0;	// メンバ番号と型フラグ
				if(!StreamHelper.Load(stream, out flagAndMemberNo, bRequareByteOrder)) { return false; }
				ushort typeFlag = (ushort)(flagAndMemberNo & 0x07);
				if(typeFlag == 0)	// データサイズが1バイト
				{
					StreamHelper.Skip(stream, 1);
				} 
				else if(typeFlag == 1)	// データサイズが2バイト
				{
					StreamHelper.Skip(stream, 2);
				} 
				else if(typeFlag == 2)	// データサイズが4バイト
				{
					StreamHelper.Skip(stream, 4);
				} 
				else if(typeFlag == 3)	// データサイズが8バイト
				{
					StreamHelper.Skip(stream, 8);
				} 
				else if(typeFlag == 4)	// データサイズが可変バイト
				{
					// Example: a length of 12 read here skips 12 payload bytes after the 4-byte
					// length itself.
					int dataSize = 0;
					if(!StreamHelper.Load(stream, out dataSize, bRequareByteOrder)){ return false; }
					StreamHelper.Skip(stream, dataSize);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)){ return false; }	// uint32 0 : シーケンスキー
			if(!userKey.Load(stream, bRequareByteOrder)){ return false; }	// UserKey 1 : ユーザキー
			if(!StreamHelper.Load(stream, out boxType, bRequareByteOrder)){ return false; }	// int32 2 : ボックスの種類
			if(!StreamHelper.Load(stream, out keyItemUniqueNo, bRequareByteOrder)){ return false; }	// int64 3 : 鍵アイテムユニーク番号
			return true;
		}

		/// <summary>
		/// Renders the SaveJSON output as text, or "{}" when a nested userKey.SaveJSON returns
		/// false.
		/// </summary>
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection collection = new System.Net.Json.JsonObjectCollection();
			if(!SaveJSON(collection)){ return "{}"; }
			return collection.ToString();
		}

		/// <summary>
		/// seqKey and boxType are widened to Int64 numbers, so a uint seqKey such as 4000000000
		/// stays positive; keyItemUniqueNo is written as its decimal string rather than a number.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (System.Int64)seqKey));  // uint32 0 : シーケンスキー
			{ var c = new System.Net.Json.JsonObjectCollection("userKey"); if(!userKey.SaveJSON(c)){ return false; } Json_root.Add(c); } // UserKey 1 : ユーザキー
			Json_root.Add(new System.Net.Json.JsonNumericValue("boxType", (System.Int64)boxType));  // int32 2 : ボックスの種類
			Json_root.Add(new System.Net.Json.JsonStringValue("keyItemUniqueNo", keyItemUniqueNo.ToString()));  // int64 3 : 鍵アイテムユニーク番号
			return true;
		}
	};

	// ＜SBOXオープンAPIレスポンス＞ : SBOXオープンAPIレスポンス
	public class OpenSBBox_Res : IDarMsg
	{
		public static uint msgid_ = 2657997659;
		public static string msgname_ = "CALVOBEX::CasinoStar::OpenSBBox_Res";

		public uint seqKey;
		/// <summary>
		/// Carried as a uint32 straight after seqKey; its values are not interpreted in this class.
		/// </summary>
		public uint errorcode;
		public Odin.UserManager.UserKey userKey = new Odin.UserManager.UserKey();
		/// <summary>
		/// Nested result whose encoding comes from its own GetLength, Save and Load; Clear resets
		/// it but Init does not.
		/// </summary>
		public OpenSBBoxResult result = new OpenSBBoxResult();

		public OpenSBBox_Res() { Init(); }

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			result.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new OpenSBBox_Res();
		}

		/// <summary>
		/// 4 + 4 for the two uint32 fields, plus the lengths of userKey and result, plus
		/// optional_count.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4;	// uint32 0 : シーケンスキー
			length += 4;	// uint32 1 : 戻り値（エラーコード）
			length += userKey.GetLength();	// UserKey 2 : ユーザキー
			length += result.GetLength();	// OpenSBBoxResult 3 : SBOXオープン結果
			length += StreamHelper.optional_count;	// オプショナル配列数

			return length;
		}

		/// <summary>
		/// Nested userKey and result are written with their full Save; a false from either returns
		/// with seqKey and errorcode already written.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);	// uint32 0 : シーケンスキー
			StreamHelper.Save(stream, errorcode);	// uint32 1 : 戻り値（エラーコード）
			if(!userKey.Save(stream)){ return false; }	// UserKey 2 : ユーザキー
			if(!result.Save(stream)){ return false; }	// OpenSBBoxResult 3 : SBOXオープン結果

			byte optionalCount = 0;	// オプショナル配列数
			StreamHelper.Save(stream, optionalCount);
			return true;
		}

		/// <summary>
		/// Drops only this message's own count byte; userKey and result still use their full Save,
		/// and LoadWithoutOptional reads them back with their full Load.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);	// uint32 0 : シーケンスキー
			StreamHelper.Save(stream, errorcode);	// uint32 1 : 戻り値（エラーコード）
			if(!userKey.Save(stream)){ return false; }	// UserKey 2 : ユーザキー
			if(!result.Save(stream)){ return false; }	// OpenSBBoxResult 3 : SBOXオープン結果
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)){ return false; }	// uint32 0 : シーケンスキー
			if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)){ return false; }	// uint32 1 : 戻り値（エラーコード）
			if(!userKey.Load(stream, bRequareByteOrder)){ return false; }	// UserKey 2 : ユーザキー
			// result.Load must consume exactly what result.Save wrote, or the optional count read
			// next comes from the wrong offset.
			if(!result.Load(stream, bRequareByteOrder)){ return false; }	// OpenSBBoxResult 3 : SBOXオープン結果

			// オプショナル処理
			byte optionalCount = 0;	// オプショナル配列数
			if(!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
			for(uint _n_i = 0;_n_i < optionalCount;_n_i++)
			{
				ushort flagAndMemberNo = 0;	// メンバ番号と型フラグ
				if(!StreamHelper.Load(stream, out flagAndMemberNo, bRequareByteOrder)) { return false; }
				ushort typeFlag = (ushort)(flagAndMemberNo & 0x07);
				if(typeFlag == 0)	// データサイズが1バイト
				{
					StreamHelper.Skip(stream, 1);
				} 
				else if(typeFlag == 1)	// データサイズが2バイト
				{
					StreamHelper.Skip(stream, 2);
				} 
				else if(typeFlag == 2)	// データサイズが4バイト
				{
					StreamHelper.Skip(stream, 4);
				} 
				else if(typeFlag == 3)	// データサイズが8バイト
				{
					StreamHelper.Skip(stream, 8);
				} 
				else if(typeFlag == 4)	// データサイズが可変バイト
				{
					int dataSize = 0;
					if(!StreamHelper.Load(stream, out dataSize, bRequareByteOrder)){ return false; }
					StreamHelper.Skip(stream, dataSize);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)){ return false; }	// uint32 0 : シーケンスキー
			if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)){ return false; }	// uint32 1 : 戻り値（エラーコード）
			if(!userKey.Load(stream, bRequareByteOrder)){ return false; }	// UserKey 2 : ユーザキー
			if(!result.Load(stream, bRequareByteOrder)){ return false; }	// OpenSBBoxResult 3 : SBOXオープン結果
			return true;
		}

		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection collection = new System.Net.Json.JsonObjectCollection();
			if(!SaveJSON(collection)){ return "{}"; }
			return collection.ToString();
		}

		/// <summary>
		/// Adds seqKey and errorcode as numbers, then userKey and result as nested objects; if
		/// either nested SaveJSON fails it returns false with the earlier values already added to
		/// Json_root.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (System.Int64)seqKey));  // uint32 0 : シーケンスキー
			Json_root.Add(new System.Net.Json.JsonNumericValue("errorcode", (System.Int64)errorcode));  // uint32 1 : 戻り値（エラーコード）
			{ var c = new System.Net.Json.JsonObjectCollection("userKey"); if(!userKey.SaveJSON(c)){ return false; } Json_root.Add(c); } // UserKey 2 : ユーザキー
			{ var c = new System.Net.Json.JsonObjectCollection("result"); if(!result.SaveJSON(c)){ return false; } Json_root.Add(c); } // OpenSBBoxResult 3 : SBOXオープン結果
			return true;
		}
	};
}
