/*
 * Holds a list of LotteryItemSpin entries as one IDarMsg message and converts it to a binary
 * stream and to JSON. The binary form is a 4-byte count, then each spin in order through its own
 * Save or Load, then one byte counting optional fields. Save always writes that count as zero, and
 * Load reads it and skips any optional fields it announces. The WithoutOptional pair leaves that
 * byte out, so each Save variant must be read back by its matching Load. The JSON form is a
 * "result" array holding one object per spin.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Json;

using Telsavex.Quatano.Odin.UserManager;

using ItemId = System.UInt32;
using UserId = System.Int32;


namespace Telsavex.Quatano.CALVOBEX
{
	namespace CasinoStar
	{
		public class LotteryItemResult : IDarMsg
		{
			public static uint		msgid_ = 2896145667;
			public static string	msgname_ = "CALVOBEX::CasinoStar::LotteryItemResult";
			/// <summary>
			/// Load appends to this list without clearing it, so call Clear before reusing an
			/// instance.
			/// </summary>
			public List<LotteryItemSpin>	result = new List<LotteryItemSpin>();
			public LotteryItemResult() { Init(); }
			public uint GetMessageId() { return msgid_; }
			public string GetMessageName() { return msgname_; }
			public void Init()
			{
			}
			public void Clear()
			{
				result.Clear();
			}
			public IDarMsg NewInstance() { return new LotteryItemResult(); }
			/// <summary>
			/// Counts the bytes Save writes, not SaveWithoutOptional: for two spins of 10 bytes
			/// each, 4 + 20 + 1 = 25.
			/// </summary>
			public int GetLength()
			{
				int size = 0;
				size += sizeof(int);
				for( int i = 0; i < result.Count; ++i )
				{
					size += result[i].GetLength();
				}
				size += sizeof(byte);
				return size;
			}

			/// <summary>
			/// Stops at the first spin that fails to save and returns false, leaving the stream
			/// partly written.
			/// </summary>
			public bool Save( BinaryWriter stream )
			{
				int result_count = result.Count;
				StreamHelper.Save( stream, result_count );
				for( int i = 0; i < result_count; ++i )
				{
					if( !result[i].Save( stream ) )
					{
						return false;
					}
				}
				byte num_optional_fields = 0;
				StreamHelper.Save( stream, num_optional_fields );
				return true;
			}
			public bool SaveWithoutOptional( BinaryWriter stream )
			{
				int result_count = result.Count;
				StreamHelper.Save( stream, result_count );
				for( int i = 0; i < result_count; ++i )
				{
					if( !result[i].Save( stream ) )
					{
						return false;
					}
				}
				return true;
			}
			/// <summary>
			/// On failure, the spins read so far stay in result.
			/// </summary>
			public bool Load( BinaryReader stream, bool bRequareByteOrder )
			{
				int result_count = 0;
				if( !StreamHelper.Load( stream, out result_count, bRequareByteOrder ) ) { return false; }
				for( int i = 0; i < result_count; ++i )
				{
					LotteryItemSpin result_32 = new LotteryItemSpin();
					if( !result_32.Load( stream, bRequareByteOrder ) )
					{
						return false;
					}
					result.Add( result_32 );
				}
				byte num_optional_fields = 0;
				if( !StreamHelper.Load( stream, out num_optional_fields, bRequareByteOrder ) ) { return false; }
				// Optional fields are skipped, not kept. Each starts with a 2-byte header whose
				// low three bits give its width: 0 to 3 mean 1, 2, 4 or 8 bytes, and 4 means a
				// 4-byte length followed by that many bytes. A header of 0x12 gives bits 2, so
				// four bytes are skipped.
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
				int result_count = 0;
				if( !StreamHelper.Load( stream, out result_count, bRequareByteOrder ) ) { return false; }
				for( int i = 0; i < result_count; ++i )
				{
					LotteryItemSpin result_32 = new LotteryItemSpin();
					if( !result_32.Load( stream, bRequareByteOrder ) )
					{
						return false;
					}
					result.Add( result_32 );
				}
				return true;
			}
			/// <summary>
			/// Returns "{}" when any spin fails to write its JSON.
			/// </summary>
			public override string ToString()
			{
				JsonObjectCollection Json_root = new JsonObjectCollection();
				if( !SaveJSON( Json_root ) )
				{
					return "{}";
				}
				return Json_root.ToString();
			}
			public bool SaveJSON( JsonObjectCollection Json_root )
			{
				// The array is added to Json_root only after every spin succeeds, so a failure
				// leaves Json_root unchanged.
				JsonArrayCollection result_json = new JsonArrayCollection( "result" );
				for( int i = 0; i < result.Count; ++i )
				{
					JsonObjectCollection result_json_obj = new JsonObjectCollection();
					if( !result[i].SaveJSON( result_json_obj ) )
					{
						return false;
					}
					result_json.Add( result_json_obj );
				}
				Json_root.Add( result_json );
				return true;
			}
		}

	}
}
