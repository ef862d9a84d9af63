/*
 * Defines four binary message types, each implementing IDarMsg with the same pattern. Save writes
 * a fixed sequence of fields, and Load reads them back in the same order, followed by a one-byte
 * count of optional entries. Save always writes that count as zero. Load reads the count and skips
 * any optional entries a sender included, so readers accept extra trailing data. Nested messages
 * go through their own Save and Load, so each nested value carries its own optional-count byte.
 * GetLength predicts the size Save produces, and ToString renders the same fields through
 * SaveJSON.
 */
namespace Telsavex.Quatano.Odin.UserManager
{
/// <summary>
/// Holds money, level and experience values plus a nested rank record. It is serialized as six
/// longs and one int in declaration order, then rankInfo, then the optional-count byte.
/// </summary>
public class GameUserAssetInfo : IDarMsg
{
	public long totalMoney = 0;

	public long maxTotalMoney = 0;

	public long mainPotMoney = 0;

	public int level = 0;

	public long exp = 0;

	public long minLevelExp = 0;

	public long maxLevelExp = 0;

	/// <summary>
	/// Created with the object and never replaced by the methods here; Init leaves it alone while
	/// Clear empties it.
	/// </summary>
	public UserRankInfo rankInfo = new UserRankInfo();

	public GameUserAssetInfo()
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
	/// Resets the seven scalar fields to zero but does not touch rankInfo, unlike Clear, which
	/// resets both.
	/// </summary>
	public void Init()
	{
		totalMoney = 0;
		maxTotalMoney = 0;
		mainPotMoney = 0;
		level = 0;
		exp = 0;
		minLevelExp = 0;
		maxLevelExp = 0;
	}

	public void Clear()
	{
		totalMoney = 0;
		maxTotalMoney = 0;
		mainPotMoney = 0;
		level = 0;
		exp = 0;
		minLevelExp = 0;
		maxLevelExp = 0;
		rankInfo.Clear();
	}

	/// <summary>
	/// Returns a fresh, empty instance of the same type, so a caller holding only an IDarMsg can
	/// create an object to Load into.
	/// </summary>
	public IDarMsg NewInstance()
	{
		return new GameUserAssetInfo();
	}

	/// <summary>
	/// Sums the byte widths Save writes: six longs at 8 bytes and the int level at 4, giving 52,
	/// then rankInfo's own length and 1 for the optional count. With a 20-byte rankInfo the result
	/// is 73.
	/// </summary>
	public int GetLength()
	{
		int l = 0;
		l += 8;
		l += 8;
		l += 8;
		l += 4;
		l += 8;
		l += 8;
		l += 8;
		l += rankInfo.GetLength();
		// Counts the trailing optional-count byte that Save writes; SaveWithoutOptional omits it,
		// so its output is one byte shorter than this value.
		l++;
		return l;
	}

	/// <summary>
	/// Writes fields in the exact order Load reads them; reordering either side would misalign
	/// every later field. Returns false if rankInfo fails, with the preceding fields already on the
	/// stream.
	/// </summary>
	public bool Save(System.IO.BinaryWriter stream)
	{
		StreamHelper.Save(stream, totalMoney);
		StreamHelper.Save(stream, maxTotalMoney);
		StreamHelper.Save(stream, mainPotMoney);
		StreamHelper.Save(stream, level);
		StreamHelper.Save(stream, exp);
		StreamHelper.Save(stream, minLevelExp);
		StreamHelper.Save(stream, maxLevelExp);
		if (!rankInfo.Save(stream))
		{
			return false;
		}

		// No optional entries are emitted, so the message ends with a single zero byte.
		byte optCnt = 0;
		StreamHelper.Save(stream, optCnt);
		return true;
	}

