/*
 * Carries the response that pairs with the achievement request: seqKey and an error code, then a
 * nested reward record that serializes itself. Binary output ends with a zero option count. Load
 * reads past any options a sender adds and discards them. The without-optional variants stop right
 * after the reward record.
 */
using System;
using System.IO;
using System.Net.Json;
using System.Security.Cryptography;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
public class AcceptAchievementReward_Res: IDarMsg
{
	public UInt32 seqKey;
	public UInt32 errorcode;
	/// <summary>
	/// Created once here; Init leaves it alone, while Clear resets it so the message can be
	/// refilled.
	/// </summary>
	public AchievementRewardInfo rewardInfo = new AchievementRewardInfo();

	public UInt32 GetMessageId()
	{
		return AcceptAchievementReward_Res.msgid_;
	}

	public string GetMessageName()
	{
		return AcceptAchievementReward_Res.msgname_;
	}

	public AcceptAchievementReward_Res()
	{
		Init();
	}

	public void Init()
	{
		seqKey = 0;
		errorcode = 0;
	}

	public void Clear()
	{
		seqKey = 0;
		errorcode = 0;
		rewardInfo.Clear();
	}

	public IDarMsg NewInstance()
	{
		return new AcceptAchievementReward_Res();
	}

	/// <summary>
	/// A 12-byte reward record gives 4+4+12+1 = 21. The final 1 is the option count byte that only
	/// Save writes.
	/// </summary>
	public Int32 GetLength()
	{
		Int32 ret = 0;
		ret += 4; // seqKey;
		ret += 4; // errorcode;
		ret += rewardInfo.GetLength();
		ret += 1;
		return ret;
	}

	/// <summary>
	/// errorcode goes before the nested record, and Load relies on that order.
	/// </summary>
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorcode);
		if (!rewardInfo.Save(stream))
			return false;
		var optionalCount1 = (byte)0;
		StreamHelper.Save(stream, optionalCount1);
		return true;
	}

	// オプション以下を保存しない
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, seqKey);
		StreamHelper.Save(stream, errorcode);
		if (!rewardInfo.Save(stream))
			return false;
		return true;
	}

	/// <summary>
	/// A failure anywhere, including inside rewardInfo, returns false without rewinding the stream.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
			return false;
		if (!rewardInfo.Load(stream, bRequareByteOrder))
			return false;
		var optionalCount = (byte)0;
		if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
			return false;
		for (var i = (uint)0; i < optionalCount; i++) {
			var optionHeader = (UInt16)0;
			if (!StreamHelper.Load(stream, out optionHeader, bRequareByteOrder))
				return false;
			// Header 0x0003 masks to 3 and skips 8 bytes. Header 0x0004 reads an Int32 size N and
			// then skips N bytes.
			var optionType = (UInt16)(optionHeader&7);
			if (optionType == 0)
				StreamHelper.Skip(stream, 1);
			else if (optionType == 1)
				StreamHelper.Skip(stream, 2);
			else if (optionType == 2)
				StreamHelper.Skip(stream, 4);
			else if (optionType == 3)
				StreamHelper.Skip(stream, 8);
			else if (optionType == 4)
			{
				var optionSize = 0;
				if (!StreamHelper.Load(stream, out optionSize, bRequareByteOrder))
					return false;
				StreamHelper.Skip(stream, optionSize);
			}
		}
		return true;
	}

	// オプション以下を読み込まない
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
			return false;
		if (!rewardInfo.Load(stream, bRequareByteOrder))
			return false;
		return true;
	}

	public override string ToString()
	{
		var json = new JsonObjectCollection();
		// If the nested record cannot produce JSON, "{}" is returned and the fields already added
		// are dropped.
		if (!SaveJSON(json))
			return "{}";
		return json.ToString();
	}

	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
		// The unsigned code is widened to long, so values above Int32.MaxValue stay positive.
		Json_root.Add(new JsonNumericValue("errorcode", (long)errorcode));
		var Json_rewardInfo = new JsonObjectCollection("rewardInfo");
		if (!rewardInfo.SaveJSON(Json_rewardInfo))
			return false;
		Json_root.Add(Json_rewardInfo);
		return true;
	}

	public static UInt32 msgid_ = 922850134;
	public static string msgname_ = "CALVOBEX::CasinoStar::AcceptAchievementReward_Res";
}

} // namespace Telsavex.Quatano.CALVOBEX.CasinoStar
