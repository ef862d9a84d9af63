/*
 * Defines three lobby message types. Each one holds a fixed list of fields and converts them to
 * and from a binary stream and a JSON object. Every type writes its fields in declaration order
 * through StreamHelper, and Load reads them back in that same order, followed by a block of
 * optional entries that it skips. Save ends with a zero count byte that Load consumes, while
 * SaveWithoutOptional and LoadWithoutOptional leave that byte out, so the two pairs cannot be
 * mixed on one stream. GetLength predicts the byte size of Save's output, and ToString renders the
 * JSON built by SaveJSON.
 */
using System.IO;
using Net = System.Net;

namespace Telsavex.Quatano.FBCommon
{
	//////////////////////////////////////////////////
	//	HEADER
	//////////////////////////////////////////////////
	namespace Lobby
	{
		/// <summary>
		/// Player profile and statistics message with twenty-two fields: four strings, seven long,
		/// seven int and four ushort values, all serialized in the order declared below.
		/// </summary>
		public class _PlayerInfoCommon : IDarMsg
		{
			/// <summary>
			/// Returned by GetMessageId and GetMessageName; both are static and writable, so
			/// assigning either one changes the value reported by every instance of this type.
			/// </summary>
			public static uint	msgid_		= 1386051089;
			public static string	msgname_	= "FBCommon::Lobby::_PlayerInfoCommon";
			public string  strReqGameId;	// NotOptional
			public string  strReqPlayerId;	// NotOptional
			public string  strFBId;	// NotOptional
			public string  strName;	// NotOptional
			public long  llTotalMoney;	// NotOptional
			public int  nLevelId;	// NotOptional
			public long  llCurLevelExp;	// NotOptional
			public long  llMinLevelExp;	// NotOptional
			public long  llMaxLevelExp;	// NotOptional
			/// <summary>
			/// The four registration parts are plain ushort values with no range check, so a month
			/// of 13 is written, read and rendered unchanged.
			/// </summary>
			public ushort  wRegYear;	// NotOptional
			public ushort  wRegMonth;	// NotOptional
			public ushort  wRegDay;	// NotOptional
			public ushort  wRegHour;	// NotOptional
			public int  nMoneyRank;	// NotOptional
			public long  llHighestMoney;	// NotOptional
			public long  llHighestWinMoney;	// NotOptional
			public long  llHighestJackpotMoney;	// NotOptional
			public int  nMaxWinStreak;	// NotOptional
			public int  nGameCount;	// NotOptional
			public int  nWinCount;	// NotOptional
			public int  nNetProfitRank;	// NotOptional
			public int  nWinRateRank;	// NotOptional

			/// <summary>
			/// Calling Init here means a new object starts with empty strings instead of null, so
			/// GetLength and Save can run on it before any field is set.
			/// </summary>
			public _PlayerInfoCommon()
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
				strReqGameId = string.Empty;
				strReqPlayerId = string.Empty;
				strFBId = string.Empty;
				strName = string.Empty;
				llTotalMoney = 0;
				nLevelId = 0;
				llCurLevelExp = 0;
				llMinLevelExp = 0;
				llMaxLevelExp = 0;
				wRegYear = 0;
				wRegMonth = 0;
				wRegDay = 0;
				wRegHour = 0;
				nMoneyRank = 0;
				llHighestMoney = 0;
				llHighestWinMoney = 0;
				llHighestJackpotMoney = 0;
				nMaxWinStreak = 0;
				nGameCount = 0;
				nWinCount = 0;
				nNetProfitRank = 0;
				nWinRateRank = 0;
			}

