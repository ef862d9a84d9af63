/*
 * Serializes three message types to and from a binary stream and to JSON: a pair of daily lists,
 * one dated player count, and a game-end report with nested user lists. Each class follows one
 * pattern. GetLength predicts the byte size. Save writes the fields in a fixed order and ends with
 * a zero optional-field count byte. Load reads the same order and then skips any optional fields
 * it finds. The WithoutOptional variants drop that trailing byte, so a writer and its reader must
 * use the same variant. ToString builds JSON through SaveJSON and returns "{}" if any nested step
 * fails.
 */
namespace Telsavex.Quatano.Odin.HostManager {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Json;

    //모든 IDarMsg 클래스는 미리 정해진 메소드를 구현해야한다.
    public class DailyTableRecordList : IDarMsg {
    	/// <summary>
    	/// Filled by Load, which appends to whatever the lists already hold.
    	/// </summary>
    	public List<DailyTableRecord> roomLogList = new List<DailyTableRecord>();    	public List<DailyUniquePlayerCnt> uniquePlayerCntList = new List<DailyUniquePlayerCnt>();
    	/// <summary>
    	/// Returned by GetMessageId for every instance. Being a public mutable static, an
    	/// assignment here changes the id reported by all instances.
    	/// </summary>
    	public static uint msgid_ = 2415304055;
    	public static string msgname_ = "Odin::HostManager::DailyTableRecordList";


    	public DailyTableRecordList() {
    		Init();
    	}

    	public uint GetMessageId() {
    		return msgid_;
    	}

    	public string GetMessageName() {
    		return msgname_;
    	}

    	//changeable, optional 등이 아닌 당장 바로 초기화되어야 하는 변수들을 초기화한다.
    	public void Init() {
    	}

    	public void Clear() {
    		roomLogList.Clear();
    		uniquePlayerCntList.Clear();
    	}

    	/// <summary>
    	/// Gives a caller holding only an IDarMsg a fresh, empty object of the same type to Load
    	/// into.
    	/// </summary>
    	public IDarMsg NewInstance() {
    		return new DailyTableRecordList();
    	}

    	/// <summary>
    	/// Counts a 4-byte count prefix per list, plus each element's own length, plus 1 byte for
    	/// the optional-field count. With both lists empty the result is 4 + 4 + 1 = 9. With two
    	/// records of length L each and no player counts, it is 9 + 2L.
    	/// </summary>
    	public int GetLength() {
    		int Length_ = 0;

    		//필드의 바이트 길이를 계산한다.
    		Length_ += 4;
    		for( int i=0; i < roomLogList.Count; i++ ){
    			Length_ += roomLogList[i].GetLength();
    		}
    		Length_ += 4;
    		for( int i=0; i < uniquePlayerCntList.Count; i++ ){
    			Length_ += uniquePlayerCntList[i].GetLength();
    		}
    		// Matches the byte written by Save, so SaveWithoutOptional produces one byte fewer
    		// than this value.
    		Length_ += 1;
    		return Length_;
    	}

    	public bool Save(BinaryWriter stream) {
    		int roomLogList_fieldcnt = roomLogList.Count;
    		// The count goes first so Load knows how many elements to construct before reading
    		// them.
    		StreamHelper.Save(stream, roomLogList_fieldcnt);
    		for( int roomLogList_field=0; roomLogList_field < roomLogList_fieldcnt; roomLogList_field++ ){
    			// Returns at the first element that fails; bytes already written stay in the
    			// stream.
    			if (!roomLogList[roomLogList_field].Save(stream)) {
    				return false;
    			}
    		}
    		int uniquePlayerCntList_fieldcnt = uniquePlayerCntList.Count;
    		StreamHelper.Save(stream, uniquePlayerCntList_fieldcnt);
    		for( int uniquePlayerCntList_field=0; uniquePlayerCntList_field < uniquePlayerCntList_fieldcnt; uniquePlayerCntList_field++ ){
    			if (!uniquePlayerCntList[uniquePlayerCntList_field].Save(stream)) {
    				return false;
    			}
    		}
    		// No optional fields are defined here, so the count is zero, but Load still expects
    		// this byte.
    		byte OptionalFieldNum = 0;
    		StreamHelper.Save(stream, OptionalFieldNum);
    		return true;
    	}

