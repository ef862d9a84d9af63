/*
 * Pairs a 64-bit id with a user list and serializes them in that order: eight bytes of tuid, the
 * list's own full Save output, then one tag-count byte. Load reads back the same sequence and
 * skips any tagged optional fields. The WithoutOptional pair omits only this outer tag byte. The
 * JSON form writes tuid as a string and nests the list under userList.
 */
namespace Telsavex.Quatano.Odin.HostManager
{
	using System;
	public class GameStartInfo : IDarMsg
	{
		public System.Int64	tuid;
		public Telsavex.Quatano.Odin.HostManager.TableUserList	userList = new Telsavex.Quatano.Odin.HostManager.TableUserList();
		public GameStartInfo()	{ this.Init(); }

		public static System.UInt32	msgid_ = 2972620928u;
		public static System.String	msgname_ = "Odin::HostManager::GameStartInfo";

		public System.UInt32 GetMessageId() { return msgid_; }
		public System.String GetMessageName() { return msgname_; }

		/// <summary>
		/// Leaves userList alone, since the field initializer has already created it before the
		/// constructor calls this. Clear is the method that also empties the list.
		/// </summary>
		public void Init()
		{
			this.tuid = 0;
		}

		public void Clear()
		{
			this.tuid = 0;
			this.userList.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GameStartInfo();
		}

		/// <summary>
		/// Eight for tuid, plus the list's own length, plus one tag byte; a list of length 5 gives
		/// 14.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 8;
			length += this.userList.GetLength();
			++length;
			return length;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.tuid);
			if(!this.userList.Save(stream)) { return false; }
			byte	tagCount = 0;
			StreamHelper.Save(stream, tagCount);
			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.tuid);
			if(!this.userList.Save(stream)) { return false; }
			return true;
		}

		/// <summary>
		/// Reads tuid, then hands the stream to the list's Load, returning false at the first
		/// failure.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out this.tuid, bRequareByteOrder)) { return false; }
			if(!this.userList.Load(stream, bRequareByteOrder)) { return false; }
			byte tagCount = 0;
			if(!StreamHelper.Load(stream, out tagCount, bRequareByteOrder)) { return false; }
			// The low three bits of each ushort tag pick a skip of 1, 2, 4 or 8 bytes, or of a
			// length read from the stream. Other wire types skip nothing.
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
			if(!StreamHelper.Load(stream, out this.tuid, bRequareByteOrder)) { return false; }
			if(!this.userList.Load(stream, bRequareByteOrder)) { return false; }
			return true;
		}

		public override System.String ToString()
		{
			var Json_root = new System.Net.Json.JsonObjectCollection();
			if(!this.SaveJSON(Json_root)) { return "{}"; }
			return Json_root.ToString();
		}

		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			// The Int64 goes out through ToString as a JSON string, so JSON readers must parse it
			// back into a number.
			Json_root.Add(new System.Net.Json.JsonStringValue("tuid", this.tuid.ToString()));
			var Json_userList = new System.Net.Json.JsonObjectCollection("userList");
			if(!this.userList.SaveJSON(Json_userList)) { return false; }
			Json_root.Add(Json_userList);
			return true;
		}
	}
}