			/// <summary>
			/// Sets the same values as Init, field for field; when a field is added, both lists and
			/// every serializer below must gain it in the same position.
			/// </summary>
			public void Clear()
			{
				strReqGameId = string.Empty;
				strReqPlayerId = string.Empty;
				strFBId = string.Empty;
				strName = string.Empty;
				llTotalMoney = 0;
				nLevelId = 0;
				llCurLevelExp = 0;
				llMinLevelExp = 0;
				llMaxLevelExp = 0;
				wRegYear = 0;
				wRegMonth = 0;
				wRegDay = 0;
				wRegHour = 0;
				nMoneyRank = 0;
				llHighestMoney = 0;
				llHighestWinMoney = 0;
				llHighestJackpotMoney = 0;
				nMaxWinStreak = 0;
				nGameCount = 0;
				nWinCount = 0;
				nNetProfitRank = 0;
				nWinRateRank = 0;
			}


        /// <summary>
        /// Returns a fresh default instance of this concrete type through the IDarMsg interface,
        /// ready to be filled by Load.
        /// </summary>
        public IDarMsg NewInstance()
			{
				return new _PlayerInfoCommon();
			}
			/// <summary>
			/// Counts 4 bytes ahead of each string's encoded bytes, a fixed size for each number
			/// and 1 byte for the optional count that Save appends. For example, strings encoding
			/// to 3, 5, 2 and 4 bytes give 16 + 14 + 56 (seven longs) + 28 (seven ints) + 8 (four
			/// ushorts) + 1 = 123.
			/// </summary>
			public int GetLength() 
			{
				var ret = 0;
					ret += 4; // Variable Type ID 
					ret +=  StreamHelper.defaultEncoder_.GetByteCount(strReqGameId); // string
					ret += 4; // Variable Type ID 
					ret +=  StreamHelper.defaultEncoder_.GetByteCount(strReqPlayerId); // string
					ret += 4; // Variable Type ID 
					ret +=  StreamHelper.defaultEncoder_.GetByteCount(strFBId); // string
					ret += 4; // Variable Type ID 
					ret +=  StreamHelper.defaultEncoder_.GetByteCount(strName); // string
					ret += 8; // long
					ret += 4; // int
					ret += 8; // long
					ret += 8; // long
					ret += 8; // long
					ret += 2; // ushort
					ret += 2; // ushort
					ret += 2; // ushort
					ret += 2; // ushort
					ret += 4; // int
					ret += 8; // long
					ret += 8; // long
					ret += 8; // long
					ret += 4; // int
					ret += 4; // int
					ret += 4; // int
					ret += 4; // int
					ret += 4; // int

				// Matches the zero count byte written at the end of Save; output from
				// SaveWithoutOptional is one byte shorter than this result.
				ret++; // Optional
				return ret;
			}

