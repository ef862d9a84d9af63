/*
 * Defines six message types: two responses that carry a result object, a request and response
 * keyed by a user key, and two notifications that each wrap one info object. Each class implements
 * IDarMsg the same way. Scalar fields go through StreamHelper, nested Odin objects serialize
 * themselves, and all of it follows declaration order. Save writes the fields and then a one-byte
 * optional-field count that is always zero, and Load reads the same fields and then steps over any
 * optional entries that count announces. The WithoutOptional pair leave out that trailing byte, so
 * a frame must be read by the counterpart of the method that wrote it.
 */
using System;
using System.IO;
using Telsavex.Quatano.ESS.UserManager;
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.UserManager
{
	/// <summary>
	/// Response holding a sequence key, an error code, a user key and a result object. These four
	/// are sized, written, read and emitted in this exact order, so a new field must go in the same
	/// position in GetLength, both Save methods, both Load methods and SaveJSON.
	/// </summary>
	public class GetItemInfoList_Res : IDarMsg
	{
		public UInt32 seqKey;
		public UInt32 errorCode;
		/// <summary>
		/// Field initializers run before the constructor body, so userKey and result already exist
		/// when Init runs. Init leaves them alone; only Clear resets their contents.
		/// </summary>
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public Telsavex.Quatano.Odin.UserManager.ItemInfoListResult result = new Telsavex.Quatano.Odin.UserManager.ItemInfoListResult();

		public GetItemInfoList_Res()
		{
			Init();
		}

		/// <summary>
		/// Both accessors return the static values declared at the end of the class, so every
		/// instance reports the same id and name.
		/// </summary>
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		/// <summary>
		/// Resets only the two scalar fields. It is called from the constructor, where the nested
		/// objects are already fresh.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorCode = 0;
		}

		/// <summary>
		/// Unlike Init, this also clears the nested objects, so one instance can be emptied and
		/// then refilled by Load.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			result.Clear();
		}

		/// <summary>
		/// Returns a blank object of the same concrete type through the interface, carrying the
		/// constructor's default values.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new GetItemInfoList_Res();
		}

		/// <summary>
		/// Sums the bytes Save writes, with each nested object reporting its own size. For example,
		/// if userKey reported 8 bytes and result 20, the total is 4 + 4 + 8 + 20 + 1 = 37.
		/// </summary>
		public int GetLength()
		{
			int nLength = 0;
			nLength += sizeof(UInt32); // seqKey;
			nLength += sizeof(UInt32); // errorCode;
			nLength += userKey.GetLength(); // userKey;
			nLength += result.GetLength(); // result;

			// The trailing byte is the optional-field count that Save appends, so
			// SaveWithoutOptional writes one byte less than this total.
			nLength += sizeof(byte);
			return nLength;
		}

		/// <summary>
		/// Writes the scalar fields first and then each nested object. Only the nested writes are
		/// checked, and a false return leaves whatever was already written in the stream.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			if (!userKey.Save(stream))
			{
				return false;
			}
			if (!result.Save(stream))
			{
				return false;
			}

			// This message has no optional fields, so the count is written as zero and Load's skip
			// loop never runs on frames made here.
			byte nOptionalFieldNum = 0;
			StreamHelper.Save(stream, nOptionalFieldNum);

			return true;
		}

		/// <summary>
		/// Same layout as Save without the trailing count byte. Such a frame must be read with
		/// LoadWithoutOptional, because Load would take one more byte from whatever follows.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			if (!userKey.Save(stream))
			{
				return false;
			}
			if (!result.Save(stream))
			{
				return false;
			}
			return true;
		}


		/// <summary>
		/// Reads fields in the order Save wrote them and passes bRequareByteOrder on to every
		/// scalar and nested load. It returns false at the first failed read, and any fields read
		/// before that point stay overwritten.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!result.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			// Reads the optional-field count. A frame from SaveWithoutOptional has no such byte,
			// so Load on that frame consumes the next byte in the stream as the count.
			byte nOptionalFieldNum = 0;
			if (!StreamHelper.Load(stream, out nOptionalFieldNum, bRequareByteOrder))
			{
				return false;
			}

			// Each optional entry starts with a 16-bit header, and its payload is stepped over
			// rather than stored, so no field of this object changes here.
			for (uint nField = 0; nField < nOptionalFieldNum; nField++)
			{
				UInt16 usVal = 0;
				if (!StreamHelper.Load(stream, out usVal, bRequareByteOrder))
				{
					return false;
				}
				// The low three bits of the header pick the payload shape, and the upper thirteen
				// bits are not used. For example, a header of 0x002B has low bits 0x3, which is
				// compared against the MODEL_LTV values below.
				UInt16 usType = (UInt16)(usVal & 0x7);

				// The fixed shapes skip 1, 2, 4 or 8 bytes. A type matching none of the five
				// branches skips nothing, and the loop moves to the next header.
				if (usType == (UInt16)MODEL_LTV.FIXED1_TYPE) { StreamHelper.Skip(stream, 1); }
				else if (usType == (UInt16)MODEL_LTV.FIXED2_TYPE) { StreamHelper.Skip(stream, 2); }
				else if (usType == (UInt16)MODEL_LTV.FIXED4_TYPE) { StreamHelper.Skip(stream, 4); }
				else if (usType == (UInt16)MODEL_LTV.FIXED8_TYPE) { StreamHelper.Skip(stream, 8); }
				else if (usType == (UInt16)MODEL_LTV.ARRAY_TYPE)
				{
					// An array entry carries its length as a 32-bit int read before its bytes.
					// That many bytes are then skipped, so a length of 12 steps past 12 bytes.
					int nLeng = 0;
					if (!StreamHelper.Load(stream, out nLeng, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, nLeng);
				}
			}

			return true;
		}

		/// <summary>
		/// Counterpart of SaveWithoutOptional: it reads the four fields only and leaves the stream
		/// just after result.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!result.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds a fresh collection through SaveJSON. If a nested object reports failure, the
		/// partly filled collection is dropped and the literal {} is returned.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root))
			{
				return "{}";
			}
			return Json_root.ToString();
		}

		/// <summary>
		/// Adds entries to the caller's collection in field order. Each nested object gets its own
		/// named collection, added only after it saves successfully. A false return can leave
		/// seqKey and errorCode already added to Json_root.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// The unsigned values are widened to long, so a number above the int range, such as
			// 4000000000, keeps its value in the JSON.
			Json_root.Add(new JsonNumericValue("seqKey", (long)this.seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", (long)this.errorCode));
			var Json_userKey = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(Json_userKey))
			{
				return false;
			}
			Json_root.Add(Json_userKey);
			var Json_result = new JsonObjectCollection("result");
			if (!result.SaveJSON(Json_result))
			{
				return false;
			}
			Json_root.Add(Json_result);
			return true;
		}

		/// <summary>
		/// Static id and name returned by GetMessageId and GetMessageName, shared by every instance
		/// of this class.
		/// </summary>
		public static UInt32 msgid_ = 993843311;
		public static string msgname_ = "ESS::UserManager::GetItemInfoList_Res";
    }
    /// <summary>
    /// Response with a sequence key, an error code and a result object but no user key. Save
    /// therefore writes 4 + 4 + the result's length + 1 bytes.
    /// </summary>
    public class GetItemInfoListIncludeDelete_Res : IDarMsg
	{
		public UInt32 seqKey;
		public UInt32 errorCode;
		public Telsavex.Quatano.Odin.UserManager.GetItemIncludeDeleteItemInfoResult result = new Telsavex.Quatano.Odin.UserManager.GetItemIncludeDeleteItemInfoResult();

		public GetItemInfoListIncludeDelete_Res()
		{
			Init();
		}

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		public void Init()
		{
			seqKey = 0;
			errorCode = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			result.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetItemInfoListIncludeDelete_Res();
		}

		public int GetLength()
		{
			int nLength = 0;
			nLength += sizeof(UInt32); // seqKey;
			nLength += sizeof(UInt32); // errorCode;
			nLength += result.GetLength(); // result;

			nLength += sizeof(byte);
			return nLength;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			if (!result.Save(stream))
			{
				return false;
			}

			byte nOptionalFieldNum = 0;
			StreamHelper.Save(stream, nOptionalFieldNum);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			if (!result.Save(stream))
			{
				return false;
			}
			return true;
		}


		/// <summary>
		/// Same read order and optional-entry skipping as the item-list response, minus the user
		/// key: seqKey, errorCode, result, then the count byte.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder))
			{
				return false;
			}
			if (!result.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			byte nOptionalFieldNum = 0;
			if (!StreamHelper.Load(stream, out nOptionalFieldNum, bRequareByteOrder))
			{
				return false;
			}

			for (uint nField = 0; nField < nOptionalFieldNum; nField++)
			{
				UInt16 usVal = 0;
				if (!StreamHelper.Load(stream, out usVal, bRequareByteOrder))
				{
					return false;
				}
				UInt16 usType = (UInt16)(usVal & 0x7);

				if (usType == (UInt16)MODEL_LTV.FIXED1_TYPE) { StreamHelper.Skip(stream, 1); }
				else if (usType == (UInt16)MODEL_LTV.FIXED2_TYPE) { StreamHelper.Skip(stream, 2); }
				else if (usType == (UInt16)MODEL_LTV.FIXED4_TYPE) { StreamHelper.Skip(stream, 4); }
				else if (usType == (UInt16)MODEL_LTV.FIXED8_TYPE) { StreamHelper.Skip(stream, 8); }
				else if (usType == (UInt16)MODEL_LTV.ARRAY_TYPE)
				{
					int nLeng = 0;
					if (!StreamHelper.Load(stream, out nLeng, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, nLeng);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder))
			{
				return false;
			}
			if (!result.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root))
			{
				return "{}";
			}
			return Json_root.ToString();
		}

		/// <summary>
		/// Emits only seqKey, errorCode and the result collection, so the JSON has no userKey
		/// entry.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", (long)this.seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", (long)this.errorCode));
			var Json_result = new JsonObjectCollection("result");
			if (!result.SaveJSON(Json_result))
			{
				return false;
			}
			Json_root.Add(Json_result);
			return true;
		}
		
		/// <summary>
		/// Static id for this class, different from the ids of the other five classes here.
		/// </summary>
		public static UInt32 msgid_ = 1521118882;
		public static string msgname_ = "ESS::UserManager::GetItemInfoListIncludeDelete_Res";
    }
    /// <summary>
    /// Request with a sequence key and a user key but no error code. Save writes 4 + the userKey
    /// length + 1 bytes, for example 13 if userKey reported 8.
    /// </summary>
    public class GetUserStarPoint_Req : IDarMsg
	{
		public UInt32 seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

		public GetUserStarPoint_Req()
		{
			Init();
		}

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		public void Init()
		{
			// Only seqKey is reset; userKey keeps its initial state until Clear is called.
			seqKey = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetUserStarPoint_Req();
		}

		public int GetLength()
		{
			int nLength = 0;
			nLength += sizeof(UInt32); // seqKey;
			nLength += userKey.GetLength(); // userKey;

			nLength += sizeof(byte);
			return nLength;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			if (!userKey.Save(stream))
			{
				return false;
			}

			byte nOptionalFieldNum = 0;
			StreamHelper.Save(stream, nOptionalFieldNum);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			if (!userKey.Save(stream))
			{
				return false;
			}
			return true;
		}


		/// <summary>
		/// Reads seqKey and userKey, then the optional count and entries, and returns false at the
		/// first read that fails.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			byte nOptionalFieldNum = 0;
			if (!StreamHelper.Load(stream, out nOptionalFieldNum, bRequareByteOrder))
			{
				return false;
			}

			for (uint nField = 0; nField < nOptionalFieldNum; nField++)
			{
				UInt16 usVal = 0;
				if (!StreamHelper.Load(stream, out usVal, bRequareByteOrder))
				{
					return false;
				}
				UInt16 usType = (UInt16)(usVal & 0x7);

				if (usType == (UInt16)MODEL_LTV.FIXED1_TYPE) { StreamHelper.Skip(stream, 1); }
				else if (usType == (UInt16)MODEL_LTV.FIXED2_TYPE) { StreamHelper.Skip(stream, 2); }
				else if (usType == (UInt16)MODEL_LTV.FIXED4_TYPE) { StreamHelper.Skip(stream, 4); }
				else if (usType == (UInt16)MODEL_LTV.FIXED8_TYPE) { StreamHelper.Skip(stream, 8); }
				else if (usType == (UInt16)MODEL_LTV.ARRAY_TYPE)
				{
					int nLeng = 0;
					if (!StreamHelper.Load(stream, out nLeng, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, nLeng);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root))
			{
				return "{}";
			}
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// Only seqKey and userKey appear in the JSON. If userKey fails, seqKey has already
			// been added to Json_root.
			Json_root.Add(new JsonNumericValue("seqKey", (long)this.seqKey));
			var Json_userKey = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(Json_userKey))
			{
				return false;
			}
			Json_root.Add(Json_userKey);
			return true;
		}

		/// <summary>
		/// Static id and name for this request, shared by all its instances.
		/// </summary>
		public static UInt32 msgid_ = 970682110;
		public static string msgname_ = "ESS::UserManager::GetUserStarPoint_Req";
    }
    /// <summary>
    /// Response holding a sequence key, an error code, a user key and an info object, which are
    /// sized, written and read in that order.
    /// </summary>
    public class GetUserStarPoint_Res : IDarMsg
	{
		public UInt32 seqKey;
		public UInt32 errorCode;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		/// <summary>
		/// Created at declaration like userKey, so both nested objects exist before the constructor
		/// runs Init.
		/// </summary>
		public Telsavex.Quatano.Odin.UserManager.GameUserStarPointInfo info = new Telsavex.Quatano.Odin.UserManager.GameUserStarPointInfo();

		public GetUserStarPoint_Res()
		{
			Init();
		}

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		public void Init()
		{
			seqKey = 0;
			errorCode = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			info.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetUserStarPoint_Res();
		}

		public int GetLength()
		{
			int nLength = 0;
			nLength += sizeof(UInt32); // seqKey;
			nLength += sizeof(UInt32); // errorCode;
			nLength += userKey.GetLength(); // userKey;
			nLength += info.GetLength(); // info;

			// For example, with an 8-byte userKey and a 16-byte info, the total is 4 + 4 + 8 + 16
			// + 1 = 33.
			nLength += sizeof(byte);
			return nLength;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			if (!userKey.Save(stream))
			{
				return false;
			}
			if (!info.Save(stream))
			{
				return false;
			}

			byte nOptionalFieldNum = 0;
			StreamHelper.Save(stream, nOptionalFieldNum);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			if (!userKey.Save(stream))
			{
				return false;
			}
			if (!info.Save(stream))
			{
				return false;
			}
			return true;
		}


		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			// info is read last among the fixed fields, which matches its position in both Save
			// methods.
			if (!info.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			byte nOptionalFieldNum = 0;
			if (!StreamHelper.Load(stream, out nOptionalFieldNum, bRequareByteOrder))
			{
				return false;
			}

			for (uint nField = 0; nField < nOptionalFieldNum; nField++)
			{
				UInt16 usVal = 0;
				if (!StreamHelper.Load(stream, out usVal, bRequareByteOrder))
				{
					return false;
				}
				UInt16 usType = (UInt16)(usVal & 0x7);

				if (usType == (UInt16)MODEL_LTV.FIXED1_TYPE) { StreamHelper.Skip(stream, 1); }
				else if (usType == (UInt16)MODEL_LTV.FIXED2_TYPE) { StreamHelper.Skip(stream, 2); }
				else if (usType == (UInt16)MODEL_LTV.FIXED4_TYPE) { StreamHelper.Skip(stream, 4); }
				else if (usType == (UInt16)MODEL_LTV.FIXED8_TYPE) { StreamHelper.Skip(stream, 8); }
				else if (usType == (UInt16)MODEL_LTV.ARRAY_TYPE)
				{
					int nLeng = 0;
					if (!StreamHelper.Load(stream, out nLeng, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, nLeng);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder))
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if (!info.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root))
			{
				return "{}";
			}
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", (long)this.seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", (long)this.errorCode));
			var Json_userKey = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(Json_userKey))
			{
				return false;
			}
			Json_root.Add(Json_userKey);
			var Json_info = new JsonObjectCollection("info");
			if (!info.SaveJSON(Json_info))
			{
				return false;
			}
			Json_root.Add(Json_info);
			return true;
		}

		/// <summary>
		/// Static id and name for this response, shared by all its instances.
		/// </summary>
		public static UInt32 msgid_ = 3681075465;
		public static string msgname_ = "ESS::UserManager::GetUserStarPoint_Res";
    }
    /// <summary>
    /// Notification holding one nested object and no sequence key or error code. Each method
    /// delegates to notiInfo, and Save and Load add the optional-count byte around it.
    /// </summary>
    public class OnAddItem_Noti : IDarMsg
	{
		public Telsavex.Quatano.Odin.UserManager.AddItemNotiInfo notiInfo = new Telsavex.Quatano.Odin.UserManager.AddItemNotiInfo();

		public OnAddItem_Noti()
		{
			Init();
		}

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		/// <summary>
		/// Empty because this class has no scalar fields, and notiInfo comes from its field
		/// initializer.
		/// </summary>
		public void Init()
		{
		}

		public void Clear()
		{
			notiInfo.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new OnAddItem_Noti();
		}

		/// <summary>
		/// The size is notiInfo's own length plus the count byte, for example 24 + 1 = 25 if
		/// notiInfo reports 24.
		/// </summary>
		public int GetLength()
		{
			int nLength = 0;
			nLength += notiInfo.GetLength(); // notiInfo;

			nLength += sizeof(byte);
			return nLength;
		}

		/// <summary>
		/// Writes notiInfo and then a zero count. If notiInfo returns false, the count byte is
		/// never written.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			if (!notiInfo.Save(stream))
			{
				return false;
			}

			byte nOptionalFieldNum = 0;
			StreamHelper.Save(stream, nOptionalFieldNum);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			if (!notiInfo.Save(stream))
			{
				return false;
			}
			return true;
		}


		/// <summary>
		/// Loads notiInfo, then reads the count and skips any optional entries using the same
		/// header rules as the other messages.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!notiInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			byte nOptionalFieldNum = 0;
			if (!StreamHelper.Load(stream, out nOptionalFieldNum, bRequareByteOrder))
			{
				return false;
			}

			for (uint nField = 0; nField < nOptionalFieldNum; nField++)
			{
				UInt16 usVal = 0;
				if (!StreamHelper.Load(stream, out usVal, bRequareByteOrder))
				{
					return false;
				}
				UInt16 usType = (UInt16)(usVal & 0x7);

				if (usType == (UInt16)MODEL_LTV.FIXED1_TYPE) { StreamHelper.Skip(stream, 1); }
				else if (usType == (UInt16)MODEL_LTV.FIXED2_TYPE) { StreamHelper.Skip(stream, 2); }
				else if (usType == (UInt16)MODEL_LTV.FIXED4_TYPE) { StreamHelper.Skip(stream, 4); }
				else if (usType == (UInt16)MODEL_LTV.FIXED8_TYPE) { StreamHelper.Skip(stream, 8); }
				else if (usType == (UInt16)MODEL_LTV.ARRAY_TYPE)
				{
					int nLeng = 0;
					if (!StreamHelper.Load(stream, out nLeng, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, nLeng);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!notiInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root))
			{
				return "{}";
			}
			return Json_root.ToString();
		}

		/// <summary>
		/// Emits one nested collection named notiInfo, and ToString returns {} if it fails.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			var Json_notiInfo = new JsonObjectCollection("notiInfo");
			if (!notiInfo.SaveJSON(Json_notiInfo))
			{
				return false;
			}
			Json_root.Add(Json_notiInfo);
			return true;
		}

		/// <summary>
		/// Static id and name for this notification, shared by all its instances.
		/// </summary>
		public static UInt32 msgid_ = 2031237919;
		public static string msgname_ = "ESS::UserManager::OnAddItem_Noti";
    }
    /// <summary>
    /// Same shape as OnAddItem_Noti but wrapping a different info type, so its frame layout is set
    /// entirely by that object plus the count byte.
    /// </summary>
    public class OnChangedUserStarPointInfo_Noti : IDarMsg
	{
		public Telsavex.Quatano.Odin.UserManager.ChangedUserStarPointInfo notiInfo = new Telsavex.Quatano.Odin.UserManager.ChangedUserStarPointInfo();

		public OnChangedUserStarPointInfo_Noti()
		{
			Init();
		}

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		/// <summary>
		/// Empty because there are no scalar fields to reset.
		/// </summary>
		public void Init()
		{
		}

		public void Clear()
		{
			notiInfo.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new OnChangedUserStarPointInfo_Noti();
		}

		public int GetLength()
		{
			int nLength = 0;
			nLength += notiInfo.GetLength(); // notiInfo;

			nLength += sizeof(byte);
			return nLength;
		}

		/// <summary>
		/// Writes notiInfo followed by a zero optional count. A false from notiInfo stops before
		/// the count is written.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			if (!notiInfo.Save(stream))
			{
				return false;
			}

			byte nOptionalFieldNum = 0;
			StreamHelper.Save(stream, nOptionalFieldNum);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			if (!notiInfo.Save(stream))
			{
				return false;
			}
			return true;
		}


		/// <summary>
		/// Loads notiInfo and then the optional count, returning false at the first read that
		/// fails.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!notiInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			byte nOptionalFieldNum = 0;
			if (!StreamHelper.Load(stream, out nOptionalFieldNum, bRequareByteOrder))
			{
				return false;
			}

			// Skips each announced entry according to the low three bits of its header, and an
			// array entry's 32-bit length decides how far to step.
			for (uint nField = 0; nField < nOptionalFieldNum; nField++)
			{
				UInt16 usVal = 0;
				if (!StreamHelper.Load(stream, out usVal, bRequareByteOrder))
				{
					return false;
				}
				UInt16 usType = (UInt16)(usVal & 0x7);

				if (usType == (UInt16)MODEL_LTV.FIXED1_TYPE) { StreamHelper.Skip(stream, 1); }
				else if (usType == (UInt16)MODEL_LTV.FIXED2_TYPE) { StreamHelper.Skip(stream, 2); }
				else if (usType == (UInt16)MODEL_LTV.FIXED4_TYPE) { StreamHelper.Skip(stream, 4); }
				else if (usType == (UInt16)MODEL_LTV.FIXED8_TYPE) { StreamHelper.Skip(stream, 8); }
				else if (usType == (UInt16)MODEL_LTV.ARRAY_TYPE)
				{
					int nLeng = 0;
					if (!StreamHelper.Load(stream, out nLeng, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, nLeng);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!notiInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root))
			{
				return "{}";
			}
			return Json_root.ToString();
		}

		/// <summary>
		/// Emits a single nested collection, and it is added to Json_root only after notiInfo fills
		/// it successfully.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			var Json_notiInfo = new JsonObjectCollection("notiInfo");
			if (!notiInfo.SaveJSON(Json_notiInfo))
			{
				return false;
			}
			Json_root.Add(Json_notiInfo);
			return true;
		}

		/// <summary>
		/// Static id and name for this notification, shared by all its instances.
		/// </summary>
		public static UInt32 msgid_ = 3863039375;
		public static string msgname_ = "ESS::UserManager::OnChangedUserStarPointInfo_Noti";
    }
}
