/*
 * Carries a purchase request made of seqKey, userKey and receiptInfo as one IDarMsg message, and
 * converts it to a binary stream and to JSON. Fields are written and read in one fixed order:
 * seqKey as a 4-byte uint, then the two nested objects through their own Save and Load. In the
 * full form a byte counting optional fields follows. Save writes that count as zero, and Load
 * skips any optional fields present, so this reader accepts streams that carry extra fields.
 * SaveWithoutOptional and LoadWithoutOptional omit the count byte and must be paired with each
 * other.
 */
using System;
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.Odin.UserManager;

using ItemId = System.UInt32;
using UserId = System.Int32;


namespace Telsavex.Quatano.CALVOBEX
{
	namespace CasinoStar
	{
		public class Mobage_PurchaseItem_Req : IDarMsg
		{
			public static uint		msgid_ = 3507798768;
			public static string	msgname_ = "CALVOBEX::CasinoStar::Mobage_PurchaseItem_Req";
			public uint		seqKey;
			public UserKey				userKey = new UserKey();
			public Mobage_ReceiptInfo	receiptInfo = new Mobage_ReceiptInfo();
			/// <summary>
			/// Init resets only seqKey; the nested objects come from their field initialisers.
			/// </summary>
			public Mobage_PurchaseItem_Req() { Init(); }
			public uint GetMessageId() { return msgid_; }
			public string GetMessageName() { return msgname_; }
			public void Init()
			{
				seqKey = 0;
			}
			/// <summary>
			/// Unlike Init, this also resets both nested objects, readying an instance for another
			/// Load.
			/// </summary>
			public void Clear()
			{
				seqKey = 0;
				userKey.Clear();
				receiptInfo.Clear();
			}
			public IDarMsg NewInstance() { return new Mobage_PurchaseItem_Req(); }
			/// <summary>
			/// Matches Save's output: 4 bytes for seqKey, plus the two nested lengths, plus 1 for
			/// the optional count.
			/// </summary>
			public int GetLength()
			{
				int size = 0;
				size += sizeof(uint);
				size += userKey.GetLength();
				size += receiptInfo.GetLength();
				size += sizeof(byte);
				return size;
			}

			/// <summary>
			/// seqKey is written without a check, so only the nested saves can make this return
			/// false.
			/// </summary>
			public bool Save( BinaryWriter stream )
			{
				StreamHelper.Save( stream, seqKey );
				if( !userKey.Save( stream ) )
				{
					return false;
				}
				if( !receiptInfo.Save( stream ) )
				{
					return false;
				}
				byte num_optional_fields = 0;
				StreamHelper.Save( stream, num_optional_fields );
				return true;
			}
			public bool SaveWithoutOptional( BinaryWriter stream )
			{
				StreamHelper.Save( stream, seqKey );
				if( !userKey.Save( stream ) )
				{
					return false;
				}
				if( !receiptInfo.Save( stream ) )
				{
					return false;
				}
				return true;
			}
			public bool Load( BinaryReader stream, bool bRequareByteOrder )
			{
				if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) ) { return false; }
				if( !userKey.Load( stream, bRequareByteOrder ) )
				{
					return false;
				}
				if( !receiptInfo.Load( stream, bRequareByteOrder ) )
				{
					return false;
				}
				byte num_optional_fields = 0;
				if( !StreamHelper.Load( stream, out num_optional_fields, bRequareByteOrder ) ) { return false; }
				// Each optional field is skipped by the width in the low three bits of its 2-byte
				// header. A value of 4 means a 4-byte length followed by that many bytes.
				for( uint i_sp_optional = 0; i_sp_optional < num_optional_fields; ++i_sp_optional )
				{
					ushort size_type = 0;
					if( !StreamHelper.Load( stream, out size_type, bRequareByteOrder ) ) { return false; }
					ushort size_type_bits = (ushort)( size_type & 7 );
					if( size_type_bits == 0 )      { StreamHelper.Skip( stream, 1 ); }
					else if( size_type_bits == 1 ) { StreamHelper.Skip( stream, 2 ); }
					else if( size_type_bits == 2 ) { StreamHelper.Skip( stream, 4 ); }
					else if( size_type_bits == 3 ) { StreamHelper.Skip( stream, 8 ); }
					else if( size_type_bits == 4 )
					{
						int field_size = 0;
						if( !StreamHelper.Load( stream, out field_size, bRequareByteOrder ) ) { return false; }
						StreamHelper.Skip( stream, field_size );
					}
				}
				return true;
			}
			public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
			{
				if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) ) { return false; }
				if( !userKey.Load( stream, bRequareByteOrder ) )
				{
					return false;
				}
				if( !receiptInfo.Load( stream, bRequareByteOrder ) )
				{
					return false;
				}
				return true;
			}
			public override string ToString()
			{
				JsonObjectCollection Json_root = new JsonObjectCollection();
				if( !SaveJSON( Json_root ) )
				{
					return "{}";
				}
				return Json_root.ToString();
			}
			/// <summary>
			/// seqKey is added before the nested objects, so if either nested SaveJSON fails,
			/// Json_root already holds the earlier entries; ToString then returns "{}" instead.
			/// </summary>
			public bool SaveJSON( JsonObjectCollection Json_root )
			{
				Json_root.Add( new JsonNumericValue( "seqKey", seqKey ) );
				JsonObjectCollection userKey_json = new JsonObjectCollection( "userKey" );
				if( !userKey.SaveJSON( userKey_json ) )
				{
					return false;
				}
				Json_root.Add( userKey_json );
				JsonObjectCollection receiptInfo_json = new JsonObjectCollection( "receiptInfo" );
				if( !receiptInfo.SaveJSON( receiptInfo_json ) )
				{
					return false;
				}
				Json_root.Add( receiptInfo_json );
				return true;
			}
		}

	}
}
