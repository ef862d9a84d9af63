/*
 * Holds one player's state in a room: identity strings, counters, ping, net profit, a betting
 * flag, and two optional fields, nUserTableCount and nStarLevel. Save writes the thirteen required
 * fields in a fixed order, then an optional block of two tagged entries. Load reads the same order
 * and dispatches each tagged entry by the ID held in its tag, skipping unknown IDs by the size
 * class in the tag's low bits. The WithoutOptional variants stop after the required fields and
 * leave the two optional fields untouched. SaveJSON emits all fifteen fields.
 */
using System.IO;
using System.Net.Json;

//자동으로 생성된 파일입니다. 수정하지 마십시요.

namespace Telsavex.Quatano.FBCommon .Room
{
	public class _GamePlayerInfo : IDarMsg
	{
		public static uint msgid_ = 4052595123;
		public static string msgname_ = @"FBCommon::Room::_GamePlayerInfo" ;

		public string strPlayerId;
		public string strName;
		public string strFBId;
		public string strAvatarInfo;
		public int RTMWinCnt;
		public int nLeagueInfo;
		public uint nLevelId;
		public int nAccountSite;
		public int nPing;
		public long llNetProfitInRoom;
		public uint nGameCountInRoom;
		public uint nWinCountInRoom;
		public bool bInitBettingCompleted;
		public uint nUserTableCount;
		public int nStarLevel;

		public _GamePlayerInfo()
		{
			Init();
		}

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// Clear sets the same defaults: empty strings, zero numbers and a false flag.
		/// </summary>
		public void Init()
		{
			strPlayerId = string.Empty;
			strName = string.Empty;
			strFBId = string.Empty;
			strAvatarInfo = string.Empty;
			RTMWinCnt = 0;
			nLeagueInfo = 0;
			nLevelId = 0;
			nAccountSite = 0;
			nPing = 0;
			llNetProfitInRoom = 0;
			nGameCountInRoom = 0;
			nWinCountInRoom = 0;
			bInitBettingCompleted = false;
			nUserTableCount = 0;
			nStarLevel = 0;
		}

		public void Clear()
		{
			strPlayerId = string.Empty;
			strName = string.Empty;
			strFBId = string.Empty;
			strAvatarInfo = string.Empty;
			RTMWinCnt = 0;
			nLeagueInfo = 0;
			nLevelId = 0;
			nAccountSite = 0;
			nPing = 0;
			llNetProfitInRoom = 0;
			nGameCountInRoom = 0;
			nWinCountInRoom = 0;
			bInitBettingCompleted = false;
			nUserTableCount = 0;
			nStarLevel = 0;
		}

		public IDarMsg NewInstance()
		{
			return new _GamePlayerInfo();
		}

		/// <summary>
		/// With all four strings empty the total is 66: 16 bytes of string prefixes, 37 for the
		/// required numbers and flag, and 13 for the optional block.
		/// </summary>
		public int GetLength()
		{

			int nSize = 0;
			nSize = nSize + 4;
			nSize += StreamHelper.defaultEncoder_.GetByteCount( strPlayerId);
			nSize = nSize + 4;
			nSize += StreamHelper.defaultEncoder_.GetByteCount( strName);
			nSize = nSize + 4;
			nSize += StreamHelper.defaultEncoder_.GetByteCount( strFBId);
			nSize = nSize + 4;
			nSize += StreamHelper.defaultEncoder_.GetByteCount( strAvatarInfo);
			nSize = nSize + 4;
			nSize = nSize + 4;
			nSize = nSize + 4;
			nSize = nSize + 4;
			nSize = nSize + 4;
			nSize = nSize + 8;
			nSize = nSize + 4;
			nSize = nSize + 4;
			// The bool flag is counted as one byte.
			nSize = nSize + 1;

			// The optional block is one count byte, then for each entry a 2-byte field ID and a
			// 4-byte value, 13 bytes in all.
			nSize = nSize + 1; // 옵션필드 길이
			nSize = nSize + 2;		// 필드ID 길이
			nSize = nSize + 4;
			nSize = nSize + 2;		// 필드ID 길이
			nSize = nSize + 4;
			
			return nSize;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save( stream, strPlayerId);
			StreamHelper.Save( stream, strName);
			StreamHelper.Save( stream, strFBId);
			StreamHelper.Save( stream, strAvatarInfo);
			StreamHelper.Save( stream, RTMWinCnt);
			StreamHelper.Save( stream, nLeagueInfo);
			StreamHelper.Save( stream, nLevelId);
			StreamHelper.Save( stream, nAccountSite);
			StreamHelper.Save( stream, nPing);
			StreamHelper.Save( stream, llNetProfitInRoom);
			StreamHelper.Save( stream, nGameCountInRoom);
			StreamHelper.Save( stream, nWinCountInRoom);
			StreamHelper.Save( stream, bInitBettingCompleted);

			// 옵션 데이터 있음
			byte nOptionField = 2;
			StreamHelper.Save( stream, nOptionField);
			// 61250 splits into ID 7656 (61250 >> 3) and type 2 (61250 & 7), which Load maps to
			// nUserTableCount as a 4-byte value.
			ushort nFieldID = 61250;     //< [네임스페이스ID<<3비트 | 형식(8byte:3, 4byte:2, 2byte:1, 1byte:0, else:4)] = [9비트|3비트 = 16비트]
			StreamHelper.Save( stream, nFieldID);
			StreamHelper.Save( stream, nUserTableCount);
			// 15274 gives ID 1909 (15274 >> 3) and type 2 (15274 & 7), matching the nStarLevel
			// case in Load.
			nFieldID = 15274;     //< [네임스페이스ID<<3비트 | 형식(8byte:3, 4byte:2, 2byte:1, 1byte:0, else:4)] = [9비트|3비트 = 16비트]
			StreamHelper.Save( stream, nFieldID);
			StreamHelper.Save( stream, nStarLevel);


	
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save( stream, strPlayerId);
			StreamHelper.Save( stream, strName);
			StreamHelper.Save( stream, strFBId);
			StreamHelper.Save( stream, strAvatarInfo);
			StreamHelper.Save( stream, RTMWinCnt);
			StreamHelper.Save( stream, nLeagueInfo);
			StreamHelper.Save( stream, nLevelId);
			StreamHelper.Save( stream, nAccountSite);
			StreamHelper.Save( stream, nPing);
			StreamHelper.Save( stream, llNetProfitInRoom);
			StreamHelper.Save( stream, nGameCountInRoom);
			StreamHelper.Save( stream, nWinCountInRoom);
			StreamHelper.Save( stream, bInitBettingCompleted);

	
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Each read returns false on failure and stops there; fields after the failure are not
			// read.
			if (StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out strName, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out strFBId, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out strAvatarInfo, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out RTMWinCnt, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out nLeagueInfo, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out nLevelId, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out nAccountSite, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out nPing, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out llNetProfitInRoom, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out nGameCountInRoom, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out nWinCountInRoom, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out bInitBettingCompleted, bRequareByteOrder) == false)
				return false;

