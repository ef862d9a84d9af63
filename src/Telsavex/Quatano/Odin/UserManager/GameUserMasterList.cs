/*
 * Wraps a list of GameUserMaster profiles for binary and JSON transfer. It writes an int count,
 * each profile through its full Save and a zero optional-count byte, and reads them back in that
 * order. Because each element keeps its own optional section, status values travel even when this
 * list uses SaveWithoutOptional.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.UserManager
{
	public class GameUserMasterList : IDarMsg
	{
		
		public static uint msgid_ = 2002792247;
		public static string msgname_ = "Odin::UserManager::GameUserMasterList";
		public List<GameUserMaster> infoList = new List<GameUserMaster>();

		public GameUserMasterList()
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
			infoList.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GameUserMasterList();
		}

		/// <summary>
		/// An empty list is 4 + 1 = 5 bytes; each profile adds its own GetLength, which already
		/// includes its status entry.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4;
			for (int i=0; i<infoList.Count; ++i){
				length += infoList[i].GetLength();
			}
			length += 1;
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			int infoListCount = infoList.Count;
			StreamHelper.Save(stream, infoListCount);
			for (int i=0; i<infoListCount; ++i){
				if(!infoList[i].Save(stream)){
					return false;
				}
			}
			byte OptionaldCount = 0;
			StreamHelper.Save(stream, OptionaldCount);
			return true;
		}

		/// <summary>
		/// Only this level's optional count byte is omitted; each profile is still written by its
		/// full Save.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			int infoListCount = infoList.Count;
			StreamHelper.Save(stream, infoListCount);
			for (int i=0; i<infoListCount; ++i){
				if(!infoList[i].Save(stream)){
					return false;
				}
			}
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			int infoListCount = 0;
			if(!StreamHelper.Load(stream, out infoListCount, bRequareByteOrder)){
				return false;
			}
			// Each profile is read with its full Load and appended to infoList. A failure returns
			// false and keeps the profiles read so far; existing entries are never removed here.
			for (int i=0; i<infoListCount; ++i){
				GameUserMaster temp = new GameUserMaster();
				if(!temp.Load(stream, bRequareByteOrder)){
					return false;
				}
				infoList.Add(temp);
			}
			byte OptionaldCount = 0;
			if (!StreamHelper.Load(stream, out OptionaldCount, bRequareByteOrder))
			{
				return false;
			}
			// Optional entries at this level are skipped by the low three bits of their tag, since
			// this list has no optional fields of its own.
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
			int infoListCount = 0;
			if(!StreamHelper.Load(stream, out infoListCount, bRequareByteOrder)){
				return false;
			}
			for (int i=0; i<infoListCount; ++i){
				GameUserMaster temp = new GameUserMaster();
				if(!temp.Load(stream, bRequareByteOrder)){
					return false;
				}
				infoList.Add(temp);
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
		/// Each profile's SaveJSON output becomes one object in the infoList array; the array is
		/// added to Json_root only if every profile succeeds.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// put member Array collection
			JsonArrayCollection infoList_array = new JsonArrayCollection("infoList");
			for (int i = 0; i < infoList.Count; ++i)
			{
				JsonObjectCollection infoList_Json = new JsonObjectCollection();
				if (!infoList[i].SaveJSON(infoList_Json))
				{
					return false;
				}
				// put member Array collection
				infoList_array.Add(infoList_Json);
			}
			Json_root.Add(infoList_array);
			return true;
		}
	}
}
