/*
 * Holds a userId, three int counters, three 64-bit amounts and a lastUpdateTime, and moves them
 * between fields, a binary stream and a JSON tree. Save writes userId first, then the counters and
 * amounts, then lastUpdateTime and a zero optional count, and Load reads in exactly that order.
 * GetLength predicts Save's size. TableCustomerRecordList saves and loads these records back to
 * back, so this byte layout is also part of the list's layout.
 */
using System;
using System.Xml.Serialization;
using System.Net.Json;
using System.IO;
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.Odin.HostManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class TableCustomerRecord : IDarMsg
	{
		public static uint msgid_ = 1578640960U;
		public static string msgname_ = "CALVOBEX::CasinoStar::TableCustomerRecord";
		public int hands;
		public int winCnt;
		public int loseCnt;
		public long amountWon;
		public long rakeBack;
		public long eventAmount;
		/// <summary>
		/// userId and lastUpdateTime are built with the object. Init zeros only the numeric fields,
		/// while Clear resets these two as well.
		/// </summary>
		public UserId userId = new UserId(  );
		public Time lastUpdateTime = new Time(  );
		public TableCustomerRecord()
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
			hands = 0;
			winCnt = 0;
			loseCnt = 0;
			amountWon = 0;
			rakeBack = 0;
			eventAmount = 0;
		}

		public void Clear(  )
		{
			userId.Clear(  );
			hands = 0;
			winCnt = 0;
			loseCnt = 0;
			amountWon = 0;
			rakeBack = 0;
			eventAmount = 0;
			lastUpdateTime.Clear(  );
		}

		public IDarMsg NewInstance()
		{
			return new TableCustomerRecord();
		}

		/// <summary>
		/// Three 4-byte counters, three 8-byte amounts and one count byte make 37, plus the two
		/// nested lengths. If userId and lastUpdateTime report 8 each, the record is 53 bytes.
		/// </summary>
		public int GetLength(  )
		{
			int total =  0 ;

			total += userId.GetLength();	// userId
			total += 4;	// hands
			total += 4;	// winCnt
			total += 4;	// loseCnt
			total += 8;	// amountWon
			total += 8;	// rakeBack
			total += 8;	// eventAmount
			total += lastUpdateTime.GetLength();
		
			total += 1;	// optional value
			return total;
		}

		/// <summary>
		/// userId goes first here even though it is declared after the counters. Load and GetLength
		/// follow the same order, so all three must change together.
		/// </summary>
		public bool Save( BinaryWriter stream )
		{
			if( !userId.Save( stream ) )
				return false;
			StreamHelper.Save( stream, hands );
			StreamHelper.Save( stream, winCnt );
			StreamHelper.Save( stream, loseCnt );
			StreamHelper.Save( stream, amountWon );
			StreamHelper.Save( stream, rakeBack );
			StreamHelper.Save( stream, eventAmount );
			if( !lastUpdateTime.Save( stream ) )
				return false;
			byte optional = 0;
			StreamHelper.Save( stream, optional );
			return true;
		}

		/// <summary>
		/// Writes the same bytes as Save minus the trailing count, and pairs only with
		/// LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional( BinaryWriter stream )
		{
			if( !userId.Save( stream ) )
				return false;
			StreamHelper.Save( stream, hands );
			StreamHelper.Save( stream, winCnt );
			StreamHelper.Save( stream, loseCnt );
			StreamHelper.Save( stream, amountWon );
			StreamHelper.Save( stream, rakeBack );
			StreamHelper.Save( stream, eventAmount );
			if( !lastUpdateTime.Save( stream ) )
				return false;
			return true;
		}

		/// <summary>
		/// A false return can come after some fields are already overwritten, so the object may
		/// then hold a mix of old and new values.
		/// </summary>
		public bool Load( BinaryReader stream , bool bRequareByteOrder)
		{
			if( !userId.Load( stream, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out hands, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out winCnt, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out loseCnt, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out amountWon, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out rakeBack, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out eventAmount, bRequareByteOrder ) )
				return false;
			if( !lastUpdateTime.Load( stream, bRequareByteOrder ) )
				return false;

			byte optional;
			if(!StreamHelper.Load(stream, out optional, bRequareByteOrder))
				return false;
			for( uint index = 0; index < optional; ++index )
			{
				ushort uid;
				if( !StreamHelper.Load( stream, out uid, bRequareByteOrder ) )
					return false;
				// The low three bits pick the width: 0, 1, 2 and 3 skip 1, 2, 4 and 8 bytes, and 4
				// reads an int length and skips that many.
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
			if( !userId.Load( stream, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out hands, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out winCnt, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out loseCnt, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out amountWon, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out rakeBack, bRequareByteOrder ) )
				return false;
			if( !StreamHelper.Load( stream, out eventAmount, bRequareByteOrder ) )
				return false;
			if( !lastUpdateTime.Load( stream, bRequareByteOrder ) )
				return false;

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
			JsonObjectCollection userId_col = new JsonObjectCollection("userId");
			if( !userId.SaveJSON( userId_col ) )
				return false;
			Json_root.Add( userId_col );
			// The int counters go in as JSON numbers, while the long amounts below go in as
			// strings.
			Json_root.Add(new JsonNumericValue( "hands", hands ));
			Json_root.Add(new JsonNumericValue( "winCnt", winCnt ));
			Json_root.Add(new JsonNumericValue( "loseCnt", loseCnt ));
			// The text form keeps 64-bit values exact for readers that parse JSON numbers as
			// doubles.
			Json_root.Add(new JsonStringValue( "amountWon", amountWon.ToString() ));
			Json_root.Add(new JsonStringValue( "rakeBack", rakeBack.ToString() ));
			Json_root.Add(new JsonStringValue( "eventAmount", eventAmount.ToString() ));
			JsonObjectCollection lastUpdateTime_col = new JsonObjectCollection("lastUpdateTime");
			if( !lastUpdateTime.SaveJSON( lastUpdateTime_col ) )
				return false;
			Json_root.Add( lastUpdateTime_col );
			return true;
		}

	}
}
