/*
 * Defines six request and response messages for friend lookups and recommended-table queries, each
 * able to write itself to a binary stream, read itself back, and render itself as JSON text. Each
 * class writes its mandatory fields in a fixed order, either through StreamHelper or through the
 * nested object's own Save, then appends one count byte for optional data items. Load reads the
 * same order and then steps over as many optional items as that count announces. GetLength adds up
 * the sizes of the same fields Save writes, plus one byte for the count. The WithoutOptional pair
 * leaves out the count byte on both sides, so a stream must be read by the variant that matches
 * the one that wrote it.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar {
/// <summary>
/// Request holding a sequence key and a user key; on the wire it is seqKey (4 bytes), the UserKey
/// encoding, then a count byte that Save always sets to zero.
/// </summary>
public class GetFBFriends_Req : IDarMsg
{
	/// <summary>
	/// Sequence key, written first and read first; every response class here also puts its own
	/// seqKey first.
	/// </summary>
	public uint seqKey;
	public Telsavex.Quatano.Odin.UserManager.UserKey userKey;
	public GetFBFriends_Req()
	{
		// The nested key is created before Init runs, and Save, Load, Clear, GetLength and
		// SaveJSON all call into it directly, so it must not be replaced with null.
		userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		Init();
	}
	//------------------------------------------------------
	public uint GetMessageId() { return msgid_; }
	//------------------------------------------------------
	public string GetMessageName() { return msgname_; }
	//------------------------------------------------------
	public void Init()
	{
		// Init resets only the scalar field; the nested userKey is left as the constructor made
		// it.
		seqKey = (uint)0;
	}
	//------------------------------------------------------
	public void Clear()
	{
		seqKey = (uint)0;

		// Unlike Init, Clear also empties the nested key, so a reused instance carries no leftover
		// values.
		userKey.Clear();
	}
	//------------------------------------------------------
	public IDarMsg NewInstance()
	{
		// Returns a new blank object, not a copy of this one; a holder of an IDarMsg can use it to
		// get an empty message of the same type to Load into.
		return new GetFBFriends_Req();
	}
	//------------------------------------------------------
	public int GetLength()
	{
		// The total follows Save's order: seqKey 4 bytes, then userKey's own length, then 1 for
		// the optional-item count. With a 12-byte userKey the result is 4 + 12 + 1 = 17.
		int msgSize = 0;

		{
			msgSize = msgSize + 4;

		}
		{
			msgSize = msgSize + userKey.GetLength();

		}

		//mandatory data

		
		msgSize += 1;
		//------------------------
		return msgSize;
	}

	//-------------------------------------------------------------------------
	public bool Save(System.IO.BinaryWriter stream)
	{
		// Load reads fields back in exactly this order, so reordering either side breaks decoding.
		StreamHelper.Save(stream, seqKey);

		// A failing nested Save returns false at once; the 4 bytes already written for seqKey stay
		// in the stream.
		if(userKey.Save(stream) == false) return false;

		
		byte __val00__;

		// This message defines no optional items, so the count is always zero and nothing follows
		// it.
		__val00__ = 0; // data item
	
		StreamHelper.Save(stream, __val00__);//enumerate

		//------------------------
		return true;
	}

	//-------------------------------------------------------------------------
	public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
	{
		// Same mandatory fields as Save but no count byte, so the output has one byte fewer than
		// GetLength counts; it must be read back with LoadWithoutOptional.
		StreamHelper.Save(stream, seqKey);

		if(userKey.Save(stream) == false) return false;

		

		//------------------------
		
		return true;
	}

	//-------------------------------------------------------------------------
	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		// Each step returns false on the first failed read, and fields read before that keep their
		// new values, so a failed Load leaves the object partly overwritten.
		if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;

		if (userKey.Load(stream, bRequareByteOrder) == false) return false;

		
		byte __byBitFlag00__;

		// Number of optional items the sender appended, from 0 to 255; this class keeps none of
		// them but must read past them so the stream ends after the whole message.
		if (StreamHelper.Load(stream, out __byBitFlag00__, bRequareByteOrder) == false) return false;
		//enumerate
		for (uint __i00__ = 0; __i00__ < __byBitFlag00__; __i00__++)
		{

			ushort usDataTypeIndex;
			ushort usDataType;

			// Each item begins with a 16-bit tag, read with the same byte-order flag as the
			// fields.
			if (StreamHelper.Load(stream, out usDataTypeIndex, bRequareByteOrder) == false) return false;


			// Only the low three bits choose the item's size class; higher bits are ignored. A tag
			// of 0x0012 gives 2, so 4 bytes are stepped over; 0x0014 gives 4, a length-prefixed
			// block.
			usDataType = (ushort)(usDataTypeIndex & 0x0007);

			
			switch(usDataType)
			{
				case 0:
				{
					StreamHelper.Skip(stream, 1);
					//byte 
					break;
				}
				case 1:
				{
					StreamHelper.Skip(stream, 2);
					//short + ushort
					break;
				}
				case 2:
				{
					StreamHelper.Skip(stream, 4);
					//int + uint + float
					break;
				}
				case 3:
				{
					StreamHelper.Skip(stream, 8);
					//long + ulong + double
					break;
				}
				case 4:
				{
					int nBlockSize = 0;

					// A block item carries a 4-byte length read with the byte-order flag, then
					// that many bytes of payload; a 10-byte block uses 2 + 4 + 10 = 16 bytes
					// including its tag.
					if (StreamHelper.Load(stream, out nBlockSize, bRequareByteOrder) == false) return false;

					StreamHelper.Skip(stream, nBlockSize);

					break;
				}
			}
		}
		//------------------------

		
		return true;
	}
	
	//-------------------------------------------------------------------------
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		// Reads only the mandatory fields and expects no count byte after them, matching streams
		// written by SaveWithoutOptional.
		if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;

		if (userKey.Load(stream, bRequareByteOrder) == false) return false;

		
		//------------------------

		
		return true;
	}

	//-------------------------------------------------------------------------
	public override string ToString()
	{
		// Fills a fresh collection through SaveJSON; if any nested SaveJSON fails, the text
		// returned is "{}" rather than a partial object.
		JsonObjectCollection Json_root = new JsonObjectCollection();

		if (SaveJSON(Json_root) == false) return "{}";



		return Json_root.ToString();
	}
	//-------------------------------------------------------------------------
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		// The uint is widened to long so values above the int range, such as 4000000000, stay
		// positive in the JSON number.
		Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));

		{
			// The nested key becomes a named child object, giving text shaped like
			// {"seqKey":..,"userKey":{..}}.
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			// On failure the child is never added, but entries already added to Json_root remain,
			// so a caller passing its own collection can be left with a partial object.
			if (userKey.SaveJSON(Json_userKey) == false) return false;

			Json_root.Add(Json_userKey);

		}

		



		return true;
	}




	/// <summary>
	/// Identifier returned by GetMessageId; being a public static field, assigning to it changes
	/// the id seen by every instance of this class.
	/// </summary>
	public static uint msgid_ = 3463148841;
	/// <summary>
	/// Name returned by GetMessageName, built from "::"-separated segments.
	/// </summary>
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetFBFriends_Req";
};

//==============================================================================================


public class GetFBFriends_Res : IDarMsg
{
	/// <summary>
	/// Wire order for this response: seqKey, errorCode, userKey, gameUserList, then the count byte.
	/// </summary>
	public uint seqKey;
	/// <summary>
	/// Status of the response as a 32-bit value; Init and Clear set it to 0.
	/// </summary>
	public uint errorCode;
	public Telsavex.Quatano.Odin.UserManager.UserKey userKey;
	/// <summary>
	/// Nested list whose size and encoding come from GameUserList itself; it is the last mandatory
	/// field before the count byte.
	/// </summary>
	public Telsavex.Quatano.Odin.UserManager.GameUserList gameUserList;
	public GetFBFriends_Res()
	{
		userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		// Both nested members exist before Init, which touches only seqKey and errorCode.
		gameUserList = new Telsavex.Quatano.Odin.UserManager.GameUserList();
		Init();
	}
	//------------------------------------------------------
	public uint GetMessageId() { return msgid_; }
	//------------------------------------------------------
	public string GetMessageName() { return msgname_; }
	//------------------------------------------------------
	public void Init()
	{
		seqKey = (uint)0;
		errorCode = (uint)0;
	}
	//------------------------------------------------------
	public void Clear()
	{
		seqKey = (uint)0;
		errorCode = (uint)0;

		userKey.Clear();
		gameUserList.Clear();
	}
	//------------------------------------------------------
	public IDarMsg NewInstance()
	{
		return new GetFBFriends_Res();
	}
	//------------------------------------------------------
	public int GetLength()
	{
		// Two fixed 4-byte fields, both nested lengths, then 1: with a 12-byte userKey and a
		// 30-byte gameUserList, 4 + 4 + 12 + 30 + 1 = 51.
		int msgSize = 0;

		{
			msgSize = msgSize + 4;

		}
		{
			msgSize = msgSize + 4;

		}
		{
			msgSize = msgSize + userKey.GetLength();

		}
		{
			msgSize = msgSize + gameUserList.GetLength();

		}

		//mandatory data

		
		msgSize += 1;
		//------------------------
		return msgSize;
	}

	//-------------------------------------------------------------------------
	public bool Save(System.IO.BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);

		// errorCode comes right after seqKey and before any nested data, so both fixed-size fields
		// sit at the start of the message.
		StreamHelper.Save(stream, errorCode);

		if(userKey.Save(stream) == false) return false;

		// A failure here returns false after seqKey, errorCode and userKey are already written,
		// with no count byte after them.
		if(gameUserList.Save(stream) == false) return false;

		
		byte __val00__;

		// Always zero, so a Load of this output runs the skip loop no times.
		__val00__ = 0; // data item
	
		StreamHelper.Save(stream, __val00__);//enumerate

		//------------------------
		return true;
	}

	//-------------------------------------------------------------------------
	public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
	{
		// Produces Save's output minus its final count byte.
		StreamHelper.Save(stream, seqKey);

		StreamHelper.Save(stream, errorCode);

		if(userKey.Save(stream) == false) return false;

		if(gameUserList.Save(stream) == false) return false;

		

		//------------------------
		
		return true;
	}

	//-------------------------------------------------------------------------
	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;

		// errorCode is read before either nested object, matching Save.
		if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false) return false;

		if (userKey.Load(stream, bRequareByteOrder) == false) return false;

		if (gameUserList.Load(stream, bRequareByteOrder) == false) return false;

		
		byte __byBitFlag00__;

		// The count byte is read only after gameUserList has consumed all of its own bytes; if a
		// nested Load read too few or too many, this byte would come from the wrong place.
		if (StreamHelper.Load(stream, out __byBitFlag00__, bRequareByteOrder) == false) return false;
		//enumerate
		for (uint __i00__ = 0; __i00__ < __byBitFlag00__; __i00__++)
		{

			ushort usDataTypeIndex;
			ushort usDataType;

			if (StreamHelper.Load(stream, out usDataTypeIndex, bRequareByteOrder) == false) return false;


			// Same tag rule as the request: only bits 0 to 2 choose how many bytes to step over.
			usDataType = (ushort)(usDataTypeIndex & 0x0007);

			
			switch(usDataType)
			{
				case 0:
				{
					StreamHelper.Skip(stream, 1);
					//byte 
					break;
				}
				case 1:
				{
					StreamHelper.Skip(stream, 2);
					//short + ushort
					break;
				}
				case 2:
				{
					StreamHelper.Skip(stream, 4);
					//int + uint + float
					break;
				}
				case 3:
				{
					StreamHelper.Skip(stream, 8);
					//long + ulong + double
					break;
				}
				case 4:
				{
					int nBlockSize = 0;

					// The block length is a signed 4-byte value handed unchanged to Skip.
					if (StreamHelper.Load(stream, out nBlockSize, bRequareByteOrder) == false) return false;

					StreamHelper.Skip(stream, nBlockSize);

					break;
				}
			}
		}
		//------------------------

		
		return true;
	}
	
	//-------------------------------------------------------------------------
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		// A stream from SaveWithoutOptional has no count byte, so reading it with Load would take
		// the next byte in the stream as the count.
		if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;

		if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false) return false;

		if (userKey.Load(stream, bRequareByteOrder) == false) return false;

		if (gameUserList.Load(stream, bRequareByteOrder) == false) return false;

		
		//------------------------

		
		return true;
	}

	//-------------------------------------------------------------------------
	public override string ToString()
	{
		// Same JSON path as the request; errorCode appears as a number next to seqKey.
		JsonObjectCollection Json_root = new JsonObjectCollection();

		if (SaveJSON(Json_root) == false) return "{}";



		return Json_root.ToString();
	}
	//-------------------------------------------------------------------------
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
		// Widened to long like seqKey, so large status values are not printed as negative.
		Json_root.Add(new JsonNumericValue("errorCode", (long)errorCode));

		{
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (userKey.SaveJSON(Json_userKey) == false) return false;

			Json_root.Add(Json_userKey);

		}
		{
			JsonObjectCollection Json_gameUserList = new JsonObjectCollection("gameUserList");
			// gameUserList is added after userKey, so the JSON keys follow wire order.
			if (gameUserList.SaveJSON(Json_gameUserList) == false) return false;

			Json_root.Add(Json_gameUserList);

		}

		



		return true;
	}




	/// <summary>
	/// Distinct from the request's id, so a request and its response are told apart by
	/// GetMessageId.
	/// </summary>
	public static uint msgid_ = 996280252;
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetFBFriends_Res";
};

//==============================================================================================


public class GetFriendChannelRecommendedTableInfo_Req : IDarMsg
{
	/// <summary>
	/// Sequence key; in this message userKey, not gameId, comes right after it on the wire.
	/// </summary>
	public uint seqKey;
	/// <summary>
	/// Variable-length text; its size on the wire is 4 bytes plus its encoded byte count.
	/// </summary>
	public string gameId;
	public int recommendChannelCode;
	/// <summary>
	/// Second 4-byte signed value, written after recommendChannelCode.
	/// </summary>
	public int recommandType;
	public Telsavex.Quatano.Odin.UserManager.UserKey userKey;
	/// <summary>
	/// Nested list of keys, the last mandatory field before the count byte.
	/// </summary>
	public Telsavex.Quatano.Odin.UserManager.UserKeyList targetUserKeyList;
	public GetFriendChannelRecommendedTableInfo_Req()
	{
		userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		// Both nested objects are created before Init, which resets only seqKey, gameId and the
		// two ints.
		targetUserKeyList = new Telsavex.Quatano.Odin.UserManager.UserKeyList();
		Init();
	}
	//------------------------------------------------------
	public uint GetMessageId() { return msgid_; }
	//------------------------------------------------------
	public string GetMessageName() { return msgname_; }
	//------------------------------------------------------
	public void Init()
	{
		seqKey = (uint)0;
		// Starts as string.Empty, so a fresh object has a non-null string for GetLength to measure
		// and Save to write.
		gameId = string.Empty;
		recommendChannelCode = (int)0;
		recommandType = (int)0;
	}
	//------------------------------------------------------
	public void Clear()
	{
		seqKey = (uint)0;

		// Clear resets fields in wire order, while Init lists them in declaration order; both
		// reach the same values.
		userKey.Clear();
		gameId = string.Empty;
		recommendChannelCode = (int)0;
		recommandType = (int)0;

		targetUserKeyList.Clear();
	}
	//------------------------------------------------------
	public IDarMsg NewInstance()
	{
		return new GetFriendChannelRecommendedTableInfo_Req();
	}
	//------------------------------------------------------
	public int GetLength()
	{
		// Sum in wire order. With a 12-byte userKey, a gameId that encodes to 5 bytes and a
		// 20-byte targetUserKeyList: 4 + 12 + (4 + 5) + 4 + 4 + 20 + 1 = 54.
		int msgSize = 0;

		{
			msgSize = msgSize + 4;

		}
		{
			msgSize = msgSize + userKey.GetLength();

		}
		{
			msgSize = msgSize + 4;
			// The byte count comes from StreamHelper.defaultEncoder_, so the reported length
			// depends on that encoder, not on gameId.Length; a character that encodes to several
			// bytes counts several times.
			msgSize = msgSize + StreamHelper.defaultEncoder_.GetByteCount(gameId);

		}
		{
			msgSize = msgSize + 4;

		}
		{
			msgSize = msgSize + 4;

		}
		{
			msgSize = msgSize + targetUserKeyList.GetLength();

		}

		//mandatory data

		
		msgSize += 1;
		//------------------------
		return msgSize;
	}

	//-------------------------------------------------------------------------
	public bool Save(System.IO.BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);

		if(userKey.Save(stream) == false) return false;

		// gameId is written after userKey even though it is declared before it; Load follows this
		// wire order.
		StreamHelper.Save(stream, gameId);

		// The two ints go out back to back, 4 bytes each.
		StreamHelper.Save(stream, recommendChannelCode);

		StreamHelper.Save(stream, recommandType);

		// Nested list saved last among the mandatory fields; a false result stops Save before the
		// count byte.
		if(targetUserKeyList.Save(stream) == false) return false;

		
		byte __val00__;

		__val00__ = 0; // data item
	
		// No optional items are defined, so the count is zero.
		StreamHelper.Save(stream, __val00__);//enumerate

		//------------------------
		return true;
	}

	//-------------------------------------------------------------------------
	public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
	{
		// Same six fields as Save without the count byte.
		StreamHelper.Save(stream, seqKey);

		if(userKey.Save(stream) == false) return false;

		StreamHelper.Save(stream, gameId);

		StreamHelper.Save(stream, recommendChannelCode);

		StreamHelper.Save(stream, recommandType);

		if(targetUserKeyList.Save(stream) == false) return false;

		

		//------------------------
		
		return true;
	}

	//-------------------------------------------------------------------------
	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		// Reads in wire order: seqKey, userKey, gameId, the two ints, then the list.
		if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;

		if (userKey.Load(stream, bRequareByteOrder) == false) return false;

		// gameId is read through StreamHelper with the same byte-order flag as the numeric fields.
		if (StreamHelper.Load(stream, out gameId, bRequareByteOrder) == false) return false;

		if (StreamHelper.Load(stream, out recommendChannelCode, bRequareByteOrder) == false) return false;

		if (StreamHelper.Load(stream, out recommandType, bRequareByteOrder) == false) return false;

		if (targetUserKeyList.Load(stream, bRequareByteOrder) == false) return false;

		
		byte __byBitFlag00__;

		// Read only after targetUserKeyList finishes, so it must be the byte that directly follows
		// the list.
		if (StreamHelper.Load(stream, out __byBitFlag00__, bRequareByteOrder) == false) return false;
		//enumerate
		for (uint __i00__ = 0; __i00__ < __byBitFlag00__; __i00__++)
		{

			ushort usDataTypeIndex;
			ushort usDataType;

			if (StreamHelper.Load(stream, out usDataTypeIndex, bRequareByteOrder) == false) return false;


			// Tag bits above the low three play no part in how far this loop advances.
			usDataType = (ushort)(usDataTypeIndex & 0x0007);

			
			switch(usDataType)
			{
				case 0:
				{
					StreamHelper.Skip(stream, 1);
					//byte 
					break;
				}
				case 1:
				{
					StreamHelper.Skip(stream, 2);
					//short + ushort
					break;
				}
				case 2:
				{
					StreamHelper.Skip(stream, 4);
					//int + uint + float
					break;
				}
				case 3:
				{
					StreamHelper.Skip(stream, 8);
					//long + ulong + double
					break;
				}
				case 4:
				{
					int nBlockSize = 0;

					// A block's length prefix is read with the byte-order flag like the fields.
					if (StreamHelper.Load(stream, out nBlockSize, bRequareByteOrder) == false) return false;

					StreamHelper.Skip(stream, nBlockSize);

					break;
				}
			}
		}
		//------------------------

		
		return true;
	}
	
	//-------------------------------------------------------------------------
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		// Pairs with SaveWithoutOptional; no count byte is read.
		if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;

		if (userKey.Load(stream, bRequareByteOrder) == false) return false;

		if (StreamHelper.Load(stream, out gameId, bRequareByteOrder) == false) return false;

		if (StreamHelper.Load(stream, out recommendChannelCode, bRequareByteOrder) == false) return false;

		if (StreamHelper.Load(stream, out recommandType, bRequareByteOrder) == false) return false;

		if (targetUserKeyList.Load(stream, bRequareByteOrder) == false) return false;

		
		//------------------------

		
		return true;
	}

	//-------------------------------------------------------------------------
	public override string ToString()
	{
		// A failed nested SaveJSON gives "{}" even though the scalar fields could have been shown.
		JsonObjectCollection Json_root = new JsonObjectCollection();

		if (SaveJSON(Json_root) == false) return "{}";



		return Json_root.ToString();
	}
	//-------------------------------------------------------------------------
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));

		{
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (userKey.SaveJSON(Json_userKey) == false) return false;

			Json_root.Add(Json_userKey);

		}
		// gameId is a JSON string; the two ints are already signed and go in as numbers without
		// widening.
		Json_root.Add(new JsonStringValue("gameId", gameId));
		Json_root.Add(new JsonNumericValue("recommendChannelCode", recommendChannelCode));
		Json_root.Add(new JsonNumericValue("recommandType", recommandType));

		{
			// targetUserKeyList becomes a named child object, added last to match wire order.
			JsonObjectCollection Json_targetUserKeyList = new JsonObjectCollection("targetUserKeyList");
			if (targetUserKeyList.SaveJSON(Json_targetUserKeyList) == false) return false;

			Json_root.Add(Json_targetUserKeyList);

		}

		



		return true;
	}




	/// <summary>
	/// Message id constant, paired with the name below.
	/// </summary>
	public static uint msgid_ = 3832028822;
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetFriendChannelRecommendedTableInfo_Req";
};

//==============================================================================================


public class GetFriendChannelRecommendedTableInfo_Res : IDarMsg
{
	/// <summary>
	/// Echoed sequence key, first on the wire.
	/// </summary>
	public uint seqKey;
	public uint errorCode;
	/// <summary>
	/// 64-bit table identifier, 8 bytes on the wire and written to JSON as text.
	/// </summary>
	public long tableUid;
	public Telsavex.Quatano.Odin.UserManager.UserKey userKey;
	public GetFriendChannelRecommendedTableInfo_Res()
	{
		// Only userKey is nested here; the other three fields are value types.
		userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		Init();
	}
	//------------------------------------------------------
	public uint GetMessageId() { return msgid_; }
	//------------------------------------------------------
	public string GetMessageName() { return msgname_; }
	//------------------------------------------------------
	public void Init()
	{
		seqKey = (uint)0;
		errorCode = (uint)0;
		// Init and Clear both zero tableUid.
		tableUid = (long)0;
	}
	//------------------------------------------------------
	public void Clear()
	{
		seqKey = (uint)0;
		errorCode = (uint)0;

		userKey.Clear();
		// Clear handles userKey before tableUid, following wire order.
		tableUid = (long)0;
	}
	//------------------------------------------------------
	public IDarMsg NewInstance()
	{
		return new GetFriendChannelRecommendedTableInfo_Res();
	}
	//------------------------------------------------------
	public int GetLength()
	{
		// With a 12-byte userKey: 4 + 4 + 12 + 8 + 1 = 29.
		int msgSize = 0;

		{
			msgSize = msgSize + 4;

		}
		{
			msgSize = msgSize + 4;

		}
		{
			msgSize = msgSize + userKey.GetLength();

		}
		{
			// tableUid is a long, so it adds 8 rather than 4.
			msgSize = msgSize + 8;

		}

		//mandatory data

		
		msgSize += 1;
		//------------------------
		return msgSize;
	}

	//-------------------------------------------------------------------------
	public bool Save(System.IO.BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);

		StreamHelper.Save(stream, errorCode);

		if(userKey.Save(stream) == false) return false;

		// tableUid is the only field after the nested key and the last one before the count byte.
		StreamHelper.Save(stream, tableUid);

		
		byte __val00__;

		__val00__ = 0; // data item
	
		// Count of optional items, always zero here.
		StreamHelper.Save(stream, __val00__);//enumerate

		//------------------------
		return true;
	}

	//-------------------------------------------------------------------------
	public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
	{
		// Four mandatory fields and no count byte.
		StreamHelper.Save(stream, seqKey);

		StreamHelper.Save(stream, errorCode);

		if(userKey.Save(stream) == false) return false;

		StreamHelper.Save(stream, tableUid);

		

		//------------------------
		
		return true;
	}

	//-------------------------------------------------------------------------
	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;

		if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false) return false;

		if (userKey.Load(stream, bRequareByteOrder) == false) return false;

		// tableUid is read after userKey, so a userKey read that stops early or runs over shifts
		// where these 8 bytes come from.
		if (StreamHelper.Load(stream, out tableUid, bRequareByteOrder) == false) return false;

		
		byte __byBitFlag00__;

		// Up to 255 optional items can follow; each one is stepped over, none kept.
		if (StreamHelper.Load(stream, out __byBitFlag00__, bRequareByteOrder) == false) return false;
		//enumerate
		for (uint __i00__ = 0; __i00__ < __byBitFlag00__; __i00__++)
		{

			ushort usDataTypeIndex;
			ushort usDataType;

			if (StreamHelper.Load(stream, out usDataTypeIndex, bRequareByteOrder) == false) return false;


			// A tag whose low bits are 3 means an 8-byte item.
			usDataType = (ushort)(usDataTypeIndex & 0x0007);

			
			switch(usDataType)
			{
				case 0:
				{
					StreamHelper.Skip(stream, 1);
					//byte 
					break;
				}
				case 1:
				{
					StreamHelper.Skip(stream, 2);
					//short + ushort
					break;
				}
				case 2:
				{
					StreamHelper.Skip(stream, 4);
					//int + uint + float
					break;
				}
				case 3:
				{
					StreamHelper.Skip(stream, 8);
					//long + ulong + double
					break;
				}
				case 4:
				{
					int nBlockSize = 0;

					// Returns false if the 4-byte block length cannot be read, leaving fields
					// already loaded in place.
					if (StreamHelper.Load(stream, out nBlockSize, bRequareByteOrder) == false) return false;

					StreamHelper.Skip(stream, nBlockSize);

					break;
				}
			}
		}
		//------------------------

		
		return true;
	}
	
	//-------------------------------------------------------------------------
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		// Reads the same four fields, expecting no count byte.
		if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;

		if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false) return false;

		if (userKey.Load(stream, bRequareByteOrder) == false) return false;

		if (StreamHelper.Load(stream, out tableUid, bRequareByteOrder) == false) return false;

		
		//------------------------

		
		return true;
	}

	//-------------------------------------------------------------------------
	public override string ToString()
	{
		// JSON rendering through SaveJSON, "{}" on nested failure.
		JsonObjectCollection Json_root = new JsonObjectCollection();

		if (SaveJSON(Json_root) == false) return "{}";



		return Json_root.ToString();
	}
	//-------------------------------------------------------------------------
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
		Json_root.Add(new JsonNumericValue("errorCode", (long)errorCode));

		{
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (userKey.SaveJSON(Json_userKey) == false) return false;

			Json_root.Add(Json_userKey);

		}
		// tableUid is written as decimal text rather than a number, so readers that parse JSON
		// numbers as doubles still get every digit; 9007199254740993 stays exact as text.
		Json_root.Add(new JsonStringValue("tableUid", tableUid.ToString()));

		



		return true;
	}




	/// <summary>
	/// Response id, read by GetMessageId.
	/// </summary>
	public static uint msgid_ = 3175465153;
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetFriendChannelRecommendedTableInfo_Res";
};

//==============================================================================================


public class GetFriendGameInfo_Req : IDarMsg
{
	/// <summary>
	/// Sequence key, first on the wire.
	/// </summary>
	public uint seqKey;
	/// <summary>
	/// Identifier of type UserId rather than the UserKey used by the other messages here.
	/// </summary>
	public Telsavex.Quatano.Odin.UserManager.UserId userId;
	/// <summary>
	/// Two lists of the same type, saved and loaded back to back; their order tells them apart,
	/// since neither carries a marker of its own.
	/// </summary>
	public Telsavex.Quatano.Odin.UserManager.UserIdList useAppFriendList;
	public Telsavex.Quatano.Odin.UserManager.UserIdList notUseAppFriendList;
	public GetFriendGameInfo_Req()
	{
		userId = new Telsavex.Quatano.Odin.UserManager.UserId();
		useAppFriendList = new Telsavex.Quatano.Odin.UserManager.UserIdList();
		// All three nested objects are created before Init, which only zeroes seqKey.
		notUseAppFriendList = new Telsavex.Quatano.Odin.UserManager.UserIdList();
		Init();
	}
	//------------------------------------------------------
	public uint GetMessageId() { return msgid_; }
	//------------------------------------------------------
	public string GetMessageName() { return msgname_; }
	//------------------------------------------------------
	public void Init()
	{
		seqKey = (uint)0;
	}
	//------------------------------------------------------
	public void Clear()
	{
		seqKey = (uint)0;

		// Clear empties all three nested objects as well as seqKey.
		userId.Clear();
		useAppFriendList.Clear();
		notUseAppFriendList.Clear();
	}
	//------------------------------------------------------
	public IDarMsg NewInstance()
	{
		return new GetFriendGameInfo_Req();
	}
	//------------------------------------------------------
	public int GetLength()
	{
		// With a 10-byte userId and lists of 22 and 6 bytes: 4 + 10 + 22 + 6 + 1 = 43.
		int msgSize = 0;

		{
			msgSize = msgSize + 4;

		}
		{
			msgSize = msgSize + userId.GetLength();

		}
		{
			msgSize = msgSize + useAppFriendList.GetLength();

		}
		{
			msgSize = msgSize + notUseAppFriendList.GetLength();

		}

		//mandatory data

		
		msgSize += 1;
		//------------------------
		return msgSize;
	}

	//-------------------------------------------------------------------------
	public bool Save(System.IO.BinaryWriter stream)
	{
		// Wire order: seqKey, userId, useAppFriendList, notUseAppFriendList, count byte.
		StreamHelper.Save(stream, seqKey);

		if(userId.Save(stream) == false) return false;

		// Swapping these two calls, or the matching Load calls, would make each list read the
		// other's bytes without any error.
		if(useAppFriendList.Save(stream) == false) return false;

		if(notUseAppFriendList.Save(stream) == false) return false;

		
		byte __val00__;

		__val00__ = 0; // data item
	
		// Zero items, so a reader's skip loop does nothing.
		StreamHelper.Save(stream, __val00__);//enumerate

		//------------------------
		return true;
	}

	//-------------------------------------------------------------------------
	public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
	{
		// Three nested saves and no count byte.
		StreamHelper.Save(stream, seqKey);

		if(userId.Save(stream) == false) return false;

		if(useAppFriendList.Save(stream) == false) return false;

		if(notUseAppFriendList.Save(stream) == false) return false;

		

		//------------------------
		
		return true;
	}

	//-------------------------------------------------------------------------
	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		// Reads the two lists in the same order Save wrote them.
		if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;

		if (userId.Load(stream, bRequareByteOrder) == false) return false;

		if (useAppFriendList.Load(stream, bRequareByteOrder) == false) return false;

		if (notUseAppFriendList.Load(stream, bRequareByteOrder) == false) return false;

		
		byte __byBitFlag00__;

		// The byte that follows notUseAppFriendList is read as the optional-item count.
		if (StreamHelper.Load(stream, out __byBitFlag00__, bRequareByteOrder) == false) return false;
		//enumerate
		for (uint __i00__ = 0; __i00__ < __byBitFlag00__; __i00__++)
		{

			ushort usDataTypeIndex;
			ushort usDataType;

			if (StreamHelper.Load(stream, out usDataTypeIndex, bRequareByteOrder) == false) return false;


			// The low three bits of the tag pick one of the five size classes the switch handles.
			usDataType = (ushort)(usDataTypeIndex & 0x0007);

			
			switch(usDataType)
			{
				case 0:
				{
					StreamHelper.Skip(stream, 1);
					//byte 
					break;
				}
				case 1:
				{
					StreamHelper.Skip(stream, 2);
					//short + ushort
					break;
				}
				case 2:
				{
					StreamHelper.Skip(stream, 4);
					//int + uint + float
					break;
				}
				case 3:
				{
					StreamHelper.Skip(stream, 8);
					//long + ulong + double
					break;
				}
				case 4:
				{
					int nBlockSize = 0;

					// The block's 4-byte length is read before its payload is stepped over.
					if (StreamHelper.Load(stream, out nBlockSize, bRequareByteOrder) == false) return false;

					StreamHelper.Skip(stream, nBlockSize);

					break;
				}
			}
		}
		//------------------------

		
		return true;
	}
	
	//-------------------------------------------------------------------------
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		// Pairs with SaveWithoutOptional.
		if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;

		if (userId.Load(stream, bRequareByteOrder) == false) return false;

		if (useAppFriendList.Load(stream, bRequareByteOrder) == false) return false;

		if (notUseAppFriendList.Load(stream, bRequareByteOrder) == false) return false;

		
		//------------------------

		
		return true;
	}

	//-------------------------------------------------------------------------
	public override string ToString()
	{
		// JSON rendering; any nested failure gives "{}".
		JsonObjectCollection Json_root = new JsonObjectCollection();

		if (SaveJSON(Json_root) == false) return "{}";



		return Json_root.ToString();
	}
	//-------------------------------------------------------------------------
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));

		{
			JsonObjectCollection Json_userId = new JsonObjectCollection("userId");
			if (userId.SaveJSON(Json_userId) == false) return false;

			Json_root.Add(Json_userId);

		}
		{
			// Each list becomes its own named child, so the two can be told apart in JSON even
			// though they share a type.
			JsonObjectCollection Json_useAppFriendList = new JsonObjectCollection("useAppFriendList");
			if (useAppFriendList.SaveJSON(Json_useAppFriendList) == false) return false;

			Json_root.Add(Json_useAppFriendList);

		}
		{
			JsonObjectCollection Json_notUseAppFriendList = new JsonObjectCollection("notUseAppFriendList");
			if (notUseAppFriendList.SaveJSON(Json_notUseAppFriendList) == false) return false;

			Json_root.Add(Json_notUseAppFriendList);

		}

		



		return true;
	}




	/// <summary>
	/// Request id, used by GetMessageId.
	/// </summary>
	public static uint msgid_ = 2820002705;
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetFriendGameInfo_Req";
};

//==============================================================================================


public class GetFriendGameInfo_Res : IDarMsg
{
	/// <summary>
	/// Sequence key, first on the wire.
	/// </summary>
	public uint seqKey;
	/// <summary>
	/// Status value, written right after seqKey.
	/// </summary>
	public uint errorCode;
	public Telsavex.Quatano.Odin.UserManager.UserId userId;
	/// <summary>
	/// Lists whose types are of their own rather than the UserIdList used in the request; their
	/// sizes and encodings come from those types.
	/// </summary>
	public Telsavex.Quatano.CALVOBEX.CasinoStar.UseAppFriendGameInfoList useAppFriendGameInfoList;
	public Telsavex.Quatano.CALVOBEX.CasinoStar.NotUseAppFriendGameInfoList notUseAppFriendGameInfoList;
	public GetFriendGameInfo_Res()
	{
		userId = new Telsavex.Quatano.Odin.UserManager.UserId();
		useAppFriendGameInfoList = new Telsavex.Quatano.CALVOBEX.CasinoStar.UseAppFriendGameInfoList();
		notUseAppFriendGameInfoList = new Telsavex.Quatano.CALVOBEX.CasinoStar.NotUseAppFriendGameInfoList();
		// The three nested objects exist before Init resets the two scalars.
		Init();
	}
	//------------------------------------------------------
	public uint GetMessageId() { return msgid_; }
	//------------------------------------------------------
	public string GetMessageName() { return msgname_; }
	//------------------------------------------------------
	public void Init()
	{
		seqKey = (uint)0;
		errorCode = (uint)0;
	}
	//------------------------------------------------------
	public void Clear()
	{
		seqKey = (uint)0;
		errorCode = (uint)0;

		userId.Clear();
		useAppFriendGameInfoList.Clear();
		// Clear empties every nested object, which Init does not.
		notUseAppFriendGameInfoList.Clear();
	}
	//------------------------------------------------------
	public IDarMsg NewInstance()
	{
		return new GetFriendGameInfo_Res();
	}
	//------------------------------------------------------
	public int GetLength()
	{
		// With a 10-byte userId and lists of 40 and 16 bytes: 4 + 4 + 10 + 40 + 16 + 1 = 75.
		int msgSize = 0;

		{
			msgSize = msgSize + 4;

		}
		{
			msgSize = msgSize + 4;

		}
		{
			msgSize = msgSize + userId.GetLength();

		}
		{
			msgSize = msgSize + useAppFriendGameInfoList.GetLength();

		}
		{
			msgSize = msgSize + notUseAppFriendGameInfoList.GetLength();

		}

		//mandatory data

		
		msgSize += 1;
		//------------------------
		return msgSize;
	}

	//-------------------------------------------------------------------------
	public bool Save(System.IO.BinaryWriter stream)
	{
		// Wire order: seqKey, errorCode, userId, useAppFriendGameInfoList,
		// notUseAppFriendGameInfoList, count byte.
		StreamHelper.Save(stream, seqKey);

		StreamHelper.Save(stream, errorCode);

		if(userId.Save(stream) == false) return false;

		// The two lists are written one after the other; Load must read them in the same order.
		if(useAppFriendGameInfoList.Save(stream) == false) return false;

		if(notUseAppFriendGameInfoList.Save(stream) == false) return false;

		
		byte __val00__;

		__val00__ = 0; // data item
	
		// Count byte, always zero.
		StreamHelper.Save(stream, __val00__);//enumerate

		//------------------------
		return true;
	}

	//-------------------------------------------------------------------------
	public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
	{
		// Same fields as Save without the count byte.
		StreamHelper.Save(stream, seqKey);

		StreamHelper.Save(stream, errorCode);

		if(userId.Save(stream) == false) return false;

		if(useAppFriendGameInfoList.Save(stream) == false) return false;

		if(notUseAppFriendGameInfoList.Save(stream) == false) return false;

		

		//------------------------
		
		return true;
	}

	//-------------------------------------------------------------------------
	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		// A failed read returns false at once, leaving earlier fields updated.
		if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;

		if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false) return false;

		if (userId.Load(stream, bRequareByteOrder) == false) return false;

		if (useAppFriendGameInfoList.Load(stream, bRequareByteOrder) == false) return false;

		// The last nested Load must leave the stream exactly at the count byte.
		if (notUseAppFriendGameInfoList.Load(stream, bRequareByteOrder) == false) return false;

		
		byte __byBitFlag00__;

		// From 0 to 255 optional items follow, stepped over one by one.
		if (StreamHelper.Load(stream, out __byBitFlag00__, bRequareByteOrder) == false) return false;
		//enumerate
		for (uint __i00__ = 0; __i00__ < __byBitFlag00__; __i00__++)
		{

			ushort usDataTypeIndex;
			ushort usDataType;

			if (StreamHelper.Load(stream, out usDataTypeIndex, bRequareByteOrder) == false) return false;


			// A tag with low bits 0 means a single byte to step over.
			usDataType = (ushort)(usDataTypeIndex & 0x0007);

			
			switch(usDataType)
			{
				case 0:
				{
					StreamHelper.Skip(stream, 1);
					//byte 
					break;
				}
				case 1:
				{
					StreamHelper.Skip(stream, 2);
					//short + ushort
					break;
				}
				case 2:
				{
					StreamHelper.Skip(stream, 4);
					//int + uint + float
					break;
				}
				case 3:
				{
					StreamHelper.Skip(stream, 8);
					//long + ulong + double
					break;
				}
				case 4:
				{
					int nBlockSize = 0;

					// Returns false if the block's length prefix cannot be read.
					if (StreamHelper.Load(stream, out nBlockSize, bRequareByteOrder) == false) return false;

					StreamHelper.Skip(stream, nBlockSize);

					break;
				}
			}
		}
		//------------------------

		
		return true;
	}
	
	//-------------------------------------------------------------------------
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		// Reads the mandatory fields only and expects no count byte.
		if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;

		if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false) return false;

		if (userId.Load(stream, bRequareByteOrder) == false) return false;

		if (useAppFriendGameInfoList.Load(stream, bRequareByteOrder) == false) return false;

		if (notUseAppFriendGameInfoList.Load(stream, bRequareByteOrder) == false) return false;

		
		//------------------------

		
		return true;
	}

	//-------------------------------------------------------------------------
	public override string ToString()
	{
		// JSON rendering, "{}" on failure.
		JsonObjectCollection Json_root = new JsonObjectCollection();

		if (SaveJSON(Json_root) == false) return "{}";



		return Json_root.ToString();
	}
	//-------------------------------------------------------------------------
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
		// Widened to long so large status values print as positive numbers.
		Json_root.Add(new JsonNumericValue("errorCode", (long)errorCode));

		{
			JsonObjectCollection Json_userId = new JsonObjectCollection("userId");
			if (userId.SaveJSON(Json_userId) == false) return false;

			Json_root.Add(Json_userId);

		}
		{
			// Each list is added as a named child after userId, in wire order.
			JsonObjectCollection Json_useAppFriendGameInfoList = new JsonObjectCollection("useAppFriendGameInfoList");
			if (useAppFriendGameInfoList.SaveJSON(Json_useAppFriendGameInfoList) == false) return false;

			Json_root.Add(Json_useAppFriendGameInfoList);

		}
		{
			JsonObjectCollection Json_notUseAppFriendGameInfoList = new JsonObjectCollection("notUseAppFriendGameInfoList");
			if (notUseAppFriendGameInfoList.SaveJSON(Json_notUseAppFriendGameInfoList) == false) return false;

			Json_root.Add(Json_notUseAppFriendGameInfoList);

		}

		



		return true;
	}




	/// <summary>
	/// Response id, separate from the request's.
	/// </summary>
	public static uint msgid_ = 1651371833;
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetFriendGameInfo_Res";
};

//==============================================================================================

} //end of namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
