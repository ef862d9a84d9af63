/*
 * Four message classes with the same shape: each holds a fixed set of public fields and moves them
 * to and from a binary stream through StreamHelper, writing and reading them in one fixed order.
 * GetLength predicts how many bytes Save produces, so the field list in GetLength, Save,
 * SaveWithoutOptional, Load, LoadWithoutOptional and SaveJSON must be kept in step when a field is
 * added, removed or reordered. Save always writes an optional-field count of zero after the fixed
 * fields. Load reads and discards any optional fields a sender appends. The WithoutOptional
 * variants drop that count byte entirely, so a stream written by one must be read back by the
 * matching other.
 */
using System.Net.Json;
using System.IO;
namespace Telsavex.Quatano.FBCommon.Channel
{
/// <summary>
/// Carries a result code, a player id, a channel id, a 64-bit table id and a room id, serialized in
/// that order.
/// </summary>
public class JoinTable_Ans : IDarMsg
{
	/// <summary>
	/// GetMessageId and GetMessageName return these static values, so every instance of the class
	/// reports the same id and name.
	/// </summary>
	public static uint msgid_ = 1650949514;
	public static string msgname_ = "FBCommon::Channel::JoinTable_Ans";
	public int eResult;
	public string strPlayerId;
	public uint nChannelId;
	public long llTableId;
	public uint nRoomId;
	/// <summary>
	/// Init runs here so a new object starts with an empty, non-null string and zeroed numbers,
	/// which keeps GetLength and Save from touching a null string.
	/// </summary>
	public JoinTable_Ans()
	{
		Init();
	}
	public uint GetMessageId()
	{
		return JoinTable_Ans.msgid_;
	}
	public string GetMessageName()
	{
		return JoinTable_Ans.msgname_;
	}
	public void Init()
	{
		this.eResult=0;
		this.strPlayerId=string.Empty;
		this.nChannelId=0;
		this.llTableId=0;
		this.nRoomId=0;
	}
	/// <summary>
	/// Resets to exactly the values Init sets, so one object can be loaded or filled again without
	/// leftovers from an earlier message.
	/// </summary>
	public void Clear()
	{
		this.eResult=0;
		this.strPlayerId=string.Empty;
		this.nChannelId=0;
		this.llTableId=0;
		this.nRoomId=0;
	}
	/// <summary>
	/// Returns a new default-valued object of this same class, typed as IDarMsg, so a caller that
	/// holds only the interface can create a fresh message of the right kind.
	/// </summary>
	public IDarMsg NewInstance()
	{
		return new JoinTable_Ans();
	}
	/// <summary>
	/// Adds 4 bytes ahead of the string's encoded bytes, then the fixed widths and one byte for the
	/// optional count. If the encoder yields 3 bytes for the player id, the sum is 4+4+3+4+8+4+1 =
	/// 28. This matches Save only; SaveWithoutOptional writes one byte fewer.
	/// </summary>
	public int GetLength()
	{
		 int nTotalSize = 0;
		nTotalSize += 4; // eResult
		nTotalSize += 4; // strPlayerId
		nTotalSize += StreamHelper.defaultEncoder_.GetByteCount(this.strPlayerId); // strPlayerId
		nTotalSize += 4; // nChannelId
		nTotalSize += 8; // llTableId
		nTotalSize += 4; // nRoomId
		++nTotalSize; // optional count (byte)
		return nTotalSize;
	}
	/// <summary>
	/// Write order here is the wire layout and must mirror Load, since nothing in the stream names
	/// the fields.
	/// </summary>
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, this.eResult);
		StreamHelper.Save(stream, this.strPlayerId);
		StreamHelper.Save(stream, this.nChannelId);
		StreamHelper.Save(stream, this.llTableId);
		StreamHelper.Save(stream, this.nRoomId);
		// The count is written as a byte, matching the single byte GetLength reserves and the byte
		// Load reads before its skip loop.
		byte nOptionalCount = 0;
		StreamHelper.Save(stream, nOptionalCount);
		return true;
	}
	/// <summary>
	/// Same fields as Save but with no trailing count byte, so the output only reads back correctly
	/// through LoadWithoutOptional.
	/// </summary>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, this.eResult);
		StreamHelper.Save(stream, this.strPlayerId);
		StreamHelper.Save(stream, this.nChannelId);
		StreamHelper.Save(stream, this.llTableId);
		StreamHelper.Save(stream, this.nRoomId);
		return true;
	}
	/// <summary>
	/// Stops at the first read StreamHelper reports as failed and returns false. Fields read before
	/// that point keep their new values, and later fields keep whatever they held.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if( !StreamHelper.Load(stream, out this.eResult, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.nChannelId, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.llTableId, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.nRoomId, bRequareByteOrder) ) return false;
		byte nOptionalFieldCount = 0;
		if( !StreamHelper.Load(stream, out nOptionalFieldCount, bRequareByteOrder) ) return false;
		// Each optional field begins with a ushort tag. Its value is never stored, so data a newer
		// sender appends is consumed and dropped, and the stream stays positioned correctly for
		// whatever follows.
		for(uint i = 0; i < nOptionalFieldCount; ++i)
		{
			ushort optionalField = 0;
			if( !StreamHelper.Load(stream, out optionalField, bRequareByteOrder) ) return false;
			// Only the low three bits of the tag select the field's width; the remaining bits are
			// not used here. For example, a tag of 0x001B masks to 3.
			ushort type = (ushort)(optionalField&7);
			if( type == (ushort)FieldType.BYTE1)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if( type == (ushort)FieldType.BYTE2)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if(  type == (ushort)FieldType.BYTE4)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if(  type == (ushort)FieldType.BYTE8)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if(  type == (ushort)FieldType.BYTE_ARRAY)
			{
				// Variable-length data carries its own int length, which is read first and then
				// used as the number of bytes to skip.
				int size = 0;
				if( !StreamHelper.Load(stream, out size, bRequareByteOrder) ) return false;
				StreamHelper.Skip(stream, size);
			}
		}
		return true;
	}
	/// <summary>
	/// Reads only the fixed fields and no count byte, pairing with SaveWithoutOptional.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if( !StreamHelper.Load(stream, out this.eResult, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.nChannelId, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.llTableId, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.nRoomId, bRequareByteOrder) ) return false;
		return true;
	}
	/// <summary>
	/// Builds the JSON text from SaveJSON, falling back to "{}" if SaveJSON reports failure.
	/// </summary>
	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if( !SaveJSON(Json_root) ) return "{}";
		return Json_root.ToString();
	}
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("eResult", this.eResult));
		Json_root.Add(new JsonStringValue("strPlayerId", this.strPlayerId));
		Json_root.Add(new JsonNumericValue("nChannelId", this.nChannelId));
		// The 64-bit id is written as a string rather than a number, so its digits survive exactly
		// even when a JSON reader parses numbers as doubles, which lose precision beyond 2^53.
		Json_root.Add(new JsonStringValue("llTableId", this.llTableId.ToString()));
		Json_root.Add(new JsonNumericValue("nRoomId", this.nRoomId));
		return true;
	}
}
/// <summary>
/// Carries a player id, a game id and a 64-bit table id, serialized in that order.
/// </summary>
public class JoinTable_Req : IDarMsg
{
	public static uint msgid_ = 1029739813;
	public static string msgname_ = "FBCommon::Channel::JoinTable_Req";
	public string strPlayerId;
	public string strGameId;
	public long llTableId;
	public JoinTable_Req()
	{
		Init();
	}
	public uint GetMessageId()
	{
		return JoinTable_Req.msgid_;
	}
	public string GetMessageName()
	{
		return JoinTable_Req.msgname_;
	}
	public void Init()
	{
		this.strPlayerId=string.Empty;
		this.strGameId=string.Empty;
		this.llTableId=0;
	}
	public void Clear()
	{
		this.strPlayerId=string.Empty;
		this.strGameId=string.Empty;
		this.llTableId=0;
	}
	public IDarMsg NewInstance()
	{
		return new JoinTable_Req();
	}
	/// <summary>
	/// Each string costs 4 bytes plus its encoded length. With 3 and 5 encoded bytes, the total is
	/// 4+3+4+5+8+1 = 25.
	/// </summary>
	public int GetLength()
	{
		 int nTotalSize = 0;
		nTotalSize += 4; // strPlayerId
		nTotalSize += StreamHelper.defaultEncoder_.GetByteCount(this.strPlayerId); // strPlayerId
		nTotalSize += 4; // strGameId
		nTotalSize += StreamHelper.defaultEncoder_.GetByteCount(this.strGameId); // strGameId
		nTotalSize += 8; // llTableId
		++nTotalSize; // optional count (byte)
		return nTotalSize;
	}
	/// <summary>
	/// The two strings are written before the table id, and Load reads them back in the same order.
	/// </summary>
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, this.strPlayerId);
		StreamHelper.Save(stream, this.strGameId);
		StreamHelper.Save(stream, this.llTableId);
		byte nOptionalCount = 0;
		StreamHelper.Save(stream, nOptionalCount);
		return true;
	}
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, this.strPlayerId);
		StreamHelper.Save(stream, this.strGameId);
		StreamHelper.Save(stream, this.llTableId);
		return true;
	}
	/// <summary>
	/// Same skip loop as in JoinTable_Ans. Any optional field is read past and discarded, and a
	/// failed tag or length read makes the whole load return false.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if( !StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.strGameId, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.llTableId, bRequareByteOrder) ) return false;
		byte nOptionalFieldCount = 0;
		if( !StreamHelper.Load(stream, out nOptionalFieldCount, bRequareByteOrder) ) return false;
		for(uint i = 0; i < nOptionalFieldCount; ++i)
		{
			ushort optionalField = 0;
			if( !StreamHelper.Load(stream, out optionalField, bRequareByteOrder) ) return false;
			ushort type = (ushort)(optionalField&7);
			if( type == (ushort)FieldType.BYTE1)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if( type == (ushort)FieldType.BYTE2)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if(  type == (ushort)FieldType.BYTE4)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if(  type == (ushort)FieldType.BYTE8)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if(  type == (ushort)FieldType.BYTE_ARRAY)
			{
				int size = 0;
				if( !StreamHelper.Load(stream, out size, bRequareByteOrder) ) return false;
				StreamHelper.Skip(stream, size);
			}
		}
		return true;
	}
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if( !StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.strGameId, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.llTableId, bRequareByteOrder) ) return false;
		return true;
	}
	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if( !SaveJSON(Json_root) ) return "{}";
		return Json_root.ToString();
	}
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonStringValue("strPlayerId", this.strPlayerId));
		Json_root.Add(new JsonStringValue("strGameId", this.strGameId));
		Json_root.Add(new JsonStringValue("llTableId", this.llTableId.ToString()));
		return true;
	}
}
/// <summary>
/// Carries a result code, a player id, a channel id, then 64-bit game uid and table id, a room id
/// and three 64-bit values for credits, score and time left.
/// </summary>
public class JoinTournamentTable_Ans : IDarMsg
{
	public static uint msgid_ = 2237187579;
	public static string msgname_ = "FBCommon::Channel::JoinTournamentTable_Ans";
	public int eResult;
	public string strPlayerId;
	public uint nChannelId;
	public long llGameUid;
	public long llTableId;
	public uint nRoomId;
	public long llCredits;
	public long llScore;
	public long llTimeLeft;
	public JoinTournamentTable_Ans()
	{
		Init();
	}
	public uint GetMessageId()
	{
		return JoinTournamentTable_Ans.msgid_;
	}
	public string GetMessageName()
	{
		return JoinTournamentTable_Ans.msgname_;
	}
	public void Init()
	{
		this.eResult=0;
		this.strPlayerId=string.Empty;
		this.nChannelId=0;
		this.llGameUid=0;
		this.llTableId=0;
		this.nRoomId=0;
		this.llCredits=0;
		this.llScore=0;
		this.llTimeLeft=0;
	}
	public void Clear()
	{
		this.eResult=0;
		this.strPlayerId=string.Empty;
		this.nChannelId=0;
		this.llGameUid=0;
		this.llTableId=0;
		this.nRoomId=0;
		this.llCredits=0;
		this.llScore=0;
		this.llTimeLeft=0;
	}
	public IDarMsg NewInstance()
	{
		return new JoinTournamentTable_Ans();
	}
	/// <summary>
	/// With n encoded bytes in the player id, the total is 4+4+n+4+8+8+4+8+8+8+1 = 57+n, so an id
	/// encoding to 6 bytes gives 63.
	/// </summary>
	public int GetLength()
	{
		 int nTotalSize = 0;
		nTotalSize += 4; // eResult
		nTotalSize += 4; // strPlayerId
		nTotalSize += StreamHelper.defaultEncoder_.GetByteCount(this.strPlayerId); // strPlayerId
		nTotalSize += 4; // nChannelId
		nTotalSize += 8; // llGameUid
		nTotalSize += 8; // llTableId
		nTotalSize += 4; // nRoomId
		nTotalSize += 8; // llCredits
		nTotalSize += 8; // llScore
		nTotalSize += 8; // llTimeLeft
		++nTotalSize; // optional count (byte)
		return nTotalSize;
	}
	/// <summary>
	/// The uint room id sits between two groups of 64-bit values. Moving any field here means
	/// moving it in both load methods and in GetLength too.
	/// </summary>
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, this.eResult);
		StreamHelper.Save(stream, this.strPlayerId);
		StreamHelper.Save(stream, this.nChannelId);
		StreamHelper.Save(stream, this.llGameUid);
		StreamHelper.Save(stream, this.llTableId);
		StreamHelper.Save(stream, this.nRoomId);
		StreamHelper.Save(stream, this.llCredits);
		StreamHelper.Save(stream, this.llScore);
		StreamHelper.Save(stream, this.llTimeLeft);
		byte nOptionalCount = 0;
		StreamHelper.Save(stream, nOptionalCount);
		return true;
	}
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, this.eResult);
		StreamHelper.Save(stream, this.strPlayerId);
		StreamHelper.Save(stream, this.nChannelId);
		StreamHelper.Save(stream, this.llGameUid);
		StreamHelper.Save(stream, this.llTableId);
		StreamHelper.Save(stream, this.nRoomId);
		StreamHelper.Save(stream, this.llCredits);
		StreamHelper.Save(stream, this.llScore);
		StreamHelper.Save(stream, this.llTimeLeft);
		return true;
	}
	/// <summary>
	/// Reads the nine fixed fields in Save's order before the optional count, and returns false at
	/// the first failing read.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if( !StreamHelper.Load(stream, out this.eResult, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.nChannelId, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.llGameUid, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.llTableId, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.nRoomId, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.llCredits, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.llScore, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.llTimeLeft, bRequareByteOrder) ) return false;
		byte nOptionalFieldCount = 0;
		if( !StreamHelper.Load(stream, out nOptionalFieldCount, bRequareByteOrder) ) return false;
		// The loop bound is a byte, so a sender can append at most 255 optional fields. Each one
		// is skipped by the width its tag selects.
		for(uint i = 0; i < nOptionalFieldCount; ++i)
		{
			ushort optionalField = 0;
			if( !StreamHelper.Load(stream, out optionalField, bRequareByteOrder) ) return false;
			ushort type = (ushort)(optionalField&7);
			if( type == (ushort)FieldType.BYTE1)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if( type == (ushort)FieldType.BYTE2)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if(  type == (ushort)FieldType.BYTE4)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if(  type == (ushort)FieldType.BYTE8)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if(  type == (ushort)FieldType.BYTE_ARRAY)
			{
				int size = 0;
				if( !StreamHelper.Load(stream, out size, bRequareByteOrder) ) return false;
				StreamHelper.Skip(stream, size);
			}
		}
		return true;
	}
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if( !StreamHelper.Load(stream, out this.eResult, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.nChannelId, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.llGameUid, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.llTableId, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.nRoomId, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.llCredits, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.llScore, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.llTimeLeft, bRequareByteOrder) ) return false;
		return true;
	}
	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if( !SaveJSON(Json_root) ) return "{}";
		return Json_root.ToString();
	}
	/// <summary>
	/// The int and uint fields go out as JSON numbers, while all five 64-bit fields go out as
	/// strings so their exact values are kept.
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("eResult", this.eResult));
		Json_root.Add(new JsonStringValue("strPlayerId", this.strPlayerId));
		Json_root.Add(new JsonNumericValue("nChannelId", this.nChannelId));
		Json_root.Add(new JsonStringValue("llGameUid", this.llGameUid.ToString()));
		Json_root.Add(new JsonStringValue("llTableId", this.llTableId.ToString()));
		Json_root.Add(new JsonNumericValue("nRoomId", this.nRoomId));
		Json_root.Add(new JsonStringValue("llCredits", this.llCredits.ToString()));
		Json_root.Add(new JsonStringValue("llScore", this.llScore.ToString()));
		Json_root.Add(new JsonStringValue("llTimeLeft", this.llTimeLeft.ToString()));
		return true;
	}
}
/// <summary>
/// Carries a player id, a game id, a 64-bit game uid and a 64-bit table id, serialized in that
/// order.
/// </summary>
public class JoinTournamentTable_Req : IDarMsg
{
	public static uint msgid_ = 2388911639;
	public static string msgname_ = "FBCommon::Channel::JoinTournamentTable_Req";
	public string strPlayerId;
	public string strGameId;
	public long llGameUid;
	public long llTableId;
	public JoinTournamentTable_Req()
	{
		Init();
	}
	public uint GetMessageId()
	{
		return JoinTournamentTable_Req.msgid_;
	}
	public string GetMessageName()
	{
		return JoinTournamentTable_Req.msgname_;
	}
	public void Init()
	{
		this.strPlayerId=string.Empty;
		this.strGameId=string.Empty;
		this.llGameUid=0;
		this.llTableId=0;
	}
	public void Clear()
	{
		this.strPlayerId=string.Empty;
		this.strGameId=string.Empty;
		this.llGameUid=0;
		this.llTableId=0;
	}
	public IDarMsg NewInstance()
	{
		return new JoinTournamentTable_Req();
	}
	/// <summary>
	/// With strings of a and b encoded bytes, the total is 4+a+4+b+8+8+1 = 25+a+b. Empty strings
	/// still cost their 4-byte prefixes, giving 25.
	/// </summary>
	public int GetLength()
	{
		 int nTotalSize = 0;
		nTotalSize += 4; // strPlayerId
		nTotalSize += StreamHelper.defaultEncoder_.GetByteCount(this.strPlayerId); // strPlayerId
		nTotalSize += 4; // strGameId
		nTotalSize += StreamHelper.defaultEncoder_.GetByteCount(this.strGameId); // strGameId
		nTotalSize += 8; // llGameUid
		nTotalSize += 8; // llTableId
		++nTotalSize; // optional count (byte)
		return nTotalSize;
	}
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, this.strPlayerId);
		StreamHelper.Save(stream, this.strGameId);
		StreamHelper.Save(stream, this.llGameUid);
		StreamHelper.Save(stream, this.llTableId);
		byte nOptionalCount = 0;
		StreamHelper.Save(stream, nOptionalCount);
		return true;
	}
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, this.strPlayerId);
		StreamHelper.Save(stream, this.strGameId);
		StreamHelper.Save(stream, this.llGameUid);
		StreamHelper.Save(stream, this.llTableId);
		return true;
	}
	/// <summary>
	/// Reads the two strings and two 64-bit ids in Save's order, then consumes and discards any
	/// optional fields.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if( !StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.strGameId, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.llGameUid, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.llTableId, bRequareByteOrder) ) return false;
		byte nOptionalFieldCount = 0;
		if( !StreamHelper.Load(stream, out nOptionalFieldCount, bRequareByteOrder) ) return false;
		for(uint i = 0; i < nOptionalFieldCount; ++i)
		{
			ushort optionalField = 0;
			if( !StreamHelper.Load(stream, out optionalField, bRequareByteOrder) ) return false;
			ushort type = (ushort)(optionalField&7);
			if( type == (ushort)FieldType.BYTE1)
			{
				StreamHelper.Skip(stream, 1);
			}
			else if( type == (ushort)FieldType.BYTE2)
			{
				StreamHelper.Skip(stream, 2);
			}
			else if(  type == (ushort)FieldType.BYTE4)
			{
				StreamHelper.Skip(stream, 4);
			}
			else if(  type == (ushort)FieldType.BYTE8)
			{
				StreamHelper.Skip(stream, 8);
			}
			else if(  type == (ushort)FieldType.BYTE_ARRAY)
			{
				int size = 0;
				if( !StreamHelper.Load(stream, out size, bRequareByteOrder) ) return false;
				StreamHelper.Skip(stream, size);
			}
		}
		return true;
	}
	/// <summary>
	/// Expects the stream to end right after the table id, with no count byte, as
	/// SaveWithoutOptional writes it.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if( !StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.strGameId, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.llGameUid, bRequareByteOrder) ) return false;
		if( !StreamHelper.Load(stream, out this.llTableId, bRequareByteOrder) ) return false;
		return true;
	}
	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if( !SaveJSON(Json_root) ) return "{}";
		return Json_root.ToString();
	}
	/// <summary>
	/// Both 64-bit ids are emitted as decimal strings, the same way the other classes here treat
	/// their long fields.
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonStringValue("strPlayerId", this.strPlayerId));
		Json_root.Add(new JsonStringValue("strGameId", this.strGameId));
		Json_root.Add(new JsonStringValue("llGameUid", this.llGameUid.ToString()));
		Json_root.Add(new JsonStringValue("llTableId", this.llTableId.ToString()));
		return true;
	}
}
}
