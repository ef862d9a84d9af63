using System.IO;

using System.Net.Json;


namespace Telsavex.Quatano.Blackjack.Room
{
	/// <summary> C# class for Telsavex::Quatano::Blackjack.Room::_IntermediateResult. </summary>
	///<remarks> msgid=1626647457 </remarks>
	public class _IntermediateResult : IDarMsg
	{
		/// <summary>
		/// The id and name identify this message to the peer, and both ends must agree on them.
		/// Save writes the fields below in declaration order.
		/// </summary>
		public static uint msgid_ = 1626647457;
		public static string msgname_ = "Blackjack::Room::_IntermediateResult";
		public string strPlayerId;
		public uint nBettingSeatId;
		/// <summary>
		/// This value is signed, so a decrease in money can be carried as well as a gain.
		/// </summary>
		public long llChangedMoney;
		public int nTypeMegaTMEvent;

		/// <summary> Constructor </summary>
		public _IntermediateResult() { Init(); }

		/// <summary> Returns the message ID of Telsavex::Quatano::Blackjack.Room::_IntermediateResult </summary>
		///<remarks> msgid=1626647457 </remarks>
		public uint GetMessageId() { return msgid_; }

		/// <summary> Returns the message name of Telsavex::Quatano::Blackjack.Room::_IntermediateResult </summary>
		///<remarks> Blackjack::Room::_IntermediateResult </remarks>
		public string GetMessageName() { return msgname_; }

		/// <summary> Initializes the members of Telsavex::Quatano::Blackjack.Room::_IntermediateResult </summary>
		public void Init()
		{
			// The string starts as string.Empty rather than null, because GetLength passes it to
			// Encoding.GetByteCount, which throws on null.
			strPlayerId = string.Empty;
			nBettingSeatId = 0;
			llChangedMoney = 0;
			nTypeMegaTMEvent = 0;
		}

		/// <summary> Clears the members of Telsavex::Quatano::Blackjack.Room::_IntermediateResult </summary>
		public void Clear()
		{
			// Clear resets the same defaults as Init, so the two must be changed together.
			strPlayerId = string.Empty;
			nBettingSeatId = 0;
			llChangedMoney = 0;
			nTypeMegaTMEvent = 0;
		}

		/// <summary> Generate a new instance </summary>
		public IDarMsg NewInstance()
		{
			 // This lets a caller holding only an IDarMsg make a fresh, default-valued message of
			 // the same concrete type.
			 return new _IntermediateResult();
        }

		/// <summary> Return the total byte length of Telsavex::Quatano::Blackjack.Room::_IntermediateResult</summary>
		/// <returns> Total byte length </returns>
		public int GetLength()
		{
			// The sizes must match what Save writes, in the same order. With strPlayerId encoding
			// to 3 bytes, the total is 4 prefix + 3 + 4 + 8 + 4 + 1 count byte = 24.
			int length = 0;

			// The string goes on the wire as a 4-byte length prefix followed by its encoded bytes.
			length += 4;		//nStrLength (uint)
			length += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);	//string - length
			length += 4;					//nBettingSeatId - length
			length += 8;				//llChangedMoney - length
			length += 4;					//nTypeMegaTMEvent - length

			length++;		//optional bitmap

			return length;
		}

		/// <summary> Serialize the contents of Telsavex::Quatano::Blackjack.Room::_IntermediateResult to a stream </summary>
		/// <param name="stream"> BinaryWriter object </param>
		/// <returns> True for success, otherwise false </returns>
		public bool Save(BinaryWriter stream)
		{
			//	serialize body

			StreamHelper.Save(stream, strPlayerId);	//string
			StreamHelper.Save(stream, nBettingSeatId);	//nBettingSeatId
			StreamHelper.Save(stream, llChangedMoney);	//llChangedMoney
			StreamHelper.Save(stream, nTypeMegaTMEvent);	//nTypeMegaTMEvent

			// Save always writes a count of zero optional entries, while Load walks whatever count
			// it reads. So this type accepts optional data that it never sends itself.
			byte bit_size = 0;
			StreamHelper.Save(stream, bit_size);

			return true;
		}

