/*
 * Defines three message types that share one binary encoding scheme: a ranking-based table-list
 * response, and a request/response pair keyed by a recommend channel code. Each class writes its
 * fields in one fixed order through StreamHelper and the nested UserKey and TableList objects,
 * then appends a one-byte count of optional entries, which Save always writes as zero. Load reads
 * the fields back in the same order, returns false at the first failed read, and then steps over
 * any optional entries the sender appended by using a size tag. GetLength, Save and Load must
 * agree on field order and widths, because fields are located only by their position in the
 * stream. SaveJSON and ToString render the same fields as JSON.
 */
using System ;
using System.IO ;
using Telsavex.Quatano.Odin.UserManager ;
using Telsavex.Quatano.Odin.HostManager ;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar{
/// <summary>
/// Response carrying two windows of ranked tables with the same shape: startRankIndex, getCnt,
/// totTableCnt and tableList, then the pineApple-prefixed set. On the wire, errorCode comes right
/// after seqKey, and the fields follow the declaration order below.
/// </summary>
public class PineApple_GetTableListByRanking_Res : IDarMsg 
{
  public UInt32 seqKey ; 
  public UInt32 errorCode ; 
  /// <summary>
  /// Created once by this initializer and never replaced here. Init leaves it alone, while Clear
  /// resets it through UserKey.Clear, so reusing an instance needs Clear rather than Init.
  /// </summary>
  public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey() ; 
  public String gameId ; 
  public Int32 channelCode ; 
  public String type ; 
  public Int32 startRankIndex ; 
  public Int32 getCnt ; 
  public Int32 totTableCnt ; 
  /// <summary>
  /// Encoded by its own Save and Load, and measured by TableList.GetLength. totTableCnt is a
  /// separate field and is not derived from this list here.
  /// </summary>
  public Telsavex.Quatano.Odin.HostManager.TableList tableList = new Telsavex.Quatano.Odin.HostManager.TableList() ; 

  /// <summary>
  /// Second ranking window, encoded after tableList and before pineAppleTableList. Its values are
  /// stored and copied as given, with no check against the first window.
  /// </summary>
  public Int32 pineAppleStartRankIndex ; 
  public Int32 pineAppleGetCnt ; 
  public Int32 pineAppletotTableCnt ; 
  public Telsavex.Quatano.Odin.HostManager.TableList pineAppleTableList = new Telsavex.Quatano.Odin.HostManager.TableList() ; 


	// Constructor
	public PineApple_GetTableListByRanking_Res() {
		// Only scalar and string fields are reset by Init. The nested objects come from the field
		// initializers, which run before this body.
		Init() ;
	}

	public UInt32 GetMessageId() {
		return msgid_ ;
	}

	public String GetMessageName() {
		return msgname_ ;
	}

	/// <summary>
	/// Strings start empty rather than null, so a freshly built instance has no null string to
	/// measure or encode.
	/// </summary>
	public void Init() {
		seqKey = 0 ;
		errorCode = 0 ;
		gameId = string.Empty;
		channelCode = 0 ;
		type = string.Empty;
		startRankIndex = 0 ;
		getCnt = 0 ;
		totTableCnt = 0 ;
		pineAppleStartRankIndex = 0 ;
		pineAppleGetCnt = 0 ;
		pineAppletotTableCnt = 0 ;
	}

  /// <summary>
  /// Unlike Init, this also empties userKey, tableList and pineAppleTableList, returning the whole
  /// message to its default state.
  /// </summary>
  public void Clear()
  {
    seqKey = 0 ;
    errorCode = 0 ;
    userKey.Clear() ;
    gameId = string.Empty;
    channelCode = 0 ;
    type = string.Empty;
    startRankIndex = 0 ;
    getCnt = 0 ;
    totTableCnt = 0 ;
    tableList.Clear() ;
    pineAppleStartRankIndex = 0 ;
    pineAppleGetCnt = 0 ;
    pineAppletotTableCnt = 0 ;
    pineAppleTableList.Clear() ;
  }

	// Object Factory Method
	public IDarMsg	NewInstance() {
		// Returns a new default object of this concrete type rather than a copy, so no field
		// values carry over.
		return new PineApple_GetTableListByRanking_Res() ;
	}

	// Length
	public Int32 GetLength() {
	// Sums the bytes Save produces: 4 per integer, a 4-byte prefix plus the encoded bytes per
	// string, the nested lengths, and one trailing byte for the optional count. The fixed parts
	// total 45 bytes, so a 3-byte gameId, a 1-byte type and nested lengths u, t and p give 49 + u
	// + t + p.
	Int32  size = 0;
	// Add the length of the seqKey 4 byte
	size += sizeof( UInt32 ) ;
	// Add the length of the errorCode 4 byte
	size += sizeof( UInt32 ) ;
	// Add the length of the userKey 
	size += userKey.GetLength() ;
	// Add the length of the gameId 4 byte
	size += sizeof( Int32 ) ;
	// Counts encoded bytes, not characters; the two differ whenever the encoder uses more than one
	// byte for a character.
	size += StreamHelper.defaultEncoder_.GetByteCount( gameId ) ;
	// Add the length of the channelCode 4 byte
	size += sizeof( Int32 ) ;
	// Add the length of the type 4 byte
	size += sizeof( Int32 ) ;
	size += StreamHelper.defaultEncoder_.GetByteCount( type ) ;
	// Add the length of the startRankIndex 4 byte
	size += sizeof( Int32 ) ;
	// Add the length of the getCnt 4 byte
	size += sizeof( Int32 ) ;
	// Add the length of the totTableCnt 4 byte
	size += sizeof( Int32 ) ;
	// Add the length of the tableList 
	size += tableList.GetLength() ;
	// Add the length of the pineAppleStartRankIndex 4 byte
	size += sizeof( Int32 ) ;
	// Add the length of the pineAppleGetCnt 4 byte
	size += sizeof( Int32 ) ;
	// Add the length of the pineAppletotTableCnt 4 byte
	size += sizeof( Int32 ) ;
	// Add the length of the pineAppleTableList 
	size += pineAppleTableList.GetLength() ;
		// This is the optional-count byte written by Save. SaveWithoutOptional omits it, so its
		// output is one byte shorter than this total.
		size += sizeof( byte ) ;
		return size ;
	}

  // Encoding
  public Boolean Save (BinaryWriter stream )
  {
    // The results of the StreamHelper writes are not checked. Only the nested Save calls can stop
    // encoding early, and a false return leaves the bytes already written in the stream.
    StreamHelper.Save( stream, seqKey);
StreamHelper.Save( stream, errorCode);
if( !userKey.Save( stream ) ) 
	{
		return	false ;
	}
StreamHelper.Save( stream, gameId);
StreamHelper.Save( stream, channelCode);
StreamHelper.Save( stream, type);
StreamHelper.Save( stream, startRankIndex);
StreamHelper.Save( stream, getCnt);
StreamHelper.Save( stream, totTableCnt);
if( !tableList.Save( stream ) ) 
	{
		return	false ;
	}
StreamHelper.Save( stream, pineAppleStartRankIndex);
StreamHelper.Save( stream, pineAppleGetCnt);
StreamHelper.Save( stream, pineAppletotTableCnt);
if( !pineAppleTableList.Save( stream ) ) 
	{
		return	false ;
	}

// Save the number of optionals
byte optionalCount = 0 ;
// Always zero, so this encoder never emits optional entries, even though Load can skip them.
StreamHelper.Save( stream, optionalCount ) ;

    return true ;
  }

	// Encoding without optional-data
	public Boolean SaveWithoutOptional ( BinaryWriter stream ) 
	{
    // Writes the same field sequence as Save without the trailing count byte. Pair it with
    // LoadWithoutOptional, because Load would try to read that missing byte as the optional count.
    StreamHelper.Save( stream, seqKey);
StreamHelper.Save( stream, errorCode);
if( !userKey.Save( stream ) ) 
	{
		return	false ;
	}
StreamHelper.Save( stream, gameId);
StreamHelper.Save( stream, channelCode);
StreamHelper.Save( stream, type);
StreamHelper.Save( stream, startRankIndex);
StreamHelper.Save( stream, getCnt);
StreamHelper.Save( stream, totTableCnt);
if( !tableList.Save( stream ) ) 
	{
		return	false ;
	}
StreamHelper.Save( stream, pineAppleStartRankIndex);
StreamHelper.Save( stream, pineAppleGetCnt);
StreamHelper.Save( stream, pineAppletotTableCnt);
if( !pineAppleTableList.Save( stream ) ) 
	{
		return	false ;
	}
		return	true ;
	}

  // Decoding
  public Boolean Load ( BinaryReader stream, Boolean bRequareByteOrder )
  {
    // Each step returns false at the first failure. Fields read before it keep their new values
    // and later fields keep whatever they held, so a failed Load can leave a mix of old and new
    // data.
    if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) 
{
      return false ;
}

// bRequareByteOrder is passed unchanged to every helper and nested Load, so the whole message is
// read with one byte-order setting.
if(!userKey.Load( stream, bRequareByteOrder) ) 
	{
		return	false;
	}
if(!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out channelCode, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out type, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out getCnt, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out totTableCnt, bRequareByteOrder)) 
{
      return false ;
}

if(!tableList.Load( stream, bRequareByteOrder) ) 
	{
		return	false;
	}
if(!StreamHelper.Load(stream, out pineAppleStartRankIndex, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out pineAppleGetCnt, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out pineAppletotTableCnt, bRequareByteOrder)) 
{
      return false ;
}

if(!pineAppleTableList.Load( stream, bRequareByteOrder) ) 
	{
		return	false;
	}




  // Reads the count of optional entries that follow the fixed fields. A sender that wrote zero, as
  // Save does, leaves the loop below with nothing to do.
  byte optionalCount = 0 ;
if(!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) 
{
      return false ;
}

// Because the count is a single byte, this loop runs at most 255 times. Each entry is skipped and
// none is stored.
for( uint index = 0 ; index < optionalCount ; ++index ) 
{
	// tagged length
ushort taggedLength = 0;
if(!StreamHelper.Load(stream, out taggedLength, bRequareByteOrder)) 
{
	return false ;
}

	// Only the low three bits of the two-byte header choose the skip size, and the upper bits are
	// ignored. For example, a header of 0x0013 gives 0x13 & 7 = 3, so 8 bytes are skipped. Tags 5
	// to 7 match no branch and consume only the header.
	ushort tag = ( ushort )( taggedLength & 0x0007 ) ;
	// 0 ~ 4 byte data
	if( tag == 0 ) // optional data is 0 byte long
	{
		// skip 1 byte
		StreamHelper.Skip( stream, 1 ) ;
	} else if( tag == 1 ) // optional data is 1 ~ 2 byte long
	{
		// skip 2 byte
		StreamHelper.Skip( stream, 2 ) ;
	} else if( tag == 2 ) // optional data is 3 ~ 4 byte long
	{
		// skip 4 byte
		StreamHelper.Skip( stream, 4 ) ;
	} else if( tag == 3 ) // optional data is 5 ~ 8 byte long
	{
		// skip 8 byte
		StreamHelper.Skip( stream, 8 ) ;
	} else if( tag == 4 ) // optional data is 9 ~ byte long
	{
		// skip length
		int skipLength = 0;
		// skip length
		if(!StreamHelper.Load(stream, out skipLength, bRequareByteOrder)) 
		{
		  return false ;
		}
		// For tag 4 the size is a separate int read after the header, so the entry occupies 2 + 4
		// + skipLength bytes; for example, 16 bytes when skipLength is 10.
		StreamHelper.Skip( stream, skipLength ) ;
	}
}

		return true ;
	}

	// Decoding without optional-data
	public Boolean LoadWithoutOptional ( BinaryReader stream, Boolean bRequareByteOrder ) 
	{
    // Reads exactly what SaveWithoutOptional writes and stops after pineAppleTableList, leaving
    // any trailing count byte or optional entries unread in the stream.
    if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) 
{
      return false ;
}

