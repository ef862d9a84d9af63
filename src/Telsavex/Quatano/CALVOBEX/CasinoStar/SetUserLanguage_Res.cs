/*
 * Represents a response holding a sequence key, an error code, a user key and a language string,
 * and moves it between fields, a binary stream and JSON. Save writes the fields in a fixed order
 * and ends with a one-byte optional-entry count that is always zero here. Load reads the same
 * order, then skips as many optional entries as that count announces. The WithoutOptional pair
 * leaves out the trailing count, so a stream must be read with the variant that matches how it was
 * written.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class SetUserLanguage_Res : IDarMsg
	{
		public uint seqKey;
		public uint errorcode;
		/// <summary>
		/// Created along with the object and never replaced: Init leaves it alone, while Clear and
		/// Load work on this same instance.
		/// </summary>
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public string language;
		public static uint msgid_ = 3755001849;
		public static string msgname_ = "CALVOBEX::CasinoStar::SetUserLanguage_Res";

		public SetUserLanguage_Res()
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
			errorcode = 0;
			language = string.Empty;
		}
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			language = string.Empty;
		}
		public IDarMsg NewInstance()
		{
			return new SetUserLanguage_Res();
		}
		/// <summary>
		/// Counts bytes in the order Save writes them; language costs a 4-byte length plus its
		/// encoded bytes, so an empty language gives 4 + 4 + 4 + 0 + 1 = 13 bytes plus
		/// userKey.GetLength().
		/// </summary>
		public int GetLength()
		{
			int size = 0;
			size += 4; //seqKey
			size += 4; //errorcode
			size += userKey.GetLength(); //userKey
			size += 4; //language.Length
			size += StreamHelper.defaultEncoder_.GetByteCount(language); //language
			size += 1; //general Optional Length
			return size;
		}
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save( stream, seqKey );  //seqKey
			StreamHelper.Save( stream, errorcode );  //errorcode
			if ( !userKey.Save(stream) )
			{
				return false;
			}
			StreamHelper.Save( stream, language );  //language
			// Zero optional entries follow; Load still expects this byte.
			byte cnt = 0;
			StreamHelper.Save( stream, cnt );
			return true;
		}
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save( stream, seqKey );  //seqKey
			StreamHelper.Save( stream, errorcode );  //errorcode
			if ( !userKey.Save(stream) )
			{
				return false;
			}
			StreamHelper.Save( stream, language );  //language
			return true;
		}
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if ( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) ) //seqKey
			{
				return false;
			}
			if ( !StreamHelper.Load( stream, out errorcode, bRequareByteOrder ) ) //errorcode
			{
				return false;
			}
			if ( !userKey.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			if ( !StreamHelper.Load( stream, out language, bRequareByteOrder ) ) //language
			{
				return false;
			}
			byte cnt = 0;
			if ( !StreamHelper.Load( stream, out cnt, bRequareByteOrder ) )
			{
				return false;
			}
			for ( uint i = 0; i < cnt; ++i )
			{
				System.UInt16 id = 0;
				if ( !StreamHelper.Load( stream, out id, bRequareByteOrder ) )
				{
					return false;
				}
				// The low three bits of the id choose how much to skip: id 0x0012 gives 0x12 &
				// 0x07 = 2, so four bytes are skipped, and type 4 reads a 32-bit length and skips
				// that many bytes.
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
			if ( !StreamHelper.Load( stream, out errorcode, bRequareByteOrder ) ) //errorcode
			{
				return false;
			}
			if ( !userKey.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			if ( !StreamHelper.Load( stream, out language, bRequareByteOrder ) ) //language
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
				// A failed SaveJSON on the user key yields an empty JSON object instead of partial
				// output.
				return "{}"; 
			}
			return json_root.ToString();
		}
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new System.Net.Json.JsonNumericValue("errorcode", errorcode));
			{
				System.Net.Json.JsonObjectCollection collection = new System.Net.Json.JsonObjectCollection("userKey");
				if ( !userKey.SaveJSON(collection) ) { return false; }
				Json_root.Add(collection);
			}
			Json_root.Add(new System.Net.Json.JsonStringValue("language", language));
			return true;
		}
	};
} // namespace Telsavex.Quatano.CALVOBEX.CasinoStar
