/*
 * Defines three messages for a server-list exchange, each built on IDarMsg the same way: a fixed
 * id and name, a binary encoding through StreamHelper, a size count and a JSON dump.
 * GMS_ServerListEx_Req carries scalar request fields, a list of QueryOption entries and four
 * version numbers, while ServerListResult and ServerListResultEx each carry one list, of
 * ServerStatus or ServerStatusEx. Fields go to and from the stream in declaration order, and each
 * list is written as an int count followed by each element's own encoding. Save and Load end with
 * a one-byte count of optional entries; the WithoutOptional pair leaves that byte out, so bytes
 * written by one method must be read by its matching partner.
 */
using System.Net.Json;
using System.Collections.Generic;

namespace Telsavex.Quatano.GLSServer
{
	/// <summary>
	/// Request message whose wire layout is seqKey, four int fields, the MinorKindQuery list, four
	/// uint version fields and, in the full form, the optional-entry count byte.
	/// </summary>
	public class GMS_ServerListEx_Req : IDarMsg
	{
		public static uint msgid_ = 3708028139;  //GLSServer::GMS_ServerListEx_Req
		public static string msgname_ = "GLSServer::GMS_ServerListEx_Req";  //GLSServer::GMS_ServerListEx_Req
		public uint seqKey;
		public int nRequestServerCmdType;
		public int nSelectParam;
		public int nMaxServer;
		public int nKind;
		/// <summary>
		/// Created once by the field initializer and never replaced. Init leaves it alone, only
		/// Clear empties it, and both Load methods append to whatever it already holds.
		/// </summary>
		public List<QueryOption> MinorKindQuery = new List<QueryOption>();
		public uint nMajorVer;
		public uint nMinorVer;
		public uint nBuildVer1;
		public uint nBuildVer2;
		public GMS_ServerListEx_Req()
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
		/// <summary>
		/// Resets every scalar field but not MinorKindQuery, so on a reused instance Clear is the
		/// call that removes old list entries.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			nRequestServerCmdType = 0;
			nSelectParam = 0;
			nMaxServer = 0;
			nKind = 0;
			nMajorVer = 0;
			nMinorVer = 0;
			nBuildVer1 = 0;
			nBuildVer2 = 0;
		}
		public void Clear()
		{
			seqKey = 0;
			nRequestServerCmdType = 0;
			nSelectParam = 0;
			nMaxServer = 0;
			nKind = 0;
			MinorKindQuery.Clear();
			nMajorVer = 0;
			nMinorVer = 0;
			nBuildVer1 = 0;
			nBuildVer2 = 0;
		}
		/// <summary>
		/// Returns a fresh instance with zeroed fields and an empty list; nothing is copied from
		/// this one.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new GMS_ServerListEx_Req();
		}
		/// <summary>
		/// Counts the bytes Save would write: for an empty list that is 4 (seqKey) + 16 (four ints)
		/// + 4 (list count) + 16 (four uints) + 1 (trailer) = 41 bytes, and each QueryOption adds
		/// its own GetLength.
		/// </summary>
		public int GetLength()
		{
			int iSize = 0;
			iSize += sizeof(uint);
			iSize += sizeof(int);
			iSize += sizeof(int);
			iSize += sizeof(int);
			iSize += sizeof(int);
			iSize += sizeof(int);
			for( int cnt=0; cnt<MinorKindQuery.Count; ++cnt )
				iSize += MinorKindQuery[cnt].GetLength();
			iSize += sizeof(uint);
			iSize += sizeof(uint);
			iSize += sizeof(uint);
			iSize += sizeof(uint);
			// The trailing byte matches Save's optional-entry count, so the result is one byte
			// more than SaveWithoutOptional writes.
			iSize += 1;
			return iSize;
		}
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, nRequestServerCmdType);
			StreamHelper.Save(stream, nSelectParam);
			StreamHelper.Save(stream, nMaxServer);
			StreamHelper.Save(stream, nKind);
			// The element count is written as an int ahead of the elements so Load knows how many
			// QueryOption entries to read back.
			int Count = MinorKindQuery.Count;
			StreamHelper.Save(stream, Count);
			for (int cnt = 0; cnt < Count; ++cnt)
			{
				// Stops at the first element that fails to save; whatever bytes were already
				// written stay in the stream.
				if(!MinorKindQuery[cnt].Save(stream))
					return false;
			}
			StreamHelper.Save(stream, nMajorVer);
			StreamHelper.Save(stream, nMinorVer);
			StreamHelper.Save(stream, nBuildVer1);
			StreamHelper.Save(stream, nBuildVer2);
			// Save never writes optional entries, only a count of zero, so Load reading this
			// output runs its skip loop zero times.
			byte OPTIONALHEADERCOUNT = 0;
			StreamHelper.Save(stream, OPTIONALHEADERCOUNT);
			return true;
		}
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, nRequestServerCmdType);
			StreamHelper.Save(stream, nSelectParam);
			StreamHelper.Save(stream, nMaxServer);
			StreamHelper.Save(stream, nKind);
			int Count = MinorKindQuery.Count;
			StreamHelper.Save(stream, Count);
			for (int cnt = 0; cnt < Count; ++cnt)
			{
				if(!MinorKindQuery[cnt].Save(stream))
					return false;
			}
			StreamHelper.Save(stream, nMajorVer);
			StreamHelper.Save(stream, nMinorVer);
			StreamHelper.Save(stream, nBuildVer1);
			StreamHelper.Save(stream, nBuildVer2);
			return true;
		}
		/// <summary>
		/// Reads fields in the same order Save writes them and forwards bRequareByteOrder unchanged
		/// to every StreamHelper and nested Load call. On the first failed read it returns false,
		/// leaving earlier fields set and any entries read so far already in the list.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(!StreamHelper.Load(stream, out nRequestServerCmdType, bRequareByteOrder))
				return false;
			if(!StreamHelper.Load(stream, out nSelectParam, bRequareByteOrder))
				return false;
			if(!StreamHelper.Load(stream, out nMaxServer, bRequareByteOrder))
				return false;
			if(!StreamHelper.Load(stream, out nKind, bRequareByteOrder))
				return false;
			int Count = 0;
			if(!StreamHelper.Load(stream, out Count, bRequareByteOrder))
				return false;
			// A count of zero or below runs the loop no times and adds nothing.
			for (int cnt = 0; cnt < Count; ++cnt)
			{
				QueryOption value = new QueryOption();
				if(!value.Load(stream, bRequareByteOrder))
					return false;
				MinorKindQuery.Add(value);
			}
			if(!StreamHelper.Load(stream, out nMajorVer, bRequareByteOrder))
				return false;
			if(!StreamHelper.Load(stream, out nMinorVer, bRequareByteOrder))
				return false;
			if(!StreamHelper.Load(stream, out nBuildVer1, bRequareByteOrder))
				return false;
			if(!StreamHelper.Load(stream, out nBuildVer2, bRequareByteOrder))
				return false;
			byte OPTIONALHEADERCOUNT = 0;
			if(!StreamHelper.Load(stream, out OPTIONALHEADERCOUNT, bRequareByteOrder))
				return false;
			// Optional entries are read only to step past them; none of their contents is stored.
			for (uint cnt = 0; cnt < OPTIONALHEADERCOUNT; ++cnt)
			{
				ushort optional_header = 0;
				if(!StreamHelper.Load(stream, out optional_header, bRequareByteOrder))
					return false;
				// Only the low three bits of the header pick how many bytes follow: 0 skips 1, 1
				// skips 2, 2 skips 4, 3 skips 8, 4 reads an int length and skips that many, and 5
				// to 7 skip nothing after the header.
				ushort optional_number = (ushort)(optional_header&0x0007);
				if(optional_number == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if(optional_number == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if(optional_number == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if(optional_number == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if(optional_number == 4)
				{
					// For a header whose low bits are 4, an int length comes first; a length of
					// 12, for example, skips the next 12 bytes.
					int mem_size = 0;
					if(!StreamHelper.Load(stream, out mem_size, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, mem_size);
				}
			}
			return true;
		}
		/// <summary>
		/// Reads the layout written by SaveWithoutOptional, with no trailing count byte; used on
		/// Save output it leaves that byte unread in the stream.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if(!StreamHelper.Load(stream, out nRequestServerCmdType, bRequareByteOrder))
				return false;
			if(!StreamHelper.Load(stream, out nSelectParam, bRequareByteOrder))
				return false;
			if(!StreamHelper.Load(stream, out nMaxServer, bRequareByteOrder))
				return false;
			if(!StreamHelper.Load(stream, out nKind, bRequareByteOrder))
				return false;
			int Count = 0;
			if(!StreamHelper.Load(stream, out Count, bRequareByteOrder))
				return false;
			for (int cnt = 0; cnt < Count; ++cnt)
			{
				QueryOption value = new QueryOption();
				if(!value.Load(stream, bRequareByteOrder))
					return false;
				MinorKindQuery.Add(value);
			}
			if(!StreamHelper.Load(stream, out nMajorVer, bRequareByteOrder))
				return false;
			if(!StreamHelper.Load(stream, out nMinorVer, bRequareByteOrder))
				return false;
			if(!StreamHelper.Load(stream, out nBuildVer1, bRequareByteOrder))
				return false;
			if(!StreamHelper.Load(stream, out nBuildVer2, bRequareByteOrder))
				return false;
			return true;
		}
		/// <summary>
		/// Returns "{}" if any nested SaveJSON fails, rather than the partly filled object.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(!SaveJSON(Json_root))
				return "{}";
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("nRequestServerCmdType", nRequestServerCmdType));
			Json_root.Add(new JsonNumericValue("nSelectParam", nSelectParam));
			Json_root.Add(new JsonNumericValue("nMaxServer", nMaxServer));
			Json_root.Add(new JsonNumericValue("nKind", nKind));
			// The list becomes a JSON array named MinorKindQuery, one object per element in list
			// order, placed between nKind and nMajorVer to follow field order.
			JsonArrayCollection nJsonArrayCollection = new JsonArrayCollection("MinorKindQuery");
			for (int cnt = 0; cnt < MinorKindQuery.Count; ++cnt)
			{
				JsonObjectCollection node = new JsonObjectCollection();
				if(!MinorKindQuery[cnt].SaveJSON(node))
					return false;
				nJsonArrayCollection.Add(node);
			}
			Json_root.Add(nJsonArrayCollection);
			Json_root.Add(new JsonNumericValue("nMajorVer", nMajorVer));
			Json_root.Add(new JsonNumericValue("nMinorVer", nMinorVer));
			Json_root.Add(new JsonNumericValue("nBuildVer1", nBuildVer1));
			Json_root.Add(new JsonNumericValue("nBuildVer2", nBuildVer2));
return true;
		}
	}
}