if(!userKey.Load( stream, bRequareByteOrder) ) 
	{
		return	false;
	}
if(!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out channelCode, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out type, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out getCnt, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out totTableCnt, bRequareByteOrder)) 
{
      return false ;
}

if(!tableList.Load( stream, bRequareByteOrder) ) 
	{
		return	false;
	}
if(!StreamHelper.Load(stream, out pineAppleStartRankIndex, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out pineAppleGetCnt, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out pineAppletotTableCnt, bRequareByteOrder)) 
{
      return false ;
}

if(!pineAppleTableList.Load( stream, bRequareByteOrder) ) 
	{
		return	false;
	}

		return true ;
	}

  public override string ToString() 
	{
		// Builds a fresh collection on each call. If SaveJSON fails partway, the partial object is
		// dropped and the literal {} is returned instead.
		System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection() ;
		if(!SaveJSON( Json_root )) 
		{ 
			return "{}" ; 
		} 
		return Json_root.ToString();
	}

  public Boolean SaveJSON (System.Net.Json.JsonObjectCollection Json_root)
  {
    // UInt32 values are widened to Int64 so the full unsigned range stays positive; for example,
    // 4294967295 stays 4294967295 instead of becoming -1.
    Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (Int64)seqKey));
Json_root.Add(new System.Net.Json.JsonNumericValue("errorCode", (Int64)errorCode));
// Each nested object is rendered into its own named collection and attached only after its
// SaveJSON succeeds, so a failure returns false without adding a half-filled child.
System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
if(!userKey.SaveJSON(Json_userKey)) {
  return false ;
}
Json_root.Add(Json_userKey);
Json_root.Add(new System.Net.Json.JsonStringValue("gameId", gameId));
Json_root.Add(new System.Net.Json.JsonNumericValue("channelCode", (Int64)channelCode));
Json_root.Add(new System.Net.Json.JsonStringValue("type", type));
Json_root.Add(new System.Net.Json.JsonNumericValue("startRankIndex", (Int64)startRankIndex));
Json_root.Add(new System.Net.Json.JsonNumericValue("getCnt", (Int64)getCnt));
Json_root.Add(new System.Net.Json.JsonNumericValue("totTableCnt", (Int64)totTableCnt));
System.Net.Json.JsonObjectCollection Json_tableList = new System.Net.Json.JsonObjectCollection("tableList");
if(!tableList.SaveJSON(Json_tableList)) {
  return false ;
}
Json_root.Add(Json_tableList);
Json_root.Add(new System.Net.Json.JsonNumericValue("pineAppleStartRankIndex", (Int64)pineAppleStartRankIndex));
Json_root.Add(new System.Net.Json.JsonNumericValue("pineAppleGetCnt", (Int64)pineAppleGetCnt));
Json_root.Add(new System.Net.Json.JsonNumericValue("pineAppletotTableCnt", (Int64)pineAppletotTableCnt));
System.Net.Json.JsonObjectCollection Json_pineAppleTableList = new System.Net.Json.JsonObjectCollection("pineAppleTableList");
if(!pineAppleTableList.SaveJSON(Json_pineAppleTableList)) {
  return false ;
}
Json_root.Add(Json_pineAppleTableList);

    return true ;
  }