		/// <summary> Serialize the content of the message in its entirety except the optional pair as a stream </summary>
		/// <param name="stream">BinaryWriter object </param>
		/// <returns> True for success, otherwise false </returns>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// This layout lacks the trailing count byte that Save writes, so it is one byte
			// shorter than GetLength. It must be read back with LoadWithoutOptional. Load would
			// take whatever byte comes next in the stream as the optional count.
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBettingSeatId);
			StreamHelper.Save(stream, llChangedMoney);
			StreamHelper.Save(stream, nTypeMegaTMEvent);

			return true;
		}

		/// <summary> Deserialize the contents of Telsavex::Quatano::Blackjack.Room::_IntermediateResult from a stream </summary>
		/// <param name="stream"> BinaryReader object </param>
		/// <param name="bRequareByteOrder"> Whether byte order conversion is necessary or not </param>
		/// <returns> True for success, otherwise false </returns>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Fields carry no tags and are read in exactly the order Save writes them. Reordering
			// either side shifts every later field. A false return leaves the fields read so far
			// already overwritten.
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) 	//string
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out nBettingSeatId, bRequareByteOrder)) 	//nBettingSeatId
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out llChangedMoney, bRequareByteOrder)) 	//llChangedMoney
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out nTypeMegaTMEvent, bRequareByteOrder)) 	//nTypeMegaTMEvent
			{
				return false;
			}

			byte bit_size;
			if (!StreamHelper.Load(stream, out bit_size, bRequareByteOrder)) { return false; }

			// The byte read above counts the optional entries that follow the fixed body, from 0
			// to 255. Each entry starts with a ushort tag, and the tag's low three bits pick how
			// much to skip: 0 skips 1 byte, 1 skips 2, 2 skips 4, 3 skips 8, and 4 reads an int
			// length and then skips that many bytes. For example, a tag of 0x0A has wire type 2
			// and skips 4 bytes. Entries are skipped and never stored, so a sender can append
			// optional fields without breaking this reader. Tags with wire types 5 to 7 consume
			// only the tag itself.
			for (uint i = 0; i < bit_size; ++i)
			{
				ushort tag;
				if (!StreamHelper.Load(stream, out tag, bRequareByteOrder)) { return false; }

				ushort wire_type = (ushort)(tag & 0x07);

				if (wire_type == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (wire_type == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (wire_type == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (wire_type == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (wire_type == 4)
				{
					int skip_size = 0;
					if (!StreamHelper.Load(stream, out skip_size, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, skip_size);
				}
			}

			return true;
		}

		/// <summary> Deserialize the contents of the essential pair of messages from a stream </summary>
		/// <param name="stream"> BinaryReader object </param>
		/// <param name="bRequareByteOrder"> Whether byte order conversion is necessary </param>
		/// <returns> True for success, otherwise false </returns>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// This reads the layout written by SaveWithoutOptional and expects no count byte after
			// the last field.
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) 	//string
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out nBettingSeatId, bRequareByteOrder)) 	//nBettingSeatId
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out llChangedMoney, bRequareByteOrder)) 	//llChangedMoney
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out nTypeMegaTMEvent, bRequareByteOrder)) 	//nTypeMegaTMEvent
			{
				return false;
			}
			return true;
		}

		/// <summary> Returns the contents of Telsavex::Quatano::Blackjack.Room::_IntermediateResult as a string </summary>
		public override string ToString()
		{
			JsonObjectCollection root = new JsonObjectCollection();
			// If SaveJSON fails, ToString yields an empty JSON object rather than a partial one.
			if (SaveJSON(root) == false)
			{
				return "{}";
			}
			return root.ToString();
		}

		/// <summary> Returns the contents of Telsavex::Quatano::Blackjack.Room::_IntermediateResult as a JsonObjectCollection </summary>
		/// <param name="Json_root"> JsonObjectCollection object </param>
		/// <returns> True for success, otherwise false </returns>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			// The uint is widened to long so that values above int.MaxValue keep their sign.
			Json_root.Add(new JsonNumericValue("nBettingSeatId", (long)nBettingSeatId));
			// 64-bit amounts go into JSON as strings, because readers that parse JSON numbers as
			// doubles lose exactness above 2^53.
			Json_root.Add(new JsonStringValue("llChangedMoney", llChangedMoney.ToString()));
			Json_root.Add(new JsonNumericValue("nTypeMegaTMEvent", nTypeMegaTMEvent));
			return true;
		}
	}
	/// <summary> C# class for Telsavex::Quatano::Blackjack.Room::_RoomInfo. </summary>
	///<remarks> msgid=232764307 </remarks>
	public class _RoomInfo : IDarMsg
	{
		/// <summary>
		/// The id and name identify this message to the peer, and both ends must agree on them.
		/// Save writes the fields below in declaration order.
		/// </summary>
		public static uint msgid_ = 232764307;
		public static string msgname_ = "Blackjack::Room::_RoomInfo";
		public long llMaxBetMoney;
		public long llMinBetMoney;
		public long llMaxPairBetMoney;
		public long llMinPairBetMoney;
		public uint nUsedCardCount;
		public bool bIsPresentDummyCard;
		public uint nCurSeatId;
		public uint nCurHandsId;

		/// <summary> Constructor </summary>
		public _RoomInfo() { Init(); }

		/// <summary> Returns the message ID of Telsavex::Quatano::Blackjack.Room::_RoomInfo </summary>
		///<remarks> msgid=232764307 </remarks>
		public uint GetMessageId() { return msgid_; }

		/// <summary> Returns the message name of Telsavex::Quatano::Blackjack.Room::_RoomInfo </summary>
		///<remarks> Blackjack::Room::_RoomInfo </remarks>
		public string GetMessageName() { return msgname_; }

		/// <summary> Initializes the members of Telsavex::Quatano::Blackjack.Room::_RoomInfo </summary>
		public void Init()
		{
			llMaxBetMoney = 0;
			llMinBetMoney = 0;
			llMaxPairBetMoney = 0;
			llMinPairBetMoney = 0;
			nUsedCardCount = 0;
			bIsPresentDummyCard = false;
			nCurSeatId = 0;
			nCurHandsId = 0;
		}

		/// <summary> Clears the members of Telsavex::Quatano::Blackjack.Room::_RoomInfo </summary>
		public void Clear()
		{
			// Clear resets the same defaults as Init, so the two must be changed together.
			llMaxBetMoney = 0;
			llMinBetMoney = 0;
			llMaxPairBetMoney = 0;
			llMinPairBetMoney = 0;
			nUsedCardCount = 0;
			bIsPresentDummyCard = false;
			nCurSeatId = 0;
			nCurHandsId = 0;
		}

		/// <summary> Generate a new instance </summary>
		public IDarMsg NewInstance()
		{
			 return new _RoomInfo();
        }

		/// <summary> Return the total byte length of Telsavex::Quatano::Blackjack.Room::_RoomInfo</summary>
		/// <returns> Total byte length </returns>
		public int GetLength()
		{
			// Every field here has a fixed width, so the result never depends on the values: 4 × 8
			// + 4 + 1 + 4 + 4 + 1 count byte = 46.
			int length = 0;

			length += 8;				//llMaxBetMoney - length
			length += 8;				//llMinBetMoney - length
			length += 8;				//llMaxPairBetMoney - length
			length += 8;				//llMinPairBetMoney - length
			length += 4;					//nUsedCardCount - length
			// GetLength counts the bool as a single byte, so StreamHelper's bool form must stay
			// one byte wide.
			length++;					//bIsPresentDummyCard - length
			length += 4;					//nCurSeatId - length
			length += 4;					//nCurHandsId - length

			length++;		//optional bitmap

			return length;
		}

		/// <summary> Serialize the contents of Telsavex::Quatano::Blackjack.Room::_RoomInfo to a stream </summary>
		/// <param name="stream"> BinaryWriter object </param>
		/// <returns> True for success, otherwise false </returns>
		public bool Save(BinaryWriter stream)
		{
			//	serialize body

			StreamHelper.Save(stream, llMaxBetMoney);	//llMaxBetMoney
			StreamHelper.Save(stream, llMinBetMoney);	//llMinBetMoney
			StreamHelper.Save(stream, llMaxPairBetMoney);	//llMaxPairBetMoney
			StreamHelper.Save(stream, llMinPairBetMoney);	//llMinPairBetMoney
			StreamHelper.Save(stream, nUsedCardCount);	//nUsedCardCount
			StreamHelper.Save(stream, bIsPresentDummyCard);	//bIsPresentDummyCard
			StreamHelper.Save(stream, nCurSeatId);	//nCurSeatId
			StreamHelper.Save(stream, nCurHandsId);	//nCurHandsId

			byte bit_size = 0;
			StreamHelper.Save(stream, bit_size);

			return true;
		}

		/// <summary> Serialize the content of the message in its entirety except the optional pair as a stream </summary>
		/// <param name="stream">BinaryWriter object </param>
		/// <returns> True for success, otherwise false </returns>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// This layout omits Save's trailing count byte, so only LoadWithoutOptional can read
			// it back. It is 45 bytes, not 46.
			StreamHelper.Save(stream, llMaxBetMoney);
			StreamHelper.Save(stream, llMinBetMoney);
			StreamHelper.Save(stream, llMaxPairBetMoney);
			StreamHelper.Save(stream, llMinPairBetMoney);
			StreamHelper.Save(stream, nUsedCardCount);
			StreamHelper.Save(stream, bIsPresentDummyCard);
			StreamHelper.Save(stream, nCurSeatId);
			StreamHelper.Save(stream, nCurHandsId);

			return true;
		}

		/// <summary> Deserialize the contents of Telsavex::Quatano::Blackjack.Room::_RoomInfo from a stream </summary>
		/// <param name="stream"> BinaryReader object </param>
		/// <param name="bRequareByteOrder"> Whether byte order conversion is necessary or not </param>
		/// <returns> True for success, otherwise false </returns>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// These reads must stay in the same order as Save. A false return leaves the fields
			// read so far already overwritten.
			if (!StreamHelper.Load(stream, out llMaxBetMoney, bRequareByteOrder)) 	//llMaxBetMoney
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out llMinBetMoney, bRequareByteOrder)) 	//llMinBetMoney
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out llMaxPairBetMoney, bRequareByteOrder)) 	//llMaxPairBetMoney
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out llMinPairBetMoney, bRequareByteOrder)) 	//llMinPairBetMoney
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out nUsedCardCount, bRequareByteOrder)) 	//nUsedCardCount
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out bIsPresentDummyCard, bRequareByteOrder)) 	//bIsPresentDummyCard
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out nCurSeatId, bRequareByteOrder)) 	//nCurSeatId
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out nCurHandsId, bRequareByteOrder)) 	//nCurHandsId
			{
				return false;
			}

			byte bit_size;
			if (!StreamHelper.Load(stream, out bit_size, bRequareByteOrder)) { return false; }

			// The optional entries are skipped by tag wire type exactly as in
			// _IntermediateResult.Load, and none of them is kept.
			for (uint i = 0; i < bit_size; ++i)
			{
				ushort tag;
				if (!StreamHelper.Load(stream, out tag, bRequareByteOrder)) { return false; }

				ushort wire_type = (ushort)(tag & 0x07);

				if (wire_type == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (wire_type == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (wire_type == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (wire_type == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (wire_type == 4)
				{
					int skip_size = 0;
					if (!StreamHelper.Load(stream, out skip_size, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, skip_size);
				}
			}

			return true;
		}

		/// <summary> Deserialize the contents of the essential pair of messages from a stream </summary>
		/// <param name="stream"> BinaryReader object </param>
		/// <param name="bRequareByteOrder"> Whether byte order conversion is necessary </param>
		/// <returns> True for success, otherwise false </returns>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out llMaxBetMoney, bRequareByteOrder)) 	//llMaxBetMoney
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out llMinBetMoney, bRequareByteOrder)) 	//llMinBetMoney
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out llMaxPairBetMoney, bRequareByteOrder)) 	//llMaxPairBetMoney
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out llMinPairBetMoney, bRequareByteOrder)) 	//llMinPairBetMoney
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out nUsedCardCount, bRequareByteOrder)) 	//nUsedCardCount
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out bIsPresentDummyCard, bRequareByteOrder)) 	//bIsPresentDummyCard
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out nCurSeatId, bRequareByteOrder)) 	//nCurSeatId
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out nCurHandsId, bRequareByteOrder)) 	//nCurHandsId
			{
				return false;
			}
			return true;
		}

		/// <summary> Returns the contents of Telsavex::Quatano::Blackjack.Room::_RoomInfo as a string </summary>
		public override string ToString()
		{
			JsonObjectCollection root = new JsonObjectCollection();
			if (SaveJSON(root) == false)
			{
				return "{}";
			}
			return root.ToString();
		}

		/// <summary> Returns the contents of Telsavex::Quatano::Blackjack.Room::_RoomInfo as a JsonObjectCollection </summary>
		/// <param name="Json_root"> JsonObjectCollection object </param>
		/// <returns> True for success, otherwise false </returns>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// Each long is written as a string so that the exact value survives JSON readers that
			// use doubles.
			Json_root.Add(new JsonStringValue("llMaxBetMoney", llMaxBetMoney.ToString()));
			Json_root.Add(new JsonStringValue("llMinBetMoney", llMinBetMoney.ToString()));
			Json_root.Add(new JsonStringValue("llMaxPairBetMoney", llMaxPairBetMoney.ToString()));
			Json_root.Add(new JsonStringValue("llMinPairBetMoney", llMinPairBetMoney.ToString()));
			Json_root.Add(new JsonNumericValue("nUsedCardCount", (long)nUsedCardCount));
			Json_root.Add(new JsonBooleanValue("bIsPresentDummyCard", bIsPresentDummyCard));
			Json_root.Add(new JsonNumericValue("nCurSeatId", (long)nCurSeatId));
			Json_root.Add(new JsonNumericValue("nCurHandsId", (long)nCurHandsId));
			return true;
		}
	}
	/// <summary> C# class for Telsavex::Quatano::Blackjack.Room::_TournamentResult. </summary>
	///<remarks> msgid=3488260912 </remarks>
	public class _TournamentResult : IDarMsg
	{
		/// <summary>
		/// The id and name identify this message to the peer, and both ends must agree on them.
		/// Save writes the fields below in declaration order.
		/// </summary>
		public static uint msgid_ = 3488260912;
		public static string msgname_ = "Blackjack::Room::_TournamentResult";
		public string strPlayerId;
		public bool bIsTieUser;
		public int nRank;
		public long llTotalMoney;
		public long llPrizeMoney;
		public long llTournamentChannelCode;

		/// <summary> Constructor </summary>
		public _TournamentResult() { Init(); }

		/// <summary> Returns the message ID of Telsavex::Quatano::Blackjack.Room::_TournamentResult </summary>
		///<remarks> msgid=3488260912 </remarks>
		public uint GetMessageId() { return msgid_; }

		/// <summary> Returns the message name of Telsavex::Quatano::Blackjack.Room::_TournamentResult </summary>
		///<remarks> Blackjack::Room::_TournamentResult </remarks>
		public string GetMessageName() { return msgname_; }

		/// <summary> Initializes the members of Telsavex::Quatano::Blackjack.Room::_TournamentResult </summary>
		public void Init()
		{
			// The string starts as string.Empty rather than null, because GetLength passes it to
			// Encoding.GetByteCount, which throws on null.
			strPlayerId = string.Empty;
			bIsTieUser = false;
			nRank = 0;
			llTotalMoney = 0;
			llPrizeMoney = 0;
			llTournamentChannelCode = 0;
		}

		/// <summary> Clears the members of Telsavex::Quatano::Blackjack.Room::_TournamentResult </summary>
		public void Clear()
		{
			// Clear resets the same defaults as Init, so the two must be changed together.
			strPlayerId = string.Empty;
			bIsTieUser = false;
			nRank = 0;
			llTotalMoney = 0;
			llPrizeMoney = 0;
			llTournamentChannelCode = 0;
		}

		/// <summary> Generate a new instance </summary>
		public IDarMsg NewInstance()
		{
			 return new _TournamentResult();
        }

		/// <summary> Return the total byte length of Telsavex::Quatano::Blackjack.Room::_TournamentResult</summary>
		/// <returns> Total byte length </returns>
		public int GetLength()
		{
			// The result is 34 plus the encoded byte count of strPlayerId, so a 5-byte id gives 4
			// + 5 + 1 + 4 + 8 + 8 + 8 + 1 = 39.
			int length = 0;

			length += 4;		//nStrLength (uint)
			length += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);	//string - length
			// GetLength counts the bool as a single byte.
			length++;					//bIsTieUser - length
			length += 4;					//nRank - length
			length += 8;				//llTotalMoney - length
			length += 8;				//llPrizeMoney - length
			length += 8;				//llTournamentChannelCode - length

			length++;		//optional bitmap

			return length;
		}

		/// <summary> Serialize the contents of Telsavex::Quatano::Blackjack.Room::_TournamentResult to a stream </summary>
		/// <param name="stream"> BinaryWriter object </param>
		/// <returns> True for success, otherwise false </returns>
		public bool Save(BinaryWriter stream)
		{
			//	serialize body

			StreamHelper.Save(stream, strPlayerId);	//string
			StreamHelper.Save(stream, bIsTieUser);	//bIsTieUser
			StreamHelper.Save(stream, nRank);	//nRank
			StreamHelper.Save(stream, llTotalMoney);	//llTotalMoney
			StreamHelper.Save(stream, llPrizeMoney);	//llPrizeMoney
			StreamHelper.Save(stream, llTournamentChannelCode);	//llTournamentChannelCode

			byte bit_size = 0;
			StreamHelper.Save(stream, bit_size);

			return true;
		}

		/// <summary> Serialize the content of the message in its entirety except the optional pair as a stream </summary>
		/// <param name="stream">BinaryWriter object </param>
		/// <returns> True for success, otherwise false </returns>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// This layout omits Save's trailing count byte, so only LoadWithoutOptional can read
			// it back.
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, bIsTieUser);
			StreamHelper.Save(stream, nRank);
			StreamHelper.Save(stream, llTotalMoney);
			StreamHelper.Save(stream, llPrizeMoney);
			StreamHelper.Save(stream, llTournamentChannelCode);

			return true;
		}

		/// <summary> Deserialize the contents of Telsavex::Quatano::Blackjack.Room::_TournamentResult from a stream </summary>
		/// <param name="stream"> BinaryReader object </param>
		/// <param name="bRequareByteOrder"> Whether byte order conversion is necessary or not </param>
		/// <returns> True for success, otherwise false </returns>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// These reads must stay in the same order as Save. A false return leaves the fields
			// read so far already overwritten.
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) 	//string
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out bIsTieUser, bRequareByteOrder)) 	//bIsTieUser
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out nRank, bRequareByteOrder)) 	//nRank
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out llTotalMoney, bRequareByteOrder)) 	//llTotalMoney
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out llPrizeMoney, bRequareByteOrder)) 	//llPrizeMoney
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out llTournamentChannelCode, bRequareByteOrder)) 	//llTournamentChannelCode
			{
				return false;
			}

			byte bit_size;
			if (!StreamHelper.Load(stream, out bit_size, bRequareByteOrder)) { return false; }

			// The optional entries are skipped by tag wire type exactly as in
			// _IntermediateResult.Load, and none of them is kept.
			for (uint i = 0; i < bit_size; ++i)
			{
				ushort tag;
				if (!StreamHelper.Load(stream, out tag, bRequareByteOrder)) { return false; }

				ushort wire_type = (ushort)(tag & 0x07);

				if (wire_type == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (wire_type == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (wire_type == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (wire_type == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (wire_type == 4)
				{
					int skip_size = 0;
					if (!StreamHelper.Load(stream, out skip_size, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, skip_size);
				}
			}

			return true;
		}

		/// <summary> Deserialize the contents of the essential pair of messages from a stream </summary>
		/// <param name="stream"> BinaryReader object </param>
		/// <param name="bRequareByteOrder"> Whether byte order conversion is necessary </param>
		/// <returns> True for success, otherwise false </returns>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) 	//string
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out bIsTieUser, bRequareByteOrder)) 	//bIsTieUser
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out nRank, bRequareByteOrder)) 	//nRank
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out llTotalMoney, bRequareByteOrder)) 	//llTotalMoney
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out llPrizeMoney, bRequareByteOrder)) 	//llPrizeMoney
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out llTournamentChannelCode, bRequareByteOrder)) 	//llTournamentChannelCode
			{
				return false;
			}
			return true;
		}

		/// <summary> Returns the contents of Telsavex::Quatano::Blackjack.Room::_TournamentResult as a string </summary>
		public override string ToString()
		{
			JsonObjectCollection root = new JsonObjectCollection();
			if (SaveJSON(root) == false)
			{
				return "{}";
			}
			return root.ToString();
		}

		/// <summary> Returns the contents of Telsavex::Quatano::Blackjack.Room::_TournamentResult as a JsonObjectCollection </summary>
		/// <param name="Json_root"> JsonObjectCollection object </param>
		/// <returns> True for success, otherwise false </returns>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			Json_root.Add(new JsonBooleanValue("bIsTieUser", bIsTieUser));
			Json_root.Add(new JsonNumericValue("nRank", nRank));
			// Each long is written as a string so that the exact value survives JSON readers that
			// use doubles.
			Json_root.Add(new JsonStringValue("llTotalMoney", llTotalMoney.ToString()));
			Json_root.Add(new JsonStringValue("llPrizeMoney", llPrizeMoney.ToString()));
			Json_root.Add(new JsonStringValue("llTournamentChannelCode", llTournamentChannelCode.ToString()));
			return true;
		}
	}
}
