/*
 * Holds a server-list request message with a sequence key, four numeric parameters and a server
 * kind, and converts it to and from a binary stream and a JSON object. Fields are written and read
 * in declaration order, with the kind enum carried as an int. Save adds a zero optional-field
 * count; Load reads that count and uses it to skip any optional entries a sender appended, while
 * the WithoutOptional pair omits the count entirely. Init and Clear reset to the same defaults,
 * with the kind set to PIGEON_SS, and NewInstance returns a fresh, reset object.
 */
using Telsavex.Quatano;
using System.IO;        // BinaryReader
using System.Net.Json;  // JsonObjectCollction

namespace Telsavex.Quatano.GLSServer
{
	public class GMS_ServerList_Req : IDarMsg
	{
		public GMS_ServerList_Req()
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
			seqKey = 0;
			nRequestServerCmdType = 0;
			nSelectParam = 0;
			nMaxServer = 0;
			nProtocolVersion = 0;
			nKind = PIGEON_SERVER_KIND.PIGEON_SS;
		}
		public void Clear()
		{
			seqKey = 0;
			nRequestServerCmdType = 0;
			nSelectParam = 0;
			nMaxServer = 0;
			nProtocolVersion = 0;
			nKind = PIGEON_SERVER_KIND.PIGEON_SS;
		}
		public IDarMsg NewInstance()
		{
			return new GMS_ServerList_Req();
		}
		/// <summary>
		/// Six 4-byte fields plus the 1-byte optional count give 25 bytes, the size Save writes;
		/// SaveWithoutOptional writes 24.
		/// </summary>
		public int GetLength()
		{
			int msg_length = 0;
			msg_length += sizeof(uint);			// seqKey
			msg_length += sizeof(int);			// nRequestServerCmdType
			msg_length += sizeof(int);			// nSelectParam
			msg_length += sizeof(int);			// nMaxServer
			msg_length += sizeof(uint);			// nProtocolVersion
			msg_length += sizeof(int);			// nKind
			msg_length += sizeof(byte);			// optional_field_

			return msg_length;
		}
		public bool Save(BinaryWriter stream)
		{			
			StreamHelper.Save(stream,seqKey);
			StreamHelper.Save(stream,nRequestServerCmdType);
			StreamHelper.Save(stream,nSelectParam);
			StreamHelper.Save(stream,nMaxServer);
			StreamHelper.Save(stream,nProtocolVersion);
			
			// The enum is cast to int so it takes a fixed four bytes in the stream, and Load casts
			// it back.
			int tmp_nKind = (int)nKind;
			StreamHelper.Save(stream, tmp_nKind);
			

			// Zero optional entries are written, so a Load on the other side reads the count and
			// skips nothing.
			byte optional_field = 0;
			
			StreamHelper.Save(stream,optional_field);
			
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{						
			StreamHelper.Save(stream,seqKey);
			StreamHelper.Save(stream,nRequestServerCmdType);
			StreamHelper.Save(stream,nSelectParam);
			StreamHelper.Save(stream,nMaxServer);
			StreamHelper.Save(stream,nProtocolVersion);

			int tmp_nKind = (int)nKind;
			StreamHelper.Save(stream, tmp_nKind);
				
			return true;
		}
		/// <summary>
		/// Field order must match Save exactly, since the stream has no field tags before the
		/// optional section; any failed read returns false at once, leaving earlier fields set.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{			
			if( ! StreamHelper.Load( stream, out seqKey, bRequareByteOrder) )
				return false;
			if( ! StreamHelper.Load( stream, out nRequestServerCmdType, bRequareByteOrder) )
				return false;
			if( ! StreamHelper.Load( stream, out nSelectParam, bRequareByteOrder) )
				return false;
			if( ! StreamHelper.Load( stream, out nMaxServer, bRequareByteOrder) )
				return false;
			if( ! StreamHelper.Load( stream, out nProtocolVersion, bRequareByteOrder) )
				return false;
			
			int tmp_nKind = 0;
			if( ! StreamHelper.Load(stream, out tmp_nKind, bRequareByteOrder) )
				return false;
            // Any int read is accepted here, as C# lets an enum hold values outside its named
            // members.
            nKind = (PIGEON_SERVER_KIND)tmp_nKind;
			
			
			#region Optional Field Load
			byte optional_count = 0;
			if( ! StreamHelper.Load(stream, out optional_count, bRequareByteOrder) )
				return false;
			
			// Each optional entry starts with a ushort header; only its low three bits are used to
			// find how many bytes to step over, e.g. 0x0003 means 8 bytes.
			for(uint i=0; i<optional_count; ++i)
			{
				ushort optional_header;
				if( ! StreamHelper.Load(stream, out optional_header, bRequareByteOrder) )
					return false;

				ushort optional_type = (ushort)(optional_header & (ushort)0x0007);
				// 1 byte
				if( optional_type == (ushort)0x0000 )
				{
					StreamHelper.Skip(stream, 1);
				}
				// 2 byte
				else if( optional_type == (ushort)0x0001 )
				{				
					StreamHelper.Skip(stream, 2);
				}
				// 4 byte
				else if( optional_type == (ushort)0x0002 )
				{
					StreamHelper.Skip(stream, 4);
				}
				// 8 byte
				else if( optional_type == (ushort)0x0003 )
				{					
					StreamHelper.Skip(stream, 8);
				}
				// variable
				else if( optional_type == (ushort)0x0004 )
				{
					// For variable entries an int length follows the header and that many bytes
					// are skipped.
					int variable_lenth = 0;
					if( ! StreamHelper.Load( stream, out variable_lenth, bRequareByteOrder) )
						return false;
					
					StreamHelper.Skip(stream, variable_lenth);
				}
				
			}
			#endregion
						
			return true;
		}
		/// <summary>
		/// Reads the same six fields as Load but no optional count, so it pairs with
		/// SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{									
			if( ! StreamHelper.Load( stream, out seqKey, bRequareByteOrder) )
				return false;
			if( ! StreamHelper.Load( stream, out nRequestServerCmdType, bRequareByteOrder) )
				return false;
			if( ! StreamHelper.Load( stream, out nSelectParam, bRequareByteOrder) )
				return false;
			if( ! StreamHelper.Load( stream, out nMaxServer, bRequareByteOrder) )
				return false;
			if( ! StreamHelper.Load( stream, out nProtocolVersion, bRequareByteOrder) )
				return false;
			
