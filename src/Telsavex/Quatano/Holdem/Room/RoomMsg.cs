/*
 * Two network messages, an end-of-game notice and a room-state notice, turn themselves into a
 * binary stream, back again, and into JSON through the IDarMsg members. Save writes every field in
 * a fixed order. Each list goes out as an int count followed by its elements, and the output ends
 * with one byte for the number of optional tagged fields, which Save always sets to zero. Load
 * reads the same order back, then skips whatever tagged fields follow by their wire type;
 * SaveWithoutOptional and LoadWithoutOptional are the matching pair without that trailing byte.
 * GetLength adds up the byte count of the Save layout, and every nested element type supplies its
 * own Save, Load, GetLength and SaveJSON, which these methods call in turn.
 */
using System;
using System.IO;
using System.Net.Json;
using System.Collections.Generic;

namespace Telsavex.Quatano.Holdem.Room
{
/// <summary>
/// End-of-game message: a result code, two flags, the winners' names and three lists of per-player
/// and side-bet records, serialized in exactly the order the fields are declared.
/// </summary>
public class EndGame_Noti : IDarMsg
{
	/// <summary>
	/// Returned by GetMessageId on every instance; being public static and not readonly, an
	/// assignment here changes the id that all instances report.
	/// </summary>
	public static uint msgid_ = 3458893632;
	public static string msgname_ = "Holdem::Room::EndGame_Noti";

	/// <summary>
	/// Written as a 4-byte int and exported to JSON as a number; its meaning is not interpreted
	/// here.
	/// </summary>
	public int eResult;
	public bool bIsAbstentionWin;
	public bool bIsLastResult;
	/// <summary>
	/// All lists are created with the object and never replaced, so Load, Clear and Save always
	/// work on these same instances.
	/// </summary>
	public List<string> lstWinners = new List<string>();
	public List<Telsavex.Quatano.Poker.Room._EndGamePlayerInfo> lstEndGameInfo = new List<Telsavex.Quatano.Poker.Room._EndGamePlayerInfo>();
	public List<Telsavex.Quatano.FBCommon.Room._EndGamePlayerInfo> lstEndGameFBInfo = new List<Telsavex.Quatano.FBCommon.Room._EndGamePlayerInfo>();
	public List<_SideBetInfo> lstSideBetInfo = new List<_SideBetInfo>();
	
	/// <summary>
	/// The field initializers already leave every list empty, so Init only resets the scalars and
	/// the winner list again.
	/// </summary>
	public EndGame_Noti()
	{
		Init();
	}

	public uint GetMessageId() { return msgid_; }
	public string GetMessageName() { return msgname_; }

	/// <summary>
	/// Resets the three scalars and the winner list but leaves the three record lists as they are;
	/// use Clear to empty everything.
	/// </summary>
	public void Init()
	{
		eResult = 0;
		bIsAbstentionWin = false;
		bIsLastResult = false;
		lstWinners.Clear();
	}

	/// <summary>
	/// Empties every field; call this before reusing an instance with Load or LoadWithoutOptional,
	/// since both append to the lists instead of replacing them.
	/// </summary>
	public void Clear()
	{
		eResult = 0;
		bIsAbstentionWin = false;
		bIsLastResult = false;
		lstWinners.Clear();
		lstEndGameInfo.Clear();
		lstEndGameFBInfo.Clear();
		lstSideBetInfo.Clear();
	}
	
	/// <summary>
	/// Hands back a fresh, empty instance of the same message type through the interface; no field
	/// of this instance is carried over.
	/// </summary>
	public IDarMsg NewInstance()
	{
		return new EndGame_Noti();
	}	
	
	/// <summary>
	/// Counts 4 bytes for eResult, 1 per bool, 4 per list count, each element's own size, plus the
	/// optional-field byte. With all lists empty that is 4 + 1 + 1 + 4 + 4 + 4 + 4 + 1 = 23 bytes;
	/// one winner whose encoded name takes 6 bytes adds 4 + 6, giving 33.
	/// </summary>
	public int GetLength()
	{
		int iSize = 0;
		iSize += sizeof(int);	// eResult
		iSize += 1;	// bIsAbstentionWin
		iSize += 1;	// bIsLastResult
		iSize += sizeof(int);	// lstWinners 개수
		for( int iLstWinnersCnt = 0; iLstWinnersCnt < lstWinners.Count; ++iLstWinnersCnt )
		{	// lstWinners
			iSize += sizeof(int);	// lstWinners 데이타 길이 값
			// The string size comes from StreamHelper.defaultEncoder_, so a name's byte count can
			// differ from its character count.
			iSize += StreamHelper.defaultEncoder_.GetByteCount(lstWinners[iLstWinnersCnt]);
		}
		iSize += sizeof(int);	// lstEndGameInfo 개수
		for( int iLstEndGameInfoCnt = 0; iLstEndGameInfoCnt < lstEndGameInfo.Count; ++iLstEndGameInfoCnt )
		{	// lstEndGameInfo
			iSize += lstEndGameInfo[iLstEndGameInfoCnt].GetLength();
		}
		iSize += sizeof(int);	// lstEndGameFBInfo 개수
		for( int iLstEndGameFBInfoCnt = 0; iLstEndGameFBInfoCnt < lstEndGameFBInfo.Count; ++iLstEndGameFBInfoCnt )
		{	// lstEndGameFBInfo
			iSize += lstEndGameFBInfo[iLstEndGameFBInfoCnt].GetLength();
		}
		iSize += sizeof(int);	// lstSideBetInfo 개수
		for( int iLstSideBetInfoCnt = 0; iLstSideBetInfoCnt < lstSideBetInfo.Count; ++iLstSideBetInfoCnt )
		{	// lstSideBetInfo
			iSize += lstSideBetInfo[iLstSideBetInfoCnt].GetLength();
		}
		// The optional-field count byte that Save appends; because of it this total is one byte
		// larger than what SaveWithoutOptional writes.
		iSize += 1;
		return iSize;
	}
	
