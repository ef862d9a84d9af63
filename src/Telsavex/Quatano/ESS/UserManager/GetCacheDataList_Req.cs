/*
 * Holds a request made of a sequence key and a user key, and writes it to or reads it from a
 * binary stream or a JSON tree. Save emits the sequence key, the user key's own encoding and a
 * zero optional-entry count. Load reads the same order and then skips any optional entries that
 * count announces. The WithoutOptional variants leave the count byte out, so the writer and the
 * reader must use matching variants.
 */
using System.IO;
using System.Net.Json;
using System.Runtime.CompilerServices;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.UserManager
{
	public class GetCacheDataList_Req : IDarMsg 
	{
		public static uint msgid_ = 2929352901u;
		public static string msgname_ = "ESS::UserManager::GetCacheDataList_Req";
		public uint seqKey;
		public UserKey userKey = new UserKey();

		 public GetCacheDataList_Req()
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
		/// Only the scalar is reset here; the user key is emptied by Clear, not by Init.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetCacheDataList_Req();
		}

		/// <summary>
		/// Four bytes for seqKey, the user key's reported length and 1 for the count byte; a
		/// 12-byte user key gives 17.
		/// </summary>
		public int GetLength()
		{
			int iLen = 0;
			iLen += 4;	// _seqKey
			iLen += userKey.GetLength();
			iLen += 1;
			return iLen;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			// Always zero, since no optional fields exist for this request.
			byte optFlag = 0;
			StreamHelper.Save(stream, optFlag);
			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Any failed read returns false immediately, and seqKey may already hold the new value
		/// when the user key fails.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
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
				// Low three bits 0 to 3 skip 1, 2, 4 or 8 bytes, 4 reads an int length and skips
				// that many bytes, and other values skip nothing beyond the header.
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
		/// Stops after the user key, so a count byte written by Save would remain in the stream.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			return true;
		}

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
		/// The root gains seqKey as a number and, only if the user key serializes, a child named
		/// userKey; ToString turns a false result into {}.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (userKey.SaveJSON(Json_userKey) == false)
			{
				return false;
			}
			Json_root.Add(Json_userKey);
			return true;
		}
	}

}