			int tmp_nKind = 0;
			if( ! StreamHelper.Load(stream, out tmp_nKind, bRequareByteOrder) )
				return false;
            nKind = (PIGEON_SERVER_KIND)tmp_nKind;
				
			return true;
		}		
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();

			if ( ! SaveJSON( Json_root ) )
				return "{}";

			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add( new JsonNumericValue("seqKey", seqKey) );
			Json_root.Add( new JsonNumericValue("nRequestServerCmdType", nRequestServerCmdType) );
			Json_root.Add( new JsonNumericValue("nSelectParam", nSelectParam) );
			Json_root.Add( new JsonNumericValue("nMaxServer", nMaxServer) );
			Json_root.Add( new JsonNumericValue("nProtocolVersion", nProtocolVersion) );
			// The kind is written to JSON as its int value, not its name.
			Json_root.Add( new JsonNumericValue("nKind", (int)nKind) );
			return true;
		}

		public uint seqKey;
			// nRequestServerCmdType
		public int nRequestServerCmdType;
			// nSelectParam
		public int nSelectParam;
			// nMaxServer
		public int nMaxServer;
			// nProtocolVersion
		public uint nProtocolVersion;
			// nKind
		public PIGEON_SERVER_KIND nKind;
		public static uint msgid_ = (uint)0xAEB00A66;
		public static string msgname_ = "GLSServer::GMS_ServerList_Req";
	};
};