			/// <summary>
			/// The call order here is the wire layout, and both Load methods read in exactly this
			/// order, so reordering one list without the others shifts every later field. It
			/// returns true without checking any write.
			/// </summary>
			public bool Save(BinaryWriter stream)
			{
					StreamHelper.Save(stream, strReqGameId); // string
					StreamHelper.Save(stream, strReqPlayerId); // string
					StreamHelper.Save(stream, strFBId); // string
					StreamHelper.Save(stream, strName); // string
					StreamHelper.Save(stream, llTotalMoney); // long
					StreamHelper.Save(stream, nLevelId); // int
					StreamHelper.Save(stream, llCurLevelExp); // long
					StreamHelper.Save(stream, llMinLevelExp); // long
					StreamHelper.Save(stream, llMaxLevelExp); // long
					StreamHelper.Save(stream, wRegYear); // ushort
					StreamHelper.Save(stream, wRegMonth); // ushort
					StreamHelper.Save(stream, wRegDay); // ushort
					StreamHelper.Save(stream, wRegHour); // ushort
					StreamHelper.Save(stream, nMoneyRank); // int
					StreamHelper.Save(stream, llHighestMoney); // long
					StreamHelper.Save(stream, llHighestWinMoney); // long
					StreamHelper.Save(stream, llHighestJackpotMoney); // long
					StreamHelper.Save(stream, nMaxWinStreak); // int
					StreamHelper.Save(stream, nGameCount); // int
					StreamHelper.Save(stream, nWinCount); // int
					StreamHelper.Save(stream, nNetProfitRank); // int
					StreamHelper.Save(stream, nWinRateRank); // int

				// A count of zero tells Load that no optional entries follow, so its skip loop
				// never runs on data written here.
				byte IsValid = 0;
				StreamHelper.Save(stream, IsValid);
				return true;
			}
			/// <summary>
			/// Writes the same bytes as Save without the trailing count byte. Its output must be
			/// read with LoadWithoutOptional, because Load would take whatever byte comes next on
			/// the stream as an optional count.
			/// </summary>
			public bool SaveWithoutOptional(BinaryWriter stream)
			{
					StreamHelper.Save(stream, strReqGameId); // string
					StreamHelper.Save(stream, strReqPlayerId); // string
					StreamHelper.Save(stream, strFBId); // string
					StreamHelper.Save(stream, strName); // string
					StreamHelper.Save(stream, llTotalMoney); // long
					StreamHelper.Save(stream, nLevelId); // int
					StreamHelper.Save(stream, llCurLevelExp); // long
					StreamHelper.Save(stream, llMinLevelExp); // long
					StreamHelper.Save(stream, llMaxLevelExp); // long
					StreamHelper.Save(stream, wRegYear); // ushort
					StreamHelper.Save(stream, wRegMonth); // ushort
					StreamHelper.Save(stream, wRegDay); // ushort
					StreamHelper.Save(stream, wRegHour); // ushort
					StreamHelper.Save(stream, nMoneyRank); // int
					StreamHelper.Save(stream, llHighestMoney); // long
					StreamHelper.Save(stream, llHighestWinMoney); // long
					StreamHelper.Save(stream, llHighestJackpotMoney); // long
					StreamHelper.Save(stream, nMaxWinStreak); // int
					StreamHelper.Save(stream, nGameCount); // int
					StreamHelper.Save(stream, nWinCount); // int
					StreamHelper.Save(stream, nNetProfitRank); // int
					StreamHelper.Save(stream, nWinRateRank); // int

				return true;
			}


