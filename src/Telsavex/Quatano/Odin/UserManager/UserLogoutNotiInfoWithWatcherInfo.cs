/*
 * Wraps a UserLogoutNotiInfo with a list of 64-bit watcher ids and serializes the pair to binary
 * streams and to JSON. The binary layout is the watcher count, each id, the nested logout notice,
 * and then a one-byte optional-packet count; Save writes that count as zero, and Load uses it to
 * skip extras. The WithoutOptional methods still call the nested notice's full Save and Load, so
 * the inner trailing count is present either way and only the outer one is dropped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Telsavex.Quatano;

namespace Telsavex.Quatano.Odin.UserManager
{
	public class UserLogoutNotiInfoWithWatcherInfo : IDarMsg
	{
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		public static uint msgid_ = 689621705;
		public static string msgname_ = "Odin::UserManager::UserLogoutNotiInfoWithWatcherInfo";

		public UserLogoutNotiInfoWithWatcherInfo()
		{
			Init();
		}

		/// <summary>
		/// Empties only the list and leaves notiInfo as it is, while Clear resets both.
		/// </summary>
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
			return new UserLogoutNotiInfoWithWatcherInfo();
		}

		/// <summary>
		/// With two watchers and a notice whose userId length is 6, the total is 4 + 16 + (10 + 6)
		/// + 1 = 37 bytes, the size Save writes.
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
		/// Ids are appended to watcherList as they are read; the list is not emptied here.
		/// </summary>
		public bool Load(BinaryReader stream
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

			byte byteOptionalPacketCount = 0;
			if (!StreamHelper.Load(stream, out byteOptionalPacketCount, bRequareByteOrder))
				return false;

			for (uint __i = 0; __i < byteOptionalPacketCount; __i++)
			{
				System.UInt16 packetType = 0;
				if (!StreamHelper.Load(stream, out packetType, bRequareByteOrder))
					return false;

				// The low three bits choose the skip: 0 a byte, 1 a short, 2 an int, 3 a long, and
				// 4 a 32-bit size followed by that many bytes.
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

		/// <summary>
		/// Reads the same sequence as Load minus the outer optional block, and returns false at the
		/// first failed read.
		/// </summary>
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
		/// Ids become JSON strings through ToString, and notiInfo is nested under its own object. A
		/// failure in notiInfo.SaveJSON makes ToString return {}.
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
		public UserLogoutNotiInfo notiInfo = new UserLogoutNotiInfo();
	}
}
