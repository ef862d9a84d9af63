/*
 * Defines a request message holding a sequence key and a product id that can be written to and
 * read from a binary stream and rendered as JSON text. Save writes both fields followed by a zero
 * count of optional fields. Load reads the fields and count, then skips each optional field by a
 * size chosen from its header. The WithoutOptional pair handles only the two fields, so each
 * writer must be matched with its own reader.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetProductItemRelationInfo_Req : IDarMsg
	{
		public static uint msgid_ = 2235336250;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetProductItemRelationInfo_Req";

		public uint seqKey;
		public string productId;

		public GetProductItemRelationInfo_Req()
		{
			// Init and Clear set the same values, so a new instance starts with key 0 and an empty
			// product id.
			Init();
		}

		public uint GetMessageId() { return msgid_; }

		public string GetMessageName() { return msgname_; }

		public void Init()
		{
			seqKey = 0;
			productId = string.Empty;
		}

		public void Clear()
		{
			seqKey = 0;
			productId = string.Empty;
		}

		public IDarMsg NewInstance() { return new GetProductItemRelationInfo_Req(); }

		public int GetLength()
		{
			// Mirrors Save: four bytes for seqKey, four more before productId's encoded bytes,
			// then the count byte; with an empty productId this gives 4 + 4 + 0 + 1 = 9.
			int bodylen = 0;
			bodylen += sizeof( uint );	// seqKey
			bodylen += sizeof( uint );
			bodylen += StreamHelper.defaultEncoder_.GetByteCount( productId );	// productId
			bodylen += 1;	// content optional size
			return bodylen;
		}

		public bool Save( BinaryWriter stream )
		{
			StreamHelper.Save( stream, seqKey );
			StreamHelper.Save( stream, productId );

			// Save Optional Content Size
			byte optional_num = 0;
			// The count is always zero here, so Load on this output enters no loop iterations.
			StreamHelper.Save( stream, optional_num );
			return true;
		}

		public bool SaveWithoutOptional( BinaryWriter stream )
		{
			StreamHelper.Save( stream, seqKey );
			StreamHelper.Save( stream, productId );

			return true;
		}

		public bool Load( BinaryReader stream, bool bRequareByteOrder  )
		{
			// Returns false at the first failed read; fields read before it keep their new values.
			if ( false == StreamHelper.Load( stream, out seqKey, bRequareByteOrder )) return false; 
			if ( false == StreamHelper.Load( stream, out productId, bRequareByteOrder )) return false; 
			byte optional_num = 0;
			if( false == StreamHelper.Load( stream, out optional_num, bRequareByteOrder ) ) return false;
			for( uint i=0; i<optional_num; ++i )
			{
				ushort optional_header;
				if( false == StreamHelper.Load( stream, out optional_header, bRequareByteOrder ) ) return false;
				// The low three bits pick the width: types 0–3 skip 1, 2, 4 or 8 bytes, and type 4
				// reads an int size and skips that many.
				ushort optional_field_type = (ushort)(optional_header&0x7);

				switch( optional_field_type )
				{
				case 0: {
					StreamHelper.Skip( stream, 1 );
					}break;
				case 1: {
					StreamHelper.Skip( stream, 2 );
					}break;
				case 2: {
					StreamHelper.Skip( stream, 4 );
					}break;
				case 3: {
					StreamHelper.Skip( stream, 8 );
					}break;
				case 4: {
					int optional_size = 0;
					if( false == StreamHelper.Load( stream, out optional_size, bRequareByteOrder ) ) return false;
					StreamHelper.Skip( stream, optional_size );
					}break;
				// Types 5–7 skip nothing, so the next header is read right after this one.
				default:
					// Unknown Optional Field!!!
					break;
				}
			}

			return true;
		}

		public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
		{
			if ( false == StreamHelper.Load( stream, out seqKey, bRequareByteOrder )) return false; 
			if ( false == StreamHelper.Load( stream, out productId, bRequareByteOrder )) return false; 

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			// SaveJSON here always returns true, so this fallback is not reached.
			if( false == SaveJSON( Json_root ) ) return "{}";
			return Json_root.ToString();
		}

		public bool SaveJSON( JsonObjectCollection Json_root )
		{
			Json_root.Add( new JsonNumericValue( "seqKey", seqKey ) );
			Json_root.Add( new JsonStringValue( "productId", productId ) );
			return true;
		}
	}

}