/// constant
	public static UInt32 msgid_ = 1186285943 ;
	/// <summary>
	/// GetMessageName returns this string and GetMessageId returns msgid_. Both are public static
	/// fields shared by every instance of this class.
	/// </summary>
	public static String msgname_ = "ESS::CALVOBEX::CasinoStar::PineApple_GetTableListByRanking_Res";
} 
/// <summary>
/// Request for the recommend-channel lookup. It carries the user, game and channel plus two
/// start-index/count pairs, but no error code, totals or table lists.
/// </summary>
public class PineApple_GetTableListByRecommendChannel_Req : IDarMsg 
{
  public UInt32 seqKey ; 
  public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey() ; 
  public String gameId ; 
  public Int32 recommendChannelCode ; 
  public Int32 startRankIndex ; 
  public Int32 getCnt ; 

  public Int32 pineAppleStartRankIndex ; 
  public Int32 pineAppleGetCnt ; 


	// Constructor
	public PineApple_GetTableListByRecommendChannel_Req() {
		Init() ;
	}

	public UInt32 GetMessageId() {
		return msgid_ ;
	}

	public String GetMessageName() {
		return msgname_ ;
	}

	/// <summary>
	/// As in the response types, userKey is not touched here; only Clear resets it.
	/// </summary>
	public void Init() {
		seqKey = 0 ;
		gameId = string.Empty;
		recommendChannelCode = 0 ;
		startRankIndex = 0 ;
		getCnt = 0 ;
		pineAppleStartRankIndex = 0 ;
		pineAppleGetCnt = 0 ;
	}

