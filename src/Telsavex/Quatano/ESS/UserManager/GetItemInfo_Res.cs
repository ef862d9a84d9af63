/*
 * Holds a response for one item: a sequence key, an error code, a user key, an item id and an item
 * result, with binary and JSON conversion. The wire order is seqKey, errorCode, user key, itemId,
 * result, followed in Save by a zero optional-entry count. Load reads that sequence and skips any
 * optional entries the count lists. The WithoutOptional pair omits the count byte, and a false
 * from any nested member aborts the call.
 */
using System.IO;
using System.Net.Json;
using System.Runtime.CompilerServices;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.UserManager
{
	public class GetItemInfo_Res : IDarMsg 
	{
		public static uint msgid_ = 3970769762u;
		public static string msgname_ = "ESS::UserManager::GetItemInfo_Res";
		public uint seqKey;
		public uint errorCode;
		public string itemId;
		public UserKey userKey = new UserKey();
		public ItemInfoListResult result = new ItemInfoListResult();

		 public GetItemInfo_Res()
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
		/// Resets the scalars and itemId; userKey and result are cleared only by Clear.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorCode = 0;
			itemId = string.Empty;
		}

		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			itemId = string.Empty;
			result.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetItemInfo_Res();
		}

		/// <summary>
		/// With an empty itemId, a 6-byte user key and a 12-byte result the total is 4+4+6+4+0+12+1
		/// = 31.
		/// </summary>
		public int GetLength()
		{
			int iLen = 0;
			iLen += 4;	// _seqKey
			iLen += 4;	// _errorCode
			iLen += userKey.GetLength();
			// A 4-byte prefix plus the item id's encoded byte count.
			iLen += 4 + StreamHelper.defaultEncoder_.GetByteCount(itemId);
			iLen += result.GetLength();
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
			// The string sits between the user key and the result, so both load methods must read
			// it in that slot.
			StreamHelper.Save(stream, itemId);
			if (result.Save(stream) == false)
			{
				return false;
			}
			// Always zero; this response defines no optional fields.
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
			StreamHelper.Save(stream, itemId);
			if (result.Save(stream) == false)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns false at the first failing read, leaving every field read before it already
		/// overwritten.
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
			if (StreamHelper.Load(stream, out itemId, bRequareByteOrder) == false)
			{
				return false;
			}
			if (result.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			// The byte count bounds the skip loop at 255 entries.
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
				// Width by low three bits: 0 to 3 skip 1, 2, 4 or 8 bytes, 4 reads an int length
				// and skips that many, and 5 to 7 skip nothing past the header.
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
					// A length of 3 means three payload bytes are skipped after the int.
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
		/// Reads the five mandatory fields and never consumes a count byte.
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
			if (StreamHelper.Load(stream, out itemId, bRequareByteOrder) == false)
			{
				return false;
			}
			if (result.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns {} instead of a partial tree when any part fails to serialize.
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
		/// The output follows the wire order, with itemId as a string value; each nested object is
		/// attached only after its own SaveJSON succeeds.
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
			Json_root.Add(new JsonStringValue("itemId", itemId));
			JsonObjectCollection Json_result = new JsonObjectCollection("result");
			if (result.SaveJSON(Json_result) == false)
			{
				return false;
			}
			Json_root.Add(Json_result);
			return true;
		}
	}

}