			/// <summary>
			/// Reads each field in Save's order and returns false at the first failed read. Fields
			/// read before that point keep their new values and later fields keep their old ones.
			/// The byte-order flag is passed unchanged to every StreamHelper.Load call.
			/// </summary>
			public bool Load(BinaryReader stream, bool bRequareByteOrder)
			{
				if (!StreamHelper.Load(stream, out strReqGameId, bRequareByteOrder)) return false; // string
				if (!StreamHelper.Load(stream, out strReqPlayerId, bRequareByteOrder)) return false; // string
				if (!StreamHelper.Load(stream, out strFBId, bRequareByteOrder)) return false; // string
				if (!StreamHelper.Load(stream, out strName, bRequareByteOrder)) return false; // string
				if (!StreamHelper.Load(stream, out llTotalMoney, bRequareByteOrder)) return false; // long
				if (!StreamHelper.Load(stream, out nLevelId, bRequareByteOrder)) return false; // int
				if (!StreamHelper.Load(stream, out llCurLevelExp, bRequareByteOrder)) return false; // long
				if (!StreamHelper.Load(stream, out llMinLevelExp, bRequareByteOrder)) return false; // long
				if (!StreamHelper.Load(stream, out llMaxLevelExp, bRequareByteOrder)) return false; // long
				if (!StreamHelper.Load(stream, out wRegYear, bRequareByteOrder)) return false; // ushort
				if (!StreamHelper.Load(stream, out wRegMonth, bRequareByteOrder)) return false; // ushort
				if (!StreamHelper.Load(stream, out wRegDay, bRequareByteOrder)) return false; // ushort
				if (!StreamHelper.Load(stream, out wRegHour, bRequareByteOrder)) return false; // ushort
				if (!StreamHelper.Load(stream, out nMoneyRank, bRequareByteOrder)) return false; // int
				if (!StreamHelper.Load(stream, out llHighestMoney, bRequareByteOrder)) return false; // long
				if (!StreamHelper.Load(stream, out llHighestWinMoney, bRequareByteOrder)) return false; // long
				if (!StreamHelper.Load(stream, out llHighestJackpotMoney, bRequareByteOrder)) return false; // long
				if (!StreamHelper.Load(stream, out nMaxWinStreak, bRequareByteOrder)) return false; // int
				if (!StreamHelper.Load(stream, out nGameCount, bRequareByteOrder)) return false; // int
				if (!StreamHelper.Load(stream, out nWinCount, bRequareByteOrder)) return false; // int
				if (!StreamHelper.Load(stream, out nNetProfitRank, bRequareByteOrder)) return false; // int
				if (!StreamHelper.Load(stream, out nWinRateRank, bRequareByteOrder)) return false; // int

				// After the fixed fields comes a count byte. Each entry then starts with a ushort
				// index, and only the low three bits of that index are used, to decide how much
				// payload to step over.
				byte optcount = 0;
				if (!StreamHelper.Load(stream, out optcount, bRequareByteOrder)) return false;
				for (uint i = 0; i < optcount; ++i)
				{
					ushort index = 0;
					if (!StreamHelper.Load(stream, out index, bRequareByteOrder)) return false;
					// Low bits 0 skip 1 byte, 1 skips 2, 2 skips 4, 3 skips 8, and 4 reads an int
					// length and skips that many bytes; values 5 to 7 skip nothing after the
					// index. For example, index 12 gives 12 & 7 = 4, so a length follows, while
					// index 9 gives 1, so two bytes are skipped.
					ushort reserved_index = (ushort)(index & 0b0000000000000111);
					if (reserved_index == 0)
					{
						StreamHelper.Skip(stream, 1);
					}
					else if (reserved_index == 1)
					{
						StreamHelper.Skip(stream, 2);
					}
					else if (reserved_index == 2)
					{
						StreamHelper.Skip(stream, 4);
					}
					else if (reserved_index == 3)
					{
						StreamHelper.Skip(stream, 8);
					}
					else if (reserved_index == 4)
					{
						// For a variable-size entry the int read here is the payload size, so a
						// length of 10 moves the stream 4 + 10 = 14 bytes past the index.
						int count = 0;
						if (!StreamHelper.Load(stream, out count, bRequareByteOrder)) return false;
						StreamHelper.Skip(stream, count);
						continue;
					}
				}
				return true;
			}