	/// <summary>
	/// The write order here must match Load exactly. If a nested element's Save fails, this returns
	/// false at once, and whatever was already written stays in the stream.
	/// </summary>
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, eResult);
		StreamHelper.Save(stream, bIsAbstentionWin);
		StreamHelper.Save(stream, bIsLastResult);
		// The count goes out before the elements so that the reader knows how many strings to read
		// back.
		StreamHelper.Save(stream, lstWinners.Count);
		for( int iLstWinnersCnt = 0; iLstWinnersCnt < lstWinners.Count; ++iLstWinnersCnt )
		{
			StreamHelper.Save(stream, lstWinners[iLstWinnersCnt]);
		}
		// The count is taken once and used for both the prefix and the loop bound, so the number
		// of elements written matches the prefix.
		int lstEndGameInfoCnt = lstEndGameInfo.Count;
		StreamHelper.Save(stream, lstEndGameInfoCnt);
		for( int iLstEndGameInfoCnt = 0; iLstEndGameInfoCnt < lstEndGameInfoCnt; ++iLstEndGameInfoCnt )
		{
			if( !lstEndGameInfo[iLstEndGameInfoCnt].Save(stream) )
			{
				return false;
			}
		}
		int lstEndGameFBInfoCnt = lstEndGameFBInfo.Count;
		StreamHelper.Save(stream, lstEndGameFBInfoCnt);
		for( int iLstEndGameFBInfoCnt = 0; iLstEndGameFBInfoCnt < lstEndGameFBInfoCnt; ++iLstEndGameFBInfoCnt )
		{
			if( !lstEndGameFBInfo[iLstEndGameFBInfoCnt].Save(stream) )
			{
				return false;
			}
		}
		int lstSideBetInfoCnt = lstSideBetInfo.Count;
		StreamHelper.Save(stream, lstSideBetInfoCnt);
		for( int iLstSideBetInfoCnt = 0; iLstSideBetInfoCnt < lstSideBetInfoCnt; ++iLstSideBetInfoCnt )
		{
			if( !lstSideBetInfo[iLstSideBetInfoCnt].Save(stream) )
			{
				return false;
			}
		}
		// Always zero tagged fields, so a receiving Load reads this byte and skips nothing.
		byte iOptionalField = 0;
		StreamHelper.Save(stream, iOptionalField);
		return true;
	}

	/// <summary>
	/// Same bytes as Save but without the trailing count byte. The receiver must use
	/// LoadWithoutOptional, otherwise Load would take the next byte in the stream as an
	/// optional-field count.
	/// </summary>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, eResult);
		StreamHelper.Save(stream, bIsAbstentionWin);
		StreamHelper.Save(stream, bIsLastResult);
		StreamHelper.Save(stream, lstWinners.Count);
		for( int iLstWinnersCnt = 0; iLstWinnersCnt < lstWinners.Count; ++iLstWinnersCnt )
		{
			StreamHelper.Save(stream, lstWinners[iLstWinnersCnt]);
		}
		int lstEndGameInfoCnt = lstEndGameInfo.Count;
		StreamHelper.Save(stream, lstEndGameInfoCnt);
		for( int iLstEndGameInfoCnt = 0; iLstEndGameInfoCnt < lstEndGameInfoCnt; ++iLstEndGameInfoCnt )
		{
			if( !lstEndGameInfo[iLstEndGameInfoCnt].Save(stream) )
			{
				return false;
			}
		}
		int lstEndGameFBInfoCnt = lstEndGameFBInfo.Count;
		StreamHelper.Save(stream, lstEndGameFBInfoCnt);
		for( int iLstEndGameFBInfoCnt = 0; iLstEndGameFBInfoCnt < lstEndGameFBInfoCnt; ++iLstEndGameFBInfoCnt )
		{
			if( !lstEndGameFBInfo[iLstEndGameFBInfoCnt].Save(stream) )
			{
				return false;
			}
		}
		int lstSideBetInfoCnt = lstSideBetInfo.Count;
		StreamHelper.Save(stream, lstSideBetInfoCnt);
		for( int iLstSideBetInfoCnt = 0; iLstSideBetInfoCnt < lstSideBetInfoCnt; ++iLstSideBetInfoCnt )
		{
			if( !lstSideBetInfo[iLstSideBetInfoCnt].Save(stream) )
			{
				return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Fills this instance from the stream and forwards bRequareByteOrder to every read, including
	/// the nested Load calls. It stops with false at the first failed read, leaving the fields read
	/// so far in place, and appends to the lists, so they should be empty beforehand.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if( !StreamHelper.Load(stream, out eResult, bRequareByteOrder) )
		{
			return false;
		}
		if( !StreamHelper.Load(stream, out bIsAbstentionWin, bRequareByteOrder) )
		{
			return false;
		}
		if( !StreamHelper.Load(stream, out bIsLastResult, bRequareByteOrder) )
		{
			return false;
		}
		int iLstWinnersCnt = 0;
		if( !StreamHelper.Load(stream, out iLstWinnersCnt, bRequareByteOrder) )
		{
			return false;
		}
		// A count of zero or below makes this loop run no times, so the list simply stays as it
		// was.
		for( int iLstWinnersCnt_ = 0; iLstWinnersCnt_ < iLstWinnersCnt; ++iLstWinnersCnt_ )
		{
			// A temporary string receives each name through the out parameter before it is added
			// to the list.
			string __;
			__ = string.Empty;
			if( !StreamHelper.Load(stream, out __, bRequareByteOrder) )
			{
				return false;
			}
			lstWinners.Add(__);
		}
		int iLstEndGameInfoCnt = 0;
		if( !StreamHelper.Load(stream, out iLstEndGameInfoCnt, bRequareByteOrder) )
		{
			return false;
		}
		for( int iLstEndGameInfoCnt_  = 0; iLstEndGameInfoCnt_ < iLstEndGameInfoCnt; ++iLstEndGameInfoCnt_ )
		{
			// Each element is built empty, loaded, and added only after its Load succeeds, so a
			// failed element never reaches the list.
			Telsavex.Quatano.Poker.Room._EndGamePlayerInfo lstEndGameInfo_obj = new Telsavex.Quatano.Poker.Room._EndGamePlayerInfo();
			if( !lstEndGameInfo_obj.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			lstEndGameInfo.Add(lstEndGameInfo_obj);
		}
		int iLstEndGameFBInfoCnt = 0;
		if( !StreamHelper.Load(stream, out iLstEndGameFBInfoCnt, bRequareByteOrder) )
		{
			return false;
		}
		for( int iLstEndGameFBInfoCnt_  = 0; iLstEndGameFBInfoCnt_ < iLstEndGameFBInfoCnt; ++iLstEndGameFBInfoCnt_ )
		{
			Telsavex.Quatano.FBCommon.Room._EndGamePlayerInfo lstEndGameFBInfo_obj = new Telsavex.Quatano.FBCommon.Room._EndGamePlayerInfo();
			if( !lstEndGameFBInfo_obj.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			lstEndGameFBInfo.Add(lstEndGameFBInfo_obj);
		}
		int iLstSideBetInfoCnt = 0;
		if( !StreamHelper.Load(stream, out iLstSideBetInfoCnt, bRequareByteOrder) )
		{
			return false;
		}
		for( int iLstSideBetInfoCnt_  = 0; iLstSideBetInfoCnt_ < iLstSideBetInfoCnt; ++iLstSideBetInfoCnt_ )
		{
			_SideBetInfo lstSideBetInfo_obj = new _SideBetInfo();
			if( !lstSideBetInfo_obj.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			lstSideBetInfo.Add(lstSideBetInfo_obj);
		}
		// Number of tagged optional fields that follow; being a byte, it allows at most 255
		// entries.
		byte iOptionalField = 0;
		if( !StreamHelper.Load(stream, out iOptionalField, bRequareByteOrder) )
		{
			return false;
		}
		for( uint t = 0; t < iOptionalField; ++t )
		{
			ushort tagfield = 0;
			if( !StreamHelper.Load(stream, out tagfield, bRequareByteOrder) )
			{
				return false;
			}
			// Only the low three bits choose how many bytes to skip; the rest of the tag is
			// ignored. For a tag of 0x0012, 0x12 & 0x7 = 2, so 4 bytes are skipped.
			ushort wiretype = (ushort)(tagfield & 0x7);
			if( wiretype == 0 ) //byte
			{
				StreamHelper.Skip(stream, 1);
			}
			else if ( wiretype == 1 ) // uint16
			{
				StreamHelper.Skip(stream, 2);
			}
			else if ( wiretype == 2 ) // int32
			{
				StreamHelper.Skip(stream, 4);
			}
			else if ( wiretype == 3 ) // int64
			{
				StreamHelper.Skip(stream, 8);
			}
			else if ( wiretype == 4 ) // length delimited
			{
				// A length-delimited field carries a 4-byte int length first, then that many
				// bytes; a length of 10 skips 10 bytes after the length itself.
				int len = 0;
				if( !StreamHelper.Load(stream, out len, bRequareByteOrder) )
				{
					return false;
				}
				StreamHelper.Skip(stream, len);
			}
		}
		// Wire types 5 to 7 match no branch above, so for them only the 2-byte tag is consumed.
		return true;
	}
	
	/// <summary>
	/// Reads the same fields as Load but no trailing count byte, so it stops right after the last
	/// side-bet record and leaves any later bytes unread.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if( !StreamHelper.Load(stream, out eResult, bRequareByteOrder) )
		{
			return false;
		}
		if( !StreamHelper.Load(stream, out bIsAbstentionWin, bRequareByteOrder) )
		{
			return false;
		}
		if( !StreamHelper.Load(stream, out bIsLastResult, bRequareByteOrder) )
		{
			return false;
		}
		int iLstWinnersCnt = 0;
		if( !StreamHelper.Load(stream, out iLstWinnersCnt, bRequareByteOrder) )
		{
			return false;
		}
		for( int iLstWinnersCnt_ = 0; iLstWinnersCnt_ < iLstWinnersCnt; ++iLstWinnersCnt_ )
		{
			string __;
			__ = string.Empty;
			if( !StreamHelper.Load(stream, out __, bRequareByteOrder) )
			{
				return false;
			}
			lstWinners.Add(__);
		}
		int iLstEndGameInfoCnt = 0;
		if( !StreamHelper.Load(stream, out iLstEndGameInfoCnt, bRequareByteOrder) )
		{
			return false;
		}
		for( int iLstEndGameInfoCnt_  = 0; iLstEndGameInfoCnt_ < iLstEndGameInfoCnt; ++iLstEndGameInfoCnt_ )
		{
			Telsavex.Quatano.Poker.Room._EndGamePlayerInfo lstEndGameInfo_obj = new Telsavex.Quatano.Poker.Room._EndGamePlayerInfo();
			if( !lstEndGameInfo_obj.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			lstEndGameInfo.Add(lstEndGameInfo_obj);
		}
		int iLstEndGameFBInfoCnt = 0;
		if( !StreamHelper.Load(stream, out iLstEndGameFBInfoCnt, bRequareByteOrder) )
		{
			return false;
		}
		for( int iLstEndGameFBInfoCnt_  = 0; iLstEndGameFBInfoCnt_ < iLstEndGameFBInfoCnt; ++iLstEndGameFBInfoCnt_ )
		{
			Telsavex.Quatano.FBCommon.Room._EndGamePlayerInfo lstEndGameFBInfo_obj = new Telsavex.Quatano.FBCommon.Room._EndGamePlayerInfo();
			if( !lstEndGameFBInfo_obj.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			lstEndGameFBInfo.Add(lstEndGameFBInfo_obj);
		}
		int iLstSideBetInfoCnt = 0;
		if( !StreamHelper.Load(stream, out iLstSideBetInfoCnt, bRequareByteOrder) )
		{
			return false;
		}
		for( int iLstSideBetInfoCnt_  = 0; iLstSideBetInfoCnt_ < iLstSideBetInfoCnt; ++iLstSideBetInfoCnt_ )
		{
			_SideBetInfo lstSideBetInfo_obj = new _SideBetInfo();
			if( !lstSideBetInfo_obj.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			lstSideBetInfo.Add(lstSideBetInfo_obj);
		}
		return true;
	}
	
	/// <summary>
	/// Gives the message as JSON text, or "{}" when any nested SaveJSON reports failure, so the
	/// partly filled collection is never shown.
	/// </summary>
	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if( !SaveJSON(Json_root) ) { return "{}"; }

		return Json_root.ToString();
	}

	/// <summary>
	/// Adds entries to the caller's collection in binary field order. On a nested failure it
	/// returns false, and the entries already added remain in Json_root.
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("eResult", eResult));
		Json_root.Add(new JsonBooleanValue("bIsAbstentionWin", bIsAbstentionWin));
		Json_root.Add(new JsonBooleanValue("bIsLastResult", bIsLastResult));
		{
			JsonArrayCollection array = new JsonArrayCollection ("lstWinners");
			for( int iLstWinnersCnt = 0; iLstWinnersCnt < lstWinners.Count; ++iLstWinnersCnt )
			{
				// Every array element carries the same name, "lstWinners", next to its string
				// value.
				array.Add(new JsonStringValue("lstWinners", lstWinners[iLstWinnersCnt]));
			}
			Json_root.Add(array);
		}
		{	
			JsonArrayCollection array = new JsonArrayCollection ("lstEndGameInfo");
			for( int lstEndGameInfoCnt = 0; lstEndGameInfoCnt < lstEndGameInfo.Count; ++lstEndGameInfoCnt )
			{
				// Each record is exported as its own unnamed object inside the array.
				JsonObjectCollection view = new JsonObjectCollection();
				if( !lstEndGameInfo[lstEndGameInfoCnt].SaveJSON(view) ) { return false; }

				array.Add(view);
			}
			Json_root.Add(array);
		}
		{	
			JsonArrayCollection array = new JsonArrayCollection ("lstEndGameFBInfo");
			for( int lstEndGameFBInfoCnt = 0; lstEndGameFBInfoCnt < lstEndGameFBInfo.Count; ++lstEndGameFBInfoCnt )
			{
				JsonObjectCollection view = new JsonObjectCollection();
				if( !lstEndGameFBInfo[lstEndGameFBInfoCnt].SaveJSON(view) ) { return false; }

				array.Add(view);
			}
			Json_root.Add(array);
		}
		{	
			JsonArrayCollection array = new JsonArrayCollection ("lstSideBetInfo");
			for( int lstSideBetInfoCnt = 0; lstSideBetInfoCnt < lstSideBetInfo.Count; ++lstSideBetInfoCnt )
			{
				JsonObjectCollection view = new JsonObjectCollection();
				if( !lstSideBetInfo[lstSideBetInfoCnt].SaveJSON(view) ) { return false; }

				array.Add(view);
			}
			Json_root.Add(array);
		}
		return true;
	}
}

/// <summary>
/// Room-state message that combines three room descriptions (a service-level one, a poker one and
/// this namespace's own) with player lists for each level and a seat reservation order list.
/// </summary>
public class RoomInfo_Noti : IDarMsg
{
	/// <summary>
	/// Returned by GetMessageId on every instance; public static and not readonly, like the id of
	/// the other message.
	/// </summary>
	public static uint msgid_ = 3672792856;
	public static string msgname_ = "Holdem::Room::RoomInfo_Noti";

	/// <summary>
	/// Single nested objects are written inline through their own Save with no count prefix,
	/// because they are always present.
	/// </summary>
	public Telsavex.Quatano.Service.Room._RoomInfo clRoomInfo = new Telsavex.Quatano.Service.Room._RoomInfo();
	public List<Telsavex.Quatano.Service.Room._GamePlayerInfo> lstGamePlayerInfo = new List<Telsavex.Quatano.Service.Room._GamePlayerInfo>();
	public List<Telsavex.Quatano.Service.Room._ReserveSitdownOrder> lstReserveOrderInfo = new List<Telsavex.Quatano.Service.Room._ReserveSitdownOrder>();
	public Telsavex.Quatano.Poker.Room._RoomInfo clPokerRoomInfo = new Telsavex.Quatano.Poker.Room._RoomInfo();
	public List<Telsavex.Quatano.Poker.Room._GamePlayerInfo> lstPokerGamePlayerInfo = new List<Telsavex.Quatano.Poker.Room._GamePlayerInfo>();
	public List<Telsavex.Quatano.FBCommon.Room._GamePlayerInfo> lstFBCommonPlayerInfo = new List<Telsavex.Quatano.FBCommon.Room._GamePlayerInfo>();
	/// <summary>
	/// The unqualified _RoomInfo resolves in this namespace or an enclosing one, so it is a
	/// different type from the Service and Poker room info fields above.
	/// </summary>
	public _RoomInfo clHoldemRoomInfo = new _RoomInfo();
	
	public RoomInfo_Noti()
	{
		Init();
	}

	public uint GetMessageId() { return msgid_; }
	public string GetMessageName() { return msgname_; }

	/// <summary>
	/// Empty; every field gets its starting value from its initializer, so the constructor's call
	/// here changes nothing.
	/// </summary>
	public void Init()
	{
	}

	/// <summary>
	/// Delegates to each nested object's Clear and empties every list; needed before reusing an
	/// instance with Load, which appends to the lists.
	/// </summary>
	public void Clear()
	{
		clRoomInfo.Clear();
		lstGamePlayerInfo.Clear();
		lstReserveOrderInfo.Clear();
		clPokerRoomInfo.Clear();
		lstPokerGamePlayerInfo.Clear();
		lstFBCommonPlayerInfo.Clear();
		clHoldemRoomInfo.Clear();
	}
	
	public IDarMsg NewInstance()
	{
		return new RoomInfo_Noti();
	}	
	
	/// <summary>
	/// Adds each nested object's own length, 4 bytes per list count plus each element's length, and
	/// the trailing optional byte. With all four lists empty the total is the three nested lengths
	/// plus 4 × 4 + 1 = 17.
	/// </summary>
	public int GetLength()
	{
		int iSize = 0;
		iSize += clRoomInfo.GetLength();	//  clRoomInfo
		iSize += sizeof(int);	// lstGamePlayerInfo 개수
		for( int iLstGamePlayerInfoCnt = 0; iLstGamePlayerInfoCnt < lstGamePlayerInfo.Count; ++iLstGamePlayerInfoCnt )
		{	// lstGamePlayerInfo
			iSize += lstGamePlayerInfo[iLstGamePlayerInfoCnt].GetLength();
		}
		iSize += sizeof(int);	// lstReserveOrderInfo 개수
		for( int iLstReserveOrderInfoCnt = 0; iLstReserveOrderInfoCnt < lstReserveOrderInfo.Count; ++iLstReserveOrderInfoCnt )
		{	// lstReserveOrderInfo
			iSize += lstReserveOrderInfo[iLstReserveOrderInfoCnt].GetLength();
		}
		iSize += clPokerRoomInfo.GetLength();	//  clPokerRoomInfo
		iSize += sizeof(int);	// lstPokerGamePlayerInfo 개수
		for( int iLstPokerGamePlayerInfoCnt = 0; iLstPokerGamePlayerInfoCnt < lstPokerGamePlayerInfo.Count; ++iLstPokerGamePlayerInfoCnt )
		{	// lstPokerGamePlayerInfo
			iSize += lstPokerGamePlayerInfo[iLstPokerGamePlayerInfoCnt].GetLength();
		}
		iSize += sizeof(int);	// lstFBCommonPlayerInfo 개수
		for( int iLstFBCommonPlayerInfoCnt = 0; iLstFBCommonPlayerInfoCnt < lstFBCommonPlayerInfo.Count; ++iLstFBCommonPlayerInfoCnt )
		{	// lstFBCommonPlayerInfo
			iSize += lstFBCommonPlayerInfo[iLstFBCommonPlayerInfoCnt].GetLength();
		}
		iSize += clHoldemRoomInfo.GetLength();	//  clHoldemRoomInfo
		iSize += 1;
		return iSize;
	}
	
	/// <summary>
	/// Order: service room info, its players, reservation order, poker room info, poker players,
	/// common players, then this namespace's room info. Load reads in exactly this order, and a
	/// failed nested Save returns false, leaving partial output behind.
	/// </summary>
	public bool Save(BinaryWriter stream)
	{
		if( !clRoomInfo.Save(stream) )
		{
			return false;
		}
		int lstGamePlayerInfoCnt = lstGamePlayerInfo.Count;
		StreamHelper.Save(stream, lstGamePlayerInfoCnt);
		for( int iLstGamePlayerInfoCnt = 0; iLstGamePlayerInfoCnt < lstGamePlayerInfoCnt; ++iLstGamePlayerInfoCnt )
		{
			if( !lstGamePlayerInfo[iLstGamePlayerInfoCnt].Save(stream) )
			{
				return false;
			}
		}
		int lstReserveOrderInfoCnt = lstReserveOrderInfo.Count;
		StreamHelper.Save(stream, lstReserveOrderInfoCnt);
		for( int iLstReserveOrderInfoCnt = 0; iLstReserveOrderInfoCnt < lstReserveOrderInfoCnt; ++iLstReserveOrderInfoCnt )
		{
			if( !lstReserveOrderInfo[iLstReserveOrderInfoCnt].Save(stream) )
			{
				return false;
			}
		}
		if( !clPokerRoomInfo.Save(stream) )
		{
			return false;
		}
		int lstPokerGamePlayerInfoCnt = lstPokerGamePlayerInfo.Count;
		StreamHelper.Save(stream, lstPokerGamePlayerInfoCnt);
		for( int iLstPokerGamePlayerInfoCnt = 0; iLstPokerGamePlayerInfoCnt < lstPokerGamePlayerInfoCnt; ++iLstPokerGamePlayerInfoCnt )
		{
			if( !lstPokerGamePlayerInfo[iLstPokerGamePlayerInfoCnt].Save(stream) )
			{
				return false;
			}
		}
		int lstFBCommonPlayerInfoCnt = lstFBCommonPlayerInfo.Count;
		StreamHelper.Save(stream, lstFBCommonPlayerInfoCnt);
		for( int iLstFBCommonPlayerInfoCnt = 0; iLstFBCommonPlayerInfoCnt < lstFBCommonPlayerInfoCnt; ++iLstFBCommonPlayerInfoCnt )
		{
			if( !lstFBCommonPlayerInfo[iLstFBCommonPlayerInfoCnt].Save(stream) )
			{
				return false;
			}
		}
		if( !clHoldemRoomInfo.Save(stream) )
		{
			return false;
		}
		// Always zero tagged fields, which is the byte GetLength counts as its final 1.
		byte iOptionalField = 0;
		StreamHelper.Save(stream, iOptionalField);
		return true;
	}

	/// <summary>
	/// Same as Save without the trailing count byte; only LoadWithoutOptional reads this layout
	/// correctly.
	/// </summary>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		if( !clRoomInfo.Save(stream) )
		{
			return false;
		}
		int lstGamePlayerInfoCnt = lstGamePlayerInfo.Count;
		StreamHelper.Save(stream, lstGamePlayerInfoCnt);
		for( int iLstGamePlayerInfoCnt = 0; iLstGamePlayerInfoCnt < lstGamePlayerInfoCnt; ++iLstGamePlayerInfoCnt )
		{
			if( !lstGamePlayerInfo[iLstGamePlayerInfoCnt].Save(stream) )
			{
				return false;
			}
		}
		int lstReserveOrderInfoCnt = lstReserveOrderInfo.Count;
		StreamHelper.Save(stream, lstReserveOrderInfoCnt);
		for( int iLstReserveOrderInfoCnt = 0; iLstReserveOrderInfoCnt < lstReserveOrderInfoCnt; ++iLstReserveOrderInfoCnt )
		{
			if( !lstReserveOrderInfo[iLstReserveOrderInfoCnt].Save(stream) )
			{
				return false;
			}
		}
		if( !clPokerRoomInfo.Save(stream) )
		{
			return false;
		}
		int lstPokerGamePlayerInfoCnt = lstPokerGamePlayerInfo.Count;
		StreamHelper.Save(stream, lstPokerGamePlayerInfoCnt);
		for( int iLstPokerGamePlayerInfoCnt = 0; iLstPokerGamePlayerInfoCnt < lstPokerGamePlayerInfoCnt; ++iLstPokerGamePlayerInfoCnt )
		{
			if( !lstPokerGamePlayerInfo[iLstPokerGamePlayerInfoCnt].Save(stream) )
			{
				return false;
			}
		}
		int lstFBCommonPlayerInfoCnt = lstFBCommonPlayerInfo.Count;
		StreamHelper.Save(stream, lstFBCommonPlayerInfoCnt);
		for( int iLstFBCommonPlayerInfoCnt = 0; iLstFBCommonPlayerInfoCnt < lstFBCommonPlayerInfoCnt; ++iLstFBCommonPlayerInfoCnt )
		{
			if( !lstFBCommonPlayerInfo[iLstFBCommonPlayerInfoCnt].Save(stream) )
			{
				return false;
			}
		}
		if( !clHoldemRoomInfo.Save(stream) )
		{
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Reads the Save layout back into this instance, passing bRequareByteOrder to every read, and
	/// returns false at the first failure, with the earlier fields already filled.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if( !clRoomInfo.Load(stream, bRequareByteOrder) )
		{
			return false;
		}
		int lstGamePlayerInfoCnt = 0;
		if( !StreamHelper.Load(stream, out lstGamePlayerInfoCnt, bRequareByteOrder) )
		{
			return false;
		}
		for( int lstGamePlayerInfoCnt_  = 0; lstGamePlayerInfoCnt_ < lstGamePlayerInfoCnt; ++lstGamePlayerInfoCnt_ )
		{
			Telsavex.Quatano.Service.Room._GamePlayerInfo lstGamePlayerInfo_obj = new Telsavex.Quatano.Service.Room._GamePlayerInfo();
			if( !lstGamePlayerInfo_obj.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			lstGamePlayerInfo.Add(lstGamePlayerInfo_obj);
		}
		int lstReserveOrderInfoCnt = 0;
		if( !StreamHelper.Load(stream, out lstReserveOrderInfoCnt, bRequareByteOrder) )
		{
			return false;
		}
		for( int lstReserveOrderInfoCnt_  = 0; lstReserveOrderInfoCnt_ < lstReserveOrderInfoCnt; ++lstReserveOrderInfoCnt_ )
		{
			Telsavex.Quatano.Service.Room._ReserveSitdownOrder lstReserveOrderInfo_obj = new Telsavex.Quatano.Service.Room._ReserveSitdownOrder();
			if( !lstReserveOrderInfo_obj.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			lstReserveOrderInfo.Add(lstReserveOrderInfo_obj);
		}
		if( !clPokerRoomInfo.Load(stream, bRequareByteOrder) )
		{
			return false;
		}
		int lstPokerGamePlayerInfoCnt = 0;
		if( !StreamHelper.Load(stream, out lstPokerGamePlayerInfoCnt, bRequareByteOrder) )
		{
			return false;
		}
		for( int lstPokerGamePlayerInfoCnt_  = 0; lstPokerGamePlayerInfoCnt_ < lstPokerGamePlayerInfoCnt; ++lstPokerGamePlayerInfoCnt_ )
		{
			Telsavex.Quatano.Poker.Room._GamePlayerInfo lstPokerGamePlayerInfo_obj = new Telsavex.Quatano.Poker.Room._GamePlayerInfo();
			if( !lstPokerGamePlayerInfo_obj.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			lstPokerGamePlayerInfo.Add(lstPokerGamePlayerInfo_obj);
		}
		int lstFBCommonPlayerInfoCnt = 0;
		if( !StreamHelper.Load(stream, out lstFBCommonPlayerInfoCnt, bRequareByteOrder) )
		{
			return false;
		}
		for( int lstFBCommonPlayerInfoCnt_  = 0; lstFBCommonPlayerInfoCnt_ < lstFBCommonPlayerInfoCnt; ++lstFBCommonPlayerInfoCnt_ )
		{
			Telsavex.Quatano.FBCommon.Room._GamePlayerInfo lstFBCommonPlayerInfo_obj = new Telsavex.Quatano.FBCommon.Room._GamePlayerInfo();
			if( !lstFBCommonPlayerInfo_obj.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			lstFBCommonPlayerInfo.Add(lstFBCommonPlayerInfo_obj);
		}
		// The last fixed field; after it comes the optional-field count byte.
		if( !clHoldemRoomInfo.Load(stream, bRequareByteOrder) )
		{
			return false;
		}
		// Up to 255 tagged fields may follow, each skipped by its wire type below.
		byte iOptionalField = 0;
		if( !StreamHelper.Load(stream, out iOptionalField, bRequareByteOrder) )
		{
			return false;
		}
		for( uint t = 0; t < iOptionalField; ++t )
		{
			ushort tagfield = 0;
			if( !StreamHelper.Load(stream, out tagfield, bRequareByteOrder) )
			{
				return false;
			}
			// The low three bits give the wire type, as in the end-of-game message: a tag of
			// 0x0014 gives 4, so a 4-byte length is read and that many bytes are skipped.
			ushort wiretype = (ushort)(tagfield & 0x7);
			if( wiretype == 0 ) //byte
			{
				StreamHelper.Skip(stream, 1);
			}
			else if ( wiretype == 1 ) // uint16
			{
				StreamHelper.Skip(stream, 2);
			}
			else if ( wiretype == 2 ) // int32
			{
				StreamHelper.Skip(stream, 4);
			}
			else if ( wiretype == 3 ) // int64
			{
				StreamHelper.Skip(stream, 8);
			}
			else if ( wiretype == 4 ) // length delimited
			{
				int len = 0;
				if( !StreamHelper.Load(stream, out len, bRequareByteOrder) )
				{
					return false;
				}
				StreamHelper.Skip(stream, len);
			}
		}
		// Wire types 5 to 7 skip nothing beyond their 2-byte tag.
		return true;
	}
	
	/// <summary>
	/// Stops after this namespace's room info and reads no optional-field byte; it pairs with
	/// SaveWithoutOptional.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if( !clRoomInfo.Load(stream, bRequareByteOrder) )
		{
			return false;
		}
		int lstGamePlayerInfoCnt = 0;
		if( !StreamHelper.Load(stream, out lstGamePlayerInfoCnt, bRequareByteOrder) )
		{
			return false;
		}
		for( int lstGamePlayerInfoCnt_  = 0; lstGamePlayerInfoCnt_ < lstGamePlayerInfoCnt; ++lstGamePlayerInfoCnt_ )
		{
			Telsavex.Quatano.Service.Room._GamePlayerInfo lstGamePlayerInfo_obj = new Telsavex.Quatano.Service.Room._GamePlayerInfo();
			if( !lstGamePlayerInfo_obj.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			lstGamePlayerInfo.Add(lstGamePlayerInfo_obj);
		}
		int lstReserveOrderInfoCnt = 0;
		if( !StreamHelper.Load(stream, out lstReserveOrderInfoCnt, bRequareByteOrder) )
		{
			return false;
		}
		for( int lstReserveOrderInfoCnt_  = 0; lstReserveOrderInfoCnt_ < lstReserveOrderInfoCnt; ++lstReserveOrderInfoCnt_ )
		{
			Telsavex.Quatano.Service.Room._ReserveSitdownOrder lstReserveOrderInfo_obj = new Telsavex.Quatano.Service.Room._ReserveSitdownOrder();
			if( !lstReserveOrderInfo_obj.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			lstReserveOrderInfo.Add(lstReserveOrderInfo_obj);
		}
		if( !clPokerRoomInfo.Load(stream, bRequareByteOrder) )
		{
			return false;
		}
		int lstPokerGamePlayerInfoCnt = 0;
		if( !StreamHelper.Load(stream, out lstPokerGamePlayerInfoCnt, bRequareByteOrder) )
		{
			return false;
		}
		for( int lstPokerGamePlayerInfoCnt_  = 0; lstPokerGamePlayerInfoCnt_ < lstPokerGamePlayerInfoCnt; ++lstPokerGamePlayerInfoCnt_ )
		{
			Telsavex.Quatano.Poker.Room._GamePlayerInfo lstPokerGamePlayerInfo_obj = new Telsavex.Quatano.Poker.Room._GamePlayerInfo();
			if( !lstPokerGamePlayerInfo_obj.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			lstPokerGamePlayerInfo.Add(lstPokerGamePlayerInfo_obj);
		}
		int lstFBCommonPlayerInfoCnt = 0;
		if( !StreamHelper.Load(stream, out lstFBCommonPlayerInfoCnt, bRequareByteOrder) )
		{
			return false;
		}
		for( int lstFBCommonPlayerInfoCnt_  = 0; lstFBCommonPlayerInfoCnt_ < lstFBCommonPlayerInfoCnt; ++lstFBCommonPlayerInfoCnt_ )
		{
			Telsavex.Quatano.FBCommon.Room._GamePlayerInfo lstFBCommonPlayerInfo_obj = new Telsavex.Quatano.FBCommon.Room._GamePlayerInfo();
			if( !lstFBCommonPlayerInfo_obj.Load(stream, bRequareByteOrder) )
			{
				return false;
			}
			lstFBCommonPlayerInfo.Add(lstFBCommonPlayerInfo_obj);
		}
		if( !clHoldemRoomInfo.Load(stream, bRequareByteOrder) )
		{
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// JSON text of the message, or "{}" when any nested SaveJSON reports failure.
	/// </summary>
	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if( !SaveJSON(Json_root) ) { return "{}"; }

		return Json_root.ToString();
	}

	/// <summary>
	/// The three single room objects go in as named collections and the four lists as arrays of
	/// unnamed objects, all in binary field order. On a nested failure it returns false, and the
	/// entries already added remain in Json_root.
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		{
			JsonObjectCollection view = new JsonObjectCollection("clRoomInfo");
			if( !clRoomInfo.SaveJSON(view) ) { return false; }

			Json_root.Add(view);
		}
		{	
			JsonArrayCollection array = new JsonArrayCollection ("lstGamePlayerInfo");
			for( int lstGamePlayerInfoCnt = 0; lstGamePlayerInfoCnt < lstGamePlayerInfo.Count; ++lstGamePlayerInfoCnt )
			{
				JsonObjectCollection view = new JsonObjectCollection();
				if( !lstGamePlayerInfo[lstGamePlayerInfoCnt].SaveJSON(view) ) { return false; }

				array.Add(view);
			}
			Json_root.Add(array);
		}
		{	
			JsonArrayCollection array = new JsonArrayCollection ("lstReserveOrderInfo");
			for( int lstReserveOrderInfoCnt = 0; lstReserveOrderInfoCnt < lstReserveOrderInfo.Count; ++lstReserveOrderInfoCnt )
			{
				JsonObjectCollection view = new JsonObjectCollection();
				if( !lstReserveOrderInfo[lstReserveOrderInfoCnt].SaveJSON(view) ) { return false; }

				array.Add(view);
			}
			Json_root.Add(array);
		}
		{
			JsonObjectCollection view = new JsonObjectCollection("clPokerRoomInfo");
			if( !clPokerRoomInfo.SaveJSON(view) ) { return false; }

			Json_root.Add(view);
		}
		{	
			JsonArrayCollection array = new JsonArrayCollection ("lstPokerGamePlayerInfo");
			for( int lstPokerGamePlayerInfoCnt = 0; lstPokerGamePlayerInfoCnt < lstPokerGamePlayerInfo.Count; ++lstPokerGamePlayerInfoCnt )
			{
				JsonObjectCollection view = new JsonObjectCollection();
				if( !lstPokerGamePlayerInfo[lstPokerGamePlayerInfoCnt].SaveJSON(view) ) { return false; }

				array.Add(view);
			}
			Json_root.Add(array);
		}
		{	
			JsonArrayCollection array = new JsonArrayCollection ("lstFBCommonPlayerInfo");
			for( int lstFBCommonPlayerInfoCnt = 0; lstFBCommonPlayerInfoCnt < lstFBCommonPlayerInfo.Count; ++lstFBCommonPlayerInfoCnt )
			{
				JsonObjectCollection view = new JsonObjectCollection();
				if( !lstFBCommonPlayerInfo[lstFBCommonPlayerInfoCnt].SaveJSON(view) ) { return false; }

				array.Add(view);
			}
			Json_root.Add(array);
		}
		{
			JsonObjectCollection view = new JsonObjectCollection("clHoldemRoomInfo");
			if( !clHoldemRoomInfo.SaveJSON(view) ) { return false; }

			Json_root.Add(view);
		}
		return true;
	}
}
}	// namespace Telsavex.Quatano.Holdem.Room
