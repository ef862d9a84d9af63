/*
 * Carries a request made of a sequence number, a UserKey and an integer tagged type. It can be
 * written to a binary stream, read back from one, or rendered as JSON for ToString. Save and Load
 * handle the fields in one fixed order, followed by a one-byte count of optional tagged entries.
 * The WithoutOptional pair handle the same fields with no count byte. Clear also resets the nested
 * UserKey, while Init, which the constructor calls, only resets the two integers.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;



namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetTaggedList_Req : IDarMsg
	{


		public static uint msgid_ = 3672471320u;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetTaggedList_Req";

		
		
		public uint seqKey;
		public UserKey userKey = new UserKey();
		public int taggedType;


		public GetTaggedList_Req()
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
			taggedType = 0;
		}


		public void Clear()
		{
			
			seqKey = 0;
			userKey.Clear();
			taggedType = 0;
		}


		public IDarMsg NewInstance()
		{
			var res = new GetTaggedList_Req();

			return res;
		}


		public int GetLength()
		{
			int sz = 0;
			
			sz += 4; // seqKey
			sz += userKey.GetLength(); // userKey
			sz += 4; // taggedType
			
			// This adds one byte for the optional-entry count that Save writes, so the total
			// matches Save rather than SaveWithoutOptional: with a UserKey of N bytes, Save
			// produces 9 + N bytes and SaveWithoutOptional 8 + N.
			sz += 1;
			return sz;
		}


		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			
			// If the nested key fails here, seqKey is already in the stream, so a false result
			// leaves a partial message behind.
			if(false == userKey.Save(stream))
			{
				return false;
			}
			

			StreamHelper.Save(stream, taggedType);
			
			
			
			
			// Save writes no optional entries, so this count is always zero.
			byte count = 0;

			StreamHelper.Save(stream, count);
			
			return true;
		}


		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			
			if(false == userKey.Save(stream))
			{
				return false;
			}
			

			StreamHelper.Save(stream, taggedType);
			
			
			return true;

		}


		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			
			
			if(false == userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			
			
			if(false == StreamHelper.Load(stream, out taggedType, bRequareByteOrder))
			{
				return false;
			}
			
			
			

			byte count = 0;

			if(false == StreamHelper.Load(stream, out count, bRequareByteOrder))
			{
				return false;
			}

			// Each optional entry is a ushort tag followed by a payload whose size depends on the
			// tag's low three bits. Entries are read only to be skipped, so none of them changes a
			// field.
			for(uint i=0; i<count; ++i)
			{
				ushort tag = 0;

				if(false == StreamHelper.Load(stream, out tag, bRequareByteOrder))
				{
					return false;
				}

				// For example, tag 0x0013 gives 0x13 & 7 = 3, so eight bytes are skipped, while
				// tag 0x000C gives 4, so an int length is read and that many bytes are skipped.
				// Values 5 to 7 match no branch and only the tag itself is consumed.
				ushort Wire_Type = (ushort)(tag & 0x0007);

				if(0 == Wire_Type)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if(1 == Wire_Type)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if(2 == Wire_Type)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if(3 == Wire_Type)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if(4 == Wire_Type)
				{
					int nLength = 0;
					if(false == StreamHelper.Load(stream, out nLength, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, nLength);
				}
			}
			
			return true;
		}


		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			
			
			if(false == userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			
			
			if(false == StreamHelper.Load(stream, out taggedType, bRequareByteOrder))
			{
				return false;
			}
			
			
			return true;

		}


		public override string ToString()
		{
			JsonObjectCollection jsonRoot = new JsonObjectCollection();

			// If the nested key cannot render, the partly filled collection is dropped and the
			// text becomes an empty object.
			if(false == SaveJSON(jsonRoot))
			{
				return "{}";
			}

			return jsonRoot.ToString();
		}


		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			
			Json_root.Add(
				new JsonNumericValue("seqKey", seqKey));
			
			
			JsonObjectCollection jsonuserKey = new JsonObjectCollection("userKey");

			if(false == userKey.SaveJSON(jsonuserKey))
			{
				return false;
			}

			Json_root.Add(jsonuserKey);
			

			Json_root.Add(
				new JsonNumericValue("taggedType", taggedType));
			
			
			
			

			return true;

		}
	}
}