    	/// <summary>
    	/// Pairs only with LoadWithoutOptional; Load would read the next message's first byte as
    	/// the optional-field count.
    	/// </summary>
    	public bool SaveWithoutOptional(BinaryWriter stream) {
    		int roomLogList_fieldcnt = roomLogList.Count;
    		StreamHelper.Save(stream, roomLogList_fieldcnt);
    		for( int roomLogList_field=0; roomLogList_field < roomLogList_fieldcnt; roomLogList_field++ ){
    			if (!roomLogList[roomLogList_field].Save(stream)) {
    				return false;
    			}
    		}
    		int uniquePlayerCntList_fieldcnt = uniquePlayerCntList.Count;
    		StreamHelper.Save(stream, uniquePlayerCntList_fieldcnt);
    		for( int uniquePlayerCntList_field=0; uniquePlayerCntList_field < uniquePlayerCntList_fieldcnt; uniquePlayerCntList_field++ ){
    			if (!uniquePlayerCntList[uniquePlayerCntList_field].Save(stream)) {
    				return false;
    			}
    		}
    		return true;
    	}

    	/// <summary>
    	/// Reads each list as an int count followed by that many elements, passing
    	/// bRequareByteOrder to every nested load. Call Clear before reusing an instance, or
    	/// elements from an earlier load remain in front of the new ones.
    	/// </summary>
    	public bool Load(BinaryReader stream, bool bRequareByteOrder) {
    		int today_roomLogList_fieldcnt = 0;
    		if (!StreamHelper.Load(stream, out today_roomLogList_fieldcnt, bRequareByteOrder)) {
    			return false;
    		}
    		// A zero or negative count leaves the loop body unrun, so nothing is added.
    		for (int i = 0; i < today_roomLogList_fieldcnt; ++i) {
    			DailyTableRecord today_roomLogList_field = new DailyTableRecord();
    			if (!today_roomLogList_field.Load(stream, bRequareByteOrder)) {
    				return false;
    			}
    			roomLogList.Add(today_roomLogList_field);
    		}
    		int today_uniquePlayerCntList_fieldcnt = 0;
    		if (!StreamHelper.Load(stream, out today_uniquePlayerCntList_fieldcnt, bRequareByteOrder)) {
    			return false;
    		}
    		for (int i = 0; i < today_uniquePlayerCntList_fieldcnt; ++i) {
    			DailyUniquePlayerCnt today_uniquePlayerCntList_field = new DailyUniquePlayerCnt();
    			if (!today_uniquePlayerCntList_field.Load(stream, bRequareByteOrder)) {
    				return false;
    			}
    			uniquePlayerCntList.Add(today_uniquePlayerCntList_field);
    		}
    		// The trailer is a byte count, then for each optional field a ushort mask whose size
    		// bits say how many payload bytes follow. Skipping them lets this reader consume
    		// messages that carry fields it does not know.
    		byte OptionalFieldNum = 0;
    		if (!StreamHelper.Load(stream, out OptionalFieldNum, bRequareByteOrder)) {
    			return false;
    		}
    		for (uint i = 0; i < OptionalFieldNum; ++i) {
    			ushort UnknownField_fieldmask = 0;
    			if (!StreamHelper.Load(stream, out UnknownField_fieldmask, bRequareByteOrder)) {
    				return false;
    			}
    			// Keeps only the size-class bits of the mask before comparing against the
    			// FieldSizeMask values.
    			ushort UnknownField_fieldsize = (ushort)((ushort)UnknownField_fieldmask & (ushort)FieldSizeMask.Mask);
    			if (UnknownField_fieldsize == (ushort)FieldSizeMask.ONE_BYTE) {
    				StreamHelper.Skip(stream, 1);
    			} else if (UnknownField_fieldsize == (ushort)FieldSizeMask.TWO_BYTE) {
    				StreamHelper.Skip(stream, 2);
    			} else if (UnknownField_fieldsize == (ushort)FieldSizeMask.FOUR_BYTE) {
    				StreamHelper.Skip(stream, 4);
    			} else if (UnknownField_fieldsize == (ushort)FieldSizeMask.EIGHT_BYTE) {
    				StreamHelper.Skip(stream, 8);
    			} else if (UnknownField_fieldsize == (ushort)FieldSizeMask.MANY_BYTE) {
    				int UnknownField_fieldsize2 = 0;
    				if (!StreamHelper.Load(stream, out UnknownField_fieldsize2, bRequareByteOrder)) {
    					return false;
    				}
    				StreamHelper.Skip(stream, UnknownField_fieldsize2);
    			}
    		}
    		return true;
    	}

