/*
 * A request message that carries a sequence key and a 64-bit table id. It is written to and read
 * from a binary stream in a fixed field order, and can be rendered as JSON text. Save writes both
 * fields and then an optional-field count byte, which is always zero here. Load reads both fields
 * back and skips any optional fields it finds, using each field's type tag. The WithoutOptional
 * pair omits the count byte, so a stream must be read with the same variant that wrote it.
 */
using System;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX
{
	namespace CasinoStar
	{
		public class GetTableCustomerRecord_Req : IDarMsg
		{
			public uint seqKey;
			public System.Int64 tableUid;

			public GetTableCustomerRecord_Req()
			{
				Init();
			}
			/// <summary>
			/// These are static, so every instance shares them; GetMessageId and GetMessageName
			/// return them.
			/// </summary>
			public static uint msgid_ = 4265652008;
			public static string msgname_ = "CALVOBEX::CasinoStar::GetTableCustomerRecord_Req";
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
				tableUid = 0;
			}

			public void Clear()
			{
				seqKey = 0;
				tableUid = 0;
			}

			public IDarMsg NewInstance()
			{
				return new GetTableCustomerRecord_Req();
			}

			public int GetLength()
			{
				int nSavedBytes = 0;
				nSavedBytes += 4;//seqKey
				nSavedBytes += 8;//tableUid
				// The extra byte is the optional-field count that Save writes, so the length is 4
				// + 8 + 1 = 13 bytes.
				nSavedBytes += 1;
				return nSavedBytes;
			}

			public bool Save(BinaryWriter stream)
			{
				StreamHelper.Save(stream, seqKey);
				StreamHelper.Save(stream, tableUid);
				byte optionalVariableCount = 0;
				StreamHelper.Save(stream,optionalVariableCount);
				return true;
			}

			public bool SaveWithoutOptional(BinaryWriter stream)
			{
				StreamHelper.Save(stream, seqKey);
				StreamHelper.Save(stream, tableUid);
				return true;
			}

			public bool Load(BinaryReader stream, bool bRequareByteOrder)
			{
				// seqKey
				if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
				// tableUid
				if (!StreamHelper.Load(stream, out tableUid, bRequareByteOrder)) return false;
				byte varcount = 0;
				if(!StreamHelper.Load(stream, out varcount, bRequareByteOrder)) return false;
				for(uint i = 0; i < varcount; ++i)
				{
					ushort usFieldType = 0;
					if(!StreamHelper.Load(stream, out usFieldType, bRequareByteOrder)) return false;
					// The low three bits of the field header set the payload size: tags 0 to 3
					// skip 1, 2, 4 or 8 bytes, tag 4 reads an int length and skips that many
					// bytes, and any other tag skips nothing.
					ushort usType = (ushort)(usFieldType & 0x7);
					if(usType == 0) StreamHelper.Skip(stream, 1);
					else if(usType == 1) StreamHelper.Skip(stream, 2);
					else if(usType == 2) StreamHelper.Skip(stream, 4);
					else if(usType == 3) StreamHelper.Skip(stream, 8);
					else if(usType == 4) { int seek = 0;if(!StreamHelper.Load(stream, out seek, bRequareByteOrder)) return false; StreamHelper.Skip(stream, seek); }
				}
				return true;
			}

			public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
			{
				// seqKey
				if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
				// tableUid
				if (!StreamHelper.Load(stream, out tableUid, bRequareByteOrder)) return false;
				return true;
			}

			public override string ToString()
			{
				JsonObjectCollection Json_root = new JsonObjectCollection();
				if(!SaveJSON(Json_root))
				{
					return "{}";
				}
				return Json_root.ToString();
			}

			public bool SaveJSON(JsonObjectCollection Json_root)
			{
				Json_root.Add(new JsonNumericValue("seqKey", seqKey));
				// tableUid is written as text, while seqKey is written as a JSON number.
				Json_root.Add(new JsonStringValue("tableUid", tableUid.ToString()));
				return true;
			}
		}
	}
}
