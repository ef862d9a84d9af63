/*
 * Carries two strings and two 32-bit counts as a binary message, written field by field in
 * declared order and then followed by a one-byte optional-field count. Save sets that count to
 * zero, and Load uses it to skip tagged fields this class does not hold. Unlike a fixed-size
 * message, GetLength here depends on how many bytes the strings encode to. ToString builds a JSON
 * object through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.HostManager
{
	public class ChannelCurrentUserInfo : IDarMsg
	{
		public static UInt32 msgid_ = 3999614592;		//protogen
		public static string msgname_ = "Odin::HostManager::ChannelCurrentUserInfo";		//protogen

		#region ProtoGen Message definition
		public string gameId;		//protogen
		public string subGameId;		//protogen
		public Int32 channelCode;		//protogen
		public Int32 currentUserCnt;		//protogen

		public ChannelCurrentUserInfo()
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
			// The strings start empty rather than null, so GetByteCount in GetLength is not handed
			// null on a fresh instance.
			gameId = String.Empty;
			subGameId = String.Empty;
			channelCode = 0;
			currentUserCnt = 0;
		}

		public void Clear()
		{
			gameId = String.Empty;
			subGameId = String.Empty;
			channelCode = 0;
			currentUserCnt = 0;
		}

		public IDarMsg NewInstance()
		{
			return new ChannelCurrentUserInfo();
		}

		public int GetLength()
		{
			// Each string counts as a 4-byte prefix plus the encoder's byte count for it. If
			// gameId encodes to 2 bytes and subGameId to 3, the total is 4+2+4+3+4+4+1 = 22.
			int length = 0;
			// gameId
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(gameId);
			// subGameId
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(subGameId);
			// channelCode
			length += 4;
			// currentUserCnt
			length += 4;
			length += 1; // Optional marker.
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, gameId);
			StreamHelper.Save(stream, subGameId);
			StreamHelper.Save(stream, channelCode);
			StreamHelper.Save(stream, currentUserCnt);
			// This is the trailing zero optional count. SaveWithoutOptional leaves it out, so its
			// output is one byte shorter than GetLength reports.
			byte count = 0;
			StreamHelper.Save(stream, count);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, gameId);
			StreamHelper.Save(stream, subGameId);
			StreamHelper.Save(stream, channelCode);
			StreamHelper.Save(stream, currentUserCnt);
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Fields are read positionally in the order Save writes them. The method returns false
			// at the first failed read, and fields read before it keep their new values.
			if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out subGameId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out channelCode, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out currentUserCnt, bRequareByteOrder)) return false;
			byte optionalCount = 0;
			if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
			// Each unknown optional field is skipped by the size its tag's low three bits give: 1,
			// 2, 4 or 8 bytes, or a 32-bit length followed by that many bytes. A tag of 0x0004,
			// for example, means a length-prefixed payload.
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
			// This reads no count byte, so it only matches data written by SaveWithoutOptional.
			if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out subGameId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out channelCode, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out currentUserCnt, bRequareByteOrder)) return false;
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
			Json_root.Add(new JsonStringValue("gameId", gameId));
			Json_root.Add(new JsonStringValue("subGameId", subGameId));
			// The 32-bit fields go out as JSON numbers, while the strings go out as JSON strings.
			Json_root.Add(new JsonNumericValue("channelCode", channelCode));
			Json_root.Add(new JsonNumericValue("currentUserCnt", currentUserCnt));
			return true;
		}
		#endregion
	}
}
