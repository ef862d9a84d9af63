/*
 * Holds a request for one item, made of a sequence key, a user key and an item id string, with
 * binary and JSON conversion. On the wire the order is seqKey, user key, itemId, not the field
 * declaration order, and Save ends with a zero optional-entry count. Load reads the same sequence
 * and then skips the optional entries the count announces. The WithoutOptional pair omits that
 * count byte.
 */
using System.IO;
using System.Net.Json;
using System.Runtime.CompilerServices;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.UserManager
{
	public class GetItemInfo_Req : IDarMsg 
	{
		public static uint msgid_ = 1401361733u;
		public static string msgname_ = "ESS::UserManager::GetItemInfo_Req";
		public uint seqKey;
		public string itemId;
		public UserKey userKey = new UserKey();

		 public GetItemInfo_Req()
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
		/// Sets itemId to an empty string so GetLength and Save never see null from a fresh
		/// instance.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			itemId = string.Empty;
		}

		/// <summary>
		/// Also empties the user key, which Init leaves alone.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			itemId = string.Empty;
		}

		public IDarMsg NewInstance()
		{
			return new GetItemInfo_Req();
		}

		/// <summary>
		/// For an empty itemId and an 8-byte user key this gives 4+8+4+0+1 = 17.
		/// </summary>
		public int GetLength()
		{
			int iLen = 0;
			iLen += 4;	// _seqKey
			iLen += userKey.GetLength();
			// The string costs a 4-byte prefix plus its byte count under StreamHelper's default
			// encoding; a 5-byte encoding adds 9.
			iLen += 4 + StreamHelper.defaultEncoder_.GetByteCount(itemId);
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
			// itemId follows the user key, and Load must read it in that position.
			StreamHelper.Save(stream, itemId);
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
			StreamHelper.Save(stream, itemId);
			return true;
		}

		/// <summary>
		/// Stops with false at the first failed read, so earlier fields may already be replaced.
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
			if (StreamHelper.Load(stream, out itemId, bRequareByteOrder) == false)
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
				// The low three bits of the header decide the skip: 0 to 3 give 1, 2, 4 or 8
				// bytes, 4 gives an int length and that many bytes, 5 to 7 give nothing further.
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
		/// Reads the three mandatory fields and leaves any count byte in the stream.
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
			if (StreamHelper.Load(stream, out itemId, bRequareByteOrder) == false)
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
		/// The user key child is added before itemId, and a failing user key returns false before
		/// itemId is added.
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
			Json_root.Add(new JsonStringValue("itemId", itemId));
			return true;
		}
	}

}
