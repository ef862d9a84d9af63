/*
 * Defines a request message that carries a sequence key and a table name, and turns it into bytes
 * through StreamHelper or into JSON text. Save and Load use the same field order: seqKey, then
 * tableName, then a flags byte. On reading, Load treats that flags byte as a count of optional
 * entries and skips each entry's data without keeping it. The WithoutOptional pair leaves out the
 * flags byte on both sides, so a stream written by one method of a pair must be read by the other
 * method of the same pair.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class IsUseableTableName_Req : IDarMsg
	{
		//seq 키
		public uint seqKey;
		public string tableName;

		public static uint msgid_ = 2163135521U;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::IsUseableTableName_Req";

		public IsUseableTableName_Req() 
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
			tableName = String.Empty;
		}

		public void Clear() 
		{   
			seqKey = 0;
			tableName = String.Empty;
		}

		public IDarMsg NewInstance()
		{
			return new IsUseableTableName_Req();
		}

		/// <summary>
		/// Counts the string as a 4-byte size plus its encoded bytes. For example, a table name
		/// that encodes to 5 bytes gives 4 + 4 + 5 + 1 = 14.
		/// </summary>
		public int GetLength()
		{
			int ret = 0;
			ret += sizeof(uint);	// seqKey
			ret += sizeof(uint);	// (4 byte) body size
			ret += StreamHelper.defaultEncoder_.GetByteCount(tableName);
			ret += sizeof(byte);	//mandatory flags

			return ret;
		}

		/// <summary>
		/// A flags value of zero tells Load that no optional entries follow.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);

			StreamHelper.Save(stream, tableName);

			//mandatory flags
			byte flags = 0;
			StreamHelper.Save(stream, flags);

			return true;
		}

		/// <summary>
		/// Writes no flags byte, so Load would fail or misread this output.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);

			StreamHelper.Save(stream, tableName);

			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}

			if(!StreamHelper.Load(stream, out tableName, bRequareByteOrder))
			{
				return false;
			}

			//mandatory flags
			byte flags;
			if(!StreamHelper.Load(stream, out flags, bRequareByteOrder))
			{
				return false;
			}

			//option id(2byte)/type(3bit),size(3bit)...[option data]
			for(uint i=0; i<flags; ++i)
			{
				ushort option_id;
				if(!StreamHelper.Load(stream, out option_id, bRequareByteOrder))
				{
					return false;
				}
				// The low three bits select the width to skip. For example, 0x0012 & 0x7 = 2, so 4
				// bytes are skipped.
				ushort remainder = (ushort)(option_id & 0x7);
				if(remainder == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if(remainder == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if(remainder == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if(remainder == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if(remainder == 4)
				{
					int var_size;
					// Type 4 is variable-length data that starts with an int byte count.
					if(!StreamHelper.Load(stream, out var_size, bRequareByteOrder))
					{
						return false;
					}
					
					StreamHelper.Skip(stream, var_size);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}

			if(!StreamHelper.Load(stream, out tableName, bRequareByteOrder))
			{
				return false;
			}

			return true;
		}

		// JSON generation	
		public override string ToString () {
			JsonObjectCollection rep = new JsonObjectCollection();

			if(!SaveJSON(rep))
			{
				// If SaveJSON reports failure, ToString returns an empty JSON object.
				return "{}";
			}
			return rep.ToString();
		}
		
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonStringValue("tableName", tableName));
	
			return true;
		}
	}
}
