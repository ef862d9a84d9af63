/*
 * Defines four message classes that share the IDarMsg contract: a level-up reward response, a
 * store purchase check request and response, and a store item purchase request. Each class writes
 * its fields to a BinaryWriter in declaration order, with nested objects writing themselves
 * through their own Save, and then appends a single optional-field count byte that is always zero
 * here. Load reads the same fields in the same order, then consumes that count and skips each
 * optional entry by the type held in its tag, so entries this class has no field for are stepped
 * over rather than stored. The WithoutOptional variants read and write the fixed fields only, and
 * ToString renders the fields as JSON through SaveJSON.
 */
using System;
using System.IO;
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Carries a sequence key, an error code, a user key, the level before and after, and an item
	/// list result, and the declaration order here is also the wire order used by Save and Load.
	/// </summary>
	public class payLevelUpReward_Res : IDarMsg
	{
		public UInt32 seqKey = new UInt32();
		public UInt32 errorcode = new UInt32();
		public UserKey userKey = new UserKey();
		public Int32 prevLevel = new Int32();
		public Int32 lastLevel = new Int32();
		public ItemInfoListResult itemInfoListResult = new ItemInfoListResult();

		/// <summary>
		/// Static, so every instance reports the same id through GetMessageId and the same name
		/// through GetMessageName.
		/// </summary>
		public static UInt32 msgid_ = 972722404; // CALVOBEX::CasinoStar::payLevelUpReward_Res
		public static string msgname_ = "CALVOBEX::CasinoStar::payLevelUpReward_Res";

		public payLevelUpReward_Res()
		{
			Init();
		}

		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// Resets only the scalar fields, while userKey and itemInfoListResult keep their current
		/// state, which only Clear resets. The constructor calls this after the field initialisers
		/// have already built fresh nested objects.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
			prevLevel = 0;
			lastLevel = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			prevLevel = 0;
			lastLevel = 0;
			itemInfoListResult.Clear();
		}

		/// <summary>
		/// Returns a fresh, Init-reset object of the same concrete type, so code holding only an
		/// IDarMsg can make another one to load into.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new payLevelUpReward_Res();
		}

		/// <summary>
		/// Sums the encoded size: 4 bytes each for seqKey, errorcode, prevLevel and lastLevel, the
		/// nested sizes, and 1 for the count byte. For example, with userKey reporting 8 and the
		/// item list 12, the result is 16 + 8 + 12 + 1 = 37. This matches Save, and
		/// SaveWithoutOptional writes one byte fewer.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += 4;
			len += 4;
			len += userKey.GetLength();
			len += 4;
			len += 4;
			len += itemInfoListResult.GetLength();

			len += 1;	// optional header size
			return len;
		}

		/// <summary>
		/// Writes fields in the order Load reads them. A false from a nested Save stops at once,
		/// leaving the bytes already written on the stream.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			StreamHelper.Save(stream, prevLevel);
			StreamHelper.Save(stream, lastLevel);
			if (itemInfoListResult.Save(stream) == false)
			{
				return false;
			}

			// 옵셔널 저장
			byte optional_data_size = 0;
			// No optional fields are held, so the count is zero and nothing follows it, but the
			// byte must still be written because Load always reads a count here.
			StreamHelper.Save(stream, optional_data_size);

			return true;
		}

		/// <summary>
		/// Writes the same bytes as Save without the trailing count byte, so the output must be
		/// read with LoadWithoutOptional, because Load would take whatever byte comes next as the
		/// count.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			StreamHelper.Save(stream, prevLevel);
			StreamHelper.Save(stream, lastLevel);
			if (itemInfoListResult.Save(stream) == false)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Fills fields in wire order and returns false at the first read that fails, and fields
		/// read before the failure keep their new values. The flag is passed unchanged to every
		/// read, nested objects included.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false)
			{
				return false;
			}
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out prevLevel, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out lastLevel, bRequareByteOrder) == false)
			{
				return false;
			}
			if (itemInfoListResult.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			// 옵셔널 불러오기
			byte optional_data_size;
			// Each optional entry begins with a 16-bit tag, and its body is skipped, not stored,
			// since this class keeps no optional fields.
			if (StreamHelper.Load(stream, out optional_data_size, bRequareByteOrder) == false)
			{
				return false;
			}
			for (UInt32 i = 0; i < optional_data_size; ++i)
			{
				UInt16 field_num;
				if (StreamHelper.Load(stream, out field_num, bRequareByteOrder) == false)
				{
					return false;
				}
				// Keeps only the low three bits of the tag. A tag of 0x0012 gives type 2, so 4
				// bytes are skipped, and the upper bits are not examined.
				UInt16 field_type = (UInt16)(field_num & 0x7);
				if (field_type == 0) //Int8
				{
					StreamHelper.Skip(stream, 1);
					continue;
				}
				if (field_type == 1)//Int16
				{
					StreamHelper.Skip(stream, 2);
					continue;
				}
				if (field_type == 2)//Int32
				{
					StreamHelper.Skip(stream, 4);
					continue;
				}
				if (field_type == 3)//Int64
				{
					StreamHelper.Skip(stream, 8);
					continue;
				}
				// A variable-length entry carries a 32-bit size before its body, and exactly that
				// many bytes are skipped after the size is read.
				if (field_type == 4)//Bin
				{
					Int32 bin_size = 0;
					if (StreamHelper.Load(stream, out bin_size, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, bin_size);
					continue;
				}
			}


			return true;
		}

		/// <summary>
		/// Reads exactly what SaveWithoutOptional writes and stops there, leaving any count byte
		/// and optional entries unread on the stream.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false)
			{
				return false;
			}
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out prevLevel, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out lastLevel, bRequareByteOrder) == false)
			{
				return false;
			}
			if (itemInfoListResult.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Builds a new JSON collection and returns "{}" when SaveJSON fails, so a partly filled
		/// collection is dropped rather than printed.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection jsonRoot = new JsonObjectCollection();
			if (SaveJSON(jsonRoot) == false)
			{
				return "{}";
			}
			else
			{
				return jsonRoot.ToString();
			}
		}


		/// <summary>
		/// Adds numeric entries and named sub-collections in wire order. If a nested SaveJSON
		/// fails, entries added before it stay in Json_root, so a caller passing its own collection
		/// may be left with a partial object.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			JsonObjectCollection userKey_Json = new JsonObjectCollection("userKey");
			if (this.userKey.SaveJSON(userKey_Json) == false)
			{
				return false;
			}
			Json_root.Add(userKey_Json);
			Json_root.Add(new JsonNumericValue("prevLevel", prevLevel));
			Json_root.Add(new JsonNumericValue("lastLevel", lastLevel));
			JsonObjectCollection itemInfoListResult_Json = new JsonObjectCollection("itemInfoListResult");
			if (this.itemInfoListResult.SaveJSON(itemInfoListResult_Json) == false)
			{
				return false;
			}
			Json_root.Add(itemInfoListResult_Json);
			return true;
		}

	}


	/// <summary>
	/// A request carrying a sequence key, a user key and receipt information, with no error code,
	/// unlike the two response classes in this file.
	/// </summary>
	public class PlayStore_PurchaseCheck_Req : IDarMsg
	{
		public UInt32 seqKey = new UInt32();
		public UserKey userKey = new UserKey();
		public PlayStore_ReceiptInfo receiptInfo = new PlayStore_ReceiptInfo();

		public static UInt32 msgid_ = 2105214799; // CALVOBEX::CasinoStar::PlayStore_PurchaseCheck_Req
		public static string msgname_ = "CALVOBEX::CasinoStar::PlayStore_PurchaseCheck_Req";

		public PlayStore_PurchaseCheck_Req()
		{
			Init();
		}

		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// Resets seqKey only, while userKey and receiptInfo are reset by Clear.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			receiptInfo.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new PlayStore_PurchaseCheck_Req();
		}

		/// <summary>
		/// Adds 4 for seqKey, the two nested sizes and 1 for the count byte. With userKey at 8 and
		/// receiptInfo at 20, the result is 4 + 8 + 20 + 1 = 33.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += 4;
			len += userKey.GetLength();
			len += receiptInfo.GetLength();

			len += 1;	// optional header size
			return len;
		}

		/// <summary>
		/// Stops at the first nested Save that returns false, so the count byte is written only
		/// when both nested objects succeed.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			if (receiptInfo.Save(stream) == false)
			{
				return false;
			}

			// 옵셔널 저장
			byte optional_data_size = 0;
			StreamHelper.Save(stream, optional_data_size);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			if (receiptInfo.Save(stream) == false)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Reads seqKey, userKey and receiptInfo in that order, then the optional trailer. Any
		/// false from a read ends the load immediately.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (receiptInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			// 옵셔널 불러오기
			byte optional_data_size;
			if (StreamHelper.Load(stream, out optional_data_size, bRequareByteOrder) == false)
			{
				return false;
			}
			// The count is a byte, so at most 255 entries are stepped over, and each pass consumes
			// one tag and its body.
			for (UInt32 i = 0; i < optional_data_size; ++i)
			{
				UInt16 field_num;
				if (StreamHelper.Load(stream, out field_num, bRequareByteOrder) == false)
				{
					return false;
				}
				UInt16 field_type = (UInt16)(field_num & 0x7);
				if (field_type == 0) //Int8
				{
					StreamHelper.Skip(stream, 1);
					continue;
				}
				if (field_type == 1)//Int16
				{
					StreamHelper.Skip(stream, 2);
					continue;
				}
				if (field_type == 2)//Int32
				{
					StreamHelper.Skip(stream, 4);
					continue;
				}
				if (field_type == 3)//Int64
				{
					StreamHelper.Skip(stream, 8);
					continue;
				}
				if (field_type == 4)//Bin
				{
					Int32 bin_size = 0;
					if (StreamHelper.Load(stream, out bin_size, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, bin_size);
					continue;
				}
			}


			return true;
		}

		/// <summary>
		/// Stops after receiptInfo and does not touch any count byte that may follow on the stream.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (receiptInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection jsonRoot = new JsonObjectCollection();
			if (SaveJSON(jsonRoot) == false)
			{
				return "{}";
			}
			else
			{
				return jsonRoot.ToString();
			}
		}


		/// <summary>
		/// Key names match the field names, with userKey and receiptInfo becoming sub-objects under
		/// those names.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			JsonObjectCollection userKey_Json = new JsonObjectCollection("userKey");
			if (this.userKey.SaveJSON(userKey_Json) == false)
			{
				return false;
			}
			Json_root.Add(userKey_Json);
			JsonObjectCollection receiptInfo_Json = new JsonObjectCollection("receiptInfo");
			if (this.receiptInfo.SaveJSON(receiptInfo_Json) == false)
			{
				return false;
			}
			Json_root.Add(receiptInfo_Json);
			return true;
		}

	}


	/// <summary>
	/// A response that repeats the request's user key and receipt information and adds an error
	/// code and a purchase result. The result is encoded last, after receiptInfo.
	/// </summary>
	public class PlayStore_PurchaseCheck_Res : IDarMsg
	{
		public UInt32 seqKey = new UInt32();
		public UInt32 errorcode = new UInt32();
		public UserKey userKey = new UserKey();
		public PlayStore_ReceiptInfo receiptInfo = new PlayStore_ReceiptInfo();
		public PlayStore_PurchaseItemResult result = new PlayStore_PurchaseItemResult();

		public static UInt32 msgid_ = 2435089626; // CALVOBEX::CasinoStar::PlayStore_PurchaseCheck_Res
		public static string msgname_ = "CALVOBEX::CasinoStar::PlayStore_PurchaseCheck_Res";

		public PlayStore_PurchaseCheck_Res()
		{
			Init();
		}

		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// Resets both 32-bit fields, while the three nested objects are left for Clear.
		/// </summary>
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
			receiptInfo.Clear();
			result.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new PlayStore_PurchaseCheck_Res();
		}

		/// <summary>
		/// Adds 8 for the two 32-bit fields, the sizes of userKey, receiptInfo and result, and 1
		/// for the count byte.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += 4;
			len += 4;
			len += userKey.GetLength();
			len += receiptInfo.GetLength();
			len += result.GetLength();

			len += 1;	// optional header size
			return len;
		}

		/// <summary>
		/// Writes seqKey and errorcode first, then the three nested objects. A false from any
		/// nested object skips the count byte.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			if (receiptInfo.Save(stream) == false)
			{
				return false;
			}
			if (result.Save(stream) == false)
			{
				return false;
			}

			// 옵셔널 저장
			byte optional_data_size = 0;
			// Kept even though it is zero so that Load on the receiving side stays aligned on the
			// count it always reads.
			StreamHelper.Save(stream, optional_data_size);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			if (receiptInfo.Save(stream) == false)
			{
				return false;
			}
			if (result.Save(stream) == false)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Reads fixed fields in the order Save writes them. A nested failure leaves earlier fields
		/// already overwritten.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false)
			{
				return false;
			}
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (receiptInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (result.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			// 옵셔널 불러오기
			byte optional_data_size;
			if (StreamHelper.Load(stream, out optional_data_size, bRequareByteOrder) == false)
			{
				return false;
			}
			for (UInt32 i = 0; i < optional_data_size; ++i)
			{
				UInt16 field_num;
				if (StreamHelper.Load(stream, out field_num, bRequareByteOrder) == false)
				{
					return false;
				}
				// For example, a tag of 0x0013 has low bits 3, so 8 bytes are skipped.
				UInt16 field_type = (UInt16)(field_num & 0x7);
				if (field_type == 0) //Int8
				{
					StreamHelper.Skip(stream, 1);
					continue;
				}
				if (field_type == 1)//Int16
				{
					StreamHelper.Skip(stream, 2);
					continue;
				}
				if (field_type == 2)//Int32
				{
					StreamHelper.Skip(stream, 4);
					continue;
				}
				if (field_type == 3)//Int64
				{
					StreamHelper.Skip(stream, 8);
					continue;
				}
				// The size is read with the same byte-order flag as every other field before the
				// body is skipped.
				if (field_type == 4)//Bin
				{
					Int32 bin_size = 0;
					if (StreamHelper.Load(stream, out bin_size, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, bin_size);
					continue;
				}
			}


			return true;
		}

		/// <summary>
		/// Mirrors SaveWithoutOptional field for field and reads no count byte.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false)
			{
				return false;
			}
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (receiptInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (result.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection jsonRoot = new JsonObjectCollection();
			if (SaveJSON(jsonRoot) == false)
			{
				return "{}";
			}
			else
			{
				return jsonRoot.ToString();
			}
		}


		/// <summary>
		/// Emits three sub-collections. If result fails, seqKey, errorcode, userKey and receiptInfo
		/// are already in Json_root.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			JsonObjectCollection userKey_Json = new JsonObjectCollection("userKey");
			if (this.userKey.SaveJSON(userKey_Json) == false)
			{
				return false;
			}
			Json_root.Add(userKey_Json);
			JsonObjectCollection receiptInfo_Json = new JsonObjectCollection("receiptInfo");
			if (this.receiptInfo.SaveJSON(receiptInfo_Json) == false)
			{
				return false;
			}
			Json_root.Add(receiptInfo_Json);
			JsonObjectCollection result_Json = new JsonObjectCollection("result");
			if (this.result.SaveJSON(result_Json) == false)
			{
				return false;
			}
			Json_root.Add(result_Json);
			return true;
		}

	}


	/// <summary>
	/// Same fields, sizes and wire layout as PlayStore_PurchaseCheck_Req, with only the message id
	/// and name differing, so the two can be told apart by id and not by their bytes.
	/// </summary>
	public class PlayStore_PurchaseItem_Req : IDarMsg
	{
		public UInt32 seqKey = new UInt32();
		public UserKey userKey = new UserKey();
		public PlayStore_ReceiptInfo receiptInfo = new PlayStore_ReceiptInfo();

		public static UInt32 msgid_ = 1152075232; // CALVOBEX::CasinoStar::PlayStore_PurchaseItem_Req
		public static string msgname_ = "CALVOBEX::CasinoStar::PlayStore_PurchaseItem_Req";

		public PlayStore_PurchaseItem_Req()
		{
			Init();
		}

		public UInt32 GetMessageId()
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
			userKey.Clear();
			receiptInfo.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new PlayStore_PurchaseItem_Req();
		}

		/// <summary>
		/// Same total as the purchase check request: 4 + userKey + receiptInfo + 1.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += 4;
			len += userKey.GetLength();
			len += receiptInfo.GetLength();

			len += 1;	// optional header size
			return len;
		}

		/// <summary>
		/// Stops at the first failing nested Save. On success the last byte written is the zero
		/// count.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			if (receiptInfo.Save(stream) == false)
			{
				return false;
			}

			// 옵셔널 저장
			byte optional_data_size = 0;
			StreamHelper.Save(stream, optional_data_size);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			if (receiptInfo.Save(stream) == false)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Reads the three fixed fields and then steps over optional entries, as the other classes
		/// here do.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (receiptInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			// 옵셔널 불러오기
			byte optional_data_size;
			if (StreamHelper.Load(stream, out optional_data_size, bRequareByteOrder) == false)
			{
				return false;
			}
			for (UInt32 i = 0; i < optional_data_size; ++i)
			{
				UInt16 field_num;
				if (StreamHelper.Load(stream, out field_num, bRequareByteOrder) == false)
				{
					return false;
				}
				// The tag's type sits in its low three bits, and types 0 to 3 map to skips of 1,
				// 2, 4 and 8 bytes.
				UInt16 field_type = (UInt16)(field_num & 0x7);
				if (field_type == 0) //Int8
				{
					StreamHelper.Skip(stream, 1);
					continue;
				}
				if (field_type == 1)//Int16
				{
					StreamHelper.Skip(stream, 2);
					continue;
				}
				if (field_type == 2)//Int32
				{
					StreamHelper.Skip(stream, 4);
					continue;
				}
				if (field_type == 3)//Int64
				{
					StreamHelper.Skip(stream, 8);
					continue;
				}
				if (field_type == 4)//Bin
				{
					Int32 bin_size = 0;
					if (StreamHelper.Load(stream, out bin_size, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, bin_size);
					continue;
				}
			}


			return true;
		}

		/// <summary>
		/// Pairs only with SaveWithoutOptional, because output from Save leaves its count byte
		/// unread here.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (receiptInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns "{}" when SaveJSON fails, otherwise the collection's JSON text.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection jsonRoot = new JsonObjectCollection();
			if (SaveJSON(jsonRoot) == false)
			{
				return "{}";
			}
			else
			{
				return jsonRoot.ToString();
			}
		}


		/// <summary>
		/// Writes seqKey, then userKey and receiptInfo as named sub-objects. A failure in
		/// receiptInfo leaves the first two entries in Json_root.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			JsonObjectCollection userKey_Json = new JsonObjectCollection("userKey");
			if (this.userKey.SaveJSON(userKey_Json) == false)
			{
				return false;
			}
			Json_root.Add(userKey_Json);
			JsonObjectCollection receiptInfo_Json = new JsonObjectCollection("receiptInfo");
			if (this.receiptInfo.SaveJSON(receiptInfo_Json) == false)
			{
				return false;
			}
			Json_root.Add(receiptInfo_Json);
			return true;
		}

	}

}
