/*
 * Pairs a sequence key with an error code as a response header message, and moves both through a
 * binary stream and JSON. Save writes seqKey, then errorCode, then a zero count byte. Load must
 * read them in that same order before walking past the optional entries the count announces. The
 * WithoutOptional variants drop the count byte, so a stream written by one form cannot be read by
 * the other. Init and Clear both set the two values to zero.
 */
using System;
using System.IO;

namespace Telsavex.Quatano.ESS.UserManager
{
	public class _ResponseHeader : IDarMsg
	{
		public uint seqKey;	// シーケンスキー
		public uint errorCode;	// エラーコード
		

		public _ResponseHeader()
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
            errorCode = 0;

        }
        public void Clear()
        {
            seqKey = 0;
            errorCode = 0;
        }

        public IDarMsg NewInstance()
        {
            return new _ResponseHeader();
        }

		public int GetLength()
        {
            int length = 0;

			// Two four-byte values and the count byte make 4 + 4 + 1 = 9, the size Save writes.
			// SaveWithoutOptional writes 8.
			length += sizeof(UInt32);
			length += sizeof(UInt32);
			length += sizeof(byte);

            return length;
        }

        public bool Save(BinaryWriter stream)
        {
			StreamHelper.Save( stream, seqKey );
			StreamHelper.Save( stream, errorCode );

			byte optional_component_ = 0x00;

			StreamHelper.Save( stream, optional_component_ );
			return true;
        }
		public bool SaveWithoutOptional( BinaryWriter stream )
		{
			StreamHelper.Save( stream, seqKey );
			StreamHelper.Save( stream, errorCode );

			return true;
		}

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
			// If the key loads but the error code fails, the method returns false with seqKey
			// already overwritten.
			if( false == StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) ) { return false; }
			if( false == StreamHelper.Load( stream, out errorCode, bRequareByteOrder ) ) { return false; }

			byte optional_component_ = 0x00;

			if( false == StreamHelper.Load( stream, out optional_component_, bRequareByteOrder ) ) { return false; }

			// The count byte limits this to 255 entries. Header types 0 to 3 skip 1, 2, 4 or 8
			// bytes, and type 4 first reads an int length, then skips that many bytes.
			for( uint i=0; i<optional_component_; ++i )
			{
				const ushort VARIANT_TYPE_BIT = 0x7;
				ushort header_ = 0x0;
				if( false == StreamHelper.Load( stream, out header_, bRequareByteOrder ) ) { return false; }
				ushort type_ = (ushort)( header_ & VARIANT_TYPE_BIT );

				if(      0 == type_ ) { StreamHelper.Skip( stream, sizeof(byte) ); } // 8bit type
				else if( 1 == type_ ) { StreamHelper.Skip( stream, sizeof(ushort) ); } // 16bit type
				else if( 2 == type_ ) { StreamHelper.Skip( stream, sizeof(uint) ); } // 32bit type
				else if( 3 == type_ ) { StreamHelper.Skip( stream, sizeof(ulong) ); } // 64bit type
				else if( 4 == type_ ) // byte array type
				{
					int size = 0;
					if( false == StreamHelper.Load( stream, out size, bRequareByteOrder ) ) { return false; }
					StreamHelper.Skip( stream, size );
				}
			}
			return true;
        }
		public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
		{
			if( false == StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) ) { return false; }
			if( false == StreamHelper.Load( stream, out errorCode, bRequareByteOrder ) ) { return false; }

			return true;
		}

        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
            if (!SaveJSON(Json_root)) return "{}";
            return Json_root.ToString();
        }
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            // Both values go into the JSON object as numbers, in the same order as the binary
            // form.
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new System.Net.Json.JsonNumericValue("errorCode", errorCode));


            return true;
        }

		public static uint msgid_ = 2896972922;
		public static string msgname_ = "ESS::UserManager::_ResponseHeader";
	}

	
}
