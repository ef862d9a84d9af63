/*
 * Holds a response made of a sequence key, an error code, a user key and a cache info list, with
 * binary and JSON conversion. Save writes these in declaration order and ends with a zero
 * optional-entry count. Load mirrors that order, then uses the count to skip optional entries it
 * does not store. SaveWithoutOptional and LoadWithoutOptional drop the count byte, and nested
 * members report their own success, where any false aborts the operation.
 */
using System.IO;
using System.Net.Json;
using System.Runtime.CompilerServices;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.UserManager
{
	public class GetCacheDataList_Res : IDarMsg 
	{
		/// <summary>
		/// Public, writable statics; the instance methods simply return their current values.
		/// </summary>
		public static uint msgid_ = 1218248633u;
		public static string msgname_ = "ESS::UserManager::GetCacheDataList_Res";
		public uint seqKey;
		public uint errorCode;
		public UserKey userKey = new UserKey();
		public CacheInfoList cacheInfoList = new CacheInfoList();

		 public GetCacheDataList_Res()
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

		/// <summary>
		/// Resets seqKey and errorCode only; userKey and cacheInfoList keep their data until Clear
		/// is called.
		/// </summary>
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
			cacheInfoList.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetCacheDataList_Res();
		}

		/// <summary>
		/// With a 10-byte user key and a 30-byte cache list the sum is 4+4+10+30+1 = 49.
		/// </summary>
		public int GetLength()
		{
			int iLen = 0;
			iLen += 4;	// _seqKey
			iLen += 4;	// _errorCode
			iLen += userKey.GetLength();
			iLen += cacheInfoList.GetLength();
			// Counts the trailing optional-entry byte that only Save writes.
			iLen += 1;
			return iLen;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			if (cacheInfoList.Save(stream) == false)
			{
				return false;
			}
			// Zero tells any reader that no optional entries follow.
			byte optFlag = 0;
			StreamHelper.Save(stream, optFlag);
			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			if (cacheInfoList.Save(stream) == false)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads fields in Save's order and returns false at the first failure, leaving the fields
		/// already read replaced.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false)
			{
				return false;
			}
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (cacheInfoList.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			// The count byte limits the skip loop to at most 255 iterations.
			byte optFlag = 0;
			if (StreamHelper.Load(stream, out optFlag, bRequareByteOrder) == false)
			{
				return false;
			}
			for (uint i = 0; i < optFlag ; ++i)
			{
				ushort currentPosition = 0;
				if (StreamHelper.Load(stream, out currentPosition, bRequareByteOrder) == false)
				{
					return false;
				}
				// Only the low three bits of the header matter: 0 to 3 select fixed widths of 1,
				// 2, 4 and 8 bytes, 4 selects a length-prefixed block, and 5 to 7 skip no payload.
				ushort type = (ushort)(currentPosition & 7);
				if (type == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (type == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (type == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (type == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (type == 4)
				{
					// For a length of 16, sixteen bytes are passed over after the int itself is
					// read.
					int size = 0;
					if (StreamHelper.Load(stream, out size, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, size);
				}
			}
			return true;
		}

		/// <summary>
		/// Counterpart of SaveWithoutOptional; it never touches a count byte.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false)
			{
				return false;
			}
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (cacheInfoList.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Falls back to {} whenever SaveJSON reports failure.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false)
			{
				return "{}";
			}
			return Json_root.ToString();
		}

		/// <summary>
		/// Scalars are added as numbers; each nested object is added as a named child only after
		/// its SaveJSON succeeds.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", errorCode));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (userKey.SaveJSON(Json_userKey) == false)
			{
				return false;
			}
			Json_root.Add(Json_userKey);
			JsonObjectCollection Json_cacheInfoList = new JsonObjectCollection("cacheInfoList");
			if (cacheInfoList.SaveJSON(Json_cacheInfoList) == false)
			{
				return false;
			}
			Json_root.Add(Json_cacheInfoList);
			return true;
		}
	}

}
