/*
 * Holds a response made of a sequence key, an error code, two user keys and an achievement info
 * list, and converts it to and from a binary stream and a JSON tree. Save writes the fields in
 * declaration order and then a zero optional-entry count. Load reads them back in that order and
 * then skips whatever optional entries the count announces. The WithoutOptional pair handles the
 * same fields with no trailing count byte, so a stream must be read by the variant that wrote it.
 * Nested members serialize themselves, and a false result from any of them stops the whole
 * operation.
 */
using System.IO;
using System.Net.Json;
using System.Runtime.CompilerServices;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.UserManager
{
	public class GetAchievementUserInfoList_Res : IDarMsg 
	{
		/// <summary>
		/// Both static members are public and writable; GetMessageId and GetMessageName return
		/// whatever they hold at call time.
		/// </summary>
		public static uint msgid_ = 1753282347u;
		public static string msgname_ = "ESS::UserManager::GetAchievementUserInfoList_Res";
		public uint seqKey;
		public uint errorCode;
		public UserKey userKey = new UserKey();
		public UserKey targetUserKey = new UserKey();
		public AchievementUserInfoList infoList = new AchievementUserInfoList();

		 public GetAchievementUserInfoList_Res()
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
		/// Resets only the two scalars; the nested keys and list keep their contents, and only
		/// Clear empties them as well.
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
			targetUserKey.Clear();
			infoList.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetAchievementUserInfoList_Res();
		}

		/// <summary>
		/// Sums 4 bytes per scalar, the length each nested object reports and 1; with 8-byte user
		/// keys and a 20-byte info list the total is 4+4+8+8+20+1 = 45.
		/// </summary>
		public int GetLength()
		{
			int iLen = 0;
			iLen += 4;	// _seqKey
			iLen += 4;	// _errorCode
			iLen += userKey.GetLength();
			iLen += targetUserKey.GetLength();
			iLen += infoList.GetLength();
			// This byte is the optional-entry count that Save appends, so SaveWithoutOptional
			// produces one byte less than this total.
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
			if (targetUserKey.Save(stream) == false)
			{
				return false;
			}
			if (infoList.Save(stream) == false)
			{
				return false;
			}
			// No optional fields are defined, so the count written is always zero and a matching
			// Load skips nothing.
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
			if (targetUserKey.Save(stream) == false)
			{
				return false;
			}
			if (infoList.Save(stream) == false)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads in exactly the order Save writes; any failing step returns false at once, leaving
		/// fields read before it already overwritten.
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
			if (targetUserKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (infoList.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			byte optFlag = 0;
			if (StreamHelper.Load(stream, out optFlag, bRequareByteOrder) == false)
			{
				return false;
			}
			// The count is a single byte, so at most 255 entries follow, and each one is skipped
			// rather than stored.
			for (uint i = 0; i < optFlag ; ++i)
			{
				ushort currentPosition = 0;
				if (StreamHelper.Load(stream, out currentPosition, bRequareByteOrder) == false)
				{
					return false;
				}
				// The low three bits of each two-byte header pick the payload width: 0, 1, 2 and 3
				// skip 1, 2, 4 and 8 bytes, 4 reads a length first, and 5 to 7 skip nothing past
				// the header.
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
					// A header of 12 has low bits 4, so an int length follows; if it reads 6, six
					// payload bytes are skipped.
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
		/// Reads the mandatory fields only and leaves any trailing count byte unread in the stream.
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
			if (targetUserKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (infoList.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds a fresh tree; if any nested member fails to serialize, the partial tree is
		/// dropped and the literal {} is returned.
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
		/// Scalars become numbers and each nested object becomes a named child collection, added to
		/// the root only after its own SaveJSON succeeds; entries added before a failure stay in
		/// the caller's root.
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
			JsonObjectCollection Json_targetUserKey = new JsonObjectCollection("targetUserKey");
			if (targetUserKey.SaveJSON(Json_targetUserKey) == false)
			{
				return false;
			}
			Json_root.Add(Json_targetUserKey);
			JsonObjectCollection Json_infoList = new JsonObjectCollection("infoList");
			if (infoList.SaveJSON(Json_infoList) == false)
			{
				return false;
			}
			Json_root.Add(Json_infoList);
			return true;
		}
	}

}
