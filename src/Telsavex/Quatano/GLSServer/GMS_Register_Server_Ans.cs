/*
 * Holds a two-field answer message, a sequence key and an error code, and converts it to and from
 * a binary stream and a JSON object. Save writes both fields and then a zero optional-field count.
 * Load reads the fields back, then steps over any optional entries the sender appended, so it can
 * read messages carrying fields this class does not know. The WithoutOptional pair writes and
 * reads the two fields alone. GetLength reports the size Save produces, and ToString builds its
 * text through SaveJSON.
 */
using Telsavex.Quatano;
using System.IO;        // BinaryReader
using System.Net.Json;  // JsonObjectCollction

namespace Telsavex.Quatano.GLSServer
{
	public class GMS_Register_Server_Ans : IDarMsg
	{
		public GMS_Register_Server_Ans()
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
			nLastError = 0;
		}
		public void Clear()
		{
			seqKey = 0;
			nLastError = 0;
		}
		public IDarMsg NewInstance()
		{
			return new GMS_Register_Server_Ans();
		}
		/// <summary>
		/// Sums the encoded sizes in Save order: 4 + 4 + 1 = 9 bytes; SaveWithoutOptional writes 1
		/// byte less.
		/// </summary>
		public int GetLength()
		{
			int msg_length = 0;
			msg_length += sizeof(uint);			// seqKey
			msg_length += sizeof(int);			// nLastError
			msg_length += sizeof(byte);			// optional_field_

			return msg_length;
		}
		public bool Save(BinaryWriter stream)
		{			
			StreamHelper.Save(stream,seqKey);
			StreamHelper.Save(stream,nLastError);

			// Always zero, so no optional entries are written and a reader's optional loop runs no
			// times.
			byte optional_field = 0;
			
			StreamHelper.Save(stream,optional_field);
			
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{						
			StreamHelper.Save(stream,seqKey);
			StreamHelper.Save(stream,nLastError);

				
			return true;
		}
		/// <summary>
		/// Returns false at the first read that fails; fields read before that keep their new
		/// values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{			
			if( ! StreamHelper.Load( stream, out seqKey, bRequareByteOrder) )
				return false;
			if( ! StreamHelper.Load( stream, out nLastError, bRequareByteOrder) )
				return false;
			
			#region Optional Field Load
			byte optional_count = 0;
			if( ! StreamHelper.Load(stream, out optional_count, bRequareByteOrder) )
				return false;
			
			for(uint i=0; i<optional_count; ++i)
			{
				ushort optional_header;
				if( ! StreamHelper.Load(stream, out optional_header, bRequareByteOrder) )
					return false;

				// The low three bits of each header choose how many payload bytes follow; e.g.
				// header 0x0012 gives type 2, so 4 bytes are skipped and the payload is discarded.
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
					// Variable entries carry an int length before their payload, and that many
					// bytes are skipped.
					int variable_lenth = 0;
					if( ! StreamHelper.Load( stream, out variable_lenth, bRequareByteOrder) )
						return false;
					
					StreamHelper.Skip(stream, variable_lenth);
				}
				
			}
			#endregion
						
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{									
			if( ! StreamHelper.Load( stream, out seqKey, bRequareByteOrder) )
				return false;
			if( ! StreamHelper.Load( stream, out nLastError, bRequareByteOrder) )
				return false;
			
				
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
			Json_root.Add( new JsonNumericValue("nLastError", nLastError) );
			return true;
		}

		public uint seqKey;
			// nLastError
		public int nLastError;
		public static uint msgid_ = (uint)0xAA94ECCF;
		public static string msgname_ = "GLSServer::GMS_Register_Server_Ans";
	};
};
