/*
 * Carries a pot range as two 64-bit integers and a dealer win rate range as two doubles. The
 * fields are serialised in declared order for the binary stream and rendered as JSON for ToString.
 * Save appends a zero optional-field count, which Load reads and uses to skip tagged fields it
 * does not know. The WithoutOptional variants leave that byte out on both the writing and reading
 * side, so they must be used together.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.HostManager
{
	public class ChannelGameInfo : IDarMsg
	{
		public static UInt32 msgid_ = 462658893;		//protogen
		public static string msgname_ = "Odin::HostManager::ChannelGameInfo";		//protogen

		#region ProtoGen Message definition
		public Int64 minChannelPot;		//protogen
		public Int64 maxChannelPot;		//protogen
		public double minChannelDealerWinRate;		//protogen
		public double maxChannelDealerWinRate;		//protogen

		public ChannelGameInfo()
		{
			Init();
		}

		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{
			minChannelPot = 0;
			maxChannelPot = 0;
			minChannelDealerWinRate = 0;
			maxChannelDealerWinRate = 0;
		}

		public void Clear()
		{
			minChannelPot = 0;
			maxChannelPot = 0;
			minChannelDealerWinRate = 0;
			maxChannelDealerWinRate = 0;
		}

		public IDarMsg NewInstance()
		{
			return new ChannelGameInfo();
		}

		public int GetLength()
		{
			// Each of the four fields takes 8 bytes, so the length is 4*8+1 = 33 whatever the
			// values are.
			int length = 0;
			// minChannelPot
			length += 8;
			// maxChannelPot
			length += 8;
			// minChannelDealerWinRate
			length += 8;
			// maxChannelDealerWinRate
			length += 8;
			length += 1; // Optional marker.
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			// The field order here must stay identical to Load and LoadWithoutOptional, which read
			// positionally with no field names or tags.
			StreamHelper.Save(stream, minChannelPot);
			StreamHelper.Save(stream, maxChannelPot);
			StreamHelper.Save(stream, minChannelDealerWinRate);
			StreamHelper.Save(stream, maxChannelDealerWinRate);
			byte count = 0;
			StreamHelper.Save(stream, count);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, minChannelPot);
			StreamHelper.Save(stream, maxChannelPot);
			StreamHelper.Save(stream, minChannelDealerWinRate);
			StreamHelper.Save(stream, maxChannelDealerWinRate);
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Returns false at the first read that fails. Fields read before that point keep the
			// values just loaded.
			if (!StreamHelper.Load(stream, out minChannelPot, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out maxChannelPot, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out minChannelDealerWinRate, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out maxChannelDealerWinRate, bRequareByteOrder)) return false;
			byte optionalCount = 0;
			if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
			// For example, a tag whose low three bits are 2 skips 4 bytes. Type 4 reads a 32-bit
			// length first and then skips that many bytes after it.
			for(uint i=0;i<optionalCount;++i)
			{ // There are non-handled optional fields in this message or from newer version.
				ushort tag = 0, optionalType = 0;
				if (!StreamHelper.Load(stream, out tag, bRequareByteOrder)) return false;
				optionalType = (ushort)(tag & 0x7);
				if (optionalType == 0)
					StreamHelper.Skip(stream, 1);
				else if (optionalType == 1)
					StreamHelper.Skip(stream, 2);
				else if (optionalType == 2)
					StreamHelper.Skip(stream, 4);
				else if (optionalType == 3)
					StreamHelper.Skip(stream, 8);
				else if (optionalType == 4)
				{ // Length prefix
					int prefixLen = 0;
					if (!StreamHelper.Load(stream, out prefixLen, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, prefixLen);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// This expects no trailing count byte, so feeding it Save's output leaves that byte
			// unread in the stream.
			if (!StreamHelper.Load(stream, out minChannelPot, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out maxChannelPot, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out minChannelDealerWinRate, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out maxChannelDealerWinRate, bRequareByteOrder)) return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root;
			Json_root = new JsonObjectCollection();
			return SaveJSON(Json_root) ? Json_root.ToString() : "{}";
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// The pot values become JSON strings via ToString, while the rates below become JSON
			// numbers, so a reader has to parse the two kinds differently.
			Json_root.Add(new JsonStringValue("minChannelPot", minChannelPot.ToString()));
			Json_root.Add(new JsonStringValue("maxChannelPot", maxChannelPot.ToString()));
			Json_root.Add(new JsonNumericValue("minChannelDealerWinRate", minChannelDealerWinRate));
			Json_root.Add(new JsonNumericValue("maxChannelDealerWinRate", maxChannelDealerWinRate));
			return true;
		}
		#endregion
	}
}