		/// <summary>
		/// Reads the same fields in the same order as Load but expects no count byte after them,
		/// which matches output from SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
			{
				if (!StreamHelper.Load(stream, out strReqGameId, bRequareByteOrder)) return false; // string
				if (!StreamHelper.Load(stream, out strReqPlayerId, bRequareByteOrder)) return false; // string
				if (!StreamHelper.Load(stream, out strFBId, bRequareByteOrder)) return false; // string
				if (!StreamHelper.Load(stream, out strName, bRequareByteOrder)) return false; // string
				if (!StreamHelper.Load(stream, out llTotalMoney, bRequareByteOrder)) return false; // long
				if (!StreamHelper.Load(stream, out nLevelId, bRequareByteOrder)) return false; // int
				if (!StreamHelper.Load(stream, out llCurLevelExp, bRequareByteOrder)) return false; // long
				if (!StreamHelper.Load(stream, out llMinLevelExp, bRequareByteOrder)) return false; // long
				if (!StreamHelper.Load(stream, out llMaxLevelExp, bRequareByteOrder)) return false; // long
				if (!StreamHelper.Load(stream, out wRegYear, bRequareByteOrder)) return false; // ushort
				if (!StreamHelper.Load(stream, out wRegMonth, bRequareByteOrder)) return false; // ushort
				if (!StreamHelper.Load(stream, out wRegDay, bRequareByteOrder)) return false; // ushort
				if (!StreamHelper.Load(stream, out wRegHour, bRequareByteOrder)) return false; // ushort
				if (!StreamHelper.Load(stream, out nMoneyRank, bRequareByteOrder)) return false; // int
				if (!StreamHelper.Load(stream, out llHighestMoney, bRequareByteOrder)) return false; // long
				if (!StreamHelper.Load(stream, out llHighestWinMoney, bRequareByteOrder)) return false; // long
				if (!StreamHelper.Load(stream, out llHighestJackpotMoney, bRequareByteOrder)) return false; // long
				if (!StreamHelper.Load(stream, out nMaxWinStreak, bRequareByteOrder)) return false; // int
				if (!StreamHelper.Load(stream, out nGameCount, bRequareByteOrder)) return false; // int
				if (!StreamHelper.Load(stream, out nWinCount, bRequareByteOrder)) return false; // int
				if (!StreamHelper.Load(stream, out nNetProfitRank, bRequareByteOrder)) return false; // int
				if (!StreamHelper.Load(stream, out nWinRateRank, bRequareByteOrder)) return false; // int

				return true;
			}
			/// <summary>
			/// Builds a JSON object collection through SaveJSON and returns its text, or returns
			/// "{}" when SaveJSON reports false.
			/// </summary>
			public override string ToString()
			{
				var root = new Net.Json.JsonObjectCollection();
				if(!SaveJSON(root)) return "{}";
				return root.ToString();
			}
			/// <summary>
			/// Adds one member per field under the field's own name, in Save's order. Long values
			/// go in as decimal strings while int and ushort values go in as numbers, so
			/// llTotalMoney of 1500 appears as "1500" and nLevelId of 7 appears as 7.
			/// </summary>
			public bool SaveJSON(Net.Json.JsonObjectCollection Json_root)
			{
				do {
					Json_root.Add(new Net.Json.JsonStringValue("strReqGameId", strReqGameId));
					Json_root.Add(new Net.Json.JsonStringValue("strReqPlayerId", strReqPlayerId));
					Json_root.Add(new Net.Json.JsonStringValue("strFBId", strFBId));
					Json_root.Add(new Net.Json.JsonStringValue("strName", strName));
					Json_root.Add(new Net.Json.JsonStringValue("llTotalMoney", llTotalMoney.ToString()));
					Json_root.Add(new Net.Json.JsonNumericValue("nLevelId", nLevelId));
					Json_root.Add(new Net.Json.JsonStringValue("llCurLevelExp", llCurLevelExp.ToString()));
					Json_root.Add(new Net.Json.JsonStringValue("llMinLevelExp", llMinLevelExp.ToString()));
					Json_root.Add(new Net.Json.JsonStringValue("llMaxLevelExp", llMaxLevelExp.ToString()));
					Json_root.Add(new Net.Json.JsonNumericValue("wRegYear", wRegYear));
					Json_root.Add(new Net.Json.JsonNumericValue("wRegMonth", wRegMonth));
					Json_root.Add(new Net.Json.JsonNumericValue("wRegDay", wRegDay));
					Json_root.Add(new Net.Json.JsonNumericValue("wRegHour", wRegHour));
					Json_root.Add(new Net.Json.JsonNumericValue("nMoneyRank", nMoneyRank));
					Json_root.Add(new Net.Json.JsonStringValue("llHighestMoney", llHighestMoney.ToString()));
					Json_root.Add(new Net.Json.JsonStringValue("llHighestWinMoney", llHighestWinMoney.ToString()));
					Json_root.Add(new Net.Json.JsonStringValue("llHighestJackpotMoney", llHighestJackpotMoney.ToString()));
					Json_root.Add(new Net.Json.JsonNumericValue("nMaxWinStreak", nMaxWinStreak));
					Json_root.Add(new Net.Json.JsonNumericValue("nGameCount", nGameCount));
					Json_root.Add(new Net.Json.JsonNumericValue("nWinCount", nWinCount));
					Json_root.Add(new Net.Json.JsonNumericValue("nNetProfitRank", nNetProfitRank));
					Json_root.Add(new Net.Json.JsonNumericValue("nWinRateRank", nWinRateRank));

				} while(false);
				return true;
			}
		};
	};
	//////////////////////////////////////////////////
	//	HEADER
	//////////////////////////////////////////////////
	namespace Lobby
	{
		/// <summary>
		/// Player message carrying one string field. It uses the same layout rules as the other
		/// types: the string counted as 4 bytes plus its encoded bytes, then the optional count
		/// byte.
		/// </summary>
		public class _PlayerInfoHoldem : IDarMsg
		{
			public static uint	msgid_		= 1678500862;
			public static string	msgname_	= "FBCommon::Lobby::_PlayerInfoHoldem";
			public string  strBestHandsString;	// NotOptional

			/// <summary>
			/// Init leaves strBestHandsString empty rather than null, so a fresh instance can be
			/// measured and saved at once.
			/// </summary>
			public _PlayerInfoHoldem()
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
				strBestHandsString = string.Empty;
			}

			public void Clear()
			{
				strBestHandsString = string.Empty;
			}


        public IDarMsg NewInstance()
			{
				return new _PlayerInfoHoldem();
			}
			/// <summary>
			/// Gives 4 + the encoded byte count of strBestHandsString + 1; a string that encodes to
			/// 20 bytes gives 25.
			/// </summary>
			public int GetLength() 
			{
				var ret = 0;
					ret += 4; // Variable Type ID 
					ret +=  StreamHelper.defaultEncoder_.GetByteCount(strBestHandsString); // string

				ret++; // Optional
				return ret;
			}

			/// <summary>
			/// Writes the string and then the zero count byte, so the bytes written equal
			/// GetLength.
			/// </summary>
			public bool Save(BinaryWriter stream)
			{
					StreamHelper.Save(stream, strBestHandsString); // string

				byte IsValid = 0;
				StreamHelper.Save(stream, IsValid);
				return true;
			}
			/// <summary>
			/// One byte shorter than Save; pair it with LoadWithoutOptional only.
			/// </summary>
			public bool SaveWithoutOptional(BinaryWriter stream)
			{
					StreamHelper.Save(stream, strBestHandsString); // string

				return true;
			}


			/// <summary>
			/// Uses the same optional-entry rules as the player message above: the low three bits
			/// of each index select 1, 2, 4 or 8 bytes or an int-sized block, and values 5 to 7
			/// skip nothing.
			/// </summary>
			public bool Load(BinaryReader stream, bool bRequareByteOrder)
			{
				if (!StreamHelper.Load(stream, out strBestHandsString, bRequareByteOrder)) return false; // string

				byte optcount = 0;
				if (!StreamHelper.Load(stream, out optcount, bRequareByteOrder)) return false;
				for (uint i = 0; i < optcount; ++i)
				{
					ushort index = 0;
					if (!StreamHelper.Load(stream, out index, bRequareByteOrder)) return false;
					ushort reserved_index = (ushort)(index & 0b0000000000000111);
					if (reserved_index == 0)
					{
						StreamHelper.Skip(stream, 1);
					}
					else if (reserved_index == 1)
					{
						StreamHelper.Skip(stream, 2);
					}
					else if (reserved_index == 2)
					{
						StreamHelper.Skip(stream, 4);
					}
					else if (reserved_index == 3)
					{
						StreamHelper.Skip(stream, 8);
					}
					else if (reserved_index == 4)
					{
						int count = 0;
						if (!StreamHelper.Load(stream, out count, bRequareByteOrder)) return false;
						StreamHelper.Skip(stream, count);
						continue;
					}
				}
				return true;
			}

		/// <summary>
		/// Reads only the string and expects no count byte, matching SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
			{
				if (!StreamHelper.Load(stream, out strBestHandsString, bRequareByteOrder)) return false; // string

				return true;
			}
			public override string ToString()
			{
				var root = new Net.Json.JsonObjectCollection();
				if(!SaveJSON(root)) return "{}";
				return root.ToString();
			}
			/// <summary>
			/// Adds a single string member named after the field.
			/// </summary>
			public bool SaveJSON(Net.Json.JsonObjectCollection Json_root)
			{
				do {
					Json_root.Add(new Net.Json.JsonStringValue("strBestHandsString", strBestHandsString));

				} while(false);
				return true;
			}
		};
	};
	//////////////////////////////////////////////////
	//	HEADER
	//////////////////////////////////////////////////
	namespace Lobby
	{
		/// <summary>
		/// Room listing message with an id, a title, player capacity and count, and two buy-in
		/// amounts. No method here compares nCurPlayerCount with nMaxPlayerCount or the two buy-in
		/// values with each other; all values pass through as set.
		/// </summary>
		public class _RoomInfo : IDarMsg
		{
			public static uint	msgid_		= 1570405838;
			public static string	msgname_	= "FBCommon::Lobby::_RoomInfo";
			public uint  nRoomId;	// NotOptional
			public string  strRoomTitle;	// NotOptional
			public uint  nMaxPlayerCount;	// NotOptional
			public uint  nCurPlayerCount;	// NotOptional
			public long  llMaxBuyinMoney;	// NotOptional
			public long  llMinBuyinMoney;	// NotOptional

			/// <summary>
			/// Starts from zeroed numbers and an empty title through Init.
			/// </summary>
			public _RoomInfo()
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
			/// Zeroes every number and empties the title; Clear repeats the same assignments.
			/// </summary>
			public void Init()
			{
				nRoomId = 0;
				strRoomTitle = string.Empty;
				nMaxPlayerCount = 0;
				nCurPlayerCount = 0;
				llMaxBuyinMoney = 0;
				llMinBuyinMoney = 0;
			}

			public void Clear()
			{
				nRoomId = 0;
				strRoomTitle = string.Empty;
				nMaxPlayerCount = 0;
				nCurPlayerCount = 0;
				llMaxBuyinMoney = 0;
				llMinBuyinMoney = 0;
			}


        public IDarMsg NewInstance()
			{
				return new _RoomInfo();
			}
			/// <summary>
			/// The uint fields count 4 bytes each, the title counts 4 plus its encoded bytes, the
			/// longs count 8 each, and 1 byte is added for the optional count. For example, a title
			/// encoding to 5 bytes gives 4 + 4 + 5 + 4 + 4 + 8 + 8 + 1 = 38.
			/// </summary>
			public int GetLength() 
			{
				var ret = 0;
					ret += 4; // uint
					ret += 4; // Variable Type ID 
					ret +=  StreamHelper.defaultEncoder_.GetByteCount(strRoomTitle); // string
					ret += 4; // uint
					ret += 4; // uint
					ret += 8; // long
					ret += 8; // long

				ret++; // Optional
				return ret;
			}

			/// <summary>
			/// Here nRoomId comes before the title, unlike the player message, which opens with its
			/// strings; both Load methods depend on this exact order.
			/// </summary>
			public bool Save(BinaryWriter stream)
			{
					StreamHelper.Save(stream, nRoomId); // uint
					StreamHelper.Save(stream, strRoomTitle); // string
					StreamHelper.Save(stream, nMaxPlayerCount); // uint
					StreamHelper.Save(stream, nCurPlayerCount); // uint
					StreamHelper.Save(stream, llMaxBuyinMoney); // long
					StreamHelper.Save(stream, llMinBuyinMoney); // long

				byte IsValid = 0;
				StreamHelper.Save(stream, IsValid);
				return true;
			}
			/// <summary>
			/// For the 5-byte title example this writes 37 bytes, one fewer than GetLength reports.
			/// </summary>
			public bool SaveWithoutOptional(BinaryWriter stream)
			{
					StreamHelper.Save(stream, nRoomId); // uint
					StreamHelper.Save(stream, strRoomTitle); // string
					StreamHelper.Save(stream, nMaxPlayerCount); // uint
					StreamHelper.Save(stream, nCurPlayerCount); // uint
					StreamHelper.Save(stream, llMaxBuyinMoney); // long
					StreamHelper.Save(stream, llMinBuyinMoney); // long

				return true;
			}


			/// <summary>
			/// Reads the six fields in Save's order and then skips optional entries with the same
			/// index rules; any failed read returns false immediately.
			/// </summary>
			public bool Load(BinaryReader stream, bool bRequareByteOrder)
			{
				if (!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder)) return false; // uint
				if (!StreamHelper.Load(stream, out strRoomTitle, bRequareByteOrder)) return false; // string
				if (!StreamHelper.Load(stream, out nMaxPlayerCount, bRequareByteOrder)) return false; // uint
				if (!StreamHelper.Load(stream, out nCurPlayerCount, bRequareByteOrder)) return false; // uint
				if (!StreamHelper.Load(stream, out llMaxBuyinMoney, bRequareByteOrder)) return false; // long
				if (!StreamHelper.Load(stream, out llMinBuyinMoney, bRequareByteOrder)) return false; // long

				// A stream from Save carries a zero here, so nothing is skipped; a nonzero count
				// comes only from a writer that appends optional entries.
				byte optcount = 0;
				if (!StreamHelper.Load(stream, out optcount, bRequareByteOrder)) return false;
				for (uint i = 0; i < optcount; ++i)
				{
					ushort index = 0;
					if (!StreamHelper.Load(stream, out index, bRequareByteOrder)) return false;
					ushort reserved_index = (ushort)(index & 0b0000000000000111);
					if (reserved_index == 0)
					{
						StreamHelper.Skip(stream, 1);
					}
					else if (reserved_index == 1)
					{
						StreamHelper.Skip(stream, 2);
					}
					else if (reserved_index == 2)
					{
						StreamHelper.Skip(stream, 4);
					}
					else if (reserved_index == 3)
					{
						StreamHelper.Skip(stream, 8);
					}
					else if (reserved_index == 4)
					{
						int count = 0;
						if (!StreamHelper.Load(stream, out count, bRequareByteOrder)) return false;
						StreamHelper.Skip(stream, count);
						continue;
					}
				}
				return true;
			}

		/// <summary>
		/// Reads the six fields without the trailing count byte, matching SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
			{
				if (!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder)) return false; // uint
				if (!StreamHelper.Load(stream, out strRoomTitle, bRequareByteOrder)) return false; // string
				if (!StreamHelper.Load(stream, out nMaxPlayerCount, bRequareByteOrder)) return false; // uint
				if (!StreamHelper.Load(stream, out nCurPlayerCount, bRequareByteOrder)) return false; // uint
				if (!StreamHelper.Load(stream, out llMaxBuyinMoney, bRequareByteOrder)) return false; // long
				if (!StreamHelper.Load(stream, out llMinBuyinMoney, bRequareByteOrder)) return false; // long

				return true;
			}
			public override string ToString()
			{
				var root = new Net.Json.JsonObjectCollection();
				if(!SaveJSON(root)) return "{}";
				return root.ToString();
			}
			/// <summary>
			/// The id and player counts are added as numbers and the buy-in amounts as decimal
			/// strings, so an llMinBuyinMoney of 100 appears as "100".
			/// </summary>
			public bool SaveJSON(Net.Json.JsonObjectCollection Json_root)
			{
				do {
					Json_root.Add(new Net.Json.JsonNumericValue("nRoomId", nRoomId));
					Json_root.Add(new Net.Json.JsonStringValue("strRoomTitle", strRoomTitle));
					Json_root.Add(new Net.Json.JsonNumericValue("nMaxPlayerCount", nMaxPlayerCount));
					Json_root.Add(new Net.Json.JsonNumericValue("nCurPlayerCount", nCurPlayerCount));
					Json_root.Add(new Net.Json.JsonStringValue("llMaxBuyinMoney", llMaxBuyinMoney.ToString()));
					Json_root.Add(new Net.Json.JsonStringValue("llMinBuyinMoney", llMinBuyinMoney.ToString()));

				} while(false);
				return true;
			}
		};
	};
}; 
