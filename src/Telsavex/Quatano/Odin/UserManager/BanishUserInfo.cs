/*
 * Defines a message that carries a banished user's uid, a banish type, a session key and two group
 * keys, with a binary encoding and a JSON encoding. Save writes the five fields in a fixed order
 * and then a count of optional fields. Load reads them back in the same order and skips every
 * optional entry it finds. GetLength predicts how many bytes Save produces. The WithoutOptional
 * pair leaves out the trailing count byte, so data written by one pair must be read by the
 * matching pair.
 */
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.Odin.UserManager
{
	public class BanishUserInfo : IDarMsg
	{
		/// <summary>
		/// GetMessageId returns this for every instance. It is a public static field rather than a
		/// constant, so assigning to it changes the id seen by all instances.
		/// </summary>
		public static uint  msgid_   = 3825171426;
		public static string msgname_ = "Odin::UserManager::BanishUserInfo";


		public long banishUid;//隔離對象uid
		public int banishType;//接觸類型
		public uint sessionKey;//當時的sessionKey. RunningID
		public string mrsGroupKey;//梭哈牌局, 秒數場
		public string mrsGroupSubKey;
		public BanishUserInfo()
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

		/// <summary>
		/// Init and Clear set the same defaults: zero for the numbers and non-null strings for the
		/// keys, so Save and GetLength always have a string to encode.
		/// </summary>
		public void Init()
		{

			banishUid = 0;
			banishType = 0;
			sessionKey = 0;
			mrsGroupKey = string.Empty;
			mrsGroupSubKey = string.Empty;

		}

		public void Clear()
		{

			banishUid = 0;
			banishType = 0;
			sessionKey = 0;
			mrsGroupKey = string.Empty;
			mrsGroupSubKey = string.Empty;

		}

		public IDarMsg NewInstance()
		{
			return new BanishUserInfo();
		}

		/// <summary>
		/// Counts 8, 4 and 4 bytes for the numbers, a 4-byte prefix plus the encoded bytes for each
		/// key, and 1 byte for the optional count. A 5-byte key and a 2-byte subkey give
		/// 8+4+4+4+5+4+2+1 = 32. The total matches Save only; SaveWithoutOptional writes one byte
		/// less.
		/// </summary>
		public int GetLength()
		{
			int iLen = 0;
		
			// banishUid = 8
			iLen += 8;

			// banishType = 4
			iLen += 4;

			// sessionKey = 4
			iLen += 4;

			// mrsGroupKey 
			iLen += 4;
			iLen += StreamHelper.defaultEncoder_.GetByteCount(mrsGroupKey);

			// mrsGroupSubKey 
			iLen += 4;
			iLen += StreamHelper.defaultEncoder_.GetByteCount(mrsGroupSubKey);

			// optional
			iLen += 1;
			return iLen;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, banishUid);

			StreamHelper.Save(stream, banishType);

			StreamHelper.Save(stream, sessionKey);

			StreamHelper.Save(stream, mrsGroupKey);

			StreamHelper.Save(stream, mrsGroupSubKey);

			// optional size
			byte optional_size = 0;
			StreamHelper.Save(stream, optional_size);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, banishUid);

			StreamHelper.Save(stream, banishType);

			StreamHelper.Save(stream, sessionKey);

			StreamHelper.Save(stream, mrsGroupKey);

			StreamHelper.Save(stream, mrsGroupSubKey);

			return true;
		}

		/// <summary>
		/// Reads the fields in the order Save writes them and returns false at the first failed
		/// read, leaving the fields already read overwritten. bRequareByteOrder is passed on to
		/// every StreamHelper.Load call.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out banishUid, bRequareByteOrder) == false) return false;

			if (StreamHelper.Load(stream, out banishType, bRequareByteOrder) == false) return false;

			if (StreamHelper.Load(stream, out sessionKey, bRequareByteOrder) == false) return false;

			if (StreamHelper.Load(stream, out mrsGroupKey, bRequareByteOrder) == false) return false;

			if (StreamHelper.Load(stream, out mrsGroupSubKey, bRequareByteOrder) == false) return false;

			// optional member
			byte optional_size = 0;
			if (StreamHelper.Load(stream, out optional_size, bRequareByteOrder) == false) return false;
			// Each optional entry starts with a ushort header, and (1 << 3) - 1 = 7 masks its low
			// three type bits. This class knows no tags, so each entry is skipped by the size of
			// its type: 1, 2, 4 or 8 bytes, or for a string an int length followed by that many
			// bytes.
			for (uint i = 0;i<optional_size;++i)
			{
				ushort wTagAndType = 0;
				if (StreamHelper.Load(stream, out wTagAndType, bRequareByteOrder) == false) return false;
				ushort wType = (ushort)(wTagAndType & ((1 << 3) - 1));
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

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out banishUid, bRequareByteOrder) == false) return false;

			if (StreamHelper.Load(stream, out banishType, bRequareByteOrder) == false) return false;

			if (StreamHelper.Load(stream, out sessionKey, bRequareByteOrder) == false) return false;

			if (StreamHelper.Load(stream, out mrsGroupKey, bRequareByteOrder) == false) return false;

			if (StreamHelper.Load(stream, out mrsGroupSubKey, bRequareByteOrder) == false) return false;

			return true;
		}
		/// <summary>
		/// Returns the JSON text built by SaveJSON, or "{}" if SaveJSON reports failure, which
		/// SaveJSON here never does.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			if (SaveJSON(json_root) == false) return "{}";

			return json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root) {
			//banishUid
			Json_root.Add(new JsonStringValue("banishUid", banishUid.ToString()));

			//banishType
			Json_root.Add(new JsonNumericValue("banishType", ((int)banishType)));

			//sessionKey
			Json_root.Add(new JsonNumericValue("sessionKey", ((long)sessionKey)));

			//mrsGroupKey
			Json_root.Add(new JsonStringValue("mrsGroupKey", (mrsGroupKey)));

			//mrsGroupSubKey
			Json_root.Add(new JsonStringValue("mrsGroupSubKey", (mrsGroupSubKey)));
			return true;
		}

	}
}