  public void Clear()
  {
    seqKey = 0 ;
    userKey.Clear() ;
    gameId = string.Empty;
    recommendChannelCode = 0 ;
    startRankIndex = 0 ;
    getCnt = 0 ;
    pineAppleStartRankIndex = 0 ;
    pineAppleGetCnt = 0 ;
  }

	// Object Factory Method
	public IDarMsg	NewInstance() {
		return new PineApple_GetTableListByRecommendChannel_Req() ;
	}

	// Length
	public Int32 GetLength() {
	// The fixed parts come to 29 bytes: seven 4-byte slots, including the gameId prefix, plus the
	// count byte. With userKey length u and a 5-byte gameId, the total is 34 + u.
	Int32  size = 0;
	// Add the length of the seqKey 4 byte
	size += sizeof( UInt32 ) ;
	// Add the length of the userKey 
	size += userKey.GetLength() ;
	// Add the length of the gameId 4 byte
	size += sizeof( Int32 ) ;
	size += StreamHelper.defaultEncoder_.GetByteCount( gameId ) ;
	// Add the length of the recommendChannelCode 4 byte
	size += sizeof( Int32 ) ;
	// Add the length of the startRankIndex 4 byte
	size += sizeof( Int32 ) ;
	// Add the length of the getCnt 4 byte
	size += sizeof( Int32 ) ;
	// Add the length of the pineAppleStartRankIndex 4 byte
	size += sizeof( Int32 ) ;
	// Add the length of the pineAppleGetCnt 4 byte
	size += sizeof( Int32 ) ;
		size += sizeof( byte ) ;
		return size ;
	}

