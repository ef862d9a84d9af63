/*
 * Defines binary wire messages for using an item, for its result and for inbox message records,
 * each implementing IDarMsg. Save writes the fields in a fixed order through StreamHelper, and
 * Load must read them back in exactly that order. After the fields comes one option-count byte,
 * which Save writes as zero; Load uses it to skip unknown trailing entries. Nested messages
 * (UserKey, UseItemResult, ItemInfoResult, UserId, each list element) are written inline through
 * their own Save and Load. GetLength predicts the byte size of Save's output, and SaveJSON and
 * ToString give a JSON view of the same fields.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Json;
using Telsavex.Quatano;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar  {
	// msgid = 0x635B8F36, msgname = CALVOBEX::CasinoStar::UseItem_Req
	public class UseItem_Req : IDarMsg {
		/// <summary>
		/// First field on the wire, 4 bytes; Init and Clear reset it to 0.
		/// </summary>
		public UInt32 seqKey;
		/// <summary>
		/// Created by the field initializer, so Save, Load and Clear can call it without a null
		/// check; Init does not replace or reset it.
		/// </summary>
		public UserKey userKey = new UserKey();
		public Int64 itemUniqueNo;
		public Int64 useCnt;
		public Int64 val1;
		public Int64 val2;
		public String stringVal;

		/// <summary>
		/// GetMessageId and GetMessageName return these class-level values, so every instance of
		/// this class reports the same id and name.
		/// </summary>
		public static UInt32 msgid_ = 0x635B8F36;
		public static String msgname_ = "CALVOBEX::CasinoStar::UseItem_Req";

		/// <summary>
		/// Only scalars and strings get defaults here; nested objects come from their field
		/// initializers.
		/// </summary>
		public UseItem_Req() {
			Init();
		}

		public UInt32 GetMessageId() {
			return msgid_;
		}

		public String GetMessageName() {
			return msgname_;
		}

		/// <summary>
		/// Strings start as String.Empty rather than null, so GetLength and Save can measure and
		/// write them straight away; userKey is left as it is.
		/// </summary>
		public void Init() {
			seqKey = 0;
			itemUniqueNo = 0;
			useCnt = 0;
			val1 = 0;
			val2 = 0;
			stringVal = String.Empty;
		}

		/// <summary>
		/// Unlike Init, this also clears the nested userKey, so a reused instance starts from
		/// all-default values.
		/// </summary>
		public void Clear() {
			seqKey = 0;
			userKey.Clear();
			itemUniqueNo = 0;
			useCnt = 0;
			val1 = 0;
			val2 = 0;
			stringVal = String.Empty;
		}

		/// <summary>
		/// Lets code that holds only an IDarMsg create a fresh default object of the same concrete
		/// type.
		/// </summary>
		public IDarMsg NewInstance() {
			return new UseItem_Req();
		}

		/// <summary>
		/// Adds fixed widths for numbers, the nested key's own length, and a length prefix plus
		/// encoded bytes for each string. Example: userKey length U and empty stringVal give
		/// 4+U+8+8+8+8+4+0+1 = 41+U.
		/// </summary>
		public int GetLength() {
			int _retLength = 0;
			_retLength += 4; // UInt32: seqKey
			_retLength += userKey.GetLength();
			_retLength += 8; // Int64: itemUniqueNo
			_retLength += 8; // Int64: useCnt
			_retLength += 8; // Int64: val1
			_retLength += 8; // Int64: val2
			// Strings are counted as a 4-byte prefix followed by their bytes in
			// StreamHelper.defaultEncoder_, whose byte count can differ from the character count.
			_retLength += 4; // String: stringVal
			_retLength += StreamHelper.defaultEncoder_.GetByteCount(stringVal);
			// This is the option-count byte written by Save; SaveWithoutOptional omits it, so its
			// output is one byte shorter than this result.
			_retLength += 1; // Optional
			return _retLength;
		}

		/// <summary>
		/// Writes fields in declaration order. It returns false only when userKey.Save fails, and
		/// by then the earlier fields are already in the stream.
		/// </summary>
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, itemUniqueNo);
			StreamHelper.Save(stream, useCnt);
			StreamHelper.Save(stream, val1);
			StreamHelper.Save(stream, val2);
			StreamHelper.Save(stream, stringVal);
			// No optional entries are produced, but the zero count is still written because Load
			// on the reading side always expects this byte.
			byte optionCount = 0;
			StreamHelper.Save(stream, optionCount);

			return true;
		}
		
		/// <summary>
		/// Same layout as Save without the trailing count byte; the reader must use
		/// LoadWithoutOptional, because Load would take the next byte as a count.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, itemUniqueNo);
			StreamHelper.Save(stream, useCnt);
			StreamHelper.Save(stream, val1);
			StreamHelper.Save(stream, val2);
			StreamHelper.Save(stream, stringVal);
			
			return true;
		}

		/// <summary>
		/// Reads in Save's order and stops at the first failed read, returning false. Fields read
		/// before the failure keep their new values, and later fields keep their old ones.
		/// bRequareByteOrder is passed unchanged to every StreamHelper and nested Load.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out itemUniqueNo, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out useCnt, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out val1, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out val2, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out stringVal, bRequareByteOrder)) { return false; }
			// A count above zero comes only from a writer that appends optional entries; this
			// class reads past them without storing anything.
			byte optionCount = 0;
			if (!StreamHelper.Load(stream, out optionCount, bRequareByteOrder)) { return false; }
			// The count is a byte, so at most 255 entries follow, and each one starts with a
			// 2-byte header.
			for (UInt32 optionLoopCount = 0; optionLoopCount < optionCount; optionLoopCount++) {
				ushort optionHeader = 0;
				if (!StreamHelper.Load(stream, out optionHeader, bRequareByteOrder)) { return false; }
				// The low three bits of the header choose how many payload bytes to skip. Example:
				// header 0x0013 gives 0x13 & 7 = 3, so 8 bytes are skipped.
				ushort optionSkipType = (ushort)(optionHeader & 7);
				if (optionSkipType == 0) { StreamHelper.Skip(stream, 1); } //byte
				else if (optionSkipType == 1) { StreamHelper.Skip(stream, 2); } //short
				else if (optionSkipType == 2) { StreamHelper.Skip(stream, 4); } //int
				else if (optionSkipType == 3) { StreamHelper.Skip(stream, 8); } //long
				else if (optionSkipType == 4) {
					// Type 4 carries a 4-byte length followed by that many bytes. Values 5 to 7
					// match no branch, so nothing after the header is skipped for them.
					int skipLength = 0;
					if (!StreamHelper.Load(stream, out skipLength, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, skipLength);
				}//array or obj or map
			}
			
			return true;
		}

		/// <summary>
		/// Reads the fields only, with no option-count byte; this matches output from
		/// SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out itemUniqueNo, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out useCnt, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out val1, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out val2, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out stringVal, bRequareByteOrder)) { return false; }

			return true;
		}

		/// <summary>
		/// Builds the JSON through SaveJSON and returns "{}" when a nested SaveJSON reports
		/// failure.
		/// </summary>
		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root)) { return "{}"; }
			return Json_root.ToString();
		}

		/// <summary>
		/// Appends to the collection the caller passes in. The Int64 fields go in as strings, which
		/// keeps their full 64-bit value exact in the text, while the UInt32 seqKey stays numeric
		/// and userKey becomes a named sub-object.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root) {
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(Json_userKey)) { return false; }
			Json_root.Add(Json_userKey);
			Json_root.Add(new JsonStringValue("itemUniqueNo", itemUniqueNo.ToString()));
			Json_root.Add(new JsonStringValue("useCnt", useCnt.ToString()));
			Json_root.Add(new JsonStringValue("val1", val1.ToString()));
			Json_root.Add(new JsonStringValue("val2", val2.ToString()));
			Json_root.Add(new JsonStringValue("stringVal", stringVal));

			return true;
		}
	};

	// msgid = 0x80CA7A59, msgname = CALVOBEX::CasinoStar::UseItem_Res
	public class UseItem_Res : IDarMsg {
		public UInt32 seqKey;
		/// <summary>
		/// Second field on the wire, right after seqKey; SaveJSON writes it as a number.
		/// </summary>
		public UInt32 errorcode;
		public UserKey userKey = new UserKey();
		public Int64 itemUniqueNo;
		public Int64 useCnt;
		public Int64 val1;
		public Int64 val2;
		public String stringVal;
		/// <summary>
		/// Nested result that is written after stringVal and carries its own option byte ahead of
		/// this message's option byte.
		/// </summary>
		public UseItemResult useResult = new UseItemResult();

		public static UInt32 msgid_ = 0x80CA7A59;
		public static String msgname_ = "CALVOBEX::CasinoStar::UseItem_Res";

		public UseItem_Res() {
			Init();
		}

		public UInt32 GetMessageId() {
			return msgid_;
		}

		public String GetMessageName() {
			return msgname_;
		}

		/// <summary>
		/// Resets only scalars and strings; userKey and useResult keep whatever they hold until
		/// Clear runs.
		/// </summary>
		public void Init() {
			seqKey = 0;
			errorcode = 0;
			itemUniqueNo = 0;
			useCnt = 0;
			val1 = 0;
			val2 = 0;
			stringVal = String.Empty;
		}

		/// <summary>
		/// Clears both nested objects as well, so a reused response carries no stale key or result.
		/// </summary>
		public void Clear() {
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			itemUniqueNo = 0;
			useCnt = 0;
			val1 = 0;
			val2 = 0;
			stringVal = String.Empty;
			useResult.Clear();
		}

		public IDarMsg NewInstance() {
			return new UseItem_Res();
		}

		/// <summary>
		/// Example: userKey length U, useResult length R and empty stringVal give 4+4+U+32+4+0+R+1
		/// = 45+U+R. R itself includes useResult's own option byte.
		/// </summary>
		public int GetLength() {
			int _retLength = 0;
			_retLength += 4; // UInt32: seqKey
			_retLength += 4; // UInt32: errorcode
			_retLength += userKey.GetLength();
			_retLength += 8; // Int64: itemUniqueNo
			_retLength += 8; // Int64: useCnt
			_retLength += 8; // Int64: val1
			_retLength += 8; // Int64: val2
			_retLength += 4; // String: stringVal
			_retLength += StreamHelper.defaultEncoder_.GetByteCount(stringVal);
			_retLength += useResult.GetLength();
			_retLength += 1; // Optional
			return _retLength;
		}

		/// <summary>
		/// Write order is seqKey, errorcode, userKey, the four Int64 values, stringVal, useResult,
		/// and then the option count; Load must mirror it exactly.
		/// </summary>
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, itemUniqueNo);
			StreamHelper.Save(stream, useCnt);
			StreamHelper.Save(stream, val1);
			StreamHelper.Save(stream, val2);
			StreamHelper.Save(stream, stringVal);
			// A failure inside the nested result stops the save before the outer option byte is
			// written.
			if (!useResult.Save(stream)) { return false; }
			byte optionCount = 0;
			StreamHelper.Save(stream, optionCount);

			return true;
		}
		
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, itemUniqueNo);
			StreamHelper.Save(stream, useCnt);
			StreamHelper.Save(stream, val1);
			StreamHelper.Save(stream, val2);
			StreamHelper.Save(stream, stringVal);
			// The nested result still goes through its full Save, including its own zero option
			// byte; only this message's outer count byte is dropped.
			if (!useResult.Save(stream)) { return false; }
			
			return true;
		}

		/// <summary>
		/// Reads in Save's order; useResult.Load consumes the nested option byte before the outer
		/// count is read.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out itemUniqueNo, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out useCnt, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out val1, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out val2, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out stringVal, bRequareByteOrder)) { return false; }
			// Also reads the nested result's option count and skips any of its entries.
			if (!useResult.Load(stream, bRequareByteOrder)) { return false; }
			byte optionCount = 0;
			if (!StreamHelper.Load(stream, out optionCount, bRequareByteOrder)) { return false; }
			for (UInt32 optionLoopCount = 0; optionLoopCount < optionCount; optionLoopCount++) {
				ushort optionHeader = 0;
				if (!StreamHelper.Load(stream, out optionHeader, bRequareByteOrder)) { return false; }
				ushort optionSkipType = (ushort)(optionHeader & 7);
				if (optionSkipType == 0) { StreamHelper.Skip(stream, 1); } //byte
				else if (optionSkipType == 1) { StreamHelper.Skip(stream, 2); } //short
				else if (optionSkipType == 2) { StreamHelper.Skip(stream, 4); } //int
				else if (optionSkipType == 3) { StreamHelper.Skip(stream, 8); } //long
				else if (optionSkipType == 4) {
					int skipLength = 0;
					if (!StreamHelper.Load(stream, out skipLength, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, skipLength);
				}//array or obj or map
			}
			
			return true;
		}

		/// <summary>
		/// Pairs with SaveWithoutOptional: the outer count byte is absent, but useResult is still
		/// read through its full Load.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out itemUniqueNo, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out useCnt, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out val1, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out val2, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out stringVal, bRequareByteOrder)) { return false; }
			if (!useResult.Load(stream, bRequareByteOrder)) { return false; }

			return true;
		}

		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root)) { return "{}"; }
			return Json_root.ToString();
		}

		/// <summary>
		/// errorcode is numeric in the JSON next to seqKey; useResult becomes a nested object under
		/// the key "useResult".
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root) {
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(Json_userKey)) { return false; }
			Json_root.Add(Json_userKey);
			Json_root.Add(new JsonStringValue("itemUniqueNo", itemUniqueNo.ToString()));
			Json_root.Add(new JsonStringValue("useCnt", useCnt.ToString()));
			Json_root.Add(new JsonStringValue("val1", val1.ToString()));
			Json_root.Add(new JsonStringValue("val2", val2.ToString()));
			Json_root.Add(new JsonStringValue("stringVal", stringVal));
			JsonObjectCollection Json_useResult = new JsonObjectCollection("useResult");
			if (!useResult.SaveJSON(Json_useResult)) { return false; }
			Json_root.Add(Json_useResult);

			return true;
		}
	};

	// msgid = 0x11F4B1E0, msgname = CALVOBEX::CasinoStar::UseItemResult
	public class UseItemResult : IDarMsg {
		/// <summary>
		/// Nested result type from the Odin.UserManager namespace, written and read inline ahead of
		/// the result string.
		/// </summary>
		public Telsavex.Quatano.Odin.UserManager.ItemInfoResult itemResult = new Telsavex.Quatano.Odin.UserManager.ItemInfoResult();
		/// <summary>
		/// Length-prefixed string written after itemResult.
		/// </summary>
		public String result;

		public static UInt32 msgid_ = 0x11F4B1E0;
		public static String msgname_ = "CALVOBEX::CasinoStar::UseItemResult";

		public UseItemResult() {
			Init();
		}

		public UInt32 GetMessageId() {
			return msgid_;
		}

		public String GetMessageName() {
			return msgname_;
		}

		/// <summary>
		/// Sets only the string; itemResult keeps its contents until Clear.
		/// </summary>
		public void Init() {
			result = String.Empty;
		}

		public void Clear() {
			itemResult.Clear();
			result = String.Empty;
		}

		public IDarMsg NewInstance() {
			return new UseItemResult();
		}

		public int GetLength() {
			int _retLength = 0;
			_retLength += itemResult.GetLength();
			_retLength += 4; // String: result
			_retLength += StreamHelper.defaultEncoder_.GetByteCount(result);
			_retLength += 1; // Optional
			return _retLength;
		}

		/// <summary>
		/// Writes itemResult, then result, then a zero option count; it fails only when
		/// itemResult.Save fails.
		/// </summary>
		public bool Save(BinaryWriter stream) {
			if (!itemResult.Save(stream)) { return false; }
			StreamHelper.Save(stream, result);
			byte optionCount = 0;
			StreamHelper.Save(stream, optionCount);

			return true;
		}
		
		/// <summary>
		/// Same as Save without the trailing count byte; itemResult is still written with its own
		/// full Save.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream) {
			if (!itemResult.Save(stream)) { return false; }
			StreamHelper.Save(stream, result);
			
			return true;
		}

		/// <summary>
		/// Reads in Save's order and then skips optional entries the same way as the other messages
		/// here.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if (!itemResult.Load(stream, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out result, bRequareByteOrder)) { return false; }
			byte optionCount = 0;
			if (!StreamHelper.Load(stream, out optionCount, bRequareByteOrder)) { return false; }
			for (UInt32 optionLoopCount = 0; optionLoopCount < optionCount; optionLoopCount++) {
				ushort optionHeader = 0;
				if (!StreamHelper.Load(stream, out optionHeader, bRequareByteOrder)) { return false; }
				ushort optionSkipType = (ushort)(optionHeader & 7);
				// Same skip rule as in UseItem_Req: the low three bits of the header pick 1, 2, 4
				// or 8 bytes, or a length-prefixed block.
				if (optionSkipType == 0) { StreamHelper.Skip(stream, 1); } //byte
				else if (optionSkipType == 1) { StreamHelper.Skip(stream, 2); } //short
				else if (optionSkipType == 2) { StreamHelper.Skip(stream, 4); } //int
				else if (optionSkipType == 3) { StreamHelper.Skip(stream, 8); } //long
				else if (optionSkipType == 4) {
					int skipLength = 0;
					if (!StreamHelper.Load(stream, out skipLength, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, skipLength);
				}//array or obj or map
			}
			
			return true;
		}

		/// <summary>
		/// Reads itemResult through its full Load, so any option byte inside it is consumed there.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (!itemResult.Load(stream, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out result, bRequareByteOrder)) { return false; }

			return true;
		}

		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root)) { return "{}"; }
			return Json_root.ToString();
		}

		/// <summary>
		/// itemResult goes under the key "itemResult" as an object; result is a plain string.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root) {
			JsonObjectCollection Json_itemResult = new JsonObjectCollection("itemResult");
			if (!itemResult.SaveJSON(Json_itemResult)) { return false; }
			Json_root.Add(Json_itemResult);
			Json_root.Add(new JsonStringValue("result", result));

			return true;
		}
	};

	// msgid = 0xBB71CC65, msgname = CALVOBEX::CasinoStar::UserInboxMessageInfo
	public class UserInboxMessageInfo : IDarMsg {
		/// <summary>
		/// Int64 key written first; SaveJSON emits it as a string.
		/// </summary>
		public Int64 messageUid;
		/// <summary>
		/// Nested sender id, created inline so Save and Load can use it at once.
		/// </summary>
		public UserId senderUserId = new UserId();
		public Int64 receiverUid;
		public Int32 messageType;
		public String messageKey;
		public String message;
		public Int32 state;
		/// <summary>
		/// Stored as a raw Int64 with no conversion here; SaveJSON writes it as a string.
		/// </summary>
		public Int64 expireDate;
		/// <summary>
		/// Length-prefixed string like the others; the code places no limit on its content.
		/// </summary>
		public String useExpireYN;

		public static UInt32 msgid_ = 0xBB71CC65;
		public static String msgname_ = "CALVOBEX::CasinoStar::UserInboxMessageInfo";

		public UserInboxMessageInfo() {
			Init();
		}

		public UInt32 GetMessageId() {
			return msgid_;
		}

		public String GetMessageName() {
			return msgname_;
		}

		/// <summary>
		/// Leaves senderUserId untouched; only Clear resets it.
		/// </summary>
		public void Init() {
			messageUid = 0;
			receiverUid = 0;
			messageType = 0;
			messageKey = String.Empty;
			message = String.Empty;
			state = 0;
			expireDate = 0;
			useExpireYN = String.Empty;
		}

		public void Clear() {
			messageUid = 0;
			senderUserId.Clear();
			receiverUid = 0;
			messageType = 0;
			messageKey = String.Empty;
			message = String.Empty;
			state = 0;
			expireDate = 0;
			useExpireYN = String.Empty;
		}

		public IDarMsg NewInstance() {
			return new UserInboxMessageInfo();
		}

		/// <summary>
		/// With sender length S and all three strings empty the total is 8+S+8+4+4+4+4+8+4+1 =
		/// 45+S; each non-empty string adds its encoded byte count.
		/// </summary>
		public int GetLength() {
			int _retLength = 0;
			_retLength += 8; // Int64: messageUid
			_retLength += senderUserId.GetLength();
			_retLength += 8; // Int64: receiverUid
			_retLength += 4; // Int32: messageType
			_retLength += 4; // String: messageKey
			_retLength += StreamHelper.defaultEncoder_.GetByteCount(messageKey);
			_retLength += 4; // String: message
			_retLength += StreamHelper.defaultEncoder_.GetByteCount(message);
			_retLength += 4; // Int32: state
			_retLength += 8; // Int64: expireDate
			_retLength += 4; // String: useExpireYN
			_retLength += StreamHelper.defaultEncoder_.GetByteCount(useExpireYN);
			_retLength += 1; // Optional
			return _retLength;
		}

		/// <summary>
		/// Field order is messageUid, senderUserId, receiverUid, messageType, messageKey, message,
		/// state, expireDate, useExpireYN; Load depends on it.
		/// </summary>
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, messageUid);
			if (!senderUserId.Save(stream)) { return false; }
			StreamHelper.Save(stream, receiverUid);
			StreamHelper.Save(stream, messageType);
			StreamHelper.Save(stream, messageKey);
			StreamHelper.Save(stream, message);
			StreamHelper.Save(stream, state);
			StreamHelper.Save(stream, expireDate);
			StreamHelper.Save(stream, useExpireYN);
			byte optionCount = 0;
			StreamHelper.Save(stream, optionCount);

			return true;
		}
		
		/// <summary>
		/// Same as Save without the option-count byte.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, messageUid);
			if (!senderUserId.Save(stream)) { return false; }
			StreamHelper.Save(stream, receiverUid);
			StreamHelper.Save(stream, messageType);
			StreamHelper.Save(stream, messageKey);
			StreamHelper.Save(stream, message);
			StreamHelper.Save(stream, state);
			StreamHelper.Save(stream, expireDate);
			StreamHelper.Save(stream, useExpireYN);
			
			return true;
		}

		/// <summary>
		/// Stops at the first failed read; fields already read keep their new values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out messageUid, bRequareByteOrder)) { return false; }
			if (!senderUserId.Load(stream, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out receiverUid, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out messageType, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out messageKey, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out message, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out state, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out expireDate, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out useExpireYN, bRequareByteOrder)) { return false; }
			byte optionCount = 0;
			if (!StreamHelper.Load(stream, out optionCount, bRequareByteOrder)) { return false; }
			for (UInt32 optionLoopCount = 0; optionLoopCount < optionCount; optionLoopCount++) {
				ushort optionHeader = 0;
				if (!StreamHelper.Load(stream, out optionHeader, bRequareByteOrder)) { return false; }
				ushort optionSkipType = (ushort)(optionHeader & 7);
				// Same header-based skip as the other messages in this file.
				if (optionSkipType == 0) { StreamHelper.Skip(stream, 1); } //byte
				else if (optionSkipType == 1) { StreamHelper.Skip(stream, 2); } //short
				else if (optionSkipType == 2) { StreamHelper.Skip(stream, 4); } //int
				else if (optionSkipType == 3) { StreamHelper.Skip(stream, 8); } //long
				else if (optionSkipType == 4) {
					int skipLength = 0;
					if (!StreamHelper.Load(stream, out skipLength, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, skipLength);
				}//array or obj or map
			}
			
			return true;
		}

		/// <summary>
		/// Used for elements only when the writer used SaveWithoutOptional on this type directly;
		/// the list class calls the full Load for its elements.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out messageUid, bRequareByteOrder)) { return false; }
			if (!senderUserId.Load(stream, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out receiverUid, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out messageType, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out messageKey, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out message, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out state, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out expireDate, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out useExpireYN, bRequareByteOrder)) { return false; }

			return true;
		}

		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root)) { return "{}"; }
			return Json_root.ToString();
		}

		/// <summary>
		/// The three Int64 fields become strings, while messageType and state stay numeric.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root) {
			Json_root.Add(new JsonStringValue("messageUid", messageUid.ToString()));
			JsonObjectCollection Json_senderUserId = new JsonObjectCollection("senderUserId");
			if (!senderUserId.SaveJSON(Json_senderUserId)) { return false; }
			Json_root.Add(Json_senderUserId);
			Json_root.Add(new JsonStringValue("receiverUid", receiverUid.ToString()));
			Json_root.Add(new JsonNumericValue("messageType", messageType));
			Json_root.Add(new JsonStringValue("messageKey", messageKey));
			Json_root.Add(new JsonStringValue("message", message));
			Json_root.Add(new JsonNumericValue("state", state));
			Json_root.Add(new JsonStringValue("expireDate", expireDate.ToString()));
			Json_root.Add(new JsonStringValue("useExpireYN", useExpireYN));

			return true;
		}
	};

	// msgid = 0x5BA2918E, msgname = CALVOBEX::CasinoStar::UserInboxMessageInfoList
	public class UserInboxMessageInfoList : IDarMsg {
		/// <summary>
		/// Created by the field initializer; Load appends to it and Clear empties it.
		/// </summary>
		public List<UserInboxMessageInfo> infoList = new List<UserInboxMessageInfo>();

		public static UInt32 msgid_ = 0x5BA2918E;
		public static String msgname_ = "CALVOBEX::CasinoStar::UserInboxMessageInfoList";

		public UserInboxMessageInfoList() {
			Init();
		}

		public UInt32 GetMessageId() {
			return msgid_;
		}

		public String GetMessageName() {
			return msgname_;
		}

		/// <summary>
		/// Empty because the only field is the list, and its initializer already creates it; Init
		/// does not remove existing elements.
		/// </summary>
		public void Init() {
		}

		public void Clear() {
			infoList.Clear();
		}

		public IDarMsg NewInstance() {
			return new UserInboxMessageInfoList();
		}

		/// <summary>
		/// A 4-byte element count, each element's full length (its option byte included), and this
		/// list's option byte. Example: two elements of 45+S bytes each give 4+2*(45+S)+1 = 95+2S.
		/// </summary>
		public int GetLength() {
			int _retLength = 0;
			_retLength += 4;
			for (int index1 = 0; index1 < infoList.Count; index1++) {
				_retLength += infoList[index1].GetLength();
			}
			_retLength += 1; // Optional
			return _retLength;
		}

		/// <summary>
		/// The count is read once before the loop, so the prefix and the number of elements written
		/// stay equal while the list is unchanged during the call.
		/// </summary>
		public bool Save(BinaryWriter stream) {
			int infoList_Count = infoList.Count;
			StreamHelper.Save(stream, infoList_Count);
			for (int index2 = 0; index2 < infoList_Count; index2++) {
				// Each element is written with its full Save, option byte included, which is what
				// GetLength counts.
				if (!infoList[index2].Save(stream)) { return false; }
			}
			byte optionCount = 0;
			StreamHelper.Save(stream, optionCount);

			return true;
		}
		
		/// <summary>
		/// Drops only this list's option byte; elements still use their full Save.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream) {
			int infoList_Count = infoList.Count;
			StreamHelper.Save(stream, infoList_Count);
			for (int index2 = 0; index2 < infoList_Count; index2++) {
				if (!infoList[index2].Save(stream)) { return false; }
			}
			
			return true;
		}

		/// <summary>
		/// Elements are appended to whatever infoList already holds, so entries from an earlier
		/// Load remain unless Clear ran first. A count of zero or less reads no elements.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			int infoList_Count = 0;
			if (!StreamHelper.Load(stream, out infoList_Count, bRequareByteOrder)) { return false; }
			for (int index3 = 0; index3 < infoList_Count; index3++) {
				UserInboxMessageInfo element = new UserInboxMessageInfo();
				// If an element fails to load, it is not added, but elements added before it stay
				// in the list.
				if (!element.Load(stream, bRequareByteOrder)) { return false; }
				infoList.Add(element);
			}
			byte optionCount = 0;
			if (!StreamHelper.Load(stream, out optionCount, bRequareByteOrder)) { return false; }
			for (UInt32 optionLoopCount = 0; optionLoopCount < optionCount; optionLoopCount++) {
				ushort optionHeader = 0;
				if (!StreamHelper.Load(stream, out optionHeader, bRequareByteOrder)) { return false; }
				ushort optionSkipType = (ushort)(optionHeader & 7);
				if (optionSkipType == 0) { StreamHelper.Skip(stream, 1); } //byte
				else if (optionSkipType == 1) { StreamHelper.Skip(stream, 2); } //short
				else if (optionSkipType == 2) { StreamHelper.Skip(stream, 4); } //int
				else if (optionSkipType == 3) { StreamHelper.Skip(stream, 8); } //long
				else if (optionSkipType == 4) {
					int skipLength = 0;
					if (!StreamHelper.Load(stream, out skipLength, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, skipLength);
				}//array or obj or map
			}
			
			return true;
		}

		/// <summary>
		/// Reads no outer option byte, yet calls each element's full Load, matching
		/// SaveWithoutOptional's use of the element Save.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			int infoList_Count = 0;
			if (!StreamHelper.Load(stream, out infoList_Count, bRequareByteOrder)) { return false; }
			for (int index3 = 0; index3 < infoList_Count; index3++) {
				UserInboxMessageInfo element = new UserInboxMessageInfo();
				if (!element.Load(stream, bRequareByteOrder)) { return false; }
				infoList.Add(element);
			}

			return true;
		}

		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root)) { return "{}"; }
			return Json_root.ToString();
		}

		/// <summary>
		/// Each element becomes an object inside the "infoList" array. If any element fails, the
		/// method returns false before the array is added to the root.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root) {
			JsonArrayCollection Json_infoList = new JsonArrayCollection("infoList");
			for (int i = 0; i < infoList.Count; i++) {
				JsonObjectCollection Json_infoList_arr_obj = new JsonObjectCollection();
				if (!infoList[i].SaveJSON(Json_infoList_arr_obj)) { return false; }
				Json_infoList.Add(Json_infoList_arr_obj);
			}
			Json_root.Add(Json_infoList);

			return true;
		}
	};

}
