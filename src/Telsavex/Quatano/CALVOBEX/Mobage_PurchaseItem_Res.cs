/*
 * Carries the reply to a purchase request as one IDarMsg message. Its fields are seqKey and
 * errorcode as 4-byte uints, then userKey, receiptInfo and a result object, each nested object
 * handled by its own Save, Load, GetLength and SaveJSON. Every method visits the fields in this
 * same order, and the binary form depends on it, since fields carry no tags. The full Save appends
 * a zero optional-field count, which Load reads before stepping over any fields it announces; the
 * WithoutOptional pair leaves that byte out. ToString renders the JSON form and falls back to "{}"
 * when a nested object cannot write itself.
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
		public class Mobage_PurchaseItem_Res : IDarMsg
		{
			public static uint		msgid_ = 1447673515;
			public static string	msgname_ = "CALVOBEX::CasinoStar::Mobage_PurchaseItem_Res";
			public uint		seqKey;
			public uint		errorcode;
			public UserKey						userKey = new UserKey();
			public Mobage_ReceiptInfo			receiptInfo = new Mobage_ReceiptInfo();
			public Mobage_PurchaseItemResult	result = new Mobage_PurchaseItemResult();
			public Mobage_PurchaseItem_Res() { Init(); }
			public uint GetMessageId() { return msgid_; }
			public string GetMessageName() { return msgname_; }
			public void Init()
			{
				seqKey = 0;
				errorcode = 0;
			}
			public void Clear()
			{
				seqKey = 0;
				errorcode = 0;
				userKey.Clear();
				receiptInfo.Clear();
				result.Clear();
			}
			public IDarMsg NewInstance() { return new Mobage_PurchaseItem_Res(); }
			/// <summary>
			/// With nested lengths of 8, 20 and 12 bytes, this gives 4 + 4 + 8 + 20 + 12 + 1 = 49,
			/// the size of Save's output; SaveWithoutOptional writes one byte less.
			/// </summary>
			public int GetLength()
			{
				int size = 0;
				size += sizeof(uint);
				size += sizeof(uint);
				size += userKey.GetLength();
				size += receiptInfo.GetLength();
				size += result.GetLength();
				size += sizeof(byte);
				return size;
			}

			/// <summary>
			/// A failing nested save returns false with the earlier fields already in the stream.
			/// </summary>
			public bool Save( BinaryWriter stream )
			{
				StreamHelper.Save( stream, seqKey );
				StreamHelper.Save( stream, errorcode );
				if( !userKey.Save( stream ) )
				{
					return false;
				}
				if( !receiptInfo.Save( stream ) )
				{
					return false;
				}
				if( !result.Save( stream ) )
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
				StreamHelper.Save( stream, errorcode );
				if( !userKey.Save( stream ) )
				{
					return false;
				}
				if( !receiptInfo.Save( stream ) )
				{
					return false;
				}
				if( !result.Save( stream ) )
				{
					return false;
				}
				return true;
			}
			/// <summary>
			/// seqKey and errorcode are overwritten directly, and each nested Load sets its own
			/// state. A false return leaves the fields read before the failure already set.
			/// </summary>
			public bool Load( BinaryReader stream, bool bRequareByteOrder )
			{
				if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) ) { return false; }
				if( !StreamHelper.Load( stream, out errorcode, bRequareByteOrder ) ) { return false; }
				if( !userKey.Load( stream, bRequareByteOrder ) )
				{
					return false;
				}
				if( !receiptInfo.Load( stream, bRequareByteOrder ) )
				{
					return false;
				}
				if( !result.Load( stream, bRequareByteOrder ) )
				{
					return false;
				}
				byte num_optional_fields = 0;
				if( !StreamHelper.Load( stream, out num_optional_fields, bRequareByteOrder ) ) { return false; }
				// Optional fields are skipped using the low three bits of each 2-byte header: 0,
				// 1, 2 and 3 skip 1, 2, 4 and 8 bytes, and 4 reads a 4-byte length, then skips
				// that many bytes. A header of 0x0C gives bits 4, so with a length of 16 it skips
				// 16 more bytes.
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
			/// <summary>
			/// Expects no optional count byte, so it reads only what SaveWithoutOptional writes;
			/// given Save's output, it leaves the trailing byte unread.
			/// </summary>
			public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
			{
				if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) ) { return false; }
				if( !StreamHelper.Load( stream, out errorcode, bRequareByteOrder ) ) { return false; }
				if( !userKey.Load( stream, bRequareByteOrder ) )
				{
					return false;
				}
				if( !receiptInfo.Load( stream, bRequareByteOrder ) )
				{
					return false;
				}
				if( !result.Load( stream, bRequareByteOrder ) )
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
			/// The two numbers go in before any nested object, and each nested object is added only
			/// after it writes successfully.
			/// </summary>
			public bool SaveJSON( JsonObjectCollection Json_root )
			{
				Json_root.Add( new JsonNumericValue( "seqKey", seqKey ) );
				Json_root.Add( new JsonNumericValue( "errorcode", errorcode ) );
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
				JsonObjectCollection result_json = new JsonObjectCollection( "result" );
				if( !result.SaveJSON( result_json ) )
				{
					return false;
				}
				Json_root.Add( result_json );
				return true;
			}
		}

	}
}