  // Encoding
  public Boolean Save (BinaryWriter stream )
  {
    // userKey is the only nested object in this request, so it is the only step whose failure can
    // make Save return false.
    StreamHelper.Save( stream, seqKey);
if( !userKey.Save( stream ) ) 
	{
		return	false ;
	}
StreamHelper.Save( stream, gameId);
StreamHelper.Save( stream, recommendChannelCode);
StreamHelper.Save( stream, startRankIndex);
StreamHelper.Save( stream, getCnt);
StreamHelper.Save( stream, pineAppleStartRankIndex);
StreamHelper.Save( stream, pineAppleGetCnt);

// Save the number of optionals
byte optionalCount = 0 ;
// Writes a zero optional count, matching the trailing byte counted in GetLength.
StreamHelper.Save( stream, optionalCount ) ;

    return true ;
  }

	// Encoding without optional-data
	public Boolean SaveWithoutOptional ( BinaryWriter stream ) 
	{
    // Writes the same bytes as Save minus the final count byte, so its length is GetLength() - 1.
    StreamHelper.Save( stream, seqKey);
if( !userKey.Save( stream ) ) 
	{
		return	false ;
	}
StreamHelper.Save( stream, gameId);
StreamHelper.Save( stream, recommendChannelCode);
StreamHelper.Save( stream, startRankIndex);
StreamHelper.Save( stream, getCnt);
StreamHelper.Save( stream, pineAppleStartRankIndex);
StreamHelper.Save( stream, pineAppleGetCnt);
		return	true ;
	}

  // Decoding
  public Boolean Load ( BinaryReader stream, Boolean bRequareByteOrder )
  {
    // Decodes the fields in the order Save writes them, then reads the optional-count byte and
    // skips any entries it announces.
    if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) 
{
      return false ;
}

if(!userKey.Load( stream, bRequareByteOrder) ) 
	{
		return	false;
	}
if(!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out recommendChannelCode, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out getCnt, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out pineAppleStartRankIndex, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out pineAppleGetCnt, bRequareByteOrder)) 
{
      return false ;
}



  byte optionalCount = 0 ;
if(!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) 
{
      return false ;
}

for( uint index = 0 ; index < optionalCount ; ++index ) 
{
	// tagged length
ushort taggedLength = 0;
if(!StreamHelper.Load(stream, out taggedLength, bRequareByteOrder)) 
{
	return false ;
}

	// Uses the same tag rule as the other Load methods: header & 7 picks the skip width, so a
	// header of 0x0009 gives tag 1 and skips 2 bytes.
	ushort tag = ( ushort )( taggedLength & 0x0007 ) ;
	// 0 ~ 4 byte data
	if( tag == 0 ) // optional data is 0 byte long
	{
		// skip 1 byte
		StreamHelper.Skip( stream, 1 ) ;
	} else if( tag == 1 ) // optional data is 1 ~ 2 byte long
	{
		// skip 2 byte
		StreamHelper.Skip( stream, 2 ) ;
	} else if( tag == 2 ) // optional data is 3 ~ 4 byte long
	{
		// skip 4 byte
		StreamHelper.Skip( stream, 4 ) ;
	} else if( tag == 3 ) // optional data is 5 ~ 8 byte long
	{
		// skip 8 byte
		StreamHelper.Skip( stream, 8 ) ;
	} else if( tag == 4 ) // optional data is 9 ~ byte long
	{
		// skip length
		int skipLength = 0;
		// skip length
		if(!StreamHelper.Load(stream, out skipLength, bRequareByteOrder)) 
		{
		  return false ;
		}
		StreamHelper.Skip( stream, skipLength ) ;
	}
}

		return true ;
	}

	// Decoding without optional-data
	public Boolean LoadWithoutOptional ( BinaryReader stream, Boolean bRequareByteOrder ) 
	{
    // Stops after pineAppleGetCnt, so it reads only data from SaveWithoutOptional or the prefix of
    // a full Save.
    if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) 
{
      return false ;
}

if(!userKey.Load( stream, bRequareByteOrder) ) 
	{
		return	false;
	}
if(!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out recommendChannelCode, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out getCnt, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out pineAppleStartRankIndex, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out pineAppleGetCnt, bRequareByteOrder)) 
{
      return false ;
}

		return true ;
	}

  public override string ToString() 
	{
		System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection() ;
		if(!SaveJSON( Json_root )) 
		{ 
			return "{}" ; 
		} 
		return Json_root.ToString();
	}

  public Boolean SaveJSON (System.Net.Json.JsonObjectCollection Json_root)
  {
    // The JSON keys match the field names, and integer fields are widened to Int64 before being
    // added.
    Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (Int64)seqKey));
