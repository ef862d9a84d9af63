/*
 * Holds an ordered list of UserId records and writes it as a 4-byte count, then each record in
 * list order, then a one-byte optional count that Save sets to zero. Load reads the count, builds
 * and loads that many UserId objects and appends each one, then skips any tagged optional entries.
 * GetLength sums the count field, each record's own GetLength and the trailing byte, which matches
 * what Save writes. SaveJSON renders the list as a JSON array named userIds, with one object per
 * record.
 */
using System;
using System.Collections.Generic;
using System.Net.Json;
using System.IO;
///////////////////////////////////////////////////////////////////////
//
//	UserIdList : Type for Keeping Users Information
//
///////////////////////////////////////////////////////////////////////

namespace Telsavex.Quatano.Odin.UserManager
{
	public class UserIdList : IDarMsg
	{
		// Constructor
		public UserIdList()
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
		/// Nothing to reset here, because the list is created by its field initializer; Clear
		/// empties it.
		/// </summary>
		public void Init()
		{
		}

		public void Clear()
		{
			userIds.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new UserIdList();
		}

		public int GetLength()
		{
			int innerLength = 0;

			// Four bytes for the count. For example, two records of 20 bytes each give 4 + 40 + 1
			// = 45.
			innerLength += 4;
			for (int i = 0; i < userIds.Count; ++i)
			{
				innerLength += userIds[i].GetLength();
			}

			innerLength += 1;	// Optional Length

			return innerLength;
		}

		public bool Save(BinaryWriter stream)
		{
			int userIdsCount = userIds.Count;
			StreamHelper.Save(stream, userIdsCount);
			for (int i = 0; i < userIdsCount; ++i)
			{
				// A failing element stops the write midway, and the count and earlier elements are
				// already in the stream.
				if (false == userIds[i].Save(stream))
				{
					return false;
				}
			}

			byte optionalLength = 0;
			StreamHelper.Save(stream, optionalLength);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			int userIdsCount = userIds.Count;
			StreamHelper.Save(stream, userIdsCount);
			for (int i = 0; i < userIdsCount; ++i)
			{
				// Elements still go through UserId.Save, so each keeps its own trailing optional
				// byte; only the list's own byte is omitted.
				if (false == userIds[i].Save(stream))
				{
					return false;
				}
			}
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			int len = 0;
			if (false == StreamHelper.Load(stream, out len, bRequareByteOrder))
			{
				return false;
			}

			// Loaded records are appended to whatever userIds already holds, and a count of zero
			// or below adds nothing.
			for (int i = 0; i < len; ++i)
			{
				UserId element = new UserId();
				if (false == element.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				userIds.Add(element);
			}

			byte optionalLength = 0;
			if (false == StreamHelper.Load(stream, out optionalLength, bRequareByteOrder))
			{
				return false;
			}

			for (uint i = 0; i < optionalLength; ++i)
			{
				ushort tag = 0;
				if (false == StreamHelper.Load(stream, out tag, bRequareByteOrder))
				{
					return false;
				}

				// Same tag rule as in UserId: the low three bits select a skip of 1, 2, 4 or 8
				// bytes, and 4 means an int length followed by that many bytes.
				ushort encType = (ushort)(tag & 7);
				if (encType == 0) // ENC_BIT_1
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (encType == 1) // ENC_BIT_2
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (encType == 2) // ENC_BIT_4
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (encType == 3) // ENC_BIT_8
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (encType == 4) // ENC_BIT_NEW
				{
					int optLen = 0;
					if (false == StreamHelper.Load(stream, out optLen, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, optLen);
				}
			}



			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			int len = 0;
			if (false == StreamHelper.Load(stream, out len, bRequareByteOrder))
			{
				return false;
			}

			for (int i = 0; i < len; ++i)
			{
				UserId element = new UserId();
				// Each element is read with UserId.Load, so element optional tails are consumed
				// even in this variant.
				if (false == element.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				userIds.Add(element);
			}

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection jsonobj = new JsonObjectCollection();
			if (SaveJSON(jsonobj) == false)
			{
				return "{}";
			}
			return jsonobj.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonArrayCollection userIds_json = new JsonArrayCollection("userIds");
			for (int i = 0; i < userIds.Count; ++i)
			{
				// Each record gets its own unnamed object inside the array. A failure on any
				// record returns false before the array reaches the root, so the root is left
				// unchanged.
				JsonObjectCollection userIds_item_json = new JsonObjectCollection();
				if (false == userIds[i].SaveJSON(userIds_item_json))
				{
					return false;
				}
				userIds_json.Add(userIds_item_json);
			}

			Json_root.Add(userIds_json);
			return true;
		}

		public List<UserId> userIds = new List<UserId>();

		public static uint msgid_ = 1846976172;
		public static string msgname_ = "Odin::UserManager::UserIdList";

		//CloseNamespace	UserManager
	}

}
