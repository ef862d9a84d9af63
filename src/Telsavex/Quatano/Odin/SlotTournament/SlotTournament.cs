/*
 * Two message types serialize their fields to a binary stream, read them back, and render them as
 * JSON text. Each one writes its required fields in a fixed order, then an optional section: a
 * one-byte count followed by entries, each a two-byte meta value and a payload. Load reads the
 * required fields in the same order and then walks that optional section. The WithoutOptional
 * variants write and read only the required fields, so both ends must use the same pair. GetLength
 * mirrors what Save writes, and ToString goes through SaveJSON.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.SlotTournament
{
/// <summary>
/// Carries a high-rank list and a nested around-rank list as required fields, with currentPlayerCnt
/// as its only optional field.
/// </summary>
public class OnUpdateSlotTournamentUserRankNotiInfo: IDarMsg
{
	public OnUpdateSlotTournamentUserRankNotiInfo()
	{
		Init();
	}

	public static uint msgid_ = 626629010;
	public uint GetMessageId() { return msgid_; }

	public static string msgname_ = "Odin::SlotTournament::OnUpdateSlotTournamentUserRankNotiInfo";
	public string GetMessageName() { return msgname_; }



	public Int64 uid;
	public Int64 gameUid;
	public List<UserRankInfo> highRankList = new List<UserRankInfo>();
	public UserRankInfoList userAroundRankList = new UserRankInfoList();
	public int currentPlayerCnt;
  

	/// <summary>
	/// Init resets only the scalars and leaves the two lists as they are; Clear also empties both
	/// lists.
	/// </summary>
	public void Init()
	{
		uid = 0;
		gameUid = 0;
		currentPlayerCnt = 0;
	}

	public void Clear()
	{
		uid = 0;
		gameUid = 0;
		highRankList.Clear();
		userAroundRankList.Clear();
		currentPlayerCnt = 0;
	}

	public IDarMsg NewInstance()
	{
		return new OnUpdateSlotTournamentUserRankNotiInfo();
	}

	/// <summary>
	/// Counts the bytes Save writes: 8+8 for the ids, 4 for the list count plus each entry, then
	/// the nested list. After that come 1 for the optional count, 2 for the single meta value and 4
	/// for currentPlayerCnt. With empty lists that is 27 plus whatever the empty userAroundRankList
	/// reports.
	/// </summary>
	public int GetLength()
	{
		int size = 0;
		size += 8; //uid
		size += 8; //gameUid
		size += 4; //highRankList-Count
		for(int i=0; i<highRankList.Count; i++)
		{
			size += highRankList[i].GetLength();
		}
		size += userAroundRankList.GetLength();
		size += 1; //Required to Optional index
		size += 2;
		size += 4;
		return size;
	}
	
	/// <summary>
	/// Writes fields in the order Load reads them. It returns false as soon as a nested Save fails,
	/// and bytes already written stay on the stream.
	/// </summary>
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, uid);
		StreamHelper.Save(stream, gameUid);
		int highRankListCount = highRankList.Count;
		StreamHelper.Save(stream, highRankListCount);
		for(int i=0; i<highRankListCount; i++)
		{
			if (!highRankList[i].Save(stream)) 
			{
				return false;
			}
		}
		if (!userAroundRankList.Save(stream)) 
		{
			return false;
		}
		// Exactly one optional entry follows, matching the count written here.
		byte by2_OptionalIndex = 1; //1
		StreamHelper.Save(stream, by2_OptionalIndex);
		// The meta value packs a field index in the upper bits and a type in the low three bits.
		// 64850 >> 3 is 8106, which Load matches to currentPlayerCnt, and 64850 & 7 is 2.
		ushort us2_OptionalMeta = (ushort)System.Convert.ToUInt16("64850");
		StreamHelper.Save(stream, us2_OptionalMeta);
		StreamHelper.Save(stream, currentPlayerCnt);

		return true;

	}

	
	/// <summary>
	/// Produces the Save layout without the optional section, so its output must be read with
	/// LoadWithoutOptional.
	/// </summary>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, uid);
		StreamHelper.Save(stream, gameUid);
		int highRankListCount = highRankList.Count;
		StreamHelper.Save(stream, highRankListCount);
		for(int i=0; i<highRankListCount; i++)
		{
			if (!highRankList[i].Save(stream)) 
			{
				return false;
			}
		}
		if (!userAroundRankList.Save(stream)) 
		{
			return false;
		}

		return true;

	}

	/// <summary>
	/// bRequareByteOrder is passed to every StreamHelper and nested Load call, so all fields are
	/// read with the same byte-order choice. Any failed read returns false at once.
	/// </summary>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		
		if (!StreamHelper.Load(stream, out uid, bRequareByteOrder)) 
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) 
		{
			return false;
		}
		// The entry count comes from the stream; zero or a negative value reads no entries.
		Int32 cnt = 0;
		
		if (!StreamHelper.Load(stream, out cnt, bRequareByteOrder)) 
		{
			return false;
		}
		for(int i=0; i<cnt; i++)
		{
			UserRankInfo _highRankList = new UserRankInfo();
			if (!_highRankList.Load(stream, bRequareByteOrder)) 
			{
				return false;
			}
			highRankList.Add(_highRankList);
		}
		if (!userAroundRankList.Load(stream, bRequareByteOrder)) 
		{
			return false;
		}

		// The optional section is read as a count of meta/payload pairs; a count of 0 ends the
		// load with only the required fields set.
		byte optionalCnt = 0;
		if (!StreamHelper.Load(stream, out optionalCnt, bRequareByteOrder)) 
		{
			return false;
		}		
		for(uint i = 0; i < optionalCnt; ++i)
		{

			ushort us2_OptionalMeta;
			if (!StreamHelper.Load(stream, out us2_OptionalMeta, bRequareByteOrder)) 		
			{
				return false;
			}	
				// Splits the meta value the same way Save packs it: the upper bits give the index
				// and the low three bits give the type.
				ushort us2_OptionalIndex = (ushort)(us2_OptionalMeta >> 3);
				ushort us2_OptionalType = (ushort)(us2_OptionalMeta & 0x07);
				switch(us2_OptionalIndex)
				{
				// Index 8106 is the one field this type knows. Its payload is read into
				// currentPlayerCnt, and continue jumps past the type-based skip because those
				// bytes are already consumed.
				case 8106:
				{
					if (!StreamHelper.Load(stream, out currentPlayerCnt, bRequareByteOrder)) 
					{
						return false;
					}
					continue;
				}

				}
				
				// Any other index is stepped over by type. Types 0 to 3 are fixed widths of 1, 2,
				// 4 and 8 bytes; type 4 is a 32-bit length followed by that many bytes.
				switch(us2_OptionalType)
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
						Int32 _len = 0;
						if (!StreamHelper.Load(stream, out _len, bRequareByteOrder)) 
						{
							return false;
						}
						StreamHelper.Skip(stream, _len);
						break;
				}				
		}
		return true;

	}

	
	/// <summary>
	/// Reads the same required fields as Load and stops before the optional count byte.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		
		if (!StreamHelper.Load(stream, out uid, bRequareByteOrder)) 
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) 
		{
			return false;
		}
		Int32 cnt = 0;
		
		if (!StreamHelper.Load(stream, out cnt, bRequareByteOrder)) 
		{
			return false;
		}
		for(int i=0; i<cnt; i++)
		{
			UserRankInfo _highRankList = new UserRankInfo();
			if (!_highRankList.Load(stream, bRequareByteOrder)) 
			{
				return false;
			}
			highRankList.Add(_highRankList);
		}
		if (!userAroundRankList.Load(stream, bRequareByteOrder)) 
		{
			return false;
		}

		return true;

	}

	/// <summary>
	/// Returns "{}" when SaveJSON fails on a nested entry.
	/// </summary>
	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		bool ret = SaveJSON(Json_root);
		if(false == ret)
			return "{}";
		else
		return (Json_root.ToString());
	}

	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		// The 64-bit ids are written as JSON strings, while currentPlayerCnt goes in as a number.
		Json_root.Add(new JsonStringValue("uid", uid.ToString()));
		Json_root.Add(new JsonStringValue("gameUid", gameUid.ToString()));
		JsonArrayCollection JsonArray_highRankList = new JsonArrayCollection("highRankList");
		for(int i=0; i<highRankList.Count; i++)
		{
			JsonObjectCollection JsonObject_highRankList = new JsonObjectCollection();
			if (!highRankList[i].SaveJSON(JsonObject_highRankList))
			{
				return false;
			}
			JsonArray_highRankList.Add(JsonObject_highRankList);
		}		
		Json_root.Add(JsonArray_highRankList);
		JsonObjectCollection JsonObject_userAroundRankList = new JsonObjectCollection("userAroundRankList");
		if (!userAroundRankList.SaveJSON(JsonObject_userAroundRankList))
		{
			return false;
		}
		Json_root.Add(JsonObject_userAroundRankList);
		Json_root.Add(new JsonNumericValue("currentPlayerCnt",currentPlayerCnt));
		return true;
	}	
};

/// <summary>
/// Carries three paging integers and a nested user list, with no optional fields of its own.
/// </summary>
public class UserGameInfoListByFilterResult: IDarMsg
{
	public UserGameInfoListByFilterResult()
	{
		Init();
	}

	public static uint msgid_ = 3457910103;
	public uint GetMessageId() { return msgid_; }

	public static string msgname_ = "Odin::SlotTournament::UserGameInfoListByFilterResult";
	public string GetMessageName() { return msgname_; }



	public int startIndex;
	public int getCnt;
	public int totCnt;
	public GameUserInfoList userInfoList = new GameUserInfoList();

	public void Init()
	{
		startIndex = 0;
		getCnt = 0;
		totCnt = 0;
	}

	public void Clear()
	{
		startIndex = 0;
		getCnt = 0;
		totCnt = 0;
		userInfoList.Clear();
	}

	public IDarMsg NewInstance()
	{
		return new UserGameInfoListByFilterResult();
	}

	/// <summary>
	/// 12 bytes for the three ints, then the nested list, then 1 for the optional count that Save
	/// writes as 0.
	/// </summary>
	public int GetLength()
	{
		int size = 0;
		size += 4; //startIndex
		size += 4; //getCnt
		size += 4; //totCnt
		size += userInfoList.GetLength();
		size += 1; //Required to Optional index
		return size;
	}
	
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, startIndex);
		StreamHelper.Save(stream, getCnt);
		StreamHelper.Save(stream, totCnt);
		if (!userInfoList.Save(stream)) 
		{
			return false;
		}
		// A zero count marks the optional section as empty.
		byte by2_OptionalIndex = 0;
		StreamHelper.Save(stream, by2_OptionalIndex);

		return true;

	}

	
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, startIndex);
		StreamHelper.Save(stream, getCnt);
		StreamHelper.Save(stream, totCnt);
		if (!userInfoList.Save(stream)) 
		{
			return false;
		}

		return true;

	}

	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		
		if (!StreamHelper.Load(stream, out startIndex, bRequareByteOrder)) 
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out getCnt, bRequareByteOrder)) 
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out totCnt, bRequareByteOrder)) 
		{
			return false;
		}
		if (!userInfoList.Load(stream, bRequareByteOrder)) 
		{
			return false;
		}

		// This type matches no optional index, so each entry is skipped using only the low three
		// type bits of its meta value.
		byte optionalCnt = 0;
		if (!StreamHelper.Load(stream, out optionalCnt, bRequareByteOrder)) 
		{
			return false;
		}		
		for(uint i = 0; i < optionalCnt; ++i)
		{

			ushort us2_OptionalMeta;
			if (!StreamHelper.Load(stream, out us2_OptionalMeta, bRequareByteOrder)) 		
			{
				return false;
			}	
				ushort us2_OptionalType = (ushort)(us2_OptionalMeta & 0x07);
				
				switch(us2_OptionalType)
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
						Int32 _len = 0;
						if (!StreamHelper.Load(stream, out _len, bRequareByteOrder)) 
						{
							return false;
						}
						StreamHelper.Skip(stream, _len);
						break;
				}				
		}
		return true;

	}

	
	/// <summary>
	/// Reads the required fields in the same order as Load, without the optional count byte, so it
	/// pairs with SaveWithoutOptional.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		
		if (!StreamHelper.Load(stream, out startIndex, bRequareByteOrder)) 
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out getCnt, bRequareByteOrder)) 
		{
			return false;
		}
		if (!StreamHelper.Load(stream, out totCnt, bRequareByteOrder)) 
		{
			return false;
		}
		if (!userInfoList.Load(stream, bRequareByteOrder)) 
		{
			return false;
		}

		return true;

	}

	/// <summary>
	/// Same fallback as the other message: "{}" if any nested SaveJSON fails.
	/// </summary>
	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		bool ret = SaveJSON(Json_root);
		if(false == ret)
			return "{}";
		else
		return (Json_root.ToString());
	}

	/// <summary>
	/// The JSON keys are the member names, and the three paging values are written as numbers.
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("startIndex",startIndex));
		Json_root.Add(new JsonNumericValue("getCnt",getCnt));
		Json_root.Add(new JsonNumericValue("totCnt",totCnt));
		JsonObjectCollection JsonObject_userInfoList = new JsonObjectCollection("userInfoList");
		if (!userInfoList.SaveJSON(JsonObject_userInfoList))
		{
			return false;
		}
		Json_root.Add(JsonObject_userInfoList);
		return true;
	}	
};
}
