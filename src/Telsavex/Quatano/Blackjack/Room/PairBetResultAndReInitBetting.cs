/*
 * Defines three binary messages for a blackjack room. PairBetResult_Noti carries two lists of
 * _IntermediateResult. ReInitBetting_Ans and ReInitBetting_Req each carry a few scalar or string
 * fields and a list of per-bet entries. Every class writes its fields in declaration order; each
 * list is a 4-byte count followed by its element records, and a final byte gives the number of
 * optional fields. GetLength predicts the size that Save writes, Load reads the same order back
 * and skips any optional fields, and the WithoutOptional pair leaves out that final byte. ToString
 * renders the same fields as JSON through SaveJSON.
 */
namespace Telsavex.Quatano.Blackjack.Room
{

/// <summary>
/// Holds two independent result lists, each encoded as a counted list of _IntermediateResult
/// records; it has no scalar fields.
/// </summary>
public class PairBetResult_Noti : IDarMsg
{
	/// <summary>
	/// Both lists are created here rather than in Init, so they are never null after construction;
	/// they are written and read pair list first.
	/// </summary>
	public System.Collections.Generic.List< _IntermediateResult > lstPairBetResult = new System.Collections.Generic.List< _IntermediateResult >();
	public System.Collections.Generic.List< _IntermediateResult > lstBlackjackResult = new System.Collections.Generic.List< _IntermediateResult >();
	public    PairBetResult_Noti()
	{
		Init();
	}
	/// <summary>
	/// Shared by all instances and returned unchanged by GetMessageId and GetMessageName.
	/// </summary>
	public static uint msgid_ = 1697365744;
	public static string msgname_ = "Blackjack::Room::PairBetResult_Noti";

	public uint GetMessageId()
	{
	    return msgid_;
	}
	public string GetMessageName()
	{
	    return msgname_;
	}
	/// <summary>
	/// Empty because this class has no scalar fields and its lists come from the field
	/// initializers; use Clear to empty a reused instance.
	/// </summary>
	public void Init()
	{
	}

	public void Clear()
	{
		lstPairBetResult.Clear();
		lstBlackjackResult.Clear();
	}

	public IDarMsg NewInstance()
	{
	    return new Telsavex.Quatano.Blackjack.Room.PairBetResult_Noti();
	}

	/// <summary>
	/// Adds 4 bytes per list count plus each element's own length, then 1 byte for the optional
	/// count; with two pair results of 10 and 12 bytes and no blackjack results this gives
	/// 4+10+12+4+1 = 31.
	/// </summary>
	public int GetLength()
	{
		int len = 0;
		len += 4;
		for(int i = 0; i < lstPairBetResult.Count; i++)
		{
			len += lstPairBetResult[i].GetLength();
		}

		len += 4;
		for(int i = 0; i < lstBlackjackResult.Count; i++)
		{
			len += lstBlackjackResult[i].GetLength();
		}

		len += 1;		//optional count
		return len;
	}

	/// <summary>
	/// Returns false as soon as one element fails to save, and bytes already written stay in the
	/// stream, so the caller must discard the partial output.
	/// </summary>
	public bool Save(System.IO.BinaryWriter stream )
	{
		int iCntlstPairBetResult = lstPairBetResult.Count;
		StreamHelper.Save(stream, iCntlstPairBetResult);
		for(int i = 0; i < iCntlstPairBetResult; i++)
		{
			if( !lstPairBetResult[i].Save(stream) )
			{
				return false;
			}
		}

		int iCntlstBlackjackResult = lstBlackjackResult.Count;
		StreamHelper.Save(stream, iCntlstBlackjackResult);
		for(int i = 0; i < iCntlstBlackjackResult; i++)
		{
			if( !lstBlackjackResult[i].Save(stream) )
			{
				return false;
			}
		}

		// Always zero here, so this class never writes optional fields itself, although Load can
		// skip ones written by a sender.
		byte optional_count = 0;
		StreamHelper.Save(stream, optional_count);
		return true;
	}