    	/// <summary>
    	/// Reads the two lists exactly as Load does but expects no trailing optional byte, matching
    	/// SaveWithoutOptional.
    	/// </summary>
    	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
    		int today_roomLogList_fieldcnt = 0;
    		if (!StreamHelper.Load(stream, out today_roomLogList_fieldcnt, bRequareByteOrder)) {
    			return false;
    		}
    		for (int i = 0; i < today_roomLogList_fieldcnt; ++i) {
    			DailyTableRecord today_roomLogList_field = new DailyTableRecord();
    			if (!today_roomLogList_field.Load(stream, bRequareByteOrder)) {
    				return false;
    			}
    			roomLogList.Add(today_roomLogList_field);
    		}
    		int today_uniquePlayerCntList_fieldcnt = 0;
    		if (!StreamHelper.Load(stream, out today_uniquePlayerCntList_fieldcnt, bRequareByteOrder)) {
    			return false;
    		}
    		for (int i = 0; i < today_uniquePlayerCntList_fieldcnt; ++i) {
    			DailyUniquePlayerCnt today_uniquePlayerCntList_field = new DailyUniquePlayerCnt();
    			if (!today_uniquePlayerCntList_field.Load(stream, bRequareByteOrder)) {
    				return false;
    			}
    			uniquePlayerCntList.Add(today_uniquePlayerCntList_field);
    		}
    		return true;
    	}

    	/// <summary>
    	/// A failed SaveJSON drops any partial output and yields "{}".
    	/// </summary>
    	public override string ToString() {
    		JsonObjectCollection Json_root = new JsonObjectCollection();
    		if (!SaveJSON(Json_root)) {
    			return "{}";
    		}
    		return Json_root.ToString();
    	}

