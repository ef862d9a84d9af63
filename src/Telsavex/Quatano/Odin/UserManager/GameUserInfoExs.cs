/*
 * Holds a highest coin value, a coin rank and a list of GameUserInfoEx records, and converts them
 * to and from a binary stream and JSON. Save writes the long, the int, an int element count, each
 * element through its own Save, and then a zero byte meaning no optional fields. Load reads the
 * fields in the same order, then skips any optional entries, since this type has no field to put
 * them in. GetLength mirrors Save's byte layout. The WithoutOptional pair drops only this level's
 * trailing count byte, so a stream must be read with the method that matches the one that wrote
 * it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.UserManager
{
	public class GameUserInfoExs : IDarMsg
	{
		
		/// <summary>
		/// Identifier and name returned by GetMessageId and GetMessageName; they are static, so
		/// every instance reports the same values.
		/// </summary>
		public static uint msgid_ = 1319179539;
		public static string msgname_ = "Odin::UserManager::GameUserInfoExs";
		public long highestCoin;
		public int coinRank;
		public List<GameUserInfoEx> gameUserInfoExList = new List<GameUserInfoEx>();

		public GameUserInfoExs()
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
			highestCoin = 0;
			coinRank = 0;
		}

		public void Clear()
		{
			highestCoin = 0;
			coinRank = 0;
			gameUserInfoExList.Clear();
		}

		/// <summary>
		/// Returns a fresh, empty instance through the IDarMsg interface, so code holding any
		/// message can create another of the same type.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new GameUserInfoExs();
		}

		/// <summary>
		/// Sums the bytes Save writes: 8 for highestCoin, 4 for coinRank, 4 for the element count,
		/// each element's own length, and 1 for the optional count. With two elements of 20 bytes
		/// each that is 8+4+4+40+1 = 57.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 8;
			length += 4;
			length += 4;
			for (int i=0; i<gameUserInfoExList.Count; ++i){
				length += gameUserInfoExList[i].GetLength();
			}
			length += 1;
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, highestCoin);
			StreamHelper.Save(stream, coinRank);
			int gameUserInfoExListCount = gameUserInfoExList.Count;
			StreamHelper.Save(stream, gameUserInfoExListCount);
			for (int i=0; i<gameUserInfoExListCount; ++i){
				if(!gameUserInfoExList[i].Save(stream)){
					return false;
				}
			}
			// A zero count tells Load that no optional entries follow.
			byte OptionaldCount = 0;
			StreamHelper.Save(stream, OptionaldCount);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, highestCoin);
			StreamHelper.Save(stream, coinRank);
			int gameUserInfoExListCount = gameUserInfoExList.Count;
			StreamHelper.Save(stream, gameUserInfoExListCount);
			for (int i=0; i<gameUserInfoExListCount; ++i){
				// Elements still go through their full Save, so only this level's optional count
				// byte is left out.
				if(!gameUserInfoExList[i].Save(stream)){
					return false;
				}
			}
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out highestCoin, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out coinRank, bRequareByteOrder)){
				return false;
			}
			int gameUserInfoExListCount = 0;
			if(!StreamHelper.Load(stream, out gameUserInfoExListCount, bRequareByteOrder)){
				return false;
			}
			// Elements are appended to whatever the list already holds, so Clear a reused instance
			// first. A failed element stops the load with earlier fields and elements already set.
			for (int i=0; i<gameUserInfoExListCount; ++i){
				GameUserInfoEx temp = new GameUserInfoEx();
				if(!temp.Load(stream, bRequareByteOrder)){
					return false;
				}
				gameUserInfoExList.Add(temp);
			}
			byte OptionaldCount = 0;
			if (!StreamHelper.Load(stream, out OptionaldCount, bRequareByteOrder))
			{
				return false;
			}
			// Each optional entry starts with a ushort tag whose low three bits give the size of
			// what follows: types 0 to 3 skip 1, 2, 4 or 8 bytes, and type 4 reads an int length
			// and skips that many bytes. For example, a tag of 10 has type 2 and skips 4 bytes.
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
			if(!StreamHelper.Load(stream, out highestCoin, bRequareByteOrder)){
				return false;
			}
			if(!StreamHelper.Load(stream, out coinRank, bRequareByteOrder)){
				return false;
			}
			int gameUserInfoExListCount = 0;
			if(!StreamHelper.Load(stream, out gameUserInfoExListCount, bRequareByteOrder)){
				return false;
			}
			for (int i=0; i<gameUserInfoExListCount; ++i){
				GameUserInfoEx temp = new GameUserInfoEx();
				if(!temp.Load(stream, bRequareByteOrder)){
					return false;
				}
				gameUserInfoExList.Add(temp);
			}
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			// If any nested SaveJSON fails, the partly built collection is dropped and "{}" is
			// returned.
			if (!SaveJSON(Json_root))
			{
				return "{}";
			}
			return Json_root.ToString();
		}

		/// <summary>
		/// highestCoin is added as a JSON string of its digits, such as "1234567890123", while
		/// coinRank is a JSON number; each element becomes its own object inside the
		/// gameUserInfoExList array.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// put member collection
			Json_root.Add(new JsonStringValue("highestCoin", this.highestCoin.ToString()));
			// put member collection
			Json_root.Add(new JsonNumericValue("coinRank", this.coinRank));
			// put member Array collection
			JsonArrayCollection gameUserInfoExList_array = new JsonArrayCollection("gameUserInfoExList");
			for (int i = 0; i < gameUserInfoExList.Count; ++i)
			{
				JsonObjectCollection gameUserInfoExList_Json = new JsonObjectCollection();
				if (!gameUserInfoExList[i].SaveJSON(gameUserInfoExList_Json))
				{
					return false;
				}
				// put member Array collection
				gameUserInfoExList_array.Add(gameUserInfoExList_Json);
			}
			Json_root.Add(gameUserInfoExList_array);
			return true;
		}
	}
}
