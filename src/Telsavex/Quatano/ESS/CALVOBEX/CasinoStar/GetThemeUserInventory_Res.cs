/*
 * Carries the reply to a theme inventory request: a sequence number, an error code, the UserKey
 * and a nested ThemeUserInventory. Save writes these in that order and appends a zero optional
 * count. Load reads the same order and then consumes the count and any tagged entries without
 * storing them. The WithoutOptional methods end after the inventory. Clear reaches into both
 * nested objects, whereas Init, run by the constructor, only zeroes the two integers.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
using Telsavex.Quatano.Odin.UserManager;



namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetThemeUserInventory_Res : IDarMsg
	{


		public static uint msgid_ = 4085868321u;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetThemeUserInventory_Res";

		
		
		public uint seqKey;
		public uint errorCode;
		public UserKey userKey = new UserKey();
		public ThemeUserInventory themeUserInventory = new ThemeUserInventory();


		public GetThemeUserInventory_Res()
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
		/// The nested UserKey and ThemeUserInventory are not touched here; only Clear resets them.
		/// </summary>
		public void Init()
		{
			
			seqKey = 0;
			errorCode = 0;
		}


		public void Clear()
		{
			
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			themeUserInventory.Clear();
		}


		public IDarMsg NewInstance()
		{
			var res = new GetThemeUserInventory_Res();

			return res;
		}


		public int GetLength()
		{
			int sz = 0;
			
			sz += 4; // seqKey
			sz += 4; // errorCode
			sz += userKey.GetLength(); // userKey
			sz += themeUserInventory.GetLength(); // themeUserInventory
			
			// The extra byte is the optional count. With a UserKey of N bytes and an inventory of
			// M bytes, the total is 8 + N + M + 1, matching what Save writes, while
			// SaveWithoutOptional writes 8 + N + M.
			sz += 1;
			return sz;
		}


		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			
			if(false == userKey.Save(stream))
			{
				return false;
			}
			
			
			// If the inventory fails to save, the integers and key are already in the stream when
			// false comes back.
			if(false == themeUserInventory.Save(stream))
			{
				return false;
			}
			
			
			byte count = 0;

			StreamHelper.Save(stream, count);
			
			return true;
		}


		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			
			if(false == userKey.Save(stream))
			{
				return false;
			}
			
			
			if(false == themeUserInventory.Save(stream))
			{
				return false;
			}
			
			
			return true;

		}


		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			
			if(false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			
			
			if(false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
			{
				return false;
			}
			
			
			if(false == userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			
			
			// The inventory is read only after the key, mirroring Save, so reordering either side
			// would misalign every following read.
			if(false == themeUserInventory.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			
			
			

			byte count = 0;

			if(false == StreamHelper.Load(stream, out count, bRequareByteOrder))
			{
				return false;
			}

			// The count byte limits this loop to at most 255 entries. A count of zero, which is
			// what Save writes, skips the loop entirely.
			for(uint i=0; i<count; ++i)
			{
				ushort tag = 0;

				if(false == StreamHelper.Load(stream, out tag, bRequareByteOrder))
				{
					return false;
				}

				// For example, tag 0x0022 gives 0x22 & 7 = 2, so four bytes are skipped. Tag
				// 0x0024 gives 4, so an int length is read first.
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
					// A failed length read ends the load with false. Otherwise that many payload
					// bytes are skipped.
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
			
			
			if(false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
			{
				return false;
			}
			
			
			if(false == userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			
			
			if(false == themeUserInventory.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			
			
			return true;

		}


		public override string ToString()
		{
			JsonObjectCollection jsonRoot = new JsonObjectCollection();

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
			
			
			Json_root.Add(
				new JsonNumericValue("errorCode", errorCode));
			
			
			JsonObjectCollection jsonuserKey = new JsonObjectCollection("userKey");

			if(false == userKey.SaveJSON(jsonuserKey))
			{
				return false;
			}

			Json_root.Add(jsonuserKey);
			

			JsonObjectCollection jsonthemeUserInventory = new JsonObjectCollection("themeUserInventory");

			// If the inventory cannot render, the caller's collection already holds seqKey,
			// errorCode and userKey.
			if(false == themeUserInventory.SaveJSON(jsonthemeUserInventory))
			{
				return false;
			}

			Json_root.Add(jsonthemeUserInventory);
			
			
			

			return true;

		}
	}
}
