/*
 * Carries per-table game statistics as a message: a pot grade and average pot money, a dealer
 * win-rate grade and average, a date string and a raw byte sequence. Save writes the fields in
 * declaration order: int, long, int, double, string, then an int count followed by one byte per
 * element. After those it writes a one-byte optional count, which is always zero. Load reads in
 * the same order and skips any optional fields by their type, while the WithoutOptional variants
 * drop that trailing byte entirely. Init and Clear reset the same fields. Load appends to
 * baccaraGameData, so Clear must run before an instance is reused.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.HostManager
{
public class TableGameInfo : IDarMsg
{
	public static uint msgid_ = 2751287565u;

	public static string msgname_ = "Odin::HostManager::TableGameInfo";

	public int channelPotGrade;
	public long averagePotMoney;
	public int channelDealerWinRateGrade;
	public double averageDealerWinRate;
	public string baccaraGameDate;
	public System.Collections.Generic.List<byte> baccaraGameData = new System.Collections.Generic.List<byte>();

	public TableGameInfo(){ Init(); }

	public uint GetMessageId(){ return msgid_; }

	public string GetMessageName(){ return msgname_; }

	public void Init()
	{
		// The constructor runs this, so a new instance starts with an empty string rather than
		// null for the date and an empty byte list.
		channelPotGrade = 0;
		averagePotMoney = 0;
		channelDealerWinRateGrade = 0;
		averageDealerWinRate = 0.0;
		baccaraGameDate = string.Empty;
		baccaraGameData.Clear();
	}



	public void Clear()
	{
		channelPotGrade = 0;

		averagePotMoney = 0;

		channelDealerWinRateGrade = 0;

		averageDealerWinRate = 0.0;

		baccaraGameDate = string.Empty;

		baccaraGameData.Clear();
	}

	public IDarMsg NewInstance(){ return new TableGameInfo(); }

	#region BinaryStream

	public int GetLength()
	{
		int returnVal = 0;


		// The sizes follow Save's field order: 4 for the int grade, 8 for the long money, 4 for
		// the int grade, and 8 for the double average.
		returnVal += 4;
		returnVal += 8;
		returnVal += 4;
		returnVal += 8;
		// The string counts as a four-byte prefix plus its byte count in StreamHelper's default
		// encoding, so a string that encodes to 8 bytes adds 12.
		returnVal += 4;
		returnVal += StreamHelper.defaultEncoder_.GetByteCount( baccaraGameDate );
		// An int count plus one byte per element. With an empty date and three data bytes, the
		// total is 4+8+4+8+4+0+4+3+1 = 36.
		returnVal += 4;
		returnVal += baccaraGameData.Count;
		// The trailing optional-count byte, so this total does not match what SaveWithoutOptional
		// writes.
		returnVal += 1;
		return returnVal;
	}



	public bool Save( System.IO.BinaryWriter stream )
	{

		StreamHelper.Save( stream, channelPotGrade );

		StreamHelper.Save( stream, averagePotMoney );

		StreamHelper.Save( stream, channelDealerWinRateGrade );

		StreamHelper.Save( stream, averageDealerWinRate );

		StreamHelper.Save( stream, baccaraGameDate );
		int size_2 = baccaraGameData.Count;
		StreamHelper.Save( stream, size_2 );
		for (int i_2 = 0; i_2 < size_2; i_2++) {
			// Each element goes through the byte overload one at a time, which makes the payload
			// exactly Count bytes after the count prefix.
			StreamHelper.Save( stream, baccaraGameData[i_2] );
		}

		// No optional fields are ever emitted, but the zero count is still required because Load
		// always reads this byte.
		byte optionalCount = 0;
		StreamHelper.Save( stream, optionalCount );
		return(true);
	}

	public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
	{
		StreamHelper.Save( stream, channelPotGrade );
		StreamHelper.Save( stream, averagePotMoney );
		StreamHelper.Save( stream, channelDealerWinRateGrade );
		StreamHelper.Save( stream, averageDealerWinRate );
		StreamHelper.Save( stream, baccaraGameDate );
		int size_2 = baccaraGameData.Count;
		StreamHelper.Save( stream, size_2 );
		for (int i_2 = 0; i_2 < size_2; i_2++) {
			StreamHelper.Save( stream, baccaraGameData[i_2] );
		}
		return(true);
	}

	public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder )
	{
		if (false == StreamHelper.Load( stream, out channelPotGrade, bRequareByteOrder )) { return false; }
		if (false == StreamHelper.Load( stream, out averagePotMoney, bRequareByteOrder )) { return false; }
		if (false == StreamHelper.Load( stream, out channelDealerWinRateGrade, bRequareByteOrder )) { return false; }
		if (false == StreamHelper.Load( stream, out averageDealerWinRate, bRequareByteOrder )) { return false; }
		if (false == StreamHelper.Load( stream, out baccaraGameDate, bRequareByteOrder )) { return false; }
		int size_2 = 0;
		if (false == StreamHelper.Load( stream, out size_2, bRequareByteOrder )) { return false; }
		// Read bytes are appended after any existing contents, and a zero or negative count adds
		// nothing.
		for (int i_2 = 0; i_2 < size_2; i_2++) {
			byte tmp_3 = 0;
			if (false == StreamHelper.Load( stream, out tmp_3, bRequareByteOrder )) { return false; }
			baccaraGameData.Add( tmp_3);
		}

		byte optionalCount=0;
		if (false == StreamHelper.Load( stream, out optionalCount, bRequareByteOrder )) { return false; }
		for (uint i_2 = 0; i_2<optionalCount; ++i_2)
		{
			ushort head=0;
			if (false == StreamHelper.Load( stream, out head, bRequareByteOrder )) { return false; }
			// The skip logic works the same way as in the list message. An unrecognised type code
			// consumes only the two-byte header.
			ushort type = (ushort)(head & 0x7);
			if (type == (ushort)Telsavex.Quatano.Odin.Common.Util.TYPE.TYPE_UINT8)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if (type == (ushort)Telsavex.Quatano.Odin.Common.Util.TYPE.TYPE_UINT16)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if (type == (ushort)Telsavex.Quatano.Odin.Common.Util.TYPE.TYPE_UINT32)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if (type == (ushort)Telsavex.Quatano.Odin.Common.Util.TYPE.TYPE_UINT64)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if (type == (ushort)Telsavex.Quatano.Odin.Common.Util.TYPE.TYPE_STRING)
			{
				int len = 0;
				if (false == StreamHelper.Load( stream, out len, bRequareByteOrder )) { return false; }
				// The skip length comes straight from the stream.
				StreamHelper.Skip(stream, len);
			}
		}
		return(true);
	}
	public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder )
	{
		if (false == StreamHelper.Load( stream, out channelPotGrade, bRequareByteOrder )) { return false; }
		if (false == StreamHelper.Load( stream, out averagePotMoney, bRequareByteOrder )) { return false; }
		if (false == StreamHelper.Load( stream, out channelDealerWinRateGrade, bRequareByteOrder )) { return false; }
		if (false == StreamHelper.Load( stream, out averageDealerWinRate, bRequareByteOrder )) { return false; }
		if (false == StreamHelper.Load( stream, out baccaraGameDate, bRequareByteOrder )) { return false; }
		int size_2 = 0;
		if (false == StreamHelper.Load( stream, out size_2, bRequareByteOrder )) { return false; }
		for (int i_2 = 0; i_2 < size_2; i_2++) {
			byte tmp_3 = 0;
			if (false == StreamHelper.Load( stream, out tmp_3, bRequareByteOrder )) { return false; }
			baccaraGameData.Add( tmp_3);
		}
		return(true);
	}

	#endregion // BinaryStream

	#region JSON

	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		// SaveJSON here always returns true, so this method always yields the full object.
		if (false == SaveJSON( Json_root )) { return "{}"; }
		return Json_root.ToString();
	}

	public bool SaveJSON( JsonObjectCollection Json_root )
	{
		Json_root.Add( new JsonNumericValue("channelPotGrade", channelPotGrade) );
		// The long is written as a JSON string, which keeps all 64 bits exact. Consumers must
		// parse it instead of reading a number.
		Json_root.Add( new JsonStringValue("averagePotMoney", averagePotMoney.ToString()) );

		Json_root.Add( new JsonNumericValue("channelDealerWinRateGrade", channelDealerWinRateGrade) );
		// Unlike averagePotMoney, the double is emitted as a JSON number.
		Json_root.Add( new JsonNumericValue("averageDealerWinRate", averageDealerWinRate) );

		Json_root.Add( new JsonStringValue("baccaraGameDate", baccaraGameDate) );
		JsonArrayCollection JsonArray_2 = new JsonArrayCollection("baccaraGameData");
		for (int i_2 = 0; i_2 < baccaraGameData.Count; i_2++) {
			// Each byte becomes its decimal text, so 255 appears as "255". The array therefore
			// holds strings, not numbers.
			JsonArray_2.Add( new JsonStringValue( baccaraGameData[i_2].ToString() ) );
		}
		Json_root.Add( JsonArray_2 );
		return(true);
	}

	#endregion //JSON

}
}