System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
if(!userKey.SaveJSON(Json_userKey)) {
  return false ;
}
Json_root.Add(Json_userKey);
Json_root.Add(new System.Net.Json.JsonStringValue("gameId", gameId));
Json_root.Add(new System.Net.Json.JsonNumericValue("recommendChannelCode", (Int64)recommendChannelCode));
Json_root.Add(new System.Net.Json.JsonNumericValue("startRankIndex", (Int64)startRankIndex));
Json_root.Add(new System.Net.Json.JsonNumericValue("getCnt", (Int64)getCnt));
Json_root.Add(new System.Net.Json.JsonNumericValue("pineAppleStartRankIndex", (Int64)pineAppleStartRankIndex));
Json_root.Add(new System.Net.Json.JsonNumericValue("pineAppleGetCnt", (Int64)pineAppleGetCnt));

    return true ;
  }

/// constant
	public static UInt32 msgid_ = 3580737747 ;
	/// <summary>
	/// GetMessageName returns this string and GetMessageId returns msgid_.
	/// </summary>
	public static String msgname_ = "ESS::CALVOBEX::CasinoStar::PineApple_GetTableListByRecommendChannel_Req";
} 
/// <summary>
/// Response to the recommend-channel request. It repeats the request's identifying fields and adds
/// errorCode, totals and two table lists, following the ranking response's layout with
/// recommendChannelCode in place of channelCode and type.
/// </summary>
public class PineApple_GetTableListByRecommendChannel_Res : IDarMsg 
{
  public UInt32 seqKey ; 
  public UInt32 errorCode ; 
  public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey() ; 
  public String gameId ; 
  public Int32 recommendChannelCode ; 
  public Int32 startRankIndex ; 
  public Int32 getCnt ; 
  public Int32 totTableCnt ; 
  public Telsavex.Quatano.Odin.HostManager.TableList tableList = new Telsavex.Quatano.Odin.HostManager.TableList() ; 

  public Int32 pineAppleStartRankIndex ; 
  public Int32 pineAppleGetCnt ; 
  public Int32 pineAppletotTableCnt ; 
  public Telsavex.Quatano.Odin.HostManager.TableList pineAppleTableList = new Telsavex.Quatano.Odin.HostManager.TableList() ; 


	// Constructor
	public PineApple_GetTableListByRecommendChannel_Res() {
		Init() ;
	}

	public UInt32 GetMessageId() {
		return msgid_ ;
	}

	public String GetMessageName() {
		return msgname_ ;
	}

	public void Init() {
		seqKey = 0 ;
		errorCode = 0 ;
		gameId = string.Empty;
		recommendChannelCode = 0 ;
		startRankIndex = 0 ;
		getCnt = 0 ;
		totTableCnt = 0 ;
		pineAppleStartRankIndex = 0 ;
		pineAppleGetCnt = 0 ;
		pineAppletotTableCnt = 0 ;
	}

  /// <summary>
  /// Also resets userKey and both table lists, which Init does not.
  /// </summary>
  public void Clear()
  {
    seqKey = 0 ;
    errorCode = 0 ;
    userKey.Clear() ;
    gameId = string.Empty;
    recommendChannelCode = 0 ;
    startRankIndex = 0 ;
    getCnt = 0 ;
    totTableCnt = 0 ;
    tableList.Clear() ;
    pineAppleStartRankIndex = 0 ;
    pineAppleGetCnt = 0 ;
    pineAppletotTableCnt = 0 ;
    pineAppleTableList.Clear() ;
  }

	// Object Factory Method
	public IDarMsg	NewInstance() {
		return new PineApple_GetTableListByRecommendChannel_Res() ;
	}

