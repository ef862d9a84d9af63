/*
 * Holds an ordered list of server records and serializes it as a four-byte count, then each
 * record's own full Save output, then its own one-byte tag count. Load builds a new record for
 * each counted entry and hands the stream to that record's Load. After the records it skips any
 * tagged optional fields that follow. The JSON form nests each record's SaveJSON object inside an
 * array named infoList.
 */
#pragma warning disable 1591, 0162
namespace Telsavex.Quatano.Odin.HostManager
{
	using System;
	public class GameServerInfoList : IDarMsg
	{
		public System.Collections.Generic.List<Telsavex.Quatano.Odin.HostManager.GameServerInfo> infoList = new System.Collections.Generic.List<Telsavex.Quatano.Odin.HostManager.GameServerInfo>();
		public GameServerInfoList()	{ this.Init(); }

		public static System.UInt32	msgid_ = 2172178421u;
		public static System.String	msgname_ = "Odin::HostManager::GameServerInfoList";

		public System.UInt32 GetMessageId() { return msgid_; }
		public System.String GetMessageName() { return msgname_; }

		/// <summary>
		/// Does nothing, because the field initializer has already created the list by the time the
		/// constructor runs.
		/// </summary>
		public void Init()
		{
		}

		public void Clear()
		{
			this.infoList.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GameServerInfoList();
		}

		/// <summary>
		/// Sums four for the count, each record's GetLength, and one tag byte. Two records with
		/// empty strings and two codes each give 4+33+33+1 = 71.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4;
			for(int i_ = 0; i_ < this.infoList.Count; ++i_)
			{
				length += this.infoList[i_].GetLength();
			}
			++length;
			return length;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			int	infoListCount = this.infoList.Count;
			StreamHelper.Save(stream, infoListCount);
			for(int i = 0; i < infoListCount; ++i)
			{
				if(!this.infoList[i].Save(stream)) { return false; }
			}
			byte	tagCount = 0;
			StreamHelper.Save(stream, tagCount);
			return true;
		}

		/// <summary>
		/// Drops only the list's own tag byte. Each record is still written with its full Save, tag
		/// byte included, and LoadWithoutOptional reads it back with the record's full Load.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			int	infoListCount = this.infoList.Count;
			StreamHelper.Save(stream, infoListCount);
			for(int i = 0; i < infoListCount; ++i)
			{
				if(!this.infoList[i].Save(stream)) { return false; }
			}
			return true;
		}

		/// <summary>
		/// A count of zero or less reads no records. If a record fails to load, the method returns
		/// false; records already added stay in the list and the partly read one is dropped.
		/// Records are appended, so call Clear before reusing an instance.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			int infoListCount = 0;
			if(!StreamHelper.Load(stream, out infoListCount, bRequareByteOrder)) { return false; }
			for(int i = 0; i < infoListCount; ++i)
			{
				Telsavex.Quatano.Odin.HostManager.GameServerInfo tmp = new Telsavex.Quatano.Odin.HostManager.GameServerInfo();
				if(!tmp.Load(stream, bRequareByteOrder)) { return false; }
				this.infoList.Add(tmp);
			}
			byte tagCount = 0;
			if(!StreamHelper.Load(stream, out tagCount, bRequareByteOrder)) { return false; }
			// Uses the same skip rules as the record type: the low three bits of each tag pick the
			// skip size, and unknown wire types skip nothing.
			for(uint tag_i = 0; tag_i < tagCount; ++tag_i)
			{
				ushort tag = 0;
				if(!StreamHelper.Load(stream, out tag, bRequareByteOrder)) { return false; }
				ushort wiretype = (ushort)(tag & 0x07);
				if(wiretype == (ushort)WireType.VarInt)
				{
					StreamHelper.Skip(stream, 1);
					continue;
				}
				if(wiretype == (ushort)WireType.Fixed16b)
				{
					StreamHelper.Skip(stream, 2);
					continue;
				}
				if(wiretype == (ushort)WireType.Fixed32b)
				{
					StreamHelper.Skip(stream, 4);
					continue;
				}
				if(wiretype == (ushort)WireType.Fixed64b)
				{
					StreamHelper.Skip(stream, 8);
					continue;
				}
				if(wiretype == (ushort)WireType.BytesFollowing)
				{
					int length = 0;
					if(!StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, length);
					continue;
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			int infoListCount = 0;
			if(!StreamHelper.Load(stream, out infoListCount, bRequareByteOrder)) { return false; }
			for(int i = 0; i < infoListCount; ++i)
			{
				Telsavex.Quatano.Odin.HostManager.GameServerInfo tmp = new Telsavex.Quatano.Odin.HostManager.GameServerInfo();
				if(!tmp.Load(stream, bRequareByteOrder)) { return false; }
				this.infoList.Add(tmp);
			}
			return true;
		}

		public override System.String ToString()
		{
			var Json_root = new System.Net.Json.JsonObjectCollection();
			if(!this.SaveJSON(Json_root)) { return "{}"; }
			return Json_root.ToString();
		}

		/// <summary>
		/// Returns false as soon as one record's SaveJSON fails, and in that case the infoList
		/// array is never added to the root.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			var Json_infoList = new System.Net.Json.JsonArrayCollection("infoList");
			for (int i_ = 0; i_ < this.infoList.Count; ++i_)
			{
				var JsonObj_infoList = new System.Net.Json.JsonObjectCollection();
				if(!this.infoList[i_].SaveJSON(JsonObj_infoList)) { return false; }
				Json_infoList.Add(JsonObj_infoList);
			}
			Json_root.Add(Json_infoList);
			return true;
		}
	}
}
#pragma warning restore 1591, 0162
