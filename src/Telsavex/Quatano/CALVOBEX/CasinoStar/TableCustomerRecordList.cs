/*
 * Holds a list of TableCustomerRecord and moves it between a binary stream and JSON. Save writes
 * the record count as an int, then each record's full Save output including its own optional byte,
 * then the list's zero optional count. Load reads the count, builds and loads that many records,
 * and skips the list's optional entries. In JSON the records become an array named recordList.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class TableCustomerRecordList : IDarMsg
	{
		public static uint msgid_ = 2537693806U;
		public static string msgname_ = "CALVOBEX::CasinoStar::TableCustomerRecordList";
		public List<TableCustomerRecord> recordList = new List<TableCustomerRecord>(  );
		public TableCustomerRecordList()
		{
			Init(  );
		}

		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		public void Init(  )
		{
		}

		public void Clear(  )
		{
			recordList.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new TableCustomerRecordList();
		}

		/// <summary>
		/// Adds 4 for the count, each record's length, and 1 for the count byte, so two records of
		/// 53 bytes give 4+106+1 = 111.
		/// </summary>
		public int GetLength(  )
		{
			int total =  0 ;

			total += 4;
			for( int index = 0; index < recordList.Count; ++ index )
			{
				total += recordList[index].GetLength(  );
			}
			total += 1;	// optional value
			return total;
		}

		public bool Save( BinaryWriter stream )
		{
			int recordList_size = recordList.Count;
			StreamHelper.Save( stream, recordList_size );
			for( int index = 0; index < recordList_size; ++ index )
			{
				if( !recordList[index].Save( stream ) )
				{
					return false;
				}
			}
			byte optional = 0;
			StreamHelper.Save( stream, optional );
			return true;
		}

		/// <summary>
		/// Only the list's own trailing byte is dropped, because each record is still written with
		/// Save and keeps its count byte.
		/// </summary>
		public bool SaveWithoutOptional( BinaryWriter stream )
		{
			int recordList_size = recordList.Count;
			StreamHelper.Save( stream, recordList_size );
			for( int index = 0; index < recordList_size; ++ index )
			{
				if( !recordList[index].Save( stream ) )
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Records are appended to recordList without clearing it, so loading into a used instance
		/// keeps the old entries ahead of the new ones. A zero or negative count loads no records,
		/// and a failure midway leaves the records read so far in the list.
		/// </summary>
		public bool Load( BinaryReader stream , bool bRequareByteOrder)
		{
			int recordList_size;
			if( !StreamHelper.Load( stream, out recordList_size, bRequareByteOrder ) )
				return false;
			for( int index = 0; index < recordList_size; ++ index )
			{
				// A fresh record for each entry, so every list element is its own object.
				TableCustomerRecord tempItem = new TableCustomerRecord(  );
				if( !tempItem.Load( stream, bRequareByteOrder ) )
				{
					return false;
				}
				recordList.Add( tempItem );
			}

			byte optional;
			if(!StreamHelper.Load(stream, out optional, bRequareByteOrder))
				return false;
			for( uint index = 0; index < optional; ++index )
			{
				ushort uid;
				if( !StreamHelper.Load( stream, out uid, bRequareByteOrder ) )
					return false;
				ushort realId = (ushort)(uid & 0x7);
				if( realId == 0 ) StreamHelper.Skip( stream, 1);
				else if( realId == 1 ) StreamHelper.Skip( stream, 2);
				else if( realId == 2 ) StreamHelper.Skip( stream, 4);
				else if( realId == 3 ) StreamHelper.Skip( stream, 8);
				else if( realId == 4 ) {
					int length;
					if(!StreamHelper.Load(stream, out length, bRequareByteOrder))
						return false;
					StreamHelper.Skip( stream, length);
				}
			} 
			return true;
		}

		public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
		{
			int recordList_size;
			if( !StreamHelper.Load( stream, out recordList_size, bRequareByteOrder ) )
				return false;
			// Each record is read with its full Load, which matches SaveWithoutOptional still
			// writing each record's count byte.
			for( int index = 0; index < recordList_size; ++ index )
			{
				TableCustomerRecord tempItem = new TableCustomerRecord(  );
				if( !tempItem.Load( stream, bRequareByteOrder ) )
				{
					return false;
				}
				recordList.Add( tempItem );
			}

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection(  );
			if(!this.SaveJSON( Json_root ))
				return "{}";
			return Json_root.ToString(  );
		}

		public bool SaveJSON( JsonObjectCollection Json_root )
		{
			JsonArrayCollection recordList_col = new JsonArrayCollection("recordList");
			for( int index = 0; index < recordList.Count; ++ index )
			{
				// These objects have no name because array elements carry no key.
				JsonObjectCollection tempColl = new JsonObjectCollection();
				if( !recordList[index].SaveJSON( tempColl ) )
				{
					return false;
				}
				recordList_col.Add( tempColl );
			}
			Json_root.Add( recordList_col );
			return true;
		}

	}
}
