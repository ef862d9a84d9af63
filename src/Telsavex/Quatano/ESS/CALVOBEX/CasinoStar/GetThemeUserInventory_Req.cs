/*
 * Carries a request holding only a sequence number and a UserKey. Save writes seqKey, then the
 * key, then a zero optional count. Load reads seqKey and the key in the same order, then skips any
 * announced tagged entries. The WithoutOptional pair omit the count byte on both sides. SaveJSON
 * and ToString render the two fields, with the key as a nested object.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using Telsavex.Quatano.Odin.UserManager;



namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetThemeUserInventory_Req : IDarMsg
	{


		public static uint msgid_ = 216224406u;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetThemeUserInventory_Req";

		
		
		public uint seqKey;
		public UserKey userKey = new UserKey();


		public GetThemeUserInventory_Req()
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
		/// Only seqKey is reset here. The UserKey built by the field initializer is left as is, and
		/// Clear is what resets it.
		/// </summary>
		public void Init()
		{
			
			seqKey = 0;
		}


		public void Clear()
		{
			
			seqKey = 0;
			userKey.Clear();
		}


		public IDarMsg NewInstance()
		{
			var res = new GetThemeUserInventory_Req();

			return res;
		}


		public int GetLength()
		{
			int sz = 0;
			
			sz += 4; // seqKey
			sz += userKey.GetLength(); // userKey
			
			// With a UserKey of N bytes, Save writes 4 + N + 1 = 5 + N bytes. SaveWithoutOptional
			// writes one byte fewer because it has no count byte.
			sz += 1;
			return sz;
		}


		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			
			if(false == userKey.Save(stream))
			{
				return false;
			}
			
			
			// No optional entries exist to send, so the count is always zero.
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
			
			
			return true;

		}


		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			
			// The byte-order flag is passed through unchanged to each primitive read and to the
			// nested key.
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			
			
			if(false == userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			
			
			

			byte count = 0;

			if(false == StreamHelper.Load(stream, out count, bRequareByteOrder))
			{
				return false;
			}

			for(uint i=0; i<count; ++i)
			{
				ushort tag = 0;

				if(false == StreamHelper.Load(stream, out tag, bRequareByteOrder))
				{
					return false;
				}

				// For example, tag 0x0011 gives 0x11 & 7 = 1, so two bytes are skipped. Tag 0x000A
				// gives 2, so four bytes are skipped.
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
					// Before the length-prefixed payload can be skipped, its int length must first
					// be read with the same byte-order flag.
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
			
			
			return true;

		}


		public override string ToString()
		{
			JsonObjectCollection jsonRoot = new JsonObjectCollection();

			// When the key cannot render, ToString yields an empty object instead of partial text.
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
			
			
			

			return true;

		}
	}
}
