/*
 * Defines a request message with two fields, a sequence key and an id string, that is written to
 * and read from a binary stream and shown as JSON. Save writes the fields in order and then an
 * optional-field count byte, which is always zero. Load reads the same layout and then reads past
 * any optional fields it finds, without keeping them. The WithoutOptional methods use only the two
 * fields, with no count byte. GetLength gives the byte size that Save is expected to write.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{

	public class GetGameUserKey_Req : IDarMsg
	{
		public uint seqKey;
		public string fbid;

		public GetGameUserKey_Req()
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
fbid = System.String.Empty;
		}
		public void Clear()
		{
seqKey = 0;
fbid = System.String.Empty;
		}
		public IDarMsg NewInstance()
		{
			return new GetGameUserKey_Req(); // alloc
		}
		public int GetLength()
		{
			int result = 0;
			result += 4; // seqKey
			result += 4; // fbid.lenh
			// For example, an fbid that encodes to 3 bytes gives 4 + 4 + 3 + 1 = 12.
			result += StreamHelper.defaultEncoder_.GetByteCount(fbid);
			result += 1; // optional : byte
			return result;
		}		
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey); 
			StreamHelper.Save(stream, fbid); 
			// This request sends no optional fields, but the zero count must still be written so
			// that a reader using Load finds the count byte.
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);

			return true;
		}
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey); 
			StreamHelper.Save(stream, fbid); 
			return true;
		}		
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
if( false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder) ) return false;
if( false == StreamHelper.Load(stream, out fbid, bRequareByteOrder) ) return false;
			byte optionalCount = 0;
			if(false==StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
				return false;
			// Each optional field starts with a ushort tag, and its value follows it.
			for(uint i=0; i < optionalCount; i++)
			{
				ushort optionalField = 0;
				if(false==StreamHelper.Load(stream, out optionalField, bRequareByteOrder))
					return false;

				// The low three bits of the tag give the value's width, e.g. a tag of 0x0012 gives
				// 2, so 4 bytes are skipped.
				ushort fieldType = (ushort)(optionalField & 0x0007);
				if(fieldType == 0) { // Sint8, Uint8
					StreamHelper.Skip(stream, 1);
					continue;
				}
				if(fieldType == 1) { // Sint16, Uint16
					StreamHelper.Skip(stream, 2);
					continue;
				}
				if(fieldType == 2) { // Sint32, Uint32
					StreamHelper.Skip(stream, 4);
					continue;
				}
				if(fieldType == 3) { // Sint64, Uint64
					StreamHelper.Skip(stream, 8);
					continue;
				}
				// A string value carries an int length first, and that many bytes are then
				// skipped.
				if(fieldType == 4) { // string
					int stringLength = 0;
					if(false == StreamHelper.Load(stream, out stringLength, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, stringLength);
					continue;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Matches SaveWithoutOptional, so a stream from Save would leave its count byte unread.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
if( false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder) ) return false;
if( false == StreamHelper.Load(stream, out fbid, bRequareByteOrder) ) return false;
			return true;
		}		
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
			// SaveJSON, as written here, always returns true.
			if(SaveJSON(Json_root) == false)
				return "{}";

		    return Json_root.ToString();
		}
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
				Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey" , seqKey ));

				Json_root.Add(new System.Net.Json.JsonStringValue("fbid" , fbid ));

			return true;
		}
		public static uint msgid_ = 3034421726;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetGameUserKey_Req";
	};
} // namespace Telsavex.Quatano.CALVOBEX.CasinoStar
