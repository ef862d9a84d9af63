/*
 * Describes one tournament game, from its identity and stake to its timing and a player's running
 * totals, and converts it to and from a binary stream and JSON. Eleven fixed fields are written
 * and read by position. They are followed by a count byte and six optional fields, each behind a
 * 16-bit prefix that packs a field id above a three-bit type code. Load dispatches optional
 * entries by id, so they may arrive in any order, and it skips unknown ids by type. The
 * WithoutOptional pair carries only the fixed fields, while GetLength counts the full Save layout.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.SlotTournament{
public class GameInfo : IDarMsg
{
	public static uint msgid_ = 2533379668;
	public static string msgname_ = "Odin::SlotTournament::GameInfo";
	public long gameUid;//게임고유번호
	public string gameId;//게임아이디 MegaBird
	public string modeName;//모드 이름 Regular,Bonus
	public long entryCost;//진입비
	public int state;//0:WAITING, 1:PLAYING, 2:ENDED
	public int curPlayerCnt;//대전자수
	public int maxPlayerCnt;//최대 대전자
	public long startDate;//게임 시작일시
	public int displayTime;//결과화면 표시시간
	public int endTime;//종료시간(초)
	public long betPerLine;//라인당 베팅
	public int tournamentNo;//대회번호, 1부터 시작
	public long currentDate;//현재 서버 시간
	public int personalEndTime;//개인 종료시간 GameInfo::endTime 보다 시작시간이 늦은 경우 차이가 발생한다.
	public long credits;//기중금
	public int spinCount;//스핀횟수
	public long wager;//wager

	public GameInfo()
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
	/// Init and Clear reset all seventeen fields to the same zero and empty defaults. A fresh
	/// instance therefore reports zero for any optional field a sender leaves out.
	/// </summary>
	public void Init()
	{
		gameUid = 0;
		gameId = string.Empty;
		modeName = string.Empty;
		entryCost = 0;
		state = 0;
		curPlayerCnt = 0;
		maxPlayerCnt = 0;
		startDate = 0;
		displayTime = 0;
		endTime = 0;
		betPerLine = 0;
		tournamentNo = 0;
		currentDate = 0;
		personalEndTime = 0;
		credits = 0;
		spinCount = 0;
		wager = 0;
	}

	public void Clear()
	{
		gameUid = 0;
		gameId = string.Empty;
		modeName = string.Empty;
		entryCost = 0;
		state = 0;
		curPlayerCnt = 0;
		maxPlayerCnt = 0;
		startDate = 0;
		displayTime = 0;
		endTime = 0;
		betPerLine = 0;
		tournamentNo = 0;
		currentDate = 0;
		personalEndTime = 0;
		credits = 0;
		spinCount = 0;
		wager = 0;
	}

	public IDarMsg NewInstance()
	{
		return new GameInfo();
	}
	/// <summary>
	/// The fixed part is 60 bytes plus the encoded bytes of both strings. The optional part is the
	/// count byte plus a 2-byte prefix and a value for each of the six fields: 1 + 3*(2+4) +
	/// 3*(2+8) = 49. A new optional entry needs its prefix and value added here as well as in Save
	/// and Load.
	/// </summary>
	public int GetLength()
	{
		int length = 0;
		length += 8;//gameUid
		length += 4;
		length += StreamHelper.defaultEncoder_.GetByteCount(this.gameId);//gameId
		length += 4;
		length += StreamHelper.defaultEncoder_.GetByteCount(this.modeName);//modeName
		length += 8;//entryCost
		length += 4;//state
		length += 4;//curPlayerCnt
		length += 4;//maxPlayerCnt
		length += 8;//startDate
		length += 4;//displayTime
		length += 4;//endTime
		length += 8;//betPerLine
		length += 1;//opt_param
		length += 2;
		length += 4;//tournamentNo
		length += 2;
		length += 8;//currentDate
		length += 2;
		length += 4;//personalEndTime
		length += 2;
		length += 8;//credits
		length += 2;
		length += 4;//spinCount
		length += 2;
		length += 8;//wager
		return length;
	}

	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, this.gameUid);
		StreamHelper.Save(stream, this.gameId);
		StreamHelper.Save(stream, this.modeName);
		StreamHelper.Save(stream, this.entryCost);
		StreamHelper.Save(stream, this.state);
		StreamHelper.Save(stream, this.curPlayerCnt);
		StreamHelper.Save(stream, this.maxPlayerCnt);
		StreamHelper.Save(stream, this.startDate);
		StreamHelper.Save(stream, this.displayTime);
		StreamHelper.Save(stream, this.endTime);
		StreamHelper.Save(stream, this.betPerLine);
		// This count must equal the number of prefixed fields written below. Load reads exactly
		// that many prefixes, so a mismatch misreads the rest of the stream.
		Byte optionalParam = 6;
		StreamHelper.Save(stream, optionalParam);
		// The id sits above the low three bits and the type code sits in them. Type 2 marks a
		// 4-byte int and type 3 an 8-byte long, the same sizes Load's skip table uses for those
		// codes. Load recovers the id with >> 3 and the code with & 7.
		UInt16 prefix = (5887 << 3) | 2;
		StreamHelper.Save(stream, prefix);
		StreamHelper.Save(stream, this.tournamentNo);
		prefix = (3963 << 3) | 3;
		StreamHelper.Save(stream, prefix);
		StreamHelper.Save(stream, this.currentDate);
		prefix = (6527 << 3) | 2;
		StreamHelper.Save(stream, prefix);
		StreamHelper.Save(stream, this.personalEndTime);
		prefix = (3912 << 3) | 3;
		StreamHelper.Save(stream, prefix);
		StreamHelper.Save(stream, this.credits);
		prefix = (1272 << 3) | 2;
		StreamHelper.Save(stream, prefix);
		StreamHelper.Save(stream, this.spinCount);
		prefix = (5104 << 3) | 3;
		StreamHelper.Save(stream, prefix);
		StreamHelper.Save(stream, this.wager);
		return true;
	}

	/// <summary>
	/// Writes only the eleven fixed fields with no count byte, so the six optional values are not
	/// sent at all.
	/// </summary>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, this.gameUid);
		StreamHelper.Save(stream, this.gameId);
		StreamHelper.Save(stream, this.modeName);
		StreamHelper.Save(stream, this.entryCost);
		StreamHelper.Save(stream, this.state);
		StreamHelper.Save(stream, this.curPlayerCnt);
		StreamHelper.Save(stream, this.maxPlayerCnt);
		StreamHelper.Save(stream, this.startDate);
		StreamHelper.Save(stream, this.displayTime);
		StreamHelper.Save(stream, this.endTime);
		StreamHelper.Save(stream, this.betPerLine);
		return true;
	}

	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		// A failed read returns false at once, and the fields read before it are already
		// overwritten.
		if(!StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.gameId, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.modeName, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.entryCost, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.state, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.curPlayerCnt, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.maxPlayerCnt, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.startDate, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.displayTime, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.endTime, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.betPerLine, bRequareByteOrder)){
			return false;
		}
		Byte optionalParam = 0;
		if(!StreamHelper.Load(stream, out optionalParam, bRequareByteOrder)){
			return false;
		}
		// Optional fields absent from the stream keep the value this instance already held. That
		// is zero on a new instance, or the last loaded value on a reused one.
		for(uint i = 0; i < optionalParam; ++i)
		{
			UInt16 opt_param = 0;
			if(!StreamHelper.Load(stream, out opt_param, bRequareByteOrder)){
				return false;
			}
			UInt16 opt_id = (UInt16)(opt_param >> 3);
			UInt16 opt_type = (UInt16)(opt_param & 7);
			// For known ids, the value is read by the field's own type and the type code is
			// ignored. Only unknown ids consult the code, so entries for ids this reader lacks are
			// still stepped over correctly.
			switch( opt_id )
			{
				case 5887:
					if(!StreamHelper.Load(stream, out this.tournamentNo, bRequareByteOrder)){
						return false;
					}
					break;
				case 3963:
					if(!StreamHelper.Load(stream, out this.currentDate, bRequareByteOrder)){
						return false;
					}
					break;
				case 6527:
					if(!StreamHelper.Load(stream, out this.personalEndTime, bRequareByteOrder)){
						return false;
					}
					break;
				case 3912:
					if(!StreamHelper.Load(stream, out this.credits, bRequareByteOrder)){
						return false;
					}
					break;
				case 1272:
					if(!StreamHelper.Load(stream, out this.spinCount, bRequareByteOrder)){
						return false;
					}
					break;
				case 5104:
					if(!StreamHelper.Load(stream, out this.wager, bRequareByteOrder)){
						return false;
					}
					break;
				// An unknown id is skipped by its type code: 0 to 3 cover 1, 2, 4 and 8 bytes, and
				// 4 reads an int length first. For example, an int entry written with type 2 under
				// an id missing from this switch is skipped as 4 bytes.
				default:
					if(opt_type == 0) { StreamHelper.Skip(stream, 1); }
					else if(opt_type == 1) { StreamHelper.Skip(stream, 2); }
					else if(opt_type == 2) { StreamHelper.Skip(stream, 4); }
					else if(opt_type == 3) { StreamHelper.Skip(stream, 8); }
					else if(opt_type == 4) {
						int length = 0;
						if(!StreamHelper.Load(stream, out length, bRequareByteOrder)){
							return false;
						}
						StreamHelper.Skip(stream, length);
					}
	
					break;
			}
		}
		return true;
	}

	/// <summary>
	/// Reads just the fixed fields and leaves the six optional fields untouched. Pair it only with
	/// output from SaveWithoutOptional.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if(!StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.gameId, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.modeName, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.entryCost, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.state, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.curPlayerCnt, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.maxPlayerCnt, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.startDate, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.displayTime, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.endTime, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.betPerLine, bRequareByteOrder)){
			return false;
		}
		return true;
	}
	//============= string =================
	public override String ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if( !SaveJSON(Json_root) ) {
			return "{}";
		}
		return Json_root.ToString();
	}

	/// <summary>
	/// 64-bit fields, including gameUid, the dates, credits and wager, are emitted as decimal
	/// strings, and int fields as JSON numbers. The six optional fields are always included,
	/// whether or not Load received them.
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonStringValue("gameUid", this.gameUid.ToString()));
		Json_root.Add(new JsonStringValue("gameId", this.gameId));
		Json_root.Add(new JsonStringValue("modeName", this.modeName));
		Json_root.Add(new JsonStringValue("entryCost", this.entryCost.ToString()));
		Json_root.Add(new JsonNumericValue("state", this.state));
		Json_root.Add(new JsonNumericValue("curPlayerCnt", this.curPlayerCnt));
		Json_root.Add(new JsonNumericValue("maxPlayerCnt", this.maxPlayerCnt));
		Json_root.Add(new JsonStringValue("startDate", this.startDate.ToString()));
		Json_root.Add(new JsonNumericValue("displayTime", this.displayTime));
		Json_root.Add(new JsonNumericValue("endTime", this.endTime));
		Json_root.Add(new JsonStringValue("betPerLine", this.betPerLine.ToString()));
		Json_root.Add(new JsonNumericValue("tournamentNo", this.tournamentNo));
		Json_root.Add(new JsonStringValue("currentDate", this.currentDate.ToString()));
		Json_root.Add(new JsonNumericValue("personalEndTime", this.personalEndTime));
		Json_root.Add(new JsonStringValue("credits", this.credits.ToString()));
		Json_root.Add(new JsonNumericValue("spinCount", this.spinCount));
		Json_root.Add(new JsonStringValue("wager", this.wager.ToString()));

		return true;
	}

}
}