namespace Telsavex.Quatano.GLSServer
{
	/// <summary>
	/// Reply message whose only content is a list of ServerStatus entries, encoded as an int count
	/// followed by each entry.
	/// </summary>
	public class ServerListResult : IDarMsg
	{
		public static uint msgid_ = 3337662820;  //GLSServer::ServerListResult
		public static string msgname_ = "GLSServer::ServerListResult";  //GLSServer::ServerListResult
		public List<ServerStatus> ResultList = new List<ServerStatus>();
		public ServerListResult()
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
		/// <summary>
		/// Has no scalar fields to reset; ResultList is emptied only by Clear.
		/// </summary>
		public void Init()
		{
		}
		public void Clear()
		{
			ResultList.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new ServerListResult();
		}
		/// <summary>
		/// For an empty list the size is 4 bytes for the count plus 1 for the trailer, 5 in all;
		/// each ServerStatus adds its own GetLength.
		/// </summary>
		public int GetLength()
		{
			int iSize = 0;
			iSize += sizeof(int);
			for( int cnt=0; cnt<ResultList.Count; ++cnt )
				iSize += ResultList[cnt].GetLength();
			iSize += 1;
			return iSize;
		}
		public bool Save(System.IO.BinaryWriter stream)
		{
			int Count = ResultList.Count;
			StreamHelper.Save(stream, Count);
			for (int cnt = 0; cnt < Count; ++cnt)
			{
				if(!ResultList[cnt].Save(stream))
					return false;
			}
			// Writes a zero optional-entry count, which is the byte GetLength counts and Load
			// expects after the list.
			byte OPTIONALHEADERCOUNT = 0;
			StreamHelper.Save(stream, OPTIONALHEADERCOUNT);
			return true;
		}
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			int Count = ResultList.Count;
			StreamHelper.Save(stream, Count);
			for (int cnt = 0; cnt < Count; ++cnt)
			{
				if(!ResultList[cnt].Save(stream))
					return false;
			}
			return true;
		}
		/// <summary>
		/// Appends loaded entries to ResultList without clearing it first, so a reused instance
		/// needs Clear beforehand.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			int Count = 0;
			if(!StreamHelper.Load(stream, out Count, bRequareByteOrder))
				return false;
			for (int cnt = 0; cnt < Count; ++cnt)
			{
				ServerStatus value = new ServerStatus();
				if(!value.Load(stream, bRequareByteOrder))
					return false;
				ResultList.Add(value);
			}
			byte OPTIONALHEADERCOUNT = 0;
			if(!StreamHelper.Load(stream, out OPTIONALHEADERCOUNT, bRequareByteOrder))
				return false;
			// Skips each optional entry by the size its header's low three bits select, as in the
			// request message.
			for (uint cnt = 0; cnt < OPTIONALHEADERCOUNT; ++cnt)
			{
				ushort optional_header = 0;
				if(!StreamHelper.Load(stream, out optional_header, bRequareByteOrder))
					return false;
				ushort optional_number = (ushort)(optional_header&0x0007);
				if(optional_number == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if(optional_number == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if(optional_number == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if(optional_number == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if(optional_number == 4)
				{
					int mem_size = 0;
					if(!StreamHelper.Load(stream, out mem_size, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, mem_size);
				}
			}
			return true;
		}
		/// <summary>
		/// Reads only the count and entries, matching SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			int Count = 0;
			if(!StreamHelper.Load(stream, out Count, bRequareByteOrder))
				return false;
			for (int cnt = 0; cnt < Count; ++cnt)
			{
				ServerStatus value = new ServerStatus();
				if(!value.Load(stream, bRequareByteOrder))
					return false;
				ResultList.Add(value);
			}
			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(!SaveJSON(Json_root))
				return "{}";
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// Produces a single JSON array named ResultList and returns false as soon as one entry
			// fails to convert.
			JsonArrayCollection nJsonArrayCollection = new JsonArrayCollection("ResultList");
			for (int cnt = 0; cnt < ResultList.Count; ++cnt)
			{
				JsonObjectCollection node = new JsonObjectCollection();
				if(!ResultList[cnt].SaveJSON(node))
					return false;
				nJsonArrayCollection.Add(node);
			}
			Json_root.Add(nJsonArrayCollection);
return true;
		}
	}
}


namespace Telsavex.Quatano.GLSServer
{
	/// <summary>
	/// Same layout as ServerListResult, but the list holds ServerStatusEx entries and the message
	/// has its own id and name.
	/// </summary>
	public class ServerListResultEx : IDarMsg
	{
		public static uint msgid_ = 998641495;  //GLSServer::ServerListResultEx
		public static string msgname_ = "GLSServer::ServerListResultEx";  //GLSServer::ServerListResultEx
		public List<ServerStatusEx> ResultList = new List<ServerStatusEx>();
		public ServerListResultEx()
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
			ResultList.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new ServerListResultEx();
		}
		/// <summary>
		/// An empty list gives 5 bytes: a 4-byte count plus the 1-byte trailer, with each
		/// ServerStatusEx adding its own length.
		/// </summary>
		public int GetLength()
		{
			int iSize = 0;
			iSize += sizeof(int);
			for( int cnt=0; cnt<ResultList.Count; ++cnt )
				iSize += ResultList[cnt].GetLength();
			iSize += 1;
			return iSize;
		}
		public bool Save(System.IO.BinaryWriter stream)
		{
			int Count = ResultList.Count;
			StreamHelper.Save(stream, Count);
			for (int cnt = 0; cnt < Count; ++cnt)
			{
				if(!ResultList[cnt].Save(stream))
					return false;
			}
			byte OPTIONALHEADERCOUNT = 0;
			StreamHelper.Save(stream, OPTIONALHEADERCOUNT);
			return true;
		}
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			int Count = ResultList.Count;
			StreamHelper.Save(stream, Count);
			for (int cnt = 0; cnt < Count; ++cnt)
			{
				if(!ResultList[cnt].Save(stream))
					return false;
			}
			return true;
		}
		/// <summary>
		/// Entries are appended to the existing ResultList; a failed entry load returns false with
		/// earlier entries kept.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			int Count = 0;
			if(!StreamHelper.Load(stream, out Count, bRequareByteOrder))
				return false;
			for (int cnt = 0; cnt < Count; ++cnt)
			{
				ServerStatusEx value = new ServerStatusEx();
				if(!value.Load(stream, bRequareByteOrder))
					return false;
				ResultList.Add(value);
			}
			// The trailer byte tells how many optional entries follow; each is skipped, not
			// stored.
			byte OPTIONALHEADERCOUNT = 0;
			if(!StreamHelper.Load(stream, out OPTIONALHEADERCOUNT, bRequareByteOrder))
				return false;
			for (uint cnt = 0; cnt < OPTIONALHEADERCOUNT; ++cnt)
			{
				ushort optional_header = 0;
				if(!StreamHelper.Load(stream, out optional_header, bRequareByteOrder))
					return false;
				ushort optional_number = (ushort)(optional_header&0x0007);
				if(optional_number == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if(optional_number == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if(optional_number == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if(optional_number == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if(optional_number == 4)
				{
					int mem_size = 0;
					if(!StreamHelper.Load(stream, out mem_size, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, mem_size);
				}
			}
			return true;
		}
		/// <summary>
		/// Counterpart to SaveWithoutOptional; it expects no trailer byte after the list.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			int Count = 0;
			if(!StreamHelper.Load(stream, out Count, bRequareByteOrder))
				return false;
			for (int cnt = 0; cnt < Count; ++cnt)
			{
				ServerStatusEx value = new ServerStatusEx();
				if(!value.Load(stream, bRequareByteOrder))
					return false;
				ResultList.Add(value);
			}
			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(!SaveJSON(Json_root))
				return "{}";
			return Json_root.ToString();
		}

		/// <summary>
		/// Fills the given object with one array named ResultList; on failure it may already hold
		/// nothing of that array, since the array is added only after every entry converts.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonArrayCollection nJsonArrayCollection = new JsonArrayCollection("ResultList");
			for (int cnt = 0; cnt < ResultList.Count; ++cnt)
			{
				JsonObjectCollection node = new JsonObjectCollection();
				if(!ResultList[cnt].SaveJSON(node))
					return false;
				nJsonArrayCollection.Add(node);
			}
			Json_root.Add(nJsonArrayCollection);
return true;
		}
	}
}
