/*
 * Defines a message with a reward key, a status and an update time as required fields, plus a
 * creation time sent as a tagged optional field, with both binary and JSON encodings. Save writes
 * the three required fields, then a count of 1 and the createDate entry under header 14138. Load
 * reads the required fields and walks the optional entries: it fills createDate when it meets tag
 * 1767 and skips any other entry by its type. The WithoutOptional pair handles only the required
 * fields.
 */
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.Odin.UserManager
{
	public class BonusRewardUserInfo : IDarMsg
	{
		public static uint  msgid_   = 248055141;
		public static string msgname_ = "Odin::UserManager::BonusRewardUserInfo";


		public string bonusMainKey;//獎勵項目主key (目前為礦工式)
		public int status;//轉輪的狀態 0, 代表未轉過, 1 代表已轉過
		public int updateDate;//狀態更新的時間
		public int createDate;//第一次更新紀錄的時間
		public BonusRewardUserInfo()
		{
			this.Init();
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

			bonusMainKey = string.Empty;
			status = 0;
			updateDate = 0;
			createDate = 0;

		}

		public void Clear()
		{

			bonusMainKey = string.Empty;
			status = 0;
			updateDate = 0;
			createDate = 0;

		}

		public IDarMsg NewInstance()
		{
			return new BonusRewardUserInfo();
		}

		/// <summary>
		/// Adds 4 plus the encoded key bytes, 4 for status, 4 for updateDate and 1 for the optional
		/// count, then 2 for createDate's header and 4 for its value. A 3-byte key gives
		/// 4+3+4+4+1+2+4 = 22. The total matches Save only.
		/// </summary>
		public int GetLength()
		{
			int iLen = 0;
		

			// bonusMainKey 
			iLen += 4;
			iLen += StreamHelper.defaultEncoder_.GetByteCount(bonusMainKey);

			// status = 4
			iLen += 4;

			// updateDate = 4
			iLen += 4;

			// optional
			iLen += 1;
		
			// createDate = 4
			iLen += 2;
			iLen += 4;
			return iLen;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, bonusMainKey);

			StreamHelper.Save(stream, status);

			StreamHelper.Save(stream, updateDate);

			// optional size
			byte optional_size = 1;
			StreamHelper.Save(stream, optional_size);

			//{ createDate
			ushort TagAndType_createDate = 14138;
			StreamHelper.Save(stream, TagAndType_createDate);
			StreamHelper.Save(stream, createDate);
			//}

			return true;
		}

		/// <summary>
		/// Writes no optional count and no createDate, so this output can only be read back with
		/// LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, bonusMainKey);

			StreamHelper.Save(stream, status);

			StreamHelper.Save(stream, updateDate);

			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out bonusMainKey, bRequareByteOrder) == false) return false;

			if (StreamHelper.Load(stream, out status, bRequareByteOrder) == false) return false;

			if (StreamHelper.Load(stream, out updateDate, bRequareByteOrder) == false) return false;

			// optional member
			byte optional_size = 0;
			if (StreamHelper.Load(stream, out optional_size, bRequareByteOrder) == false) return false;
			// The header's high bits hold the tag and its low 3 bits the type. A known tag is read
			// into its field and the loop continues, so the type-based skip below only runs for
			// tags this class does not know.
			for (uint i = 0;i<optional_size;++i)
			{
				ushort wTagAndType = 0;
				if (StreamHelper.Load(stream, out wTagAndType, bRequareByteOrder) == false) return false;
				ushort wTag = (ushort)(wTagAndType >> 3);
				ushort wType = (ushort)(wTagAndType & ((1 << 3) - 1));
				// Tag 1767 is createDate. Its value is read with the int overload to match the
				// field's type, and wType is not checked.
				if (wTag == 1767)
				{
					// createDate
					if (StreamHelper.Load(stream, out createDate, bRequareByteOrder) == false) return false;
					continue;
				}
				if (wType == (ushort)StreamHelper.DarType.EDT_INT8)
				{
					StreamHelper.Skip(stream,1);
				}
				else if (wType == (ushort)StreamHelper.DarType.EDT_INT16)
				{
					StreamHelper.Skip(stream,2);
				}
				else if (wType == (ushort)StreamHelper.DarType.EDT_INT32)
				{
					StreamHelper.Skip(stream,4);
				}
				else if (wType == (ushort)StreamHelper.DarType.EDT_INT64)
				{
					StreamHelper.Skip(stream,8);
				}
				else if (wType == (ushort)StreamHelper.DarType.EDT_STRING)
				{
					int 	length = 0;
					if (StreamHelper.Load(stream, out length, bRequareByteOrder) == false) return false;
					StreamHelper.Skip(stream, length);
				}
			}

			return true;
		}

		/// <summary>
		/// createDate is not touched here, so it keeps whatever value the instance held before this
		/// call.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out bonusMainKey, bRequareByteOrder) == false) return false;

			if (StreamHelper.Load(stream, out status, bRequareByteOrder) == false) return false;

			if (StreamHelper.Load(stream, out updateDate, bRequareByteOrder) == false) return false;

			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			if (SaveJSON(json_root) == false) return "{}";

			return json_root.ToString();
		}

		/// <summary>
		/// All four fields are written as JSON numbers, including createDate whether or not it came
		/// from the stream.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root) {
			//bonusMainKey
			Json_root.Add(new JsonStringValue("bonusMainKey", (bonusMainKey)));

			//status
			Json_root.Add(new JsonNumericValue("status", ((int)status)));

			//updateDate
			Json_root.Add(new JsonNumericValue("updateDate", ((int)updateDate)));

			//createDate
			Json_root.Add(new JsonNumericValue("createDate", ((int)createDate)));
			return true;
		}

	}
}
