/*
 * Holds one request message for a ranking-based table list, with the same binary, length and JSON
 * methods as the other messages in this namespace. Its mandatory fields are written in a fixed
 * order, and then comes a one-byte count of optional entries. Save always writes exactly one
 * entry, for requestType: a 2-byte header followed by a 4-byte int. Load reads the header, puts
 * the value into requestType when it finds element id 2400, and skips any other entry by its wire
 * id. The WithoutOptional methods drop the whole trailing section, so requestType is not carried
 * in that layout.
 */
using System;
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Implements IDarMsg. The field declaration order follows the wire order of the mandatory
	/// fields, and requestType comes last as the optional field.
	/// </summary>
	public class GetTableListByRanking_Req : IDarMsg
	{
		/* ESS::CALVOBEX::CasinoStar::GetTableListByRanking_Req */

		public uint seqKey; /* SeqKey */
		public UserKey userKey = new UserKey(); /* UserKey */
		public string gameId; /* GameId */
		public int channelCode; /* ChannelCode */
		public string type; /* Type */
		public int startRankIndex; /* StartRankIndex */
		public int getCnt; /* GetCnt */
		public UserKeyList targetUserKeyList = new UserKeyList(); /* TargetUserKeyList */
		/// <summary>
		/// The only optional field. It travels after the count byte, tagged with element id 2400.
		/// </summary>
		public int requestType; /* RequestType */

		public GetTableListByRanking_Req()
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
		/// Resets only the scalar and string fields. userKey and targetUserKeyList keep their
		/// contents until Clear is called.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			gameId = String.Empty;
			channelCode = 0;
			type = String.Empty;
			startRankIndex = 0;
			getCnt = 0;
			requestType = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			gameId = String.Empty;
			channelCode = 0;
			type = String.Empty;
			startRankIndex = 0;
			getCnt = 0;
			targetUserKeyList.Clear();
			requestType = 0;
		}

		public IDarMsg NewInstance()
		{
			return new GetTableListByRanking_Req();
		}

		/// <summary>
		/// Fixed part is 31 bytes: 4 seqKey, 4 plus the bytes of gameId, 4 channelCode, 4 plus the
		/// bytes of type, 4 startRankIndex, 4 getCnt, 1 count, 2 header, 4 requestType. Add the
		/// nested key and list lengths to that. For example, with both strings empty the total is
		/// 31 + userKey + targetUserKeyList.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4; // seqKey
			length += userKey.GetLength();
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(gameId);
			length += 4; // channelCode
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(type);
			length += 4; // startRankIndex
			length += 4; // getCnt
			length += targetUserKeyList.GetLength();
			length += 1; //number of optionaly loaded fields
			// Covers the 2-byte header that Save writes before requestType.
			length += 0x2; //opt field header
			length += 4; // requestType
			return length;
		}

		/// <summary>
		/// Writes the mandatory fields in Load's order, then the optional section. If a nested Save
		/// fails, it returns false, and the bytes already written stay in the stream.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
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
			// Always 1, because requestType is written on every Save, even when its value is 0.
			byte optionalLoadCnt = (byte)1;
			StreamHelper.Save(stream, optionalLoadCnt);
			// 19202 = 2400 << 3 | 2. Load splits it back into element id 2400 and wire id 2, and a
			// reader that does not know the element uses wire id 2 to skip 4 bytes.
			ushort opt_header_requestType = 19202;
			StreamHelper.Save(stream, opt_header_requestType);
			StreamHelper.Save(stream, requestType);

			return true;
		}

		/// <summary>
		/// Omits the count byte, the header and requestType, so the output is 7 bytes shorter than
		/// GetLength. Only LoadWithoutOptional reads this layout.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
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

			return true;
		}

		/// <summary>
		/// Reads in Save's order. On failure it returns false, and the fields read before that
		/// point have already been overwritten.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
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
			byte optionalLoadCnt = (byte)0;
			if (StreamHelper.Load(stream, out optionalLoadCnt, bRequareByteOrder) == false)
			{
				return false;
			}
			// If the count is 0, requestType keeps its earlier value, which is 0 on a fresh
			// instance.
			for (uint i = 0; i < optionalLoadCnt; ++i)
			{
				ushort optHeader;
				if( StreamHelper.Load(stream, out optHeader, bRequareByteOrder) == false )
				{
					return false;
				}

				// The low 3 bits give the wire id and the remaining bits give the element id. For
				// example, 19202 splits into wire id 2 and element id 2400.
				ushort wireId = (ushort)(optHeader & 0x7);
				ushort elementId = (ushort)(optHeader >> 0x3);
				switch( elementId )
				{
					// If this element appears more than once, each later value overwrites the one
					// before.
					case 2400:
						if( StreamHelper.Load(stream, out requestType, bRequareByteOrder) == false )
						{
							return false;
						}
						break;
					default:
						// Unknown elements are skipped by wire id: 1, 2, 4 or 8 bytes, or a 4-byte
						// length followed by that many bytes. Wire ids 5 to 7 skip nothing after
						// the header.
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
		/// Reads no optional section, so requestType keeps its current value.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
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

			return true;
		}

		/// <summary>
		/// Returns "{}" if SaveJSON fails, and discards any partial collection.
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
		/// Always includes requestType, whether it was loaded from the stream or not. Stops at the
		/// first nested failure.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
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
			Json_root.Add(new JsonNumericValue("requestType", requestType));
			return true;
		}

		/// <summary>
		/// Read through GetMessageId and GetMessageName. Both static fields are shared by every
		/// instance.
		/// </summary>
		public static uint msgid_ = 3533166589;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetTableListByRanking_Req";
	}
}