	/// <summary>
	/// Same layout as Save without the trailing count byte; pair it with LoadWithoutOptional, since
	/// Load expects that byte. rankInfo is still written with its full Save, so its own count byte
	/// remains.
	/// </summary>
	public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
	{
		StreamHelper.Save(stream, totalMoney);
		StreamHelper.Save(stream, maxTotalMoney);
		StreamHelper.Save(stream, mainPotMoney);
		StreamHelper.Save(stream, level);
		StreamHelper.Save(stream, exp);
		StreamHelper.Save(stream, minLevelExp);
		StreamHelper.Save(stream, maxLevelExp);
		if (!rankInfo.Save(stream))
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Reads the fields back in Save's order, stopping at the first failed read and returning
	/// false; fields read before the failure keep their new values.
	/// </summary>
	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		if (!StreamHelper.Load(stream, out totalMoney, bRequareByteOrder))
		{
			return false;
		}

		if (!StreamHelper.Load(stream, out maxTotalMoney, bRequareByteOrder))
		{
			return false;
		}

		if (!StreamHelper.Load(stream, out mainPotMoney, bRequareByteOrder))
		{
			return false;
		}

		if (!StreamHelper.Load(stream, out level, bRequareByteOrder))
		{
			return false;
		}

		if (!StreamHelper.Load(stream, out exp, bRequareByteOrder))
		{
			return false;
		}

		if (!StreamHelper.Load(stream, out minLevelExp, bRequareByteOrder))
		{
			return false;
		}

		if (!StreamHelper.Load(stream, out maxLevelExp, bRequareByteOrder))
		{
			return false;
		}

		if (!rankInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		// After the fixed fields, reads how many optional entries follow and skips each one, so
		// data written with extra entries still loads.
		byte count_optional = 0;
		if (!StreamHelper.Load(stream, out count_optional, bRequareByteOrder))
		{
			return false;
		}

		for (uint i = 0; i < count_optional; ++i)
		{
			// Each entry begins with a 16-bit header; only its low three bits are used here, to
			// pick the size of the value to skip.
			ushort opt_type_size = 0;
			if (!StreamHelper.Load(stream, out opt_type_size, bRequareByteOrder))
			{
				return false;
			}

			// Low bits 0 to 3 mean a fixed value of 1, 2, 4 or 8 bytes; 4 means a 4-byte int
			// length followed by that many bytes. For example, a header of 0x000B gives 0x000B &
			// 0x7 = 3, so 8 bytes are skipped. Values 5 to 7 skip nothing beyond the header.
			ushort size_type = (ushort)(opt_type_size & 0x7);
			if (size_type == 0)
			{
				StreamHelper.Skip(stream, 1);
			}

			else if (size_type == 1)
			{
				StreamHelper.Skip(stream, 2);
			}

			else if (size_type == 2)
			{
				StreamHelper.Skip(stream, 4);
			}

			else if (size_type == 3)
			{
				StreamHelper.Skip(stream, 8);
			}

			else if (size_type == 4)
			{
				// The variable-size case reads its length with the same byte-order flag as the
				// other fields before skipping that many bytes.
				int size = 0;
				if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
				{
					return false;
				}

				StreamHelper.Skip(stream, size);
			}
		}

		return true;
	}

	/// <summary>
	/// Counterpart of SaveWithoutOptional: reads the fixed fields and rankInfo but no
	/// optional-count byte, leaving the stream positioned right after rankInfo.
	/// </summary>
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		if (!StreamHelper.Load(stream, out totalMoney, bRequareByteOrder))
		{
			return false;
		}

		if (!StreamHelper.Load(stream, out maxTotalMoney, bRequareByteOrder))
		{
			return false;
		}

		if (!StreamHelper.Load(stream, out mainPotMoney, bRequareByteOrder))
		{
			return false;
		}

		if (!StreamHelper.Load(stream, out level, bRequareByteOrder))
		{
			return false;
		}

		if (!StreamHelper.Load(stream, out exp, bRequareByteOrder))
		{
			return false;
		}

		if (!StreamHelper.Load(stream, out minLevelExp, bRequareByteOrder))
		{
			return false;
		}

		if (!StreamHelper.Load(stream, out maxLevelExp, bRequareByteOrder))
		{
			return false;
		}

		if (!rankInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Builds the JSON through SaveJSON and returns "{}" if that fails, discarding anything already
	/// added.
	/// </summary>
	public override string ToString()
	{
		System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
		if (!SaveJSON(Json_root))
		{
			return "{}";
		}

		return Json_root.ToString();
	}

	/// <summary>
	/// Adds each field under its own name. The long values go in as decimal strings and the int
	/// level as a number, and rankInfo is nested as an object named rankInfo. If rankInfo fails, it
	/// returns false before adding that object, with the earlier fields already in Json_root.
	/// </summary>
	public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
	{
		Json_root.Add(new System.Net.Json.JsonStringValue("totalMoney", totalMoney.ToString()));
		Json_root.Add(new System.Net.Json.JsonStringValue("maxTotalMoney", maxTotalMoney.ToString()));
		Json_root.Add(new System.Net.Json.JsonStringValue("mainPotMoney", mainPotMoney.ToString()));
		Json_root.Add(new System.Net.Json.JsonNumericValue("level", level));
		Json_root.Add(new System.Net.Json.JsonStringValue("exp", exp.ToString()));
		Json_root.Add(new System.Net.Json.JsonStringValue("minLevelExp", minLevelExp.ToString()));
		Json_root.Add(new System.Net.Json.JsonStringValue("maxLevelExp", maxLevelExp.ToString()));
		System.Net.Json.JsonObjectCollection rankInfoJson = new System.Net.Json.JsonObjectCollection("rankInfo");
		if (!rankInfo.SaveJSON(rankInfoJson))
		{
			return false;
		}

		Json_root.Add(rankInfoJson);
		return true;
	}

	/// <summary>
	/// Identifier and qualified name returned by GetMessageId and GetMessageName.
	/// </summary>
	public static uint msgid_ = 1502981870;
	public static string msgname_ = "Odin::UserManager::GameUserAssetInfo";
}

/// <summary>
/// Combines a user key, basic game info and the asset record above into one message. Each part is
/// serialized whole, in that order, then the optional-count byte follows.
/// </summary>
public class GameUser : IDarMsg
{
	public UserKey userKey = new UserKey();

	public BasicGameInfo basicGameInfo = new BasicGameInfo();

	public GameUserAssetInfo gameUserAssetInfo = new GameUserAssetInfo();

	public GameUser()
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
	/// Empty because every field starts from its initializer, and Clear delegates to the parts.
	/// </summary>
	public void Init()
	{
	}

	public void Clear()
	{
		userKey.Clear();
		basicGameInfo.Clear();
		gameUserAssetInfo.Clear();
	}

	public IDarMsg NewInstance()
	{
		return new GameUser();
	}

	/// <summary>
	/// Sums the three nested lengths, each already including its own trailing count byte, then adds
	/// 1 for this message's own count byte.
	/// </summary>
	public int GetLength()
	{
		int l = 0;
		l += userKey.GetLength();
		l += basicGameInfo.GetLength();
		l += gameUserAssetInfo.GetLength();
		l++;
		return l;
	}

	/// <summary>
	/// Stops at the first nested part that fails and returns false; the parts before it are already
	/// on the stream.
	/// </summary>
	public bool Save(System.IO.BinaryWriter stream)
	{
		if (!userKey.Save(stream))
		{
			return false;
		}

		if (!basicGameInfo.Save(stream))
		{
			return false;
		}

		if (!gameUserAssetInfo.Save(stream))
		{
			return false;
		}

		byte optCnt = 0;
		StreamHelper.Save(stream, optCnt);
		return true;
	}

	/// <summary>
	/// Omits only this message's own count byte; the nested parts are still written with Save, so
	/// they carry theirs.
	/// </summary>
	public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
	{
		if (!userKey.Save(stream))
		{
			return false;
		}

		if (!basicGameInfo.Save(stream))
		{
			return false;
		}

		if (!gameUserAssetInfo.Save(stream))
		{
			return false;
		}

		return true;
	}

	public static uint msgid_ = 1823592897;
	public static string msgname_ = "Odin::UserManager::GameUser";

	/// <summary>
	/// Reads the three parts in Save's order, each through its own Load, then skips optional
	/// entries exactly as GameUserAssetInfo.Load does.
	/// </summary>
	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		if (!userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		if (!basicGameInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		if (!gameUserAssetInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		byte count_optional = 0;
		if (!StreamHelper.Load(stream, out count_optional, bRequareByteOrder))
		{
			return false;
		}

		for (uint i = 0; i < count_optional; ++i)
		{
			ushort opt_type_size = 0;
			if (!StreamHelper.Load(stream, out opt_type_size, bRequareByteOrder))
			{
				return false;
			}

			ushort size_type = (ushort)(opt_type_size & 0x7);
			if (size_type == 0)
			{
				StreamHelper.Skip(stream, 1);
			}

			else if (size_type == 1)
			{
				StreamHelper.Skip(stream, 2);
			}

			else if (size_type == 2)
			{
				StreamHelper.Skip(stream, 4);
			}

			else if (size_type == 3)
			{
				StreamHelper.Skip(stream, 8);
			}

			else if (size_type == 4)
			{
				int size = 0;
				if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
				{
					return false;
				}

				StreamHelper.Skip(stream, size);
			}
		}

		return true;
	}

	/// <summary>
	/// Nested parts still go through their full Load, matching SaveWithoutOptional, which writes
	/// them with Save.
	/// </summary>
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		if (!userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		if (!basicGameInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		if (!gameUserAssetInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		return true;
	}

	public override string ToString()
	{
		System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
		if (!SaveJSON(Json_root))
		{
			return "{}";
		}

		return Json_root.ToString();
	}

	/// <summary>
	/// Each part becomes a named nested object; a failure in one part returns false and leaves the
	/// parts before it in Json_root.
	/// </summary>
	public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
	{
		System.Net.Json.JsonObjectCollection userKeyJson = new System.Net.Json.JsonObjectCollection("userKey");
		if (!userKey.SaveJSON(userKeyJson))
		{
			return false;
		}

		Json_root.Add(userKeyJson);
		System.Net.Json.JsonObjectCollection basicGameInfoJson = new System.Net.Json.JsonObjectCollection("basicGameInfo");
		if (!basicGameInfo.SaveJSON(basicGameInfoJson))
		{
			return false;
		}

		Json_root.Add(basicGameInfoJson);
		System.Net.Json.JsonObjectCollection gameUserAssetInfoJson = new System.Net.Json.JsonObjectCollection("gameUserAssetInfo");
		if (!gameUserAssetInfo.SaveJSON(gameUserAssetInfoJson))
		{
			return false;
		}

		Json_root.Add(gameUserAssetInfoJson);
		return true;
	}
}

/// <summary>
/// Carries a list of per-user game results, written as a 4-byte count followed by each result in
/// list order, then the optional-count byte.
/// </summary>
public class GameUserEndReport : IDarMsg
{
	public System.Collections.Generic.List<UserGameResult> userGameResultList = new System.Collections.Generic.List<UserGameResult>();

	public GameUserEndReport()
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

	public void Init()
	{
	}

	public void Clear()
	{
		userGameResultList.Clear();
	}

	public IDarMsg NewInstance()
	{
		return new GameUserEndReport();
	}

	/// <summary>
	/// For an empty list this is 4 + 1 = 5; with two results of 30 bytes each it is 4 + 60 + 1 =
	/// 65.
	/// </summary>
	public int GetLength()
	{
		int l = 0;
		l += 4; //for count variable of userGameResultList
		for (int i = 0; i < userGameResultList.Count; i++)
		{
			l += userGameResultList[i].GetLength();
		}

		l++;
		return l;
	}

	/// <summary>
	/// The count is taken once before the loop. A result whose Save fails stops the write and
	/// returns false, after the count and earlier results are already written.
	/// </summary>
	public bool Save(System.IO.BinaryWriter stream)
	{
		int size = userGameResultList.Count;
		StreamHelper.Save(stream, size);
		for (int i = 0; i < size; ++i)
		{
			if (!userGameResultList[i].Save(stream))
			{
				return false;
			}
		}

		byte optCnt = 0;
		StreamHelper.Save(stream, optCnt);
		return true;
	}

	public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
	{
		int size = userGameResultList.Count;
		StreamHelper.Save(stream, size);
		for (int i = 0; i < size; ++i)
		{
			if (!userGameResultList[i].Save(stream))
			{
				return false;
			}
		}

		return true;
	}

	public static uint msgid_ = 344991006;
	public static string msgname_ = "Odin::UserManager::GameUserEndReport";

	/// <summary>
	/// Reads the count and that many results, appending them to the list without clearing it.
	/// Loading into a used instance keeps old entries unless Clear ran first. A count of zero or
	/// below loads no elements.
	/// </summary>
	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		int count_userGameResultList = 0;
		if (!StreamHelper.Load(stream, out count_userGameResultList, bRequareByteOrder))
		{
			return false;
		}

		for (int i = 0; i < count_userGameResultList; ++i)
		{
			// A new result object per element, so list entries never share state.
			UserGameResult element = new UserGameResult();
			if (!element.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			userGameResultList.Add(element);
		}

		byte count_optional = 0;
		if (!StreamHelper.Load(stream, out count_optional, bRequareByteOrder))
		{
			return false;
		}

		for (uint i = 0; i < count_optional; ++i)
		{
			ushort opt_type_size = 0;
			if (!StreamHelper.Load(stream, out opt_type_size, bRequareByteOrder))
			{
				return false;
			}

			ushort size_type = (ushort)(opt_type_size & 0x7);
			if (size_type == 0)
			{
				StreamHelper.Skip(stream, 1);
			}

			else if (size_type == 1)
			{
				StreamHelper.Skip(stream, 2);
			}

			else if (size_type == 2)
			{
				StreamHelper.Skip(stream, 4);
			}

			else if (size_type == 3)
			{
				StreamHelper.Skip(stream, 8);
			}

			else if (size_type == 4)
			{
				int size = 0;
				if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
				{
					return false;
				}

				StreamHelper.Skip(stream, size);
			}
		}

		return true;
	}

	/// <summary>
	/// Same list read as Load, also appending, but without reading a trailing count byte.
	/// </summary>
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		int count_userGameResultList = 0;
		if (!StreamHelper.Load(stream, out count_userGameResultList, bRequareByteOrder))
		{
			return false;
		}

		for (int i = 0; i < count_userGameResultList; ++i)
		{
			UserGameResult element = new UserGameResult();
			if (!element.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			userGameResultList.Add(element);
		}

		return true;
	}

	public override string ToString()
	{
		System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
		if (!SaveJSON(Json_root))
		{
			return "{}";
		}

		return Json_root.ToString();
	}

	/// <summary>
	/// Writes the results as a JSON array named userGameResultList, one unnamed object per element
	/// in list order. The array is added to Json_root only after every element succeeds.
	/// </summary>
	public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
	{
		System.Net.Json.JsonArrayCollection userGameResultListJson = new System.Net.Json.JsonArrayCollection("userGameResultList");
		for (int i = 0; i < userGameResultList.Count; ++i)
		{
			System.Net.Json.JsonObjectCollection element = new System.Net.Json.JsonObjectCollection();
			if (!userGameResultList[i].SaveJSON(element))
			{
				return false;
			}

			userGameResultListJson.Add(element);
		}

		Json_root.Add(userGameResultListJson);
		return true;
	}
}

/// <summary>
/// Extends the GameUser layout with two more nested parts, gameUserInfoExs and slotGameInfo,
/// serialized after the first three in field order. The first three parts match GameUser, but the
/// layouts diverge right after gameUserAssetInfo, where GameUser places its count byte.
/// </summary>
public class GameUserEx : IDarMsg
{
	public UserKey userKey = new UserKey();

	public BasicGameInfo basicGameInfo = new BasicGameInfo();

	public GameUserAssetInfo gameUserAssetInfo = new GameUserAssetInfo();

	public GameUserInfoExs gameUserInfoExs = new GameUserInfoExs();

	public SlotGameInfo slotGameInfo = new SlotGameInfo();

	public GameUserEx()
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

	public void Init()
	{
	}

	public void Clear()
	{
		userKey.Clear();
		basicGameInfo.Clear();
		gameUserAssetInfo.Clear();
		gameUserInfoExs.Clear();
		slotGameInfo.Clear();
	}

	public IDarMsg NewInstance()
	{
		return new GameUserEx();
	}

	/// <summary>
	/// Five nested lengths plus 1 for this message's count byte; each nested length already
	/// includes that part's own byte.
	/// </summary>
	public int GetLength()
	{
		int l = 0;
		l += userKey.GetLength();
		l += basicGameInfo.GetLength();
		l += gameUserAssetInfo.GetLength();
		l += gameUserInfoExs.GetLength();
		l += slotGameInfo.GetLength();
		l++;
		return l;
	}

	/// <summary>
	/// Writes the five parts in field order and stops with false at the first part that fails.
	/// </summary>
	public bool Save(System.IO.BinaryWriter stream)
	{
		if (!userKey.Save(stream))
		{
			return false;
		}

		if (!basicGameInfo.Save(stream))
		{
			return false;
		}

		if (!gameUserAssetInfo.Save(stream))
		{
			return false;
		}

		if (!gameUserInfoExs.Save(stream))
		{
			return false;
		}

		if (!slotGameInfo.Save(stream))
		{
			return false;
		}

		byte optCnt = 0;
		StreamHelper.Save(stream, optCnt);
		return true;
	}

	public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
	{
		if (!userKey.Save(stream))
		{
			return false;
		}

		if (!basicGameInfo.Save(stream))
		{
			return false;
		}

		if (!gameUserAssetInfo.Save(stream))
		{
			return false;
		}

		if (!gameUserInfoExs.Save(stream))
		{
			return false;
		}

		if (!slotGameInfo.Save(stream))
		{
			return false;
		}

		return true;
	}

	public static uint msgid_ = 1235462228;
	public static string msgname_ = "Odin::UserManager::GameUserEx";

	/// <summary>
	/// The order of nested Load calls must match Save; optional entries are then skipped as in
	/// GameUserAssetInfo.Load.
	/// </summary>
	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		if (!userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		if (!basicGameInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		if (!gameUserAssetInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		if (!gameUserInfoExs.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		if (!slotGameInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		byte count_optional = 0;
		if (!StreamHelper.Load(stream, out count_optional, bRequareByteOrder))
		{
			return false;
		}

		for (uint i = 0; i < count_optional; ++i)
		{
			ushort opt_type_size = 0;
			if (!StreamHelper.Load(stream, out opt_type_size, bRequareByteOrder))
			{
				return false;
			}

			ushort size_type = (ushort)(opt_type_size & 0x7);
			if (size_type == 0)
			{
				StreamHelper.Skip(stream, 1);
			}

			else if (size_type == 1)
			{
				StreamHelper.Skip(stream, 2);
			}

			else if (size_type == 2)
			{
				StreamHelper.Skip(stream, 4);
			}

			else if (size_type == 3)
			{
				StreamHelper.Skip(stream, 8);
			}

			else if (size_type == 4)
			{
				int size = 0;
				if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
				{
					return false;
				}

				StreamHelper.Skip(stream, size);
			}
		}

		return true;
	}

	/// <summary>
	/// Reads the five parts with their full Load and without this message's trailing count byte.
	/// </summary>
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		if (!userKey.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		if (!basicGameInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		if (!gameUserAssetInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		if (!gameUserInfoExs.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		if (!slotGameInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		return true;
	}

	public override string ToString()
	{
		System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
		if (!SaveJSON(Json_root))
		{
			return "{}";
		}

		return Json_root.ToString();
	}

	/// <summary>
	/// Nests each part as a named object in field order, returning false at the first part that
	/// fails.
	/// </summary>
	public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
	{
		System.Net.Json.JsonObjectCollection userKeyJson = new System.Net.Json.JsonObjectCollection("userKey");
		if (!userKey.SaveJSON(userKeyJson))
		{
			return false;
		}

		Json_root.Add(userKeyJson);
		System.Net.Json.JsonObjectCollection basicGameInfoJson = new System.Net.Json.JsonObjectCollection("basicGameInfo");
		if (!basicGameInfo.SaveJSON(basicGameInfoJson))
		{
			return false;
		}

		Json_root.Add(basicGameInfoJson);
		System.Net.Json.JsonObjectCollection gameUserAssetInfoJson = new System.Net.Json.JsonObjectCollection("gameUserAssetInfo");
		if (!gameUserAssetInfo.SaveJSON(gameUserAssetInfoJson))
		{
			return false;
		}

		Json_root.Add(gameUserAssetInfoJson);
		System.Net.Json.JsonObjectCollection gameUserInfoExsJson = new System.Net.Json.JsonObjectCollection("gameUserInfoExs");
		if (!gameUserInfoExs.SaveJSON(gameUserInfoExsJson))
		{
			return false;
		}

		Json_root.Add(gameUserInfoExsJson);
		System.Net.Json.JsonObjectCollection slotGameInfoJson = new System.Net.Json.JsonObjectCollection("slotGameInfo");
		if (!slotGameInfo.SaveJSON(slotGameInfoJson))
		{
			return false;
		}

		Json_root.Add(slotGameInfoJson);
		return true;
	}
}

/// <summary>
/// Pairs a delete-item notice with a list of 64-bit watcher values. The list goes first as a 4-byte
/// count and 8 bytes per value, then notiInfo, then the optional-count byte.
/// </summary>
public class DeleteItemNotiInfoWithWatcherInfo : IDarMsg
{
	public System.Collections.Generic.List<long> watcherList = new System.Collections.Generic.List<long>();

	public DeleteItemNotiInfo notiInfo = new DeleteItemNotiInfo();

	public DeleteItemNotiInfoWithWatcherInfo()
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
	/// Clears watcherList only; the constructor calls this on a list that is already empty, and
	/// notiInfo is reset only by Clear.
	/// </summary>
	public void Init()
	{
		watcherList.Clear();
	}

	public void Clear()
	{
		watcherList.Clear();
		notiInfo.Clear();
	}

	public IDarMsg NewInstance()
	{
		return new DeleteItemNotiInfoWithWatcherInfo();
	}

	public int GetLength()
	{
		int l = 0;
		l += 4; //for count variable of watcherList
		// Each watcher is a long of 8 bytes, so three watchers add 24; with a 10-byte notiInfo the
		// total is 4 + 24 + 10 + 1 = 39.
		l += watcherList.Count * 8;
		l += notiInfo.GetLength();
		l++;
		return l;
	}

	/// <summary>
	/// The count written first must equal the number of values that follow, since Load reads
	/// exactly that many longs before notiInfo.
	/// </summary>
	public bool Save(System.IO.BinaryWriter stream)
	{
		StreamHelper.Save(stream, watcherList.Count);
		for (int i = 0; i < watcherList.Count; i++)
		{
			StreamHelper.Save(stream, watcherList[i]);
		}

		if (!notiInfo.Save(stream))
		{
			return false;
		}

		byte optCnt = 0;
		StreamHelper.Save(stream, optCnt);
		return true;
	}

	public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
	{
		StreamHelper.Save(stream, watcherList.Count);
		for (int i = 0; i < watcherList.Count; i++)
		{
			StreamHelper.Save(stream, watcherList[i]);
		}

		if (!notiInfo.Save(stream))
		{
			return false;
		}

		return true;
	}

	public static uint msgid_ = 2707510677;
	public static string msgname_ = "Odin::UserManager::DeleteItemNotiInfoWithWatcherInfo";

	/// <summary>
	/// Reads the count, then that many longs, appending them to watcherList without clearing it,
	/// then notiInfo and the optional entries.
	/// </summary>
	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		int count_watcherList = 0;
		if (!StreamHelper.Load(stream, out count_watcherList, bRequareByteOrder))
		{
			return false;
		}

		for (int i = 0; i < count_watcherList; ++i)
		{
			long element = 0;
			if (!StreamHelper.Load(stream, out element, bRequareByteOrder))
			{
				return false;
			}

			watcherList.Add(element);
		}

		// notiInfo is read only after all watcher values, matching Save, which writes the list
		// before it.
		if (!notiInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		byte count_optional = 0;
		if (!StreamHelper.Load(stream, out count_optional, bRequareByteOrder))
		{
			return false;
		}

		for (uint i = 0; i < count_optional; ++i)
		{
			ushort opt_type_size = 0;
			if (!StreamHelper.Load(stream, out opt_type_size, bRequareByteOrder))
			{
				return false;
			}

			ushort size_type = (ushort)(opt_type_size & 0x7);
			if (size_type == 0)
			{
				StreamHelper.Skip(stream, 1);
			}

			else if (size_type == 1)
			{
				StreamHelper.Skip(stream, 2);
			}

			else if (size_type == 2)
			{
				StreamHelper.Skip(stream, 4);
			}

			else if (size_type == 3)
			{
				StreamHelper.Skip(stream, 8);
			}

			else if (size_type == 4)
			{
				int size = 0;
				if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
				{
					return false;
				}

				StreamHelper.Skip(stream, size);
			}
		}

		return true;
	}

	/// <summary>
	/// Same reads as Load, also appending to watcherList, but without reading a trailing count
	/// byte.
	/// </summary>
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		int count_watcherList = 0;
		if (!StreamHelper.Load(stream, out count_watcherList, bRequareByteOrder))
		{
			return false;
		}

		for (int i = 0; i < count_watcherList; ++i)
		{
			long element = 0;
			if (!StreamHelper.Load(stream, out element, bRequareByteOrder))
			{
				return false;
			}

			watcherList.Add(element);
		}

		if (!notiInfo.Load(stream, bRequareByteOrder))
		{
			return false;
		}

		return true;
	}

	public override string ToString()
	{
		System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
		if (!SaveJSON(Json_root))
		{
			return "{}";
		}

		return Json_root.ToString();
	}

	/// <summary>
	/// Watcher values go into a JSON array named watcherList as unnamed decimal strings rather than
	/// numbers, followed by notiInfo as a nested object.
	/// </summary>
	public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
	{
		System.Net.Json.JsonArrayCollection watcherListJson = new System.Net.Json.JsonArrayCollection("watcherList");
		for (int i = 0; i < watcherList.Count; ++i)
		{
			watcherListJson.Add(new System.Net.Json.JsonStringValue(watcherList[i].ToString()));
		}

		Json_root.Add(watcherListJson);
		System.Net.Json.JsonObjectCollection notiInfoJson = new System.Net.Json.JsonObjectCollection("notiInfo");
		if (!notiInfo.SaveJSON(notiInfoJson))
		{
			return false;
		}

		Json_root.Add(notiInfoJson);
		return true;
	}
}
}
