/*
 * A time-query response message that carries a sequence key, an error code, a nested Time value
 * and a millisecond tick. It can be written to binary with or without a trailing optional-field
 * count, read back in the same field order, and rendered as JSON. Save pairs with Load, and
 * SaveWithoutOptional pairs with LoadWithoutOptional, because only the first pair writes and reads
 * the count byte.
 */
using System;
using System.Net.Json;
namespace Telsavex.Quatano.ESS.Common {

/// <summary>
/// 시간조회 응답
/// </summary>
public class GetUTCTime_Res : IDarMsg
{
	/// <summary>
	/// Init resets the three scalar fields; currentUTCTime keeps the instance created by its field
	/// initializer.
	/// </summary>
	public GetUTCTime_Res( ) {
		Init( );
	}

	public uint			seqKey;							// 클라이언트에서 발급한 요청 Sequence number
	public uint			errorCode;						// 오류코드
	public Time			currentUTCTime	= new Time( );	// 시간정보
	public Int32		currentUTCTimeTick;				// 밀리세컨

	public static uint	msgid_			= 3630890719;
	public static string	msgname_		= "ESS::Common::GetUTCTime_Res";

	public uint GetMessageId( ) { return msgid_; }
	public string GetMessageName ( ) { return msgname_; }

	public void Init( ) {
		seqKey = 0;
		errorCode = 0;
		currentUTCTimeTick	= 0;
	}

	/// <summary>
	/// Unlike Init, this also calls currentUTCTime.Clear().
	/// </summary>
	public void Clear() {
		seqKey = 0;
		errorCode = 0;
		currentUTCTime.Clear();
		currentUTCTimeTick = 0;
	}

	public IDarMsg NewInstance ( ) {	return new GetUTCTime_Res();	}

	/// <summary>
	/// Sums the fixed widths 4+4+4, the nested time length and one count byte. For example, if
	/// currentUTCTime.GetLength() returns 8, the result is 21.
	/// </summary>
	public Int32 GetLength ( ) {
		Int32 length = 0;
		length += sizeof(uint);   			// seqKey
		length += sizeof(uint);   			// errorCode
		length += currentUTCTime.GetLength();
		length += sizeof(Int32);			// currentUTCTimeTick
		// Counts the byte Save writes after the tick, which is absent from SaveWithoutOptional
		// output.
		++length; // optional count
		return length;
	}

	public bool Save( System.IO.BinaryWriter stream ) {
		StreamHelper.Save(stream, seqKey);										// seqKey
		StreamHelper.Save(stream, errorCode);									// errorCode
		if( !currentUTCTime.Save(stream) ) return false;						// currentUTCTime
		StreamHelper.Save(stream, currentUTCTimeTick);							// currentUTCTimeTick
		// Save always writes a count of zero, so no optional entries follow in its output.
		byte cByte = 0;
		StreamHelper.Save(stream, cByte);	// optional count
		return true;
	}

	// optional을 제외한 메시지 serialize(http send를 위한)
	public bool SaveWithoutOptional( System.IO.BinaryWriter stream ) {
		StreamHelper.Save(stream, seqKey);										// seqKey
		StreamHelper.Save(stream, errorCode);									// errorCode
		if( !currentUTCTime.Save(stream) ) return false;						// currentUTCTime
		StreamHelper.Save(stream, currentUTCTimeTick);							// currentUTCTimeTick
		return true;
	}

	/// <summary>
	/// Returns false at the first failed read, leaving fields read before it already overwritten.
	/// </summary>
	public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder ) {
		if( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) ) return false;					// seqKey
		if( !StreamHelper.Load(stream, out errorCode, bRequareByteOrder) ) return false;				// errorCode
		if( !currentUTCTime.Load(stream, bRequareByteOrder) ) return false;								// currentUTCTime
		if( !StreamHelper.Load(stream, out currentUTCTimeTick, bRequareByteOrder) ) return false;		// currentUTCTimeTick
		byte cByte = 0;
		if( !StreamHelper.Load(stream, out cByte, bRequareByteOrder) ) return false;
		// Each optional entry starts with a ushort header whose low three bits select the value
		// width; values are skipped, not stored. For example, header 0x0A masks to op_type 2. A
		// type matching no branch skips nothing beyond its header.
		for( uint i = 0; i < cByte; ++i) {
			ushort header = 0;
			if( !StreamHelper.Load(stream, out header, bRequareByteOrder) ) return false;
			ushort op_type = (ushort)(header & 0x07);
			if (op_type == (ushort)EOptionalDataType.OPTIONAL_DATA_1BYTE) {						// value
				StreamHelper.Skip(stream, 1);
			} else if (op_type == (ushort)EOptionalDataType.OPTIONAL_DATA_2BYTE) {					// value
				StreamHelper.Skip(stream, 2);
			} else if (op_type == (ushort)EOptionalDataType.OPTIONAL_DATA_4BYTE) {					// value
				StreamHelper.Skip(stream, 4);
			} else if (op_type == (ushort)EOptionalDataType.OPTIONAL_DATA_8BYTE) {					// value
				StreamHelper.Skip(stream, 8);
			} else if (op_type == (ushort)EOptionalDataType.OPTIONAL_DATA_STRING) {					// length + value
				// A string entry carries an int length, and that many bytes are then skipped.
				int len = 0;
				if (!StreamHelper.Load(  stream, out len, bRequareByteOrder ) ) return false;
				StreamHelper.Skip(stream, len);
			}
		}
		return true;
	}

	// optional을 제외한 메시지 deserialize(http recv를 위한)
	public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder ) {
		if( !StreamHelper.Load(stream, out seqKey, bRequareByteOrder) ) return false;					// seqKey
		if( !StreamHelper.Load(stream, out errorCode, bRequareByteOrder) ) return false;				// errorCode
		if( !currentUTCTime.Load(stream, bRequareByteOrder) ) return false;								// currentUTCTime
		if( !StreamHelper.Load(stream, out currentUTCTimeTick, bRequareByteOrder) ) return false;		// currentUTCTimeTick
		return true;
	}

	/// <summary>
	/// If SaveJSON fails, the partly filled collection is discarded and "{}" is returned.
	/// </summary>
	public override string ToString() {
		JsonObjectCollection root = new JsonObjectCollection();
		if( !SaveJSON(root) )
		{
			return "{}";
		}
		return root.ToString();
	}
	/// <summary>
	/// On failure of the nested time, seqKey and errorCode have already been added to Json_root and
	/// the tick is not.
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root) {
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));								// seqKey
		Json_root.Add(new JsonNumericValue("errorCode", errorCode));						// errorCode
		JsonObjectCollection Json_item_currentUTCTime = new JsonObjectCollection("currentUTCTime");
		if( !currentUTCTime.SaveJSON(Json_item_currentUTCTime) ) return false;
		Json_root.Add(Json_item_currentUTCTime);
		Json_root.Add(new JsonNumericValue("currentUTCTimeTick", currentUTCTimeTick));
		return true;
	}
}
}