	/// <summary>
	/// Writes the same bytes as Save without the trailing count byte, so its output is one byte
	/// shorter than GetLength; read it back only with LoadWithoutOptional.
	/// </summary>
	public bool SaveWithoutOptional(System.IO.BinaryWriter stream )
	{
		int iCntlstPairBetResult = lstPairBetResult.Count;
		StreamHelper.Save(stream, iCntlstPairBetResult);
		for(int i = 0; i < iCntlstPairBetResult; i++)
		{
			if( !lstPairBetResult[i].Save(stream) )
			{
				return false;
			}
		}

		int iCntlstBlackjackResult = lstBlackjackResult.Count;
		StreamHelper.Save(stream, iCntlstBlackjackResult);
		for(int i = 0; i < iCntlstBlackjackResult; i++)
		{
			if( !lstBlackjackResult[i].Save(stream) )
			{
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Appends to the existing lists instead of replacing them, so a reused instance needs Clear
	/// first or old entries stay. A zero or negative count reads no elements, and a failure partway
	/// leaves the entries already loaded in the list.
	/// </summary>
	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder )
	{
		int iCntlstPairBetResult = 0;
		if( !StreamHelper.Load(stream, out iCntlstPairBetResult, bRequareByteOrder) ) 
		{
			return false;
		}

		for(int i = 0; i < iCntlstPairBetResult; i++)
		{
			_IntermediateResult temp = new _IntermediateResult();
			if( !temp.Load(stream, bRequareByteOrder) ) 
			{
				return false;
			}

			lstPairBetResult.Add(temp);
		}

		int iCntlstBlackjackResult = 0;
		if( !StreamHelper.Load(stream, out iCntlstBlackjackResult, bRequareByteOrder) ) 
		{
			return false;
		}

		for(int i = 0; i < iCntlstBlackjackResult; i++)
		{
			_IntermediateResult temp = new _IntermediateResult();
			if( !temp.Load(stream, bRequareByteOrder) ) 
			{
				return false;
			}

			lstBlackjackResult.Add(temp);
		}

		// Reads the optional-field count and skips each field, so data from a sender with more
		// optional fields still leaves the stream positioned after this message.
		byte optional_count = 0;
		if( !StreamHelper.Load(stream, out optional_count, bRequareByteOrder) )
		{
			return false;
		}

		for(uint i = 0; i < optional_count; ++i)
		{
			ushort Optional = 0;
			if( !StreamHelper.Load(stream, out Optional, bRequareByteOrder) )
			{
				return false;
			}

			// The low three bits of each 16-bit tag choose how much to skip; a tag of 10 gives 10
			// & 7 = 2 and skips 4 bytes. Values 5 to 7 match no branch, so only the tag is
			// consumed.
			ushort type = (ushort)(Optional & 7);
			if(type == 0)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if(type == 1)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if(type == 2)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if(type == 3)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if(type == 4)
			{
				// Type 4 is variable-sized: a 4-byte length is read first, then that many bytes
				// are skipped.
				int Length = 0;
				if( !StreamHelper.Load(stream, out Length, bRequareByteOrder) ) 
				{
					return false;
				}

				StreamHelper.Skip(stream, Length);
			}
		}
		return true;
	}

	/// <summary>
	/// Counterpart of SaveWithoutOptional: reads both counted lists and stops without expecting the
	/// trailing count byte; like Load it appends to the lists.
	/// </summary>
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder )
	{
		int iCntlstPairBetResult = 0;
		if( !StreamHelper.Load(stream, out iCntlstPairBetResult, bRequareByteOrder) ) 
		{
			return false;
		}
		for(int i = 0; i < iCntlstPairBetResult; i++)
		{
			_IntermediateResult temp = new _IntermediateResult();
			if( !temp.Load(stream, bRequareByteOrder) ) 
			{
				return false;
			}

			lstPairBetResult.Add(temp);
		}

		int iCntlstBlackjackResult = 0;
		if( !StreamHelper.Load(stream, out iCntlstBlackjackResult, bRequareByteOrder) ) 
		{
			return false;
		}
		for(int i = 0; i < iCntlstBlackjackResult; i++)
		{
			_IntermediateResult temp = new _IntermediateResult();
			if( !temp.Load(stream, bRequareByteOrder) ) 
			{
				return false;
			}

			lstBlackjackResult.Add(temp);
		}

		return true;
	}

	/// <summary>
	/// Falls back to "{}" whenever any element fails in SaveJSON, dropping fields already added to
	/// the discarded root.
	/// </summary>
	public override string ToString()
	{
		System.Net.Json.JsonObjectCollection json_root = new System.Net.Json.JsonObjectCollection();
		if (!SaveJSON(json_root))
		{
			return "{}";
		}
		return json_root.ToString();
	}

	/// <summary>
	/// Adds one JSON array per list, each element as its own object. If an element fails, that
	/// list's array is never added, but an array added earlier stays in Json_root.
	/// </summary>
	public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
	{
		System.Net.Json.JsonArrayCollection Json_lstPairBetResult = new System.Net.Json.JsonArrayCollection("lstPairBetResult");
		for(int i = 0; i < lstPairBetResult.Count; i++)
		{
			System.Net.Json.JsonObjectCollection Json_arraylstPairBetResult = new System.Net.Json.JsonObjectCollection();
		  if( !lstPairBetResult[i].SaveJSON(Json_arraylstPairBetResult) )
			{
				return false;
			}

			Json_lstPairBetResult.Add(Json_arraylstPairBetResult);
		}
		Json_root.Add(Json_lstPairBetResult);

		System.Net.Json.JsonArrayCollection Json_lstBlackjackResult = new System.Net.Json.JsonArrayCollection("lstBlackjackResult");
		for(int i = 0; i < lstBlackjackResult.Count; i++)
		{
			System.Net.Json.JsonObjectCollection Json_arraylstBlackjackResult = new System.Net.Json.JsonObjectCollection();
		  if( !lstBlackjackResult[i].SaveJSON(Json_arraylstBlackjackResult) )
			{
				return false;
			}

			Json_lstBlackjackResult.Add(Json_arraylstBlackjackResult);
		}
		Json_root.Add(Json_lstBlackjackResult);

	    return true;
	}
}

/// <summary>
/// Carries an integer result, a player id and a list of InitBetting_Ans records, written in that
/// order.
/// </summary>
public class ReInitBetting_Ans : IDarMsg
{
	public  int eResult;
	public  string strPlayerId;
	public System.Collections.Generic.List< InitBetting_Ans > lstInitBetting = new System.Collections.Generic.List< InitBetting_Ans >();
	public    ReInitBetting_Ans()
	{
		Init();
	}
	public static uint msgid_ = 2198951592;
	public static string msgname_ = "Blackjack::Room::ReInitBetting_Ans";

