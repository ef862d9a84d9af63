/*
 * Holds a game's configuration, made of two strings, a 64-bit cost and four int settings, and
 * moves it between a binary stream and JSON. Every writer and reader visits the fields in one
 * fixed order: gameId, mode, entryCost, maxPlayerCnt, startTime, displayTime, endTime. Save and
 * Load add a trailing optional-entry count byte, which Save sets to zero and Load uses to skip
 * unknown entries; the WithoutOptional pair omits that byte. GetLength must match Save exactly, so
 * a field added to one method needs matching changes in the others.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.SlotTournament{
public class GameConfigInfo : IDarMsg
{
	public static uint msgid_ = 2954356120;
	public static string msgname_ = "Odin::SlotTournament::GameConfigInfo";
	public string gameId;
	public string mode;
	public long entryCost;//진입비
	public int maxPlayerCnt;//최대 대전자
	public int startTime;//시작시간
	public int displayTime;//대회결과화면 표시시간
	public int endTime;//종료시간

	public GameConfigInfo()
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
	/// Init and Clear set identical defaults, so a cleared instance serializes the same as a new
	/// one.
	/// </summary>
	public void Init()
	{
		gameId = string.Empty;
		mode = string.Empty;
		entryCost = 0;
		maxPlayerCnt = 0;
		startTime = 0;
		displayTime = 0;
		endTime = 0;
	}

	public void Clear()
	{
		gameId = string.Empty;
		mode = string.Empty;
		entryCost = 0;
		maxPlayerCnt = 0;
		startTime = 0;
		displayTime = 0;
		endTime = 0;
	}

	public IDarMsg NewInstance()
	{
		return new GameConfigInfo();
	}
	/// <summary>
	/// Each string costs a 4-byte length slot plus its encoded byte count. If gameId encodes to 3
	/// bytes and mode to 7, the total is (4+3) + (4+7) + 8 + 4*4 + 1 = 43.
	/// </summary>
	public int GetLength()
	{
		int length = 0;
		length += 4;
		length += StreamHelper.defaultEncoder_.GetByteCount(this.gameId);//gameId
		length += 4;
		length += StreamHelper.defaultEncoder_.GetByteCount(this.mode);//mode
		length += 8;//entryCost
		length += 4;//maxPlayerCnt
		length += 4;//startTime
		length += 4;//displayTime
		length += 4;//endTime
		length += 1;//opt_param
		return length;
	}

	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, this.gameId);
		StreamHelper.Save(stream, this.mode);
		StreamHelper.Save(stream, this.entryCost);
		StreamHelper.Save(stream, this.maxPlayerCnt);
		StreamHelper.Save(stream, this.startTime);
		StreamHelper.Save(stream, this.displayTime);
		StreamHelper.Save(stream, this.endTime);
		// No optional entries follow, but the count byte is still written because Load always
		// reads it and would otherwise fall out of step.
		Byte optionalParam = 0;
		StreamHelper.Save(stream, optionalParam);
		return true;
	}

	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, this.gameId);
		StreamHelper.Save(stream, this.mode);
		StreamHelper.Save(stream, this.entryCost);
		StreamHelper.Save(stream, this.maxPlayerCnt);
		StreamHelper.Save(stream, this.startTime);
		StreamHelper.Save(stream, this.displayTime);
		StreamHelper.Save(stream, this.endTime);
		return true;
	}

	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		// Fields are read straight into this instance. A false return after a partial read leaves
		// the earlier fields replaced and the rest holding their previous values.
		if(!StreamHelper.Load(stream, out this.gameId, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.mode, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.entryCost, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.maxPlayerCnt, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.startTime, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.displayTime, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.endTime, bRequareByteOrder)){
			return false;
		}
		Byte optionalParam = 0;
		if(!StreamHelper.Load(stream, out optionalParam, bRequareByteOrder)){
			return false;
		}
		// No optional fields are defined here, so each entry is skipped by the type code in its
		// low three bits. An entry of type 4 carries its own int length ahead of its bytes.
		for(uint i = 0; i < optionalParam; ++i)
		{
			UInt16 opt_param = 0;
			if(!StreamHelper.Load(stream, out opt_param, bRequareByteOrder)){
				return false;
			}
			UInt16 opt_type = (UInt16)(opt_param & 7);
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
		}
		return true;
	}

	/// <summary>
	/// Reads only the seven fixed fields and expects no count byte, which matches
	/// SaveWithoutOptional. Used on Save's output, it leaves that byte unread in the stream.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if(!StreamHelper.Load(stream, out this.gameId, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.mode, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.entryCost, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.maxPlayerCnt, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.startTime, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.displayTime, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.endTime, bRequareByteOrder)){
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
	/// The 64-bit entryCost goes out as a decimal string, while the int fields go out as JSON
	/// numbers.
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonStringValue("gameId", this.gameId));
		Json_root.Add(new JsonStringValue("mode", this.mode));
		Json_root.Add(new JsonStringValue("entryCost", this.entryCost.ToString()));
		Json_root.Add(new JsonNumericValue("maxPlayerCnt", this.maxPlayerCnt));
		Json_root.Add(new JsonNumericValue("startTime", this.startTime));
		Json_root.Add(new JsonNumericValue("displayTime", this.displayTime));
		Json_root.Add(new JsonNumericValue("endTime", this.endTime));

		return true;
	}

}
}
