/*
 * Carries a result code and a player id as one message that can be written to a binary stream,
 * read back from one, or turned into JSON. Save writes eResult, then strPlayerId, then a zero
 * optional-count byte. Load reads the same order and then steps over any optional entries it
 * finds, so both sides must keep the field order in step. GetLength gives the byte size that Save
 * produces, and SaveWithoutOptional and LoadWithoutOptional handle the same fields with no count
 * byte.
 */
using System.Net.Json;

namespace Telsavex.Quatano.Service.Headers
{
	public class AnsHeader : IDarMsg
	{
		/// <summary>
		/// Returned by GetMessageId; it is static, so every instance shares it.
		/// </summary>
		public static uint    msgid_   = 2375618195;
		public static string  msgname_ = "Service::Headers::AnsHeader";
		
		public	int	eResult;
		public	string	strPlayerId;

		/// <summary>
		/// Fields start as 0 and an empty string rather than null, so GetLength can count
		/// strPlayerId right away.
		/// </summary>
		public AnsHeader()
		{
			Init();
		}
		
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		public void Init()
		{
			eResult = 0;
			strPlayerId = string.Empty;
		}
		
		public void Clear()
		{
			eResult = 0;
			strPlayerId = string.Empty;
		}
		
		public IDarMsg NewInstance()
		{
			return new AnsHeader();
		}

		public int GetLength()
		{
			int nLen = 0;

			nLen += 4;	// eResult
			// Four bytes are counted ahead of the string's encoded bytes; if strPlayerId encodes
			// to 3 bytes, the total is 4 + 4 + 3 + 1 = 12.
			nLen += 4;	// strPlayerId
			nLen += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			// This is the optional-count byte that Save writes, so SaveWithoutOptional output is
			// one byte shorter than this result.
			nLen += 1;
				
			return nLen;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save( stream, eResult );
			StreamHelper.Save( stream, strPlayerId );
			byte optionalCount = 0;
			StreamHelper.Save( stream, optionalCount );
			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save( stream, eResult );
			StreamHelper.Save( stream, strPlayerId );

			return true;
		}

		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if( StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false ) return false;
			byte optionalCount;
			if( StreamHelper.Load(stream, out optionalCount, bRequareByteOrder) == false ) return false;
			for(uint i=0;i<optionalCount;i++)
			{
				ushort tag;
				if( StreamHelper.Load(stream, out tag, bRequareByteOrder) == false ) return false;
				// The low three bits of the tag pick how much to skip; for tag 0x0013, 0x13 & 7 =
				// 3, so 8 bytes are passed over.
				ushort type = (ushort)(tag & ((1<<3)-1));
				switch(type)
				{
				case 0:
					StreamHelper.Skip(stream, 1);
					break;
				case 1:
					StreamHelper.Skip(stream, 2);
					break;
				case 2:
					StreamHelper.Skip(stream, 4);
					break;
				case 3:
					StreamHelper.Skip(stream, 8);
					break;
				case 4:
					{
						int size;
						if( StreamHelper.Load(stream, out size, bRequareByteOrder) == false ) return false;
						StreamHelper.Skip(stream, size);
					}
					break;
				}
			}

			return true;
		}
		
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if( StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false ) return false;

			return true;
		}
		
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection Json_root = new JsonObjectCollection();
		
			if(!SaveJSON(Json_root)) return "{}";
			return Json_root.ToString();
		}
		
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("eResult", eResult));
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			

			return true;
		}
	}
}