			// 옵션 데이터 있음
			byte nOptionField;
			if (StreamHelper.Load( stream, out nOptionField, bRequareByteOrder) == false)
				return false;


			// Each entry is matched by its ID rather than its position, so the two optional fields
			// may arrive in either order.
			for(uint i=0; i<nOptionField; i++)
			{
				ushort nFieldID;
				if (StreamHelper.Load( stream, out nFieldID, bRequareByteOrder) == false)
					return false;

				// The ID is every bit above the low three, and the low three bits give the size
				// class.
				ushort nOptionID = (ushort)(nFieldID >> 3);
				ushort nType = (ushort)(nFieldID & (0x1 << 3) - 1);
				switch(nOptionID)
				{
				// Known IDs are read with the field's own type, not its size class from the tag.
				case 7656:
					if (StreamHelper.Load( stream, out nUserTableCount, bRequareByteOrder) == false)
						return false;
					break;
				case 1909:
					if (StreamHelper.Load( stream, out nStarLevel, bRequareByteOrder) == false)
						return false;
					break;
				// An unknown ID is skipped by its size class: 1, 2, 4 or 8 bytes, or for class 4
				// an int length and then that many bytes.
				default:
					switch(nType)
					{
					case 0:
						StreamHelper.Skip(stream, 1);
						break;
					case 1:
						StreamHelper.Skip(stream, 2);
						break;
					case 2:
						StreamHelper.Skip(stream, 4);
						break;
					case 3:
						StreamHelper.Skip(stream, 8);
						break;
					case 4:
					{
						int nLength;
						if (StreamHelper.Load( stream, out nLength, bRequareByteOrder) == false)
							return false;
						StreamHelper.Skip(stream, nLength);
					}
						break;
					}
					break;
				}

			}


			return true;
		}

		/// <summary>
		/// Reads only the thirteen required fields and pairs with SaveWithoutOptional; on a stream
		/// written by Save, the optional block remains unread after this returns.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out strName, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out strFBId, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out strAvatarInfo, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out RTMWinCnt, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out nLeagueInfo, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out nLevelId, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out nAccountSite, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out nPing, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out llNetProfitInRoom, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out nGameCountInRoom, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out nWinCountInRoom, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out bInitBettingCompleted, bRequareByteOrder) == false)
				return false;

	
			return true;
		}
		override public string ToString()
		{
            JsonObjectCollection Json_root = new JsonObjectCollection();
            // SaveJSON here always returns true, so the "{}" fallback is not reached.
            if (SaveJSON( Json_root) == false)
                return "{}";

			return Json_root.ToString();
		}

		public bool SaveJSON( JsonObjectCollection Json_root)
		{
			Json_root.Add( new JsonStringValue( "strPlayerId", strPlayerId));
			Json_root.Add( new JsonStringValue( "strName", strName));
			Json_root.Add( new JsonStringValue( "strFBId", strFBId));
			Json_root.Add( new JsonStringValue( "strAvatarInfo", strAvatarInfo));
			Json_root.Add( new JsonNumericValue( "RTMWinCnt", RTMWinCnt));
			Json_root.Add( new JsonNumericValue( "nLeagueInfo", nLeagueInfo));
			Json_root.Add( new JsonNumericValue( "nLevelId", nLevelId));
			Json_root.Add( new JsonNumericValue( "nAccountSite", nAccountSite));
			Json_root.Add( new JsonNumericValue( "nPing", nPing));
			// The long net profit goes out as a JSON string, while the int and uint counters use
			// numeric values.
			Json_root.Add( new JsonStringValue( "llNetProfitInRoom", llNetProfitInRoom.ToString()));
			Json_root.Add( new JsonNumericValue( "nGameCountInRoom", nGameCountInRoom));
			Json_root.Add( new JsonNumericValue( "nWinCountInRoom", nWinCountInRoom));
			Json_root.Add( new JsonBooleanValue( "bInitBettingCompleted", bInitBettingCompleted));
			// The optional fields are always included in JSON, even though the WithoutOptional
			// methods leave them out of the binary form.
			Json_root.Add( new JsonNumericValue( "nUserTableCount", nUserTableCount));
			Json_root.Add( new JsonNumericValue( "nStarLevel", nStarLevel));

			return true;
		}
	}
}