	public uint GetMessageId()
	{
	    return msgid_;
	}
	public string GetMessageName()
	{
	    return msgname_;
	}
	/// <summary>
	/// Resets the result and the player id so GetLength and Save see a non-null string; the list is
	/// left alone because the field initializer creates it.
	/// </summary>
	public void Init()
	{
		eResult = 0;
		strPlayerId = string.Empty;
	}

	/// <summary>
	/// Unlike Init this also empties lstInitBetting, which Load needs before reusing an instance.
	/// </summary>
	public void Clear()
	{
		eResult = 0;
		strPlayerId = string.Empty;
		lstInitBetting.Clear();
	}

	public IDarMsg NewInstance()
	{
	    return new Telsavex.Quatano.Blackjack.Room.ReInitBetting_Ans();
	}

	/// <summary>
	/// Counts 4 bytes for eResult, a 4-byte prefix plus the encoded byte count for the string, a
	/// 4-byte list count, each element, and 1 optional-count byte; a player id encoding to 6 bytes
	/// with one 20-byte element gives 4+4+6+4+20+1 = 39.
	/// </summary>
	public int GetLength()
	{
		int len = 0;
		len += sizeof(int);		//eResult
		len += sizeof(int);		//strPlayerId string
		len += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
		len += 4;
		for(int i = 0; i < lstInitBetting.Count; i++)
		{
			len += lstInitBetting[i].GetLength();
		}

		len += 1;		//optional count
		return len;
	}