	// Length
	public Int32 GetLength() {
	// The fixed parts total 41 bytes: ten 4-byte slots plus the count byte. With a 4-byte gameId
	// and nested lengths u, t and p, the size is 45 + u + t + p.
	Int32  size = 0;
	// Add the length of the seqKey 4 byte
	size += sizeof( UInt32 ) ;
	// Add the length of the errorCode 4 byte
	size += sizeof( UInt32 ) ;
	// Add the length of the userKey 
	size += userKey.GetLength() ;
	// Add the length of the gameId 4 byte
	size += sizeof( Int32 ) ;
	size += StreamHelper.defaultEncoder_.GetByteCount( gameId ) ;
	// Add the length of the recommendChannelCode 4 byte
	size += sizeof( Int32 ) ;
	// Add the length of the startRankIndex 4 byte
	size += sizeof( Int32 ) ;
	// Add the length of the getCnt 4 byte
	size += sizeof( Int32 ) ;
	// Add the length of the totTableCnt 4 byte
	size += sizeof( Int32 ) ;
	// Add the length of the tableList 
	size += tableList.GetLength() ;
	// Add the length of the pineAppleStartRankIndex 4 byte
	size += sizeof( Int32 ) ;
	// Add the length of the pineAppleGetCnt 4 byte
	size += sizeof( Int32 ) ;
	// Add the length of the pineAppletotTableCnt 4 byte
	size += sizeof( Int32 ) ;
	// Add the length of the pineAppleTableList 
	size += pineAppleTableList.GetLength() ;
		size += sizeof( byte ) ;
		return size ;
	}

  // Encoding
  public Boolean Save (BinaryWriter stream )
  {
    // The order here must match Load, GetLength and the WithoutOptional variants exactly. Adding
    // or moving a field means changing all five in step.
    StreamHelper.Save( stream, seqKey);
StreamHelper.Save( stream, errorCode);
if( !userKey.Save( stream ) ) 
	{
		return	false ;
	}
StreamHelper.Save( stream, gameId);
StreamHelper.Save( stream, recommendChannelCode);
StreamHelper.Save( stream, startRankIndex);
StreamHelper.Save( stream, getCnt);
StreamHelper.Save( stream, totTableCnt);
if( !tableList.Save( stream ) ) 
	{
		return	false ;
	}
StreamHelper.Save( stream, pineAppleStartRankIndex);
StreamHelper.Save( stream, pineAppleGetCnt);
StreamHelper.Save( stream, pineAppletotTableCnt);
if( !pineAppleTableList.Save( stream ) ) 
	{
		return	false ;
	}

// Save the number of optionals
byte optionalCount = 0 ;
// Zero optional entries, so a full Save is always exactly one byte longer than
// SaveWithoutOptional.
StreamHelper.Save( stream, optionalCount ) ;

    return true ;
  }

	// Encoding without optional-data
	public Boolean SaveWithoutOptional ( BinaryWriter stream ) 
	{
    StreamHelper.Save( stream, seqKey);
StreamHelper.Save( stream, errorCode);
if( !userKey.Save( stream ) ) 
	{
		return	false ;
	}
StreamHelper.Save( stream, gameId);
StreamHelper.Save( stream, recommendChannelCode);
StreamHelper.Save( stream, startRankIndex);
StreamHelper.Save( stream, getCnt);
StreamHelper.Save( stream, totTableCnt);
if( !tableList.Save( stream ) ) 
	{
		return	false ;
	}
StreamHelper.Save( stream, pineAppleStartRankIndex);
StreamHelper.Save( stream, pineAppleGetCnt);
StreamHelper.Save( stream, pineAppletotTableCnt);
if( !pineAppleTableList.Save( stream ) ) 
	{
		return	false ;
	}
		return	true ;
	}

  // Decoding
  public Boolean Load ( BinaryReader stream, Boolean bRequareByteOrder )
  {
    // A false return can come from any field, including the nested userKey or either table list.
    if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) 
{
      return false ;
}

if(!userKey.Load( stream, bRequareByteOrder) ) 
	{
		return	false;
	}
if(!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out recommendChannelCode, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out getCnt, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out totTableCnt, bRequareByteOrder)) 
{
      return false ;
}

if(!tableList.Load( stream, bRequareByteOrder) ) 
	{
		return	false;
	}
if(!StreamHelper.Load(stream, out pineAppleStartRankIndex, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out pineAppleGetCnt, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out pineAppletotTableCnt, bRequareByteOrder)) 
{
      return false ;
}

if(!pineAppleTableList.Load( stream, bRequareByteOrder) ) 
	{
		return	false;
	}




  // Everything after pineAppleTableList is optional data, which this class reads only to step past
  // it.
  byte optionalCount = 0 ;
if(!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) 
{
      return false ;
}

