/*
 * Wraps a list of GameUser records for binary and JSON transfer. Save writes an int count, each
 * user through its own Save, and then a zero optional-field count byte. Load reads them back in
 * that order and skips any optional entries, and GetLength adds up the same bytes. The
 * WithoutOptional variants omit only the trailing count byte and must be used as a pair.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.UserManager
{
	public class GameUserList : IDarMsg
	{
		
		public static uint msgid_ = 54266942;
		public static string msgname_ = "Odin::UserManager::GameUserList";
		public List<GameUser> gameUsers = new List<GameUser>();

		public GameUserList()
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

		public void Init()
		{
		}

		public void Clear()
		{
			gameUsers.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GameUserList();
		}

		/// <summary>
		/// Adds four bytes for the count, each user's own length, and one for the optional count
		/// byte, so an empty list takes 5 bytes.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4;
			for (int i=0; i<gameUsers.Count; ++i){
				length += gameUsers[i].GetLength();
			}
			length += 1;
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			int gameUsersCount = gameUsers.Count;
			StreamHelper.Save(stream, gameUsersCount);
			for (int i=0; i<gameUsersCount; ++i){
				if(!gameUsers[i].Save(stream)){
					return false;
				}
			}
			byte OptionaldCount = 0;
			StreamHelper.Save(stream, OptionaldCount);
			return true;
		}

		/// <summary>
		/// Writes the same bytes as Save minus the final optional count byte; LoadWithoutOptional
		/// is the matching reader.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			int gameUsersCount = gameUsers.Count;
			StreamHelper.Save(stream, gameUsersCount);
			for (int i=0; i<gameUsersCount; ++i){
				if(!gameUsers[i].Save(stream)){
					return false;
				}
			}
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			int gameUsersCount = 0;
			if(!StreamHelper.Load(stream, out gameUsersCount, bRequareByteOrder)){
				return false;
			}
			// Users are appended to the existing list; if a user fails to load, the method returns
			// false and keeps the users read so far.
			for (int i=0; i<gameUsersCount; ++i){
				GameUser temp = new GameUser();
				if(!temp.Load(stream, bRequareByteOrder)){
					return false;
				}
				gameUsers.Add(temp);
			}
			byte OptionaldCount = 0;
			if (!StreamHelper.Load(stream, out OptionaldCount, bRequareByteOrder))
			{
				return false;
			}
			// Skips each optional entry by the low three bits of its ushort tag: 0 to 3 mean 1, 2,
			// 4 or 8 bytes, and 4 means an int length followed by that many bytes.
			for (uint i = 0; i < OptionaldCount; i++)
			{
				ushort temp = 0;
				if (!StreamHelper.Load(stream, out temp, bRequareByteOrder))
				{
					return false;
				}
				ushort type = (ushort)(temp & (ushort)7);
				if (type == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if(type == 1)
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
					int Length = 0;
					if (!StreamHelper.Load(stream, out Length, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, Length);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			int gameUsersCount = 0;
			if(!StreamHelper.Load(stream, out gameUsersCount, bRequareByteOrder)){
				return false;
			}
			for (int i=0; i<gameUsersCount; ++i){
				GameUser temp = new GameUser();
				if(!temp.Load(stream, bRequareByteOrder)){
					return false;
				}
				gameUsers.Add(temp);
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
		/// Builds a gameUsers array with one object per user; if any user fails, the method returns
		/// false before the array is added to Json_root.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// put member Array collection
			JsonArrayCollection gameUsers_array = new JsonArrayCollection("gameUsers");
			for (int i = 0; i < gameUsers.Count; ++i)
			{
				JsonObjectCollection gameUsers_Json = new JsonObjectCollection();
				if (!gameUsers[i].SaveJSON(gameUsers_Json))
				{
					return false;
				}
				// put member Array collection
				gameUsers_array.Add(gameUsers_Json);
			}
			Json_root.Add(gameUsers_array);
			return true;
		}
	}
}
