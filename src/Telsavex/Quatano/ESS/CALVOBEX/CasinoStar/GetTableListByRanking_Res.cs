/*
 * Holds one reply to the ranking-based table-list request. It carries the request's fields back,
 * together with an error code, a total table count, a table list and the caller's own table rank.
 * Save, Load and GetLength walk the mandatory fields in one fixed order that ends with
 * myTableRank, and only then comes the one-byte optional count. Save always adds a single optional
 * entry for requestType, with header 19202. Load places element 2400 in requestType and skips
 * other entries by wire id. The WithoutOptional methods end at myTableRank and write or read no
 * optional section, so the two layouts must not be mixed.
 */
using System;
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.Odin.HostManager;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Implements IDarMsg. The mandatory fields are declared in wire order, and requestType is
	/// declared last because it is optional.
	/// </summary>
	public class GetTableListByRanking_Res : IDarMsg
	{
		/* ESS::CALVOBEX::CasinoStar::GetTableListByRanking_Res */

		public uint seqKey; /* SeqKey */
		public uint errorCode; /* ErrorCode */
		public UserKey userKey = new UserKey(); /* UserKey */
		public string gameId; /* GameId */
		public int channelCode; /* ChannelCode */
		public string type; /* Type */
		public int startRankIndex; /* StartRankIndex */
		public int getCnt; /* GetCnt */
		public UserKeyList targetUserKeyList = new UserKeyList(); /* TargetUserKeyList */
		public int totTableCnt; /* TotTableCnt */
		public Odin.HostManager.TableList tableList = new Odin.HostManager.TableList(); /* TableList */
		/// <summary>
		/// Mandatory: it is written before the optional count, so every reader has to read it at
		/// that position.
		/// </summary>
		public int myTableRank; /* MyTableRank */
		/// <summary>
		/// Optional: it is carried after the count byte under element id 2400, and it is left out
		/// of the WithoutOptional layout.
		/// </summary>
		public int requestType; /* RequestType */

		public GetTableListByRanking_Res()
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
		/// Resets scalars and strings only. userKey, targetUserKeyList and tableList keep their
		/// contents until Clear is called.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorCode = 0;
			gameId = String.Empty;
			channelCode = 0;
			type = String.Empty;
			startRankIndex = 0;
			getCnt = 0;
			totTableCnt = 0;
			myTableRank = 0;
			requestType = 0;
		}

		/// <summary>
		/// Resets every field, including the three nested objects, through their own Clear methods.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			gameId = String.Empty;
			channelCode = 0;
			type = String.Empty;
			startRankIndex = 0;
			getCnt = 0;
			targetUserKeyList.Clear();
			totTableCnt = 0;
			tableList.Clear();
			myTableRank = 0;
			requestType = 0;
		}

		/// <summary>
		/// Returns a newly initialised instance. No values are copied from this one.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new GetTableListByRanking_Res();
		}

		/// <summary>
		/// Fixed part is 43 bytes: nine 4-byte fields (seqKey, errorCode, the gameId prefix,
		/// channelCode, the type prefix, startRankIndex, getCnt, totTableCnt, myTableRank), plus 1
		/// count byte, a 2-byte header and 4 bytes for requestType. Add the encoded string bytes
		/// and the three nested lengths. For example, with empty strings the total is 43 + userKey
		/// + targetUserKeyList + tableList.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4; // seqKey
			length += 4; // errorCode
			length += userKey.GetLength();
			// Counts 4 bytes that come before the encoded bytes of gameId. The same pattern
			// follows at the next 4 for type.
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(gameId);
			length += 4; // channelCode
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(type);
			length += 4; // startRankIndex
			length += 4; // getCnt
			length += targetUserKeyList.GetLength();
			length += 4; // totTableCnt
			length += tableList.GetLength();
			length += 4; // myTableRank
			length += 1; //number of optionaly loaded fields
			// Covers the 2-byte header that Save writes before requestType.
			length += 0x2; //opt field header
			length += 4; // requestType
			return length;
		}

		/// <summary>
		/// The order must match Load: the mandatory fields through myTableRank, then the optional
		/// section. If a nested Save fails, it returns false, and the bytes already written stay in
		/// the stream.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			StreamHelper.Save(stream, gameId);
			StreamHelper.Save(stream, channelCode);
			StreamHelper.Save(stream, type);
			StreamHelper.Save(stream, startRankIndex);
			StreamHelper.Save(stream, getCnt);
			if (targetUserKeyList.Save(stream) == false)
			{
				return false;
			}
			StreamHelper.Save(stream, totTableCnt);
			if (tableList.Save(stream) == false)
			{
				return false;
			}
			// Written before the count byte. Moving it after the optional section would shift
			// every field that a reader expects from this point on.
			StreamHelper.Save(stream, myTableRank);
			// Always 1, because requestType is written on every Save.
			byte optionalLoadCnt = (byte)1;
			StreamHelper.Save(stream, optionalLoadCnt);
			// 19202 = 2400 << 3 | 2, which means element id 2400 with wire id 2, the 4-byte size
			// of an int.
			ushort opt_header_requestType = 19202;
			StreamHelper.Save(stream, opt_header_requestType);
			StreamHelper.Save(stream, requestType);

			return true;
		}

		/// <summary>
		/// Ends at myTableRank without a count byte, so the output is 7 bytes shorter than
		/// GetLength. Only LoadWithoutOptional reads it.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			StreamHelper.Save(stream, gameId);
			StreamHelper.Save(stream, channelCode);
			StreamHelper.Save(stream, type);
			StreamHelper.Save(stream, startRankIndex);
			StreamHelper.Save(stream, getCnt);
			if (targetUserKeyList.Save(stream) == false)
			{
				return false;
			}
			StreamHelper.Save(stream, totTableCnt);
			if (tableList.Save(stream) == false)
			{
				return false;
			}
			StreamHelper.Save(stream, myTableRank);

			return true;
		}

		/// <summary>
		/// Reads in Save's order. On the first failure it returns false, and the fields read before
		/// that point are already overwritten.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false)
			{
				return false;
			}
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out gameId, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out channelCode, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out type, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out getCnt, bRequareByteOrder) == false)
			{
				return false;
			}
			if (targetUserKeyList.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out totTableCnt, bRequareByteOrder) == false)
			{
				return false;
			}
			if (tableList.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			// Read before the count byte, which mirrors Save.
			if (StreamHelper.Load(stream, out myTableRank, bRequareByteOrder) == false)
			{
				return false;
			}
			byte optionalLoadCnt = (byte)0;
			if (StreamHelper.Load(stream, out optionalLoadCnt, bRequareByteOrder) == false)
			{
				return false;
			}
			// If the count is 0, requestType keeps its earlier value. If element 2400 appears more
			// than once, the last value wins.
			for (uint i = 0; i < optionalLoadCnt; ++i)
			{
				ushort optHeader;
				if( StreamHelper.Load(stream, out optHeader, bRequareByteOrder) == false )
				{
					return false;
				}

				// Splits the header: the low 3 bits are the wire id and the upper bits are the
				// element id. For example, 19202 gives 2 and 2400.
				ushort wireId = (ushort)(optHeader & 0x7);
				ushort elementId = (ushort)(optHeader >> 0x3);
				switch( elementId )
				{
					case 2400:
						if( StreamHelper.Load(stream, out requestType, bRequareByteOrder) == false )
						{
							return false;
						}
						break;
					default:
						// Skips unknown elements by wire id: 1, 2, 4 or 8 bytes, or a 4-byte
						// length followed by that many bytes. Wire ids 5 to 7 consume only the
						// header.
						switch( wireId )
						{
						case 0: StreamHelper.Skip(stream, 1); break;
						case 1: StreamHelper.Skip(stream, 2); break;
						case 2: StreamHelper.Skip(stream, 4); break;
						case 3: StreamHelper.Skip(stream, 8); break;
						case 4:
							int length;
							if( StreamHelper.Load(stream, out length, bRequareByteOrder) == false )
							{
								return false;
							}
							StreamHelper.Skip(stream, length);
							break;
						default:
							break;
						}
						break;
				}
			}

			return true;
		}

		/// <summary>
		/// Stops after myTableRank, matching SaveWithoutOptional, and leaves requestType unchanged.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false)
			{
				return false;
			}
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out gameId, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out channelCode, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out type, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out getCnt, bRequareByteOrder) == false)
			{
				return false;
			}
			if (targetUserKeyList.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out totTableCnt, bRequareByteOrder) == false)
			{
				return false;
			}
			if (tableList.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out myTableRank, bRequareByteOrder) == false)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns "{}" if SaveJSON fails, and drops any entries it had already collected.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection collection = new JsonObjectCollection();
			if( SaveJSON(collection) == false)
			{
				return "{}";
			}
			return collection.ToString();
		}
		
		/// <summary>
		/// Puts userKey, targetUserKeyList and tableList under their own keys and writes every
		/// scalar, including requestType. Stops at the first nested failure, and entries already
		/// added stay in Json_root.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", errorCode));
			JsonObjectCollection userKey_collection = new JsonObjectCollection("userKey");
			if (userKey.SaveJSON(userKey_collection) == false)
			{
				return false;
			}
			Json_root.Add(userKey_collection);
			Json_root.Add(new JsonStringValue("gameId", gameId));
			Json_root.Add(new JsonNumericValue("channelCode", channelCode));
			Json_root.Add(new JsonStringValue("type", type));
			Json_root.Add(new JsonNumericValue("startRankIndex", startRankIndex));
			Json_root.Add(new JsonNumericValue("getCnt", getCnt));
			JsonObjectCollection targetUserKeyList_collection = new JsonObjectCollection("targetUserKeyList");
			if (targetUserKeyList.SaveJSON(targetUserKeyList_collection) == false)
			{
				return false;
			}
			Json_root.Add(targetUserKeyList_collection);
			Json_root.Add(new JsonNumericValue("totTableCnt", totTableCnt));
			JsonObjectCollection tableList_collection = new JsonObjectCollection("tableList");
			if (tableList.SaveJSON(tableList_collection) == false)
			{
				return false;
			}
			Json_root.Add(tableList_collection);
			Json_root.Add(new JsonNumericValue("myTableRank", myTableRank));
			Json_root.Add(new JsonNumericValue("requestType", requestType));
			return true;
		}

		/// <summary>
		/// Shared static identifiers returned by GetMessageId and GetMessageName. Changing them
		/// affects every instance.
		/// </summary>
		public static uint msgid_ = 3040401906;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetTableListByRanking_Res";
	}
}
