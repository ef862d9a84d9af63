/*
 * Carries a login notification together with a list of 64-bit watcher ids, and moves it between a
 * binary stream and a JSON object. Save and Load handle, in order, the watcher count, each id, the
 * nested notiInfo, and then a one-byte count of optional packets. The WithoutOptional pair drops
 * only that trailing count and the skipping it drives. GetLength sizes the Save form. Both loads
 * append to watcherList and stop at the first failed read, so fields read before the failure stay
 * filled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Telsavex.Quatano;

namespace Telsavex.Quatano.Odin.UserManager
{
	public class UserLoginNotiInfoWithWatcherInfo : IDarMsg
	{
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		public static uint msgid_ = 3612783526;
		public static string msgname_ = "Odin::UserManager::UserLoginNotiInfoWithWatcherInfo";

		public UserLoginNotiInfoWithWatcherInfo()
		{
			Init();
		}

		public void Init()
		{
			this.watcherList.Clear();
		}

		public void Clear()
		{
			this.watcherList.Clear();
			this.notiInfo.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new UserLoginNotiInfoWithWatcherInfo();
		}

		/// <summary>
		/// Adds 4 for the count, 8 per id, the nested length and 1 for the optional count. With
		/// three watchers that is 4 + 24 + 1 = 29 bytes plus notiInfo's own length.
		/// </summary>
		public int GetLength()
		{
			int nLength = 0;
			nLength += 4;
			nLength += 8 * this.watcherList.Count;
			nLength += this.notiInfo.GetLength();
			nLength += 1;
			return nLength;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.watcherList.Count);
			for (int i_0 = 0; i_0 < this.watcherList.Count; ++i_0)
				StreamHelper.Save(stream, this.watcherList[i_0]);

			if (!notiInfo.Save(stream))
				return false;
			// Zero here, so a reader's optional loop runs no times for messages written by this
			// method.
			byte byteOptionalPacketCount = 0;
			StreamHelper.Save(stream, byteOptionalPacketCount);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.watcherList.Count);
			for (int i_0 = 0; i_0 < this.watcherList.Count; ++i_0)
				StreamHelper.Save(stream, this.watcherList[i_0]);

			if (!notiInfo.Save(stream))
				return false;
			return true;
		}

		/// <summary>
		/// Fields are read in the same order Save wrote them, and bRequareByteOrder is handed on to
		/// every read and to notiInfo.Load.
		/// </summary>
		public bool Load(BinaryReader stream
					, bool bRequareByteOrder)
		{
			int nCount_0 = 0;
			if (!StreamHelper.Load(stream, out nCount_0, bRequareByteOrder))
				return false;
			// A zero or negative count leaves the loop unrun and the list unchanged.
			for (int i_0 = 0; i_0 < nCount_0; ++i_0)
			{
				System.Int64 unit_watcherList = 0;
				if (!StreamHelper.Load(stream, out unit_watcherList, bRequareByteOrder))
					return false;
				this.watcherList.Add(unit_watcherList);
			}

			if (!this.notiInfo.Load(stream, bRequareByteOrder))
				return false;

			byte byteOptionalPacketCount = 0;
			if (!StreamHelper.Load(stream, out byteOptionalPacketCount, bRequareByteOrder))
				return false;

			// Each optional entry starts with a 16-bit tag whose low three bits pick how much to
			// skip. Values 0 to 3 pick fixed widths, and 4 reads a 32-bit size and skips that many
			// bytes; a tag of 0x000C has low bits 4, so a size follows it.
			for (uint __i = 0; __i < byteOptionalPacketCount; __i++)
			{
				System.UInt16 packetType = 0;
				if (!StreamHelper.Load(stream, out packetType, bRequareByteOrder))
					return false;

				System.UInt16 type = (System.UInt16)(packetType & 7);
				if (type == 0)
				{
					StreamHelper.Skip(stream, TypeLength.BYTE_LEN);
				}
				else if (type == 1)
				{
					StreamHelper.Skip(stream, TypeLength.SHORT_LEN);
				}
				else if (type == 2)
				{
					StreamHelper.Skip(stream, TypeLength.INT_LEN);
				}
				else if (type == 3)
				{
					StreamHelper.Skip(stream, TypeLength.LONG_LEN);
				}
				else if (type == 4)
				{
					int dataSize = 0;
					if (!StreamHelper.Load(stream, out dataSize, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, dataSize);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream
					, bool bRequareByteOrder)
		{
			int nCount_0 = 0;
			if (!StreamHelper.Load(stream, out nCount_0, bRequareByteOrder))
				return false;
			for (int i_0 = 0; i_0 < nCount_0; ++i_0)
			{
				System.Int64 unit_watcherList = 0;
				if (!StreamHelper.Load(stream, out unit_watcherList, bRequareByteOrder))
					return false;
				this.watcherList.Add(unit_watcherList);
			}

			if (!this.notiInfo.Load(stream, bRequareByteOrder))
				return false;

			return true;
		}

		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
			if (!this.SaveJSON(Json_root)) return "{}";
			return Json_root.ToString();
		}

		/// <summary>
		/// Ids go out as JSON strings rather than numbers. If notiInfo.SaveJSON fails, watcherList
		/// is already in Json_root, and ToString then returns {}.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			System.Net.Json.JsonArrayCollection Json_watcherList = new System.Net.Json.JsonArrayCollection("watcherList");
			for (int i = 0; i < this.watcherList.Count; ++i)
			{
				Json_watcherList.Add(
					new System.Net.Json.JsonStringValue(this.watcherList[i].ToString()));
			}
			Json_root.Add(Json_watcherList);
			System.Net.Json.JsonObjectCollection Json_notiInfo = new System.Net.Json.JsonObjectCollection("notiInfo");
			if (!this.notiInfo.SaveJSON(Json_notiInfo)) return false;
			Json_root.Add(Json_notiInfo);
			return true;
		}

		public List<System.Int64> watcherList = new List<System.Int64>();
		public UserLoginNotiInfo notiInfo = new UserLoginNotiInfo();
	}
}
