/*
 * Represents a request to sit at a table, made of a sequence key, a user key, a 64-bit tuid and a
 * table user info block, and converts it to and from a binary stream and JSON. Save and Load
 * handle the fields in one fixed order, and the nested key and info objects write and read their
 * own bytes in between. Save appends a zero optional count, which Load reads and uses to skip
 * optional entries. GetLength must follow the same order and sizes as Save.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class SitdownTable_Req : IDarMsg
	{
		public uint seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public long tuid = 0;
		public Telsavex.Quatano.Odin.HostManager.TableUserInfo userInfo = new Telsavex.Quatano.Odin.HostManager.TableUserInfo();
		public static uint msgid_ = 3625994061;
		public static string msgname_ = "CALVOBEX::CasinoStar::SitdownTable_Req";

		public SitdownTable_Req()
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
		/// Resets only the scalar fields, so the nested objects keep their field-initializer state
		/// after construction; Clear is what also empties userKey and userInfo.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			tuid = 0;
		}
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			tuid = 0;
			userInfo.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new SitdownTable_Req();
		}
		/// <summary>
		/// Example total: 4 (seqKey) + 8 (tuid) + 1 (optional count) = 13 bytes, plus whatever
		/// userKey and userInfo report.
		/// </summary>
		public int GetLength()
		{
			int size = 0;
			size += 4; //seqKey
			size += userKey.GetLength(); //userKey
			size += 8; //tuid
			size += userInfo.GetLength(); //userInfo
			size += 1; //general Optional Length
			return size;
		}
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save( stream, seqKey );  //seqKey
			if ( !userKey.Save(stream) )
			{
				return false;
			}
			StreamHelper.Save( stream, tuid );  //tuid
			if ( !userInfo.Save(stream) )
			{
				return false;
			}
			byte cnt = 0;
			StreamHelper.Save( stream, cnt );
			return true;
		}
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save( stream, seqKey );  //seqKey
			if ( !userKey.Save(stream) )
			{
				return false;
			}
			StreamHelper.Save( stream, tuid );  //tuid
			if ( !userInfo.Save(stream) )
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Fields are overwritten as they are read, so when a later step fails and false is
		/// returned, the earlier ones already hold the new values.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if ( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) ) //seqKey
			{
				return false;
			}
			if ( !userKey.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			if ( !StreamHelper.Load( stream, out tuid, bRequareByteOrder ) ) //tuid
			{
				return false;
			}
			if ( !userInfo.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			byte cnt = 0;
			if ( !StreamHelper.Load( stream, out cnt, bRequareByteOrder ) )
			{
				return false;
			}
			// Skips optional entries by the id's low three bits: types 0, 1, 2 and 3 skip 1, 2, 4
			// and 8 bytes, and type 4 skips a block prefixed by its length.
			for ( uint i = 0; i < cnt; ++i )
			{
				System.UInt16 id = 0;
				if ( !StreamHelper.Load( stream, out id, bRequareByteOrder ) )
				{
					return false;
				}
				System.UInt16 type = (System.UInt16)(id & 0x07);
				if ( type == 0 ) { StreamHelper.Skip(stream, 1); }
				else if ( type == 1 ) { StreamHelper.Skip(stream, 2); }
				else if ( type == 2 ) { StreamHelper.Skip(stream, 4); }
				else if ( type == 3 ) { StreamHelper.Skip(stream, 8); }
				else if ( type == 4 )
				{
					int len = 0;
					if ( !StreamHelper.Load(stream, out len, bRequareByteOrder) ) { return false; }
					StreamHelper.Skip(stream, len);
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if ( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) ) //seqKey
			{
				return false;
			}
			if ( !userKey.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			if ( !StreamHelper.Load( stream, out tuid, bRequareByteOrder ) ) //tuid
			{
				return false;
			}
			if ( !userInfo.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			return true;
		}
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection json_root = new System.Net.Json.JsonObjectCollection();
			bool result = SaveJSON(json_root);
			if (!result)
			{
				return "{}"; 
			}
			return json_root.ToString();
		}
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
			{
				System.Net.Json.JsonObjectCollection collection = new System.Net.Json.JsonObjectCollection("userKey");
				if ( !userKey.SaveJSON(collection) ) { return false; }
				Json_root.Add(collection);
			}
			// tuid is written as text, so 42 becomes "42" as a JSON string rather than a number.
			Json_root.Add(new System.Net.Json.JsonStringValue("tuid", tuid.ToString()));
			{
				System.Net.Json.JsonObjectCollection collection = new System.Net.Json.JsonObjectCollection("userInfo");
				if ( !userInfo.SaveJSON(collection) ) { return false; }
				Json_root.Add(collection);
			}
			return true;
		}
	};
} // namespace Telsavex.Quatano.CALVOBEX.CasinoStar
