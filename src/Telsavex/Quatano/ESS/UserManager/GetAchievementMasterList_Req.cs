/*
 * Carries a single sequence key as a request message and converts it to and from a binary stream
 * and JSON. Save writes the key followed by a zero optional-entry count, five bytes in all, as
 * GetLength reports. Load reads the key and the count, then skips each optional entry by the type
 * in its header. SaveWithoutOptional and LoadWithoutOptional handle only the four key bytes, so
 * writer and reader must agree on which form is used.
 */
using System;
using System.IO;

namespace Telsavex.Quatano.ESS.UserManager
{
	/**
	実績マスタ一覧取得
	*/
	public class GetAchievementMasterList_Req : IDarMsg
	{
		public uint seqKey;	// リクエストに関する項目
		

		public GetAchievementMasterList_Req()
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
            return new GetAchievementMasterList_Req();
        }

		public int GetLength()
        {
            int length = 0;

			// Four bytes for the key and one for the count byte, so the result is always 5. The
			// SaveWithoutOptional form is 4 bytes.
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
			if( false == StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) ) { return false; }

			byte optional_component_ = 0x00;

			if( false == StreamHelper.Load( stream, out optional_component_, bRequareByteOrder ) ) { return false; }

			// With a count of zero, the loop does not run. For each entry, a type of 4 reads an
			// int size and skips that many bytes, so a size of 6 skips six.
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
            // The key is written under the name seqKey, the only member of the JSON object.
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));


            return true;
        }

		public static uint msgid_ = 1405310549;
		public static string msgname_ = "ESS::UserManager::GetAchievementMasterList_Req";
	}
}