	public bool Save(System.IO.BinaryWriter stream )
	{
		// The order here (result, player id, list) must stay the same in Load, LoadWithoutOptional
		// and GetLength, because nothing in the stream names the fields.
		StreamHelper.Save(stream, eResult);
		StreamHelper.Save(stream, strPlayerId );
		int iCntlstInitBetting = lstInitBetting.Count;
		StreamHelper.Save(stream, iCntlstInitBetting);
		for(int i = 0; i < iCntlstInitBetting; i++)
		{
			if( !lstInitBetting[i].Save(stream) )
			{
				return false;
			}
		}

		byte optional_count = 0;
		StreamHelper.Save(stream, optional_count);
		return true;
	}

	/// <summary>
	/// Same layout as Save without the trailing count byte; pair it with LoadWithoutOptional.
	/// </summary>
	public bool SaveWithoutOptional(System.IO.BinaryWriter stream )
	{
		StreamHelper.Save(stream, eResult);
		StreamHelper.Save(stream, strPlayerId );
		int iCntlstInitBetting = lstInitBetting.Count;
		StreamHelper.Save(stream, iCntlstInitBetting);
		for(int i = 0; i < iCntlstInitBetting; i++)
		{
			if( !lstInitBetting[i].Save(stream) )
			{
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Reads directly into the fields, so a failure after the first field leaves some fields
	/// overwritten and others untouched; the list is appended to, not replaced.
	/// </summary>
	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder )
	{
		if( !StreamHelper.Load(stream, out eResult, bRequareByteOrder) ) 
		{
			return false;
		}

		if( !StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) ) 
		{
			return false;
		}

		int iCntlstInitBetting = 0;
		if( !StreamHelper.Load(stream, out iCntlstInitBetting, bRequareByteOrder) ) 
		{
			return false;
		}

		for(int i = 0; i < iCntlstInitBetting; i++)
		{
			InitBetting_Ans temp = new InitBetting_Ans();
			if( !temp.Load(stream, bRequareByteOrder) ) 
			{
				return false;
			}

			lstInitBetting.Add(temp);
		}

		byte optional_count = 0;
		if( !StreamHelper.Load(stream, out optional_count, bRequareByteOrder) )
		{
			return false;
		}

		// Skips optional fields with the same tag rule as PairBetResult_Noti: the low three bits
		// choose 1, 2, 4 or 8 bytes, or a 4-byte length followed by that many bytes.
		for(uint i = 0; i < optional_count; ++i)
		{
			ushort Optional = 0;
			if( !StreamHelper.Load(stream, out Optional, bRequareByteOrder) )
			{
				return false;
			}

			ushort type = (ushort)(Optional & 7);
			if(type == 0)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if(type == 1)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if(type == 2)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if(type == 3)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if(type == 4)
			{
				int Length = 0;
				if( !StreamHelper.Load(stream, out Length, bRequareByteOrder) ) 
				{
					return false;
				}

				StreamHelper.Skip(stream, Length);
			}
		}
		return true;
	}

	/// <summary>
	/// Mirrors SaveWithoutOptional and does not read the trailing count byte, so using it on Save
	/// output leaves that byte unread in the stream.
	/// </summary>
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder )
	{
		if( !StreamHelper.Load(stream, out eResult, bRequareByteOrder) ) 
		{
			return false;
		}

		if( !StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) ) 
		{
			return false;
		}

		int iCntlstInitBetting = 0;
		if( !StreamHelper.Load(stream, out iCntlstInitBetting, bRequareByteOrder) ) 
		{
			return false;
		}
		for(int i = 0; i < iCntlstInitBetting; i++)
		{
			InitBetting_Ans temp = new InitBetting_Ans();
			if( !temp.Load(stream, bRequareByteOrder) ) 
			{
				return false;
			}

			lstInitBetting.Add(temp);
		}

		return true;
	}

	public override string ToString()
	{
		System.Net.Json.JsonObjectCollection json_root = new System.Net.Json.JsonObjectCollection();
		if (!SaveJSON(json_root))
		{
			return "{}";
		}
		return json_root.ToString();
	}