for( uint index = 0 ; index < optionalCount ; ++index ) 
{
	// tagged length
ushort taggedLength = 0;
if(!StreamHelper.Load(stream, out taggedLength, bRequareByteOrder)) 
{
	return false ;
}

	// For example, a header of 0x000C gives tag 4, so a 4-byte length follows and that many
	// further bytes are skipped.
	ushort tag = ( ushort )( taggedLength & 0x0007 ) ;
	// 0 ~ 4 byte data
	if( tag == 0 ) // optional data is 0 byte long
	{
		// skip 1 byte
		StreamHelper.Skip( stream, 1 ) ;
	} else if( tag == 1 ) // optional data is 1 ~ 2 byte long
	{
		// skip 2 byte
		StreamHelper.Skip( stream, 2 ) ;
	} else if( tag == 2 ) // optional data is 3 ~ 4 byte long
	{
		// skip 4 byte
		StreamHelper.Skip( stream, 4 ) ;
	} else if( tag == 3 ) // optional data is 5 ~ 8 byte long
	{
		// skip 8 byte
		StreamHelper.Skip( stream, 8 ) ;
	} else if( tag == 4 ) // optional data is 9 ~ byte long
	{
		// skip length
		int skipLength = 0;
		// skip length
		if(!StreamHelper.Load(stream, out skipLength, bRequareByteOrder)) 
		{
		  return false ;
		}
		StreamHelper.Skip( stream, skipLength ) ;
	}
}

		return true ;
	}

	// Decoding without optional-data
	public Boolean LoadWithoutOptional ( BinaryReader stream, Boolean bRequareByteOrder ) 
	{
    // Does not read the trailing count byte, so it matches SaveWithoutOptional output only.
    if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) 
{
      return false ;
}

if(!userKey.Load( stream, bRequareByteOrder) ) 
	{
		return	false;
	}
if(!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out recommendChannelCode, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out getCnt, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out totTableCnt, bRequareByteOrder)) 
{
      return false ;
}

if(!tableList.Load( stream, bRequareByteOrder) ) 
	{
		return	false;
	}
if(!StreamHelper.Load(stream, out pineAppleStartRankIndex, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out pineAppleGetCnt, bRequareByteOrder)) 
{
      return false ;
}

if(!StreamHelper.Load(stream, out pineAppletotTableCnt, bRequareByteOrder)) 
{
      return false ;
}

if(!pineAppleTableList.Load( stream, bRequareByteOrder) ) 
	{
		return	false;
	}

		return true ;
	}

  public override string ToString() 
	{
		// Returns {} if any nested SaveJSON fails.
		System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection() ;
		if(!SaveJSON( Json_root )) 
		{ 
			return "{}" ; 
		} 
		return Json_root.ToString();
	}

  public Boolean SaveJSON (System.Net.Json.JsonObjectCollection Json_root)
  {
    // seqKey and errorCode are unsigned, and the Int64 cast keeps their full range positive in the
    // JSON.
    Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (Int64)seqKey));
Json_root.Add(new System.Net.Json.JsonNumericValue("errorCode", (Int64)errorCode));
System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
if(!userKey.SaveJSON(Json_userKey)) {
  return false ;
}
Json_root.Add(Json_userKey);
Json_root.Add(new System.Net.Json.JsonStringValue("gameId", gameId));
Json_root.Add(new System.Net.Json.JsonNumericValue("recommendChannelCode", (Int64)recommendChannelCode));
Json_root.Add(new System.Net.Json.JsonNumericValue("startRankIndex", (Int64)startRankIndex));
Json_root.Add(new System.Net.Json.JsonNumericValue("getCnt", (Int64)getCnt));
Json_root.Add(new System.Net.Json.JsonNumericValue("totTableCnt", (Int64)totTableCnt));
System.Net.Json.JsonObjectCollection Json_tableList = new System.Net.Json.JsonObjectCollection("tableList");
if(!tableList.SaveJSON(Json_tableList)) {
  return false ;
}
Json_root.Add(Json_tableList);
Json_root.Add(new System.Net.Json.JsonNumericValue("pineAppleStartRankIndex", (Int64)pineAppleStartRankIndex));
Json_root.Add(new System.Net.Json.JsonNumericValue("pineAppleGetCnt", (Int64)pineAppleGetCnt));
Json_root.Add(new System.Net.Json.JsonNumericValue("pineAppletotTableCnt", (Int64)pineAppletotTableCnt));
System.Net.Json.JsonObjectCollection Json_pineAppleTableList = new System.Net.Json.JsonObjectCollection("pineAppleTableList");
if(!pineAppleTableList.SaveJSON(Json_pineAppleTableList)) {
  return false ;
}
Json_root.Add(Json_pineAppleTableList);

    return true ;
  }

/// constant
	public static UInt32 msgid_ = 3452858501 ;
	/// <summary>
	/// GetMessageName returns this string and GetMessageId returns msgid_; both are static and
	/// shared by all instances.
	/// </summary>
	public static String msgname_ = "ESS::CALVOBEX::CasinoStar::PineApple_GetTableListByRecommendChannel_Res";
} 
} // Namespace
