/*
 * Holds one game server's address, game identifiers, table limit and channel codes, and converts
 * them to and from a binary stream and a JSON object. Save and Load walk the fields in one fixed
 * order: ip, port, gameID, subGameId, maxTableCount, then a count and the channel codes, then a
 * one-byte tag count. Both sides must keep that order in step. The WithoutOptional pair drops only
 * that trailing byte, while GetLength counts it and so matches Save. ToString builds its text
 * through SaveJSON.
 */
#pragma warning disable 1591, 0162
namespace Telsavex.Quatano.Odin.HostManager
{
	using System;
	public class GameServerInfo : IDarMsg
	{
		public System.String	ip;
		public System.Int32	port;
		public System.String	gameID;
		public System.String	subGameId;
		public System.Int32	maxTableCount;
		/// <summary>
		/// Created once with the object. The code here only empties it or appends to it and never
		/// replaces it, so a reference taken elsewhere stays valid across Init, Clear and Load.
		/// </summary>
		public System.Collections.Generic.List<System.Int32> channelCodeList = new System.Collections.Generic.List<System.Int32>();
		public GameServerInfo()	{ this.Init(); }

		/// <summary>
		/// Static and writable, so GetMessageId returns whatever value this holds at the moment of
		/// the call.
		/// </summary>
		public static System.UInt32	msgid_ = 2448996726u;
		public static System.String	msgname_ = "Odin::HostManager::GameServerInfo";

		public System.UInt32 GetMessageId() { return msgid_; }
		public System.String GetMessageName() { return msgname_; }

		/// <summary>
		/// Resets every field to an empty string, zero or an empty list. The constructor calls it,
		/// and it does the same work as Clear.
		/// </summary>
		public void Init()
		{
			this.ip = string.Empty;
			this.port = 0;
			this.gameID = string.Empty;
			this.subGameId = string.Empty;
			this.maxTableCount = 0;
			this.channelCodeList.Clear();
		}

		public void Clear()
		{
			this.ip = string.Empty;
			this.port = 0;
			this.gameID = string.Empty;
			this.subGameId = string.Empty;
			this.maxTableCount = 0;
			this.channelCodeList.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GameServerInfo();
		}

		/// <summary>
		/// Counts bytes for the Save layout: four ahead of each string plus the encoder's byte
		/// count for it, four per Int32 field, four for the list count and four per code, and one
		/// for the tag byte. With all strings empty and two channel codes: 4+4+4+4+4+4+8+1 = 33.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(this.ip);
			length += 4;
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(this.gameID);
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(this.subGameId);
			length += 4;
			length += 4;
			length += this.channelCodeList.Count * 4;
			++length;
			return length;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.ip);
			StreamHelper.Save(stream, this.port);
			StreamHelper.Save(stream, this.gameID);
			StreamHelper.Save(stream, this.subGameId);
			StreamHelper.Save(stream, this.maxTableCount);
			StreamHelper.Save(stream, this.channelCodeList.Count);
			for(int i_ = 0; i_ < this.channelCodeList.Count; ++i_)
			{
				StreamHelper.Save(stream, this.channelCodeList[i_]);
			}
			// A tag count of zero means this type writes no optional fields, though Load still
			// accepts and skips them when another writer sends some.
			byte	tagCount = 0;
			StreamHelper.Save(stream, tagCount);
			return true;
		}

		/// <summary>
		/// Same layout as Save without the trailing tag byte, so its output must be read with
		/// LoadWithoutOptional, and GetLength counts one byte more than this writes.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.ip);
			StreamHelper.Save(stream, this.port);
			StreamHelper.Save(stream, this.gameID);
			StreamHelper.Save(stream, this.subGameId);
			StreamHelper.Save(stream, this.maxTableCount);
			StreamHelper.Save(stream, this.channelCodeList.Count);
			for(int i_ = 0; i_ < this.channelCodeList.Count; ++i_)
			{
				StreamHelper.Save(stream, this.channelCodeList[i_]);
			}
			return true;
		}

		/// <summary>
		/// Reads fields in the Save order and returns false at the first failed read, leaving the
		/// fields read so far in place. Channel codes are appended to the existing list, so call
		/// Clear before reusing an instance.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out this.ip, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out this.port, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out this.gameID, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out this.subGameId, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out this.maxTableCount, bRequareByteOrder)) { return false; }
			int channelCodeListCount = 0;
			if(!StreamHelper.Load(stream, out channelCodeListCount, bRequareByteOrder)) { return false; }
			for(int i_ = 0; i_ < channelCodeListCount; ++i_)
			{
				System.Int32	tmp;
				if(!StreamHelper.Load(stream, out tmp, bRequareByteOrder)) { return false; }
				this.channelCodeList.Add(tmp);
			}
			byte tagCount = 0;
			if(!StreamHelper.Load(stream, out tagCount, bRequareByteOrder)) { return false; }
			// Each optional field starts with a ushort tag whose low three bits choose how much to
			// skip; for example, tags 0x0A and 0x12 both give wire type 2. Values are discarded,
			// and a wire type matching none of the five cases skips nothing and moves on to the
			// next tag.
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
					// The length prefix is read with the same byte-order flag, and then that many
					// bytes are skipped.
					int length = 0;
					if(!StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, length);
					continue;
				}
			}
			return true;
		}

		/// <summary>
		/// Mirror of SaveWithoutOptional: it reads no tag byte, so using it on Save output leaves
		/// that byte unread in the stream.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out this.ip, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out this.port, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out this.gameID, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out this.subGameId, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out this.maxTableCount, bRequareByteOrder)) { return false; }
			int channelCodeListCount = 0;
			if(!StreamHelper.Load(stream, out channelCodeListCount, bRequareByteOrder)) { return false; }
			for(int i_ = 0; i_ < channelCodeListCount; ++i_)
			{
				System.Int32	tmp;
				if(!StreamHelper.Load(stream, out tmp, bRequareByteOrder)) { return false; }
				this.channelCodeList.Add(tmp);
			}
			return true;
		}

		/// <summary>
		/// Returns "{}" only when SaveJSON reports failure, which this type's SaveJSON never does.
		/// </summary>
		public override System.String ToString()
		{
			var Json_root = new System.Net.Json.JsonObjectCollection();
			if(!this.SaveJSON(Json_root)) { return "{}"; }
			return Json_root.ToString();
		}

		/// <summary>
		/// Adds one entry per field to the caller's collection, with port and maxTableCount as
		/// numbers and the channel codes as an array named channelCodeList.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonStringValue("ip", this.ip));
			Json_root.Add(new System.Net.Json.JsonNumericValue("port", this.port));
			Json_root.Add(new System.Net.Json.JsonStringValue("gameID", this.gameID));
			Json_root.Add(new System.Net.Json.JsonStringValue("subGameId", this.subGameId));
			Json_root.Add(new System.Net.Json.JsonNumericValue("maxTableCount", this.maxTableCount));
			var JsonArray_channelCodeList = new System.Net.Json.JsonArrayCollection("channelCodeList");
			for (int i_ = 0; i_ < this.channelCodeList.Count; ++i_)
			{
				JsonArray_channelCodeList.Add(new System.Net.Json.JsonNumericValue(this.channelCodeList[i_]));
			}
			Json_root.Add(JsonArray_channelCodeList);
			return true;
		}
	}
}
#pragma warning restore 1591, 0162