    	/// <summary>
    	/// Adds one named JSON array per list to the caller's root, each element an object filled
    	/// by that element's SaveJSON. If a uniquePlayerCntList element fails, the root already
    	/// holds the roomLogList array, so the caller's root may be partly filled when false is
    	/// returned.
    	/// </summary>
    	public bool SaveJSON(JsonObjectCollection Json_root) {
    		JsonArrayCollection Json_roomLogList = new JsonArrayCollection("roomLogList");
    		for (int i = 0; i < roomLogList.Count; ++i) {
    			JsonObjectCollection Json_DailyTableRecord = new JsonObjectCollection();
    			if (!roomLogList[i].SaveJSON(Json_DailyTableRecord)) {
    				return false;
    			}
    			Json_roomLogList.Add(Json_DailyTableRecord);
    		}
    		Json_root.Add(Json_roomLogList);
    		JsonArrayCollection Json_uniquePlayerCntList = new JsonArrayCollection("uniquePlayerCntList");
    		for (int i = 0; i < uniquePlayerCntList.Count; ++i) {
    			JsonObjectCollection Json_DailyUniquePlayerCnt = new JsonObjectCollection();
    			if (!uniquePlayerCntList[i].SaveJSON(Json_DailyUniquePlayerCnt)) {
    				return false;
    			}
    			Json_uniquePlayerCntList.Add(Json_DailyUniquePlayerCnt);
    		}
    		Json_root.Add(Json_uniquePlayerCntList);
    		return true;
    	}
    };

    //모든 IDarMsg 클래스는 미리 정해진 메소드를 구현해야한다.
    public class DailyUniquePlayerCnt : IDarMsg {
    	/// <summary>
    	/// date is a nested message created with the instance; playerCnt is a 4-byte int on the
    	/// wire.
    	/// </summary>
    	public Date date = new Date();    	public int playerCnt;
    	public static uint msgid_ = 1461149669;
    	public static string msgname_ = "Odin::HostManager::DailyUniquePlayerCnt";


    	public DailyUniquePlayerCnt() {
    		Init();
    	}

    	public uint GetMessageId() {
    		return msgid_;
    	}

    	public string GetMessageName() {
    		return msgname_;
    	}

    	//changeable, optional 등이 아닌 당장 바로 초기화되어야 하는 변수들을 초기화한다.
    	public void Init() {
    		// Only playerCnt needs setting here, because date already comes from its field
    		// initializer.
    		playerCnt = 0;
    	}

    	public void Clear() {
    		date.Clear();
    		playerCnt = 0;
    	}

    	public IDarMsg NewInstance() {
    		return new DailyUniquePlayerCnt();
    	}

    	/// <summary>
    	/// Sums date's own length, 4 bytes for playerCnt and 1 byte for the optional count; if date
    	/// reports D bytes the total is D + 5.
    	/// </summary>
    	public int GetLength() {
    		int Length_ = 0;

    		//필드의 바이트 길이를 계산한다.
    		Length_ += date.GetLength();
    		Length_ += 4;
    		Length_ += 1;
    		return Length_;
    	}

    	public bool Save(BinaryWriter stream) {
    		// date is written before playerCnt, and both Load paths read them in that order.
    		if (!date.Save(stream)) {
    			return false;
    		}
    		StreamHelper.Save(stream, playerCnt);
    		byte OptionalFieldNum = 0;
    		StreamHelper.Save(stream, OptionalFieldNum);
    		return true;
    	}

    	public bool SaveWithoutOptional(BinaryWriter stream) {
    		if (!date.Save(stream)) {
    			return false;
    		}
    		StreamHelper.Save(stream, playerCnt);
    		return true;
    	}

    	/// <summary>
    	/// Loads date in place and playerCnt through its out parameter, then reads and skips the
    	/// optional trailer the same way DailyTableRecordList does.
    	/// </summary>
    	public bool Load(BinaryReader stream, bool bRequareByteOrder) {
    		if (!date.Load(stream, bRequareByteOrder)) {
    			return false;
    		}
    		if (!StreamHelper.Load(stream, out playerCnt, bRequareByteOrder)) {
    			return false;
    		}
    		byte OptionalFieldNum = 0;
    		if (!StreamHelper.Load(stream, out OptionalFieldNum, bRequareByteOrder)) {
    			return false;
    		}
    		// Each optional field is skipped according to the size class in its mask; the
    		// variable-size class reads an int length first.
    		for (uint i = 0; i < OptionalFieldNum; ++i) {
    			ushort UnknownField_fieldmask = 0;
    			if (!StreamHelper.Load(stream, out UnknownField_fieldmask, bRequareByteOrder)) {
    				return false;
    			}
    			ushort UnknownField_fieldsize = (ushort)((ushort)UnknownField_fieldmask & (ushort)FieldSizeMask.Mask);
    			if (UnknownField_fieldsize == (ushort)FieldSizeMask.ONE_BYTE) {
    				StreamHelper.Skip(stream, 1);
    			} else if (UnknownField_fieldsize == (ushort)FieldSizeMask.TWO_BYTE) {
    				StreamHelper.Skip(stream, 2);
    			} else if (UnknownField_fieldsize == (ushort)FieldSizeMask.FOUR_BYTE) {
    				StreamHelper.Skip(stream, 4);
    			} else if (UnknownField_fieldsize == (ushort)FieldSizeMask.EIGHT_BYTE) {
    				StreamHelper.Skip(stream, 8);
    			} else if (UnknownField_fieldsize == (ushort)FieldSizeMask.MANY_BYTE) {
    				int UnknownField_fieldsize2 = 0;
    				if (!StreamHelper.Load(stream, out UnknownField_fieldsize2, bRequareByteOrder)) {
    					return false;
    				}
    				StreamHelper.Skip(stream, UnknownField_fieldsize2);
    			}
    		}
    		return true;
    	}

    	/// <summary>
    	/// Used when the sender wrote with SaveWithoutOptional, so no trailer byte is read.
    	/// </summary>
    	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
    		if (!date.Load(stream, bRequareByteOrder)) {
    			return false;
    		}
    		if (!StreamHelper.Load(stream, out playerCnt, bRequareByteOrder)) {
    			return false;
    		}
    		return true;
    	}

    	public override string ToString() {
    		JsonObjectCollection Json_root = new JsonObjectCollection();
    		if (!SaveJSON(Json_root)) {
    			return "{}";
    		}
    		return Json_root.ToString();
    	}

    	/// <summary>
    	/// date becomes a nested JSON object named "date"; if it fails, nothing is added to the
    	/// root.
    	/// </summary>
    	public bool SaveJSON(JsonObjectCollection Json_root) {
    		JsonObjectCollection Json_date = new JsonObjectCollection("date");
    		if (!date.SaveJSON(Json_date)) {
    			return false;
    		}
    		Json_root.Add(Json_date);
    		Json_root.Add(new JsonNumericValue("playerCnt", playerCnt));
    		return true;
    	}
    };

    //모든 IDarMsg 클래스는 미리 정해진 메소드를 구현해야한다.
    public class GameEndReport : IDarMsg {
    	/// <summary>
    	/// tuid is 8 bytes on the wire; userList and userGameResultList are nested messages that
    	/// serialize themselves; gameData is length-counted encoded text; isCancel is one byte.
    	/// </summary>
    	public long tuid;    	public string gameData;    	public bool isCancel;    	public TableUserList userList = new TableUserList();    	public UserGameResultList userGameResultList = new UserGameResultList();
    	public static uint msgid_ = 3610555090;
    	public static string msgname_ = "Odin::HostManager::GameEndReport";


    	public GameEndReport() {
    		Init();
    	}

    	public uint GetMessageId() {
    		return msgid_;
    	}

    	public string GetMessageName() {
    		return msgname_;
    	}

    	//changeable, optional 등이 아닌 당장 바로 초기화되어야 하는 변수들을 초기화한다.
    	public void Init() {
    		// Resets only the scalar fields; the two nested lists come from field initializers.
    		tuid = 0;
    		gameData = String.Empty;
    		isCancel = false;
    	}

    	/// <summary>
    	/// Unlike Init, this also clears both nested objects, so it is the method to call before
    	/// reusing an instance for Load.
    	/// </summary>
    	public void Clear() {
    		tuid = 0;
    		userList.Clear();
    		userGameResultList.Clear();
    		gameData = String.Empty;
    		isCancel = false;
    	}

    	public IDarMsg NewInstance() {
    		return new GameEndReport();
    	}

    	/// <summary>
    	/// Counts 8 bytes for tuid, the nested lengths, 4 bytes plus the encoded byte count of
    	/// gameData from StreamHelper.defaultEncoder_, 1 byte for isCancel and 1 for the optional
    	/// count. With gameData empty and nested lengths U and R, the total is U + R + 14.
    	/// </summary>
    	public int GetLength() {
    		int Length_ = 0;

    		//필드의 바이트 길이를 계산한다.
    		Length_ += 8;
    		Length_ += userList.GetLength();
    		Length_ += userGameResultList.GetLength();
    		Length_ += 4;
    		Length_ += StreamHelper.defaultEncoder_.GetByteCount(gameData);
    		Length_ += 1;
    		Length_ += 1;
    		return Length_;
    	}

    	public bool Save(BinaryWriter stream) {
    		// Field order is tuid, userList, userGameResultList, gameData, isCancel; both Load
    		// variants read in this same order, and GetLength must change along with any
    		// reordering here.
    		StreamHelper.Save(stream, tuid);
    		if (!userList.Save(stream)) {
    			return false;
    		}
    		if (!userGameResultList.Save(stream)) {
    			return false;
    		}
    		// The string's size on the wire depends on the same encoder GetLength uses, so the two
    		// must stay in step.
    		StreamHelper.Save(stream, gameData);
    		StreamHelper.Save(stream, isCancel);
    		byte OptionalFieldNum = 0;
    		StreamHelper.Save(stream, OptionalFieldNum);
    		return true;
    	}

    	public bool SaveWithoutOptional(BinaryWriter stream) {
    		StreamHelper.Save(stream, tuid);
    		if (!userList.Save(stream)) {
    			return false;
    		}
    		if (!userGameResultList.Save(stream)) {
    			return false;
    		}
    		StreamHelper.Save(stream, gameData);
    		StreamHelper.Save(stream, isCancel);
    		return true;
    	}

    	/// <summary>
    	/// Reads the fields in Save order and returns false at the first failure, leaving earlier
    	/// fields already overwritten. It then skips the optional trailer by size class.
    	/// </summary>
    	public bool Load(BinaryReader stream, bool bRequareByteOrder) {
    		if (!StreamHelper.Load(stream, out tuid, bRequareByteOrder)) {
    			return false;
    		}
    		if (!userList.Load(stream, bRequareByteOrder)) {
    			return false;
    		}
    		if (!userGameResultList.Load(stream, bRequareByteOrder)) {
    			return false;
    		}
    		if (!StreamHelper.Load(stream, out gameData, bRequareByteOrder)) {
    			return false;
    		}
    		if (!StreamHelper.Load(stream, out isCancel, bRequareByteOrder)) {
    			return false;
    		}
    		byte OptionalFieldNum = 0;
    		if (!StreamHelper.Load(stream, out OptionalFieldNum, bRequareByteOrder)) {
    			return false;
    		}
    		// Unknown optional fields are skipped by the size class in their mask; the
    		// variable-size class reads an int length first.
    		for (uint i = 0; i < OptionalFieldNum; ++i) {
    			ushort UnknownField_fieldmask = 0;
    			if (!StreamHelper.Load(stream, out UnknownField_fieldmask, bRequareByteOrder)) {
    				return false;
    			}
    			ushort UnknownField_fieldsize = (ushort)((ushort)UnknownField_fieldmask & (ushort)FieldSizeMask.Mask);
    			if (UnknownField_fieldsize == (ushort)FieldSizeMask.ONE_BYTE) {
    				StreamHelper.Skip(stream, 1);
    			} else if (UnknownField_fieldsize == (ushort)FieldSizeMask.TWO_BYTE) {
    				StreamHelper.Skip(stream, 2);
    			} else if (UnknownField_fieldsize == (ushort)FieldSizeMask.FOUR_BYTE) {
    				StreamHelper.Skip(stream, 4);
    			} else if (UnknownField_fieldsize == (ushort)FieldSizeMask.EIGHT_BYTE) {
    				StreamHelper.Skip(stream, 8);
    			} else if (UnknownField_fieldsize == (ushort)FieldSizeMask.MANY_BYTE) {
    				int UnknownField_fieldsize2 = 0;
    				if (!StreamHelper.Load(stream, out UnknownField_fieldsize2, bRequareByteOrder)) {
    					return false;
    				}
    				StreamHelper.Skip(stream, UnknownField_fieldsize2);
    			}
    		}
    		return true;
    	}

    	/// <summary>
    	/// Reads the same fields as Load without the trailing optional byte, matching
    	/// SaveWithoutOptional.
    	/// </summary>
    	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
    		if (!StreamHelper.Load(stream, out tuid, bRequareByteOrder)) {
    			return false;
    		}
    		if (!userList.Load(stream, bRequareByteOrder)) {
    			return false;
    		}
    		if (!userGameResultList.Load(stream, bRequareByteOrder)) {
    			return false;
    		}
    		if (!StreamHelper.Load(stream, out gameData, bRequareByteOrder)) {
    			return false;
    		}
    		if (!StreamHelper.Load(stream, out isCancel, bRequareByteOrder)) {
    			return false;
    		}
    		return true;
    	}

    	public override string ToString() {
    		JsonObjectCollection Json_root = new JsonObjectCollection();
    		if (!SaveJSON(Json_root)) {
    			return "{}";
    		}
    		return Json_root.ToString();
    	}

    	public bool SaveJSON(JsonObjectCollection Json_root) {
    		// tuid is stored as a JSON string, so its full 64-bit value survives readers that
    		// parse JSON numbers as doubles.
    		Json_root.Add(new JsonStringValue("tuid", tuid.ToString()));
    		JsonObjectCollection Json_userList = new JsonObjectCollection("userList");
    		if (!userList.SaveJSON(Json_userList)) {
    			return false;
    		}
    		Json_root.Add(Json_userList);
    		// Each nested list becomes a named JSON object; on failure the root may already hold
    		// tuid and userList.
    		JsonObjectCollection Json_userGameResultList = new JsonObjectCollection("userGameResultList");
    		if (!userGameResultList.SaveJSON(Json_userGameResultList)) {
    			return false;
    		}
    		Json_root.Add(Json_userGameResultList);
    		Json_root.Add(new JsonStringValue("gameData", gameData));
    		// isCancel is emitted as a JSON boolean, not as the single byte used in the binary
    		// form.
    		Json_root.Add(new JsonBooleanValue("isCancel", isCancel));
    		return true;
    	}
    };

}