	public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
	{
		// eResult is emitted as a JSON number and strPlayerId as a JSON string, before the array,
		// the same order as the binary layout.
		Json_root.Add( new System.Net.Json.JsonNumericValue("eResult", eResult));
		Json_root.Add( new System.Net.Json.JsonStringValue("strPlayerId", strPlayerId ));
		System.Net.Json.JsonArrayCollection Json_lstInitBetting = new System.Net.Json.JsonArrayCollection("lstInitBetting");
		for(int i = 0; i < lstInitBetting.Count; i++)
		{
			System.Net.Json.JsonObjectCollection Json_arraylstInitBetting = new System.Net.Json.JsonObjectCollection();
		  if( !lstInitBetting[i].SaveJSON(Json_arraylstInitBetting) )
			{
				return false;
			}

			Json_lstInitBetting.Add(Json_arraylstInitBetting);
		}
		Json_root.Add(Json_lstInitBetting);

	    return true;
	}
}

/// <summary>
/// Carries a player id, a game id and a list of InitBetting_Req records, written in that order.
/// </summary>
public class ReInitBetting_Req : IDarMsg
{
	public  string strPlayerId;
	public  string strGameId;
	public System.Collections.Generic.List< InitBetting_Req > lstInitBetting = new System.Collections.Generic.List< InitBetting_Req >();
	public    ReInitBetting_Req()
	{
		Init();
	}
	public static uint msgid_ = 2186253996;
	public static string msgname_ = "Blackjack::Room::ReInitBetting_Req";

	public uint GetMessageId()
	{
	    return msgid_;
	}
	public string GetMessageName()
	{
	    return msgname_;
	}
	/// <summary>
	/// Sets both strings to empty so GetLength and Save start from non-null values; the list comes
	/// from its field initializer.
	/// </summary>
	public void Init()
	{
		strPlayerId = string.Empty;
		strGameId = string.Empty;
	}

	public void Clear()
	{
		strPlayerId = string.Empty;
		strGameId = string.Empty;
		lstInitBetting.Clear();
	}

	public IDarMsg NewInstance()
	{
	    return new Telsavex.Quatano.Blackjack.Room.ReInitBetting_Req();
	}

	/// <summary>
	/// Counts two strings, each a 4-byte prefix plus its encoded bytes, then the list count, the
	/// elements and 1 optional-count byte; ids encoding to 5 and 8 bytes with no entries give
	/// 4+5+4+8+4+0+1 = 26.
	/// </summary>
	public int GetLength()
	{
		int len = 0;
		len += sizeof(int);		//strPlayerId string
		len += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
		len += sizeof(int);		//strGameId string
		len += StreamHelper.defaultEncoder_.GetByteCount(strGameId);
		len += 4;
		for(int i = 0; i < lstInitBetting.Count; i++)
		{
			len += lstInitBetting[i].GetLength();
		}

		len += 1;		//optional count
		return len;
	}

	/// <summary>
	/// Writes player id, then game id, then the counted list, then a zero optional count; a failing
	/// element stops the write with earlier bytes already in the stream.
	/// </summary>
	public bool Save(System.IO.BinaryWriter stream )
	{
		StreamHelper.Save(stream, strPlayerId );
		StreamHelper.Save(stream, strGameId );
		int iCntlstInitBetting = lstInitBetting.Count;
		StreamHelper.Save(stream, iCntlstInitBetting);
		for(int i = 0; i < iCntlstInitBetting; i++)
		{
			if( !lstInitBetting[i].Save(stream) )
			{
				return false;
			}
		}

		byte optional_count = 0;
		StreamHelper.Save(stream, optional_count);
		return true;
	}

	/// <summary>
	/// Identical to Save except that the trailing count byte is left out, making the output one
	/// byte shorter than GetLength.
	/// </summary>
	public bool SaveWithoutOptional(System.IO.BinaryWriter stream )
	{
		StreamHelper.Save(stream, strPlayerId );
		StreamHelper.Save(stream, strGameId );
		int iCntlstInitBetting = lstInitBetting.Count;
		StreamHelper.Save(stream, iCntlstInitBetting);
		for(int i = 0; i < iCntlstInitBetting; i++)
		{
			if( !lstInitBetting[i].Save(stream) )
			{
				return false;
			}
		}

		return true;
	}

