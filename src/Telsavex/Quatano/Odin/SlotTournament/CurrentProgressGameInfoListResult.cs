/*
 * Carries a TournamentState followed by a GameInfoList as one message, then a one-byte
 * optional-item count that Save always sets to zero and Load reads and steps past. The type has no
 * primitive fields of its own, so its length, binary form and JSON form come entirely from its two
 * members plus that trailing byte.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.SlotTournament {
	/// <summary>
	/// 現在進行中のスロット列番号リスト
	/// </summary>
public class CurrentProgressGameInfoListResult : IDarMsg {
/// <summary>
/// Written and read before infoList; changing that order on one side only would misread data
/// written by the other.
/// </summary>
public TournamentState stateInfo = new TournamentState();
public GameInfoList infoList = new GameInfoList();

public CurrentProgressGameInfoListResult() {
	Init();
}
public uint GetMessageId() { return msgid_; }
public string GetMessageName() { return msgname_; }
public void Init() {
}
public void Clear() {
	stateInfo.Clear();
	infoList.Clear();

}
public IDarMsg NewInstance() { return new CurrentProgressGameInfoListResult(); }
/// <summary>
/// For example, a 6-byte state and a 30-byte list give 6 + 30 + 1 = 37, the size Save writes.
/// </summary>
public int GetLength() {
	int size = 0;
	size += stateInfo.GetLength();
	size += infoList.GetLength();
	size += 1;	// optional
	return size;
}
	public bool Save( BinaryWriter stream ) {
		if ( !stateInfo.Save( stream ) ) {
			return false;
		}
		if ( !infoList.Save( stream ) ) {
			return false;
		}
		byte OptionDataCount = 0;
		// データ長
		StreamHelper.Save( stream, OptionDataCount );
		return true;
	}
	/// <summary>
	/// Leaves out the trailing count byte, so its output must be read back with
	/// LoadWithoutOptional.
	/// </summary>
	public bool SaveWithoutOptional( BinaryWriter stream ) {
		if ( !stateInfo.Save( stream ) ) {
			return false;
		}
		if ( !infoList.Save( stream ) ) {
			return false;
		}
		return true;
	}
	public bool Load( BinaryReader stream, bool bRequareByteOrder ) {
		if ( !stateInfo.Load( stream, bRequareByteOrder ) ) {
			return false;
		}
		if ( !infoList.Load( stream, bRequareByteOrder ) ) {
			return false;
		}
		System.Byte OptionDataCount;
		// データ長取得
		if ( !StreamHelper.Load( stream, out OptionDataCount, bRequareByteOrder ) ) {
			return false;
		}
		// Each optional item is stepped over according to the low three bits of its header; types
		// 5 to 7 consume only the 2-byte header.
		for ( uint i = 0; i < OptionDataCount; ++i ) {
			// option data header
			System.UInt16 OptionDataHeader;
			if ( !StreamHelper.Load( stream, out OptionDataHeader, bRequareByteOrder ) ) {
				return false;
			}
                
			// option data type
			System.UInt16 OptionDataType = (ushort)(OptionDataHeader & 0x0007);
			switch ( OptionDataType ) {
				case 0: // byte
					StreamHelper.Skip( stream, 1 );
					break;

				case 1: // 2byte
					StreamHelper.Skip( stream, 2 );
					break;

				case 2: // 4byte
					StreamHelper.Skip( stream, 4 );
					break;

				case 3: // 8byte
					StreamHelper.Skip( stream, 8 );
					break;

				case 4: // length have type
					Int32 optDataLen;
					if ( !StreamHelper.Load( stream, out optDataLen, bRequareByteOrder ) ) {
						return false;
					}
					StreamHelper.Skip( stream, optDataLen );
					break;

				default: break;
			}
		}
		return true;
	}
	public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder ) {
		if ( !stateInfo.Load( stream, bRequareByteOrder ) ) {
			return false;
		}
		if ( !infoList.Load( stream, bRequareByteOrder ) ) {
			return false;
		}
		return true;
	}
	public override string ToString() {
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if ( !SaveJSON( Json_root ) ) {
			return "{}";
		}
		return Json_root.ToString();
	}
	/// <summary>
	/// Each member goes in under its own key. If infoList fails, stateInfo is already in Json_root
	/// when false is returned.
	/// </summary>
	public bool SaveJSON( JsonObjectCollection Json_root ) {
		JsonObjectCollection Json_stateInfo = new JsonObjectCollection("stateInfo");
		if ( !stateInfo.SaveJSON( Json_stateInfo ) ) {
			return false;
		}
		Json_root.Add( Json_stateInfo );

		JsonObjectCollection Json_infoList = new JsonObjectCollection("infoList");
		if ( !infoList.SaveJSON( Json_infoList ) ) {
			return false;
		}
		Json_root.Add( Json_infoList );

		return true;
	}
/// <summary>
/// Returned by GetMessageId and shared by all instances.
/// </summary>
public static uint msgid_ = 2086459062U;
public static string msgname_ = "Odin::SlotTournament::CurrentProgressGameInfoListResult";
}
}
