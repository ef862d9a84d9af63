/*
 * Holds a sub-game id, a channel code and a channel name as one message, and moves them between an
 * object, a binary stream and JSON text. Save writes the three fields in order and then a zero
 * count byte. Load reads the fields back in the same order, then steps past any optional entries
 * that the count announces, without keeping them. The WithoutOptional pair reads and writes only
 * the three fields, so the writer and the reader of a stream must use the matching pair.
 */
using System;
using System.IO;

namespace Telsavex.Quatano.ESS.HostManager
{
	public class SlotChannelInfo : IDarMsg
	{
		public string subGameId;
		public int channelCode;
		public string channelName;
		

		public SlotChannelInfo()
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
            subGameId = String.Empty;
            channelCode = 0;
            channelName = String.Empty;

        }
        public void Clear()
        {
            subGameId = String.Empty;
            channelCode = 0;
            channelName = String.Empty;
        }

        public IDarMsg NewInstance()
        {
            return new SlotChannelInfo();
        }

		/// <summary>
		/// Counts four bytes ahead of each string's encoded bytes, four for the code and one for
		/// the count byte. With strings that encode to 3 and 5 bytes, this gives 4+3+4+4+5+1 = 21.
		/// It matches Save, and SaveWithoutOptional writes one byte fewer.
		/// </summary>
		public int GetLength()
        {
            int length = 0;

			length += sizeof(UInt32);
			length += StreamHelper.defaultEncoder_.GetByteCount( subGameId );
			length += sizeof(Int32);
			length += sizeof(UInt32);
			length += StreamHelper.defaultEncoder_.GetByteCount( channelName );
			length += sizeof(byte);

            return length;
        }

        public bool Save(BinaryWriter stream)
        {
			StreamHelper.Save( stream, subGameId );
			StreamHelper.Save( stream, channelCode );
			StreamHelper.Save( stream, channelName );

			// No optional entries are written, so the count is zero.
			byte optional_component_ = 0x00;

			StreamHelper.Save( stream, optional_component_ );
			return true;
        }
		public bool SaveWithoutOptional( BinaryWriter stream )
		{
			StreamHelper.Save( stream, subGameId );
			StreamHelper.Save( stream, channelCode );
			StreamHelper.Save( stream, channelName );

			return true;
		}

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
			// Reading stops at the first failed step, and fields loaded before it keep their new
			// values.
			if( false == StreamHelper.Load( stream, out subGameId, bRequareByteOrder ) ) { return false; }
			if( false == StreamHelper.Load( stream, out channelCode, bRequareByteOrder ) ) { return false; }
			if( false == StreamHelper.Load( stream, out channelName, bRequareByteOrder ) ) { return false; }

			byte optional_component_ = 0x00;

			if( false == StreamHelper.Load( stream, out optional_component_, bRequareByteOrder ) ) { return false; }

			// Each optional entry starts with a ushort header whose low three bits pick how much
			// to skip. A header of 0x0012 gives 0x12 & 0x7 = 2, so four bytes are skipped. Types 5
			// to 7 skip nothing after the header.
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
			if( false == StreamHelper.Load( stream, out subGameId, bRequareByteOrder ) ) { return false; }
			if( false == StreamHelper.Load( stream, out channelCode, bRequareByteOrder ) ) { return false; }
			if( false == StreamHelper.Load( stream, out channelName, bRequareByteOrder ) ) { return false; }

			return true;
		}

        /// <summary>
        /// Returns the fields as the JSON text that SaveJSON builds, with the names subGameId,
        /// channelCode and channelName.
        /// </summary>
        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
            if (!SaveJSON(Json_root)) return "{}";
            return Json_root.ToString();
        }
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            Json_root.Add(new System.Net.Json.JsonStringValue("subGameId", subGameId));
            Json_root.Add(new System.Net.Json.JsonNumericValue("channelCode", channelCode));
            Json_root.Add(new System.Net.Json.JsonStringValue("channelName", channelName));


            return true;
        }

		public static uint msgid_ = 3259276897;
		public static string msgname_ = "ESS::HostManager::SlotChannelInfo";
	}

	
}