	/// <summary>
	/// Reads the two strings into the fields, then appends each loaded InitBetting_Req to
	/// lstInitBetting, so Clear a reused instance first.
	/// </summary>
	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder )
	{
		if( !StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) ) 
		{
			return false;
		}

		if( !StreamHelper.Load(stream, out strGameId, bRequareByteOrder) ) 
		{
			return false;
		}

		int iCntlstInitBetting = 0;
		if( !StreamHelper.Load(stream, out iCntlstInitBetting, bRequareByteOrder) ) 
		{
			return false;
		}

		for(int i = 0; i < iCntlstInitBetting; i++)
		{
			InitBetting_Req temp = new InitBetting_Req();
			if( !temp.Load(stream, bRequareByteOrder) ) 
			{
				return false;
			}

			lstInitBetting.Add(temp);
		}

		byte optional_count = 0;
		if( !StreamHelper.Load(stream, out optional_count, bRequareByteOrder) )
		{
			return false;
		}

		// Each optional field starts with a 16-bit tag whose low three bits give its size class;
		// any unknown content is skipped, not stored.
		for(uint i = 0; i < optional_count; ++i)
		{
			ushort Optional = 0;
			if( !StreamHelper.Load(stream, out Optional, bRequareByteOrder) )
			{
				return false;
			}

			ushort type = (ushort)(Optional & 7);
			if(type == 0)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if(type == 1)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if(type == 2)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if(type == 3)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if(type == 4)
			{
				int Length = 0;
				if( !StreamHelper.Load(stream, out Length, bRequareByteOrder) ) 
				{
					return false;
				}

				StreamHelper.Skip(stream, Length);
			}
		}
		return true;
	}

	/// <summary>
	/// Reads the same fields as Load but expects no optional-count byte at the end, which matches
	/// SaveWithoutOptional.
	/// </summary>
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder )
	{
		if( !StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) ) 
		{
			return false;
		}

		if( !StreamHelper.Load(stream, out strGameId, bRequareByteOrder) ) 
		{
			return false;
		}

		int iCntlstInitBetting = 0;
		if( !StreamHelper.Load(stream, out iCntlstInitBetting, bRequareByteOrder) ) 
		{
			return false;
		}
		for(int i = 0; i < iCntlstInitBetting; i++)
		{
			InitBetting_Req temp = new InitBetting_Req();
			if( !temp.Load(stream, bRequareByteOrder) ) 
			{
				return false;
			}

			lstInitBetting.Add(temp);
		}

		return true;
	}

	public override string ToString()
	{
		System.Net.Json.JsonObjectCollection json_root = new System.Net.Json.JsonObjectCollection();
		if (!SaveJSON(json_root))
		{
			return "{}";
		}
		return json_root.ToString();
	}

	/// <summary>
	/// Adds the two ids as JSON strings, then an array of one object per entry; a failing entry
	/// returns false before the array is added, leaving only the two ids in Json_root.
	/// </summary>
	public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
	{
		Json_root.Add( new System.Net.Json.JsonStringValue("strPlayerId", strPlayerId ));
		Json_root.Add( new System.Net.Json.JsonStringValue("strGameId", strGameId ));
		System.Net.Json.JsonArrayCollection Json_lstInitBetting = new System.Net.Json.JsonArrayCollection("lstInitBetting");
		for(int i = 0; i < lstInitBetting.Count; i++)
		{
			System.Net.Json.JsonObjectCollection Json_arraylstInitBetting = new System.Net.Json.JsonObjectCollection();
		  if( !lstInitBetting[i].SaveJSON(Json_arraylstInitBetting) )
			{
				return false;
			}

			Json_lstInitBetting.Add(Json_arraylstInitBetting);
		}
		Json_root.Add(Json_lstInitBetting);

	    return true;
	}
}
}
