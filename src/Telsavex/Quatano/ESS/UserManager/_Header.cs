/*
 * Wraps one sequence key as a message with its own message id and name, and serializes it in the
 * same layout as the other messages here. Save emits the key and then a count byte of zero. Load
 * reads both, then steps over as many optional entries as the count gives, discarding their
 * values. The WithoutOptional methods leave out the count byte entirely, and Init and Clear both
 * reset the key to zero.
 */
using System;
using System.IO;

namespace Telsavex.Quatano.ESS.UserManager
{
	public class _Header : IDarMsg
	{
		public uint seqKey;	// シーケンスキー
		

		public _Header()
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

        }
        public void Clear()
        {
            seqKey = 0;
        }

        public IDarMsg NewInstance()
        {
            return new _Header();
        }

		public int GetLength()
        {
            int length = 0;

			// Matches what Save writes: 4 + 1 = 5 bytes.
			length += sizeof(UInt32);
			length += sizeof(byte);

            return length;
        }

        public bool Save(BinaryWriter stream)
        {
			StreamHelper.Save( stream, seqKey );

			byte optional_component_ = 0x00;

			StreamHelper.Save( stream, optional_component_ );
			return true;
        }
		public bool SaveWithoutOptional( BinaryWriter stream )
		{
			StreamHelper.Save( stream, seqKey );

			return true;
		}

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
			// A failed read returns false at once, and the optional count is then never read.
			if( false == StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) ) { return false; }

			byte optional_component_ = 0x00;

			if( false == StreamHelper.Load( stream, out optional_component_, bRequareByteOrder ) ) { return false; }

			for( uint i=0; i<optional_component_; ++i )
			{
				// Only the low three bits of the header choose the entry type. A header of 0x000B
				// masks to 3, so eight bytes are skipped.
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
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));


            return true;
        }

		public static uint msgid_ = 3129116101;
		public static string msgname_ = "ESS::UserManager::_Header";
	}

	
}
