/*
 * Carries a tournament result: a game uid, tournament number, prize money, rank and total player
 * count, in binary and JSON forms. Save writes the five fields in declaration order and then a
 * zero optional count byte. Load reads them back in that same order, then reads the count and
 * skips any tagged optional entries. The WithoutOptional pair covers the five fields alone, and
 * reordering a field in one method without the others shifts every later field on the wire.
 */
using System.IO;
using System.Net.Json;
using System.Linq;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class InboxTournamentResultNoti : IDarMsg
	{
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		/*variable*/
/*0*/	public long gameUid;
/*1*/	public int tournamentNo;
/*2*/	public long prizeMoney;
/*3*/	public int rank;
/*4*/	public int totPlayerCnt;

/*start static area*/
		public static uint msgid_ = 2430312499;
		public static string msgname_ = "CALVOBEX::CasinoStar::InboxTournamentResultNoti";
/*end  static area*/

		public InboxTournamentResultNoti()
		{
			Init();
		}

		/// <summary>
		/// Zeroes all five fields; Clear does the same, so a reused instance starts from the same
		/// state as a new one.
		/// </summary>
		public void Init()
		{
			gameUid = 0;
			tournamentNo = 0;
			prizeMoney = 0;
			rank = 0;
			totPlayerCnt = 0;
		}

		public void Clear()
		{
			gameUid = 0;
			tournamentNo = 0;
			prizeMoney = 0;
			rank = 0;
			totPlayerCnt = 0;
		}

		public IDarMsg NewInstance() { return new InboxTournamentResultNoti(); }

		/// <summary>
		/// Two longs at 8 bytes, three ints at 4 and one optional count byte: 8 + 4 + 8 + 4 + 4 + 1
		/// = 29, the size Save writes.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
/*O*/		length += 8;
			length += 4;
			length += 8;
			length += 4;
			length += 4;
/*O_END*/	++length;
			return length;
/*end  GetLength*/
		}

		public bool Save(BinaryWriter stream)
		{
/*00-0001*/	StreamHelper.Save(stream, gameUid);
			StreamHelper.Save(stream, tournamentNo);
			StreamHelper.Save(stream, prizeMoney);
			StreamHelper.Save(stream, rank);
			StreamHelper.Save(stream, totPlayerCnt);
			//optional (optional count - 1)
			byte optionalSize = 0;
			// Load reads this count right after totPlayerCnt; with it at zero the skip loop runs
			// no times.
			StreamHelper.Save(stream, optionalSize);
/*O_END*/	//end optional
/*end  Save*/
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
/*00-0000*/	StreamHelper.Save(stream, gameUid);
			StreamHelper.Save(stream, tournamentNo);
			StreamHelper.Save(stream, prizeMoney);
			StreamHelper.Save(stream, rank);
			StreamHelper.Save(stream, totPlayerCnt);
			return true;
/*end  SaveWithoutOptional*/
		}

		/// <summary>
		/// Stops and returns false at the first field or tag that fails to read; fields read before
		/// that point keep their loaded values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
/*00-0001*/	if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out tournamentNo, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out prizeMoney, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out rank, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out totPlayerCnt, bRequareByteOrder)) { return false; }
			//optional Skip
			byte optionalSize;
			if (!StreamHelper.Load(stream, out optionalSize, bRequareByteOrder)) { return false; }
			for (uint optionalIter = 0; optionalIter < optionalSize; ++optionalIter)
			{
				ushort optionalIndex;
				if (!StreamHelper.Load(stream, out optionalIndex, bRequareByteOrder)) { return false; }
				// The low three bits of the tag select how far to skip; a type code matching none
				// of the five branches skips no payload bytes.
				ushort optionalType = (ushort)(optionalIndex & 0x0007);
				if (optionalType == (byte)StreamHelper.Store.S_1)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (optionalType == (byte)StreamHelper.Store.S_2)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (optionalType == (byte)StreamHelper.Store.S_4)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (optionalType == (byte)StreamHelper.Store.S_8)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (optionalType == (byte)StreamHelper.Store.STR)
				{
					int valueLen;
					if (!StreamHelper.Load(stream, out valueLen, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, valueLen);
				}
			}
/*O_END*/	//end skip
/*end  Load*/
			return true;
		}

		/// <summary>
		/// Reads the five fields with no count byte, so it only fits bytes from
		/// SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
/*00-0000*/	if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out tournamentNo, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out prizeMoney, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out rank, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out totPlayerCnt, bRequareByteOrder)) { return false; }
			return true;
/*end  LoadWithoutOptional*/
		}

		public override string ToString()
		{
			JsonObjectCollection json = new JsonObjectCollection();
			if (!SaveJSON(json)) { return "{}"; }
			return json.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// The two long fields become JSON strings of their decimal text, while the three int
			// fields become JSON numbers.
			Json_root.Add(new JsonStringValue("gameUid", gameUid.ToString()));
			Json_root.Add(new JsonNumericValue("tournamentNo", tournamentNo));
			Json_root.Add(new JsonStringValue("prizeMoney", prizeMoney.ToString()));
			Json_root.Add(new JsonNumericValue("rank", rank));
			Json_root.Add(new JsonNumericValue("totPlayerCnt", totPlayerCnt));
			return true;
/*end  JSONSave*/
		}
	}
}
