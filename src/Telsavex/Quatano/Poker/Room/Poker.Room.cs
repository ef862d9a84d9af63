/*
 * Defines two player-record message types for a poker room. Each is written to and read from a
 * binary stream through StreamHelper, and each can be dumped as JSON. Every class keeps its field
 * order in step across GetLength, Save, Load and SaveJSON, so a field added or moved in one of
 * them must change in all of them. Save and Load end the record with an option-count byte, and
 * Load uses that byte to skip optional entries it does not interpret. The WithoutOptional pair
 * drops that byte entirely, and a list is always framed as an int count followed by its elements.
 */
namespace Telsavex.Quatano.Poker.Room
{
	/// <summary>
	/// Holds one player's identifier, three lists of uint card values, an int ranking and four
	/// 64-bit money amounts; all fields are public and are filled directly by Load or by callers.
	/// </summary>
	public class _EndGamePlayerInfo : IDarMsg
	{
		/// <summary>
		/// msgid_ and msgname_ are static, so every instance reports the same id and name through
		/// GetMessageId and GetMessageName.
		/// </summary>
		public static uint msgid_ = 2575918527;
		public static string msgname_ = "Poker::Room::_EndGamePlayerInfo";
		public string strPlayerId;
		public uint nRankCardCount;
		/// <summary>
		/// The three lists are created once here and never replaced; Init, Clear and Load only
		/// empty or append to them, so list references held by callers stay attached to this
		/// object.
		/// </summary>
		public System.Collections.Generic.List<uint> lstCardId = new System.Collections.Generic.List<uint>();
		public System.Collections.Generic.List<uint> lstRankTopCards = new System.Collections.Generic.List<uint>();
		public System.Collections.Generic.List<uint> lstOnlyRankCards = new System.Collections.Generic.List<uint>();
		public int nRanking;
		public long llTotalBetMoney;
		public long llChangedMoney;
		public long llBonusMoney;
		public long llDealerMoney;
		/// <summary>
		/// Running Init here makes strPlayerId start as an empty string rather than null, which
		/// GetLength and Save then work from.
		/// </summary>
		public _EndGamePlayerInfo()
		{
			Init();
		}
		public uint GetMessageId()
		{
			return msgid_;
		}
		public System.String GetMessageName()
		{
			return msgname_;
		}
		/// <summary>
		/// Init and Clear reset exactly the same fields to the same values; the lists keep their
		/// instances and are only emptied.
		/// </summary>
		public void Init()
		{
			strPlayerId = System.String.Empty;
			nRankCardCount = 0;
			lstCardId.Clear();
			lstRankTopCards.Clear();
			lstOnlyRankCards.Clear();
			nRanking = 0;
			llTotalBetMoney = 0;
			llChangedMoney = 0;
			llBonusMoney = 0;
			llDealerMoney = 0;
		}
		public void Clear()
		{
			strPlayerId = System.String.Empty;
			nRankCardCount = 0;
			lstCardId.Clear();
			lstRankTopCards.Clear();
			lstOnlyRankCards.Clear();
			nRanking = 0;
			llTotalBetMoney = 0;
			llChangedMoney = 0;
			llBonusMoney = 0;
			llDealerMoney = 0;
		}
		/// <summary>
		/// Returns a fresh, reset object of this type, so code that holds only an IDarMsg can
		/// create another message of the same kind.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new _EndGamePlayerInfo();
		}
		/// <summary>
		/// Adds up the bytes in Save's order, e.g. a 3-byte encoded id, two cards and both other
		/// lists empty: 4+3=7, +4=11, +4+8=23, +4=27, +4=31, +4 for nRanking=35, +32 for four
		/// longs=67, +1=68.
		/// </summary>
		public System.Int32 GetLength()
		{
			int _jumpptr = 0;
			// std::string : strPlayerId
			_jumpptr += 4;
			// The size follows the bytes produced by StreamHelper.defaultEncoder_, not the
			// character count, so a character that encodes to several bytes adds several.
			_jumpptr += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);

			// unsigned int : nRankCardCount
			_jumpptr += 4;

			// List<unsigned int> : lstCardId
			_jumpptr += 4;
			// Each list costs a 4-byte count plus 4 bytes per uint element.
			_jumpptr += lstCardId.Count * 4;

			// List<unsigned int> : lstRankTopCards
			_jumpptr += 4;
			_jumpptr += lstRankTopCards.Count * 4;

			// List<unsigned int> : lstOnlyRankCards
			_jumpptr += 4;
			_jumpptr += lstOnlyRankCards.Count * 4;

			// int : nRanking
			_jumpptr += 4;

			// long : llTotalBetMoney
			_jumpptr += 8;

			// long : llChangedMoney
			_jumpptr += 8;

			// long : llBonusMoney
			_jumpptr += 8;

			// long : llDealerMoney
			_jumpptr += 8;
			// Option data count
			_jumpptr += 1;
			// The final 1 counts the option-count byte that Save writes; SaveWithoutOptional
			// leaves it out, so its output is one byte shorter than this value.
			return _jumpptr;
		}
		/// <summary>
		/// Writes the fields in declaration order with each list as count then elements, and
		/// returns true once the last call has been made.
		/// </summary>
		public System.Boolean Save(System.IO.BinaryWriter stream)
		{
			// std::string : strPlayerId
			StreamHelper.Save(stream, strPlayerId);

			// unsigned int : nRankCardCount
			StreamHelper.Save(stream, nRankCardCount);
			// The count is the int List.Count and Load reads it back as an int; changing the type
			// on one side only would shift every later field.
			StreamHelper.Save(stream, lstCardId.Count);
			for(int _idx0 = 0; _idx0 < lstCardId.Count; _idx0++)
			{
				// unsigned int : lstCardId

				StreamHelper.Save(stream, lstCardId[_idx0]);
			}
			StreamHelper.Save(stream, lstRankTopCards.Count);
			for(int _idx0 = 0; _idx0 < lstRankTopCards.Count; _idx0++)
			{
				// unsigned int : lstRankTopCards

				StreamHelper.Save(stream, lstRankTopCards[_idx0]);
			}
			StreamHelper.Save(stream, lstOnlyRankCards.Count);
			for(int _idx0 = 0; _idx0 < lstOnlyRankCards.Count; _idx0++)
			{
				// unsigned int : lstOnlyRankCards

				StreamHelper.Save(stream, lstOnlyRankCards[_idx0]);
			}

			// int : nRanking
			StreamHelper.Save(stream, nRanking);

			// long : llTotalBetMoney
			StreamHelper.Save(stream, llTotalBetMoney);

			// long : llChangedMoney
			StreamHelper.Save(stream, llChangedMoney);

			// long : llBonusMoney
			StreamHelper.Save(stream, llBonusMoney);

			// long : llDealerMoney
			StreamHelper.Save(stream, llDealerMoney);
	        // Write option data length
			byte _option_data_count_ = 0;
    		// A count of zero means no option entries follow, so Load's option loop reads just
    		// this byte and skips nothing.
    		StreamHelper.Save(stream, _option_data_count_);
			return true;
		}
		/// <summary>
		/// Produces Save's bytes minus the trailing option-count byte; only LoadWithoutOptional
		/// reads this layout, while Load would try to read one more byte past the record.
		/// </summary>
		public System.Boolean SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// std::string : strPlayerId
			StreamHelper.Save(stream, strPlayerId);

			// unsigned int : nRankCardCount
			StreamHelper.Save(stream, nRankCardCount);
			StreamHelper.Save(stream, lstCardId.Count);
			for(int _idx0 = 0; _idx0 < lstCardId.Count; _idx0++)
			{
				// unsigned int : lstCardId

				StreamHelper.Save(stream, lstCardId[_idx0]);
			}
			StreamHelper.Save(stream, lstRankTopCards.Count);
			for(int _idx0 = 0; _idx0 < lstRankTopCards.Count; _idx0++)
			{
				// unsigned int : lstRankTopCards

				StreamHelper.Save(stream, lstRankTopCards[_idx0]);
			}
			StreamHelper.Save(stream, lstOnlyRankCards.Count);
			for(int _idx0 = 0; _idx0 < lstOnlyRankCards.Count; _idx0++)
			{
				// unsigned int : lstOnlyRankCards

				StreamHelper.Save(stream, lstOnlyRankCards[_idx0]);
			}

			// int : nRanking
			StreamHelper.Save(stream, nRanking);

			// long : llTotalBetMoney
			StreamHelper.Save(stream, llTotalBetMoney);

			// long : llChangedMoney
			StreamHelper.Save(stream, llChangedMoney);

			// long : llBonusMoney
			StreamHelper.Save(stream, llBonusMoney);

			// long : llDealerMoney
			StreamHelper.Save(stream, llDealerMoney);
			return true;
		}
		/// <summary>
		/// Reads in Save's order and returns false at the first failed read; fields read before the
		/// failure keep their new values and later fields keep their old ones. bRequareByteOrder is
		/// passed unchanged to every read.
		/// </summary>
		public System.Boolean Load(System.IO.BinaryReader stream, System.Boolean bRequareByteOrder)
		{
			// std::string : strPlayerId
			if(StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) { return false; }

			// unsigned int : nRankCardCount
			if(StreamHelper.Load(stream, out nRankCardCount, bRequareByteOrder) == false) { return false; }
			int lstCardId_count_ = 0;
			if(StreamHelper.Load(stream, out lstCardId_count_, bRequareByteOrder) == false) { return false; }
			// A count of zero or less runs this loop no times and leaves the list as it was.
			for(int _idx0 = 0; _idx0 < lstCardId_count_; _idx0++)
			{
				uint _element_of_lstCardId = 0;
				// unsigned int : _element_of_lstCardId
				if(StreamHelper.Load(stream, out _element_of_lstCardId, bRequareByteOrder) == false) { return false; }
				// Elements are appended, not replacing earlier ones, so an instance reused for a
				// second Load must be cleared first or the old cards remain ahead of the new ones.
				lstCardId.Add(_element_of_lstCardId);
			}
			int lstRankTopCards_count_ = 0;
			if(StreamHelper.Load(stream, out lstRankTopCards_count_, bRequareByteOrder) == false) { return false; }
			for(int _idx0 = 0; _idx0 < lstRankTopCards_count_; _idx0++)
			{
				uint _element_of_lstRankTopCards = 0;
				// unsigned int : _element_of_lstRankTopCards
				if(StreamHelper.Load(stream, out _element_of_lstRankTopCards, bRequareByteOrder) == false) { return false; }
				lstRankTopCards.Add(_element_of_lstRankTopCards);
			}
			int lstOnlyRankCards_count_ = 0;
			if(StreamHelper.Load(stream, out lstOnlyRankCards_count_, bRequareByteOrder) == false) { return false; }
			for(int _idx0 = 0; _idx0 < lstOnlyRankCards_count_; _idx0++)
			{
				uint _element_of_lstOnlyRankCards = 0;
				// unsigned int : _element_of_lstOnlyRankCards
				if(StreamHelper.Load(stream, out _element_of_lstOnlyRankCards, bRequareByteOrder) == false) { return false; }
				lstOnlyRankCards.Add(_element_of_lstOnlyRankCards);
			}

			// int : nRanking
			if(StreamHelper.Load(stream, out nRanking, bRequareByteOrder) == false) { return false; }

			// long : llTotalBetMoney
			if(StreamHelper.Load(stream, out llTotalBetMoney, bRequareByteOrder) == false) { return false; }

			// long : llChangedMoney
			if(StreamHelper.Load(stream, out llChangedMoney, bRequareByteOrder) == false) { return false; }

			// long : llBonusMoney
			if(StreamHelper.Load(stream, out llBonusMoney, bRequareByteOrder) == false) { return false; }

			// long : llDealerMoney
			if(StreamHelper.Load(stream, out llDealerMoney, bRequareByteOrder) == false) { return false; }
			// Read option data length
			byte _option_data_count_ = 0;
			if(StreamHelper.Load(stream, out _option_data_count_, bRequareByteOrder) == false) { return false; }
			// Each option entry starts with a ushort header whose low three bits select how many
			// bytes to skip.
			for(uint _option_count_ = 0; _option_count_ < _option_data_count_; ++_option_count_)
			{
				ushort _option_data_len = 0;
				if(StreamHelper.Load(stream, out _option_data_len, bRequareByteOrder) == false) { return false; }
				// Example: a header of 0x0012 gives 0x12 & 0x07 = 2, so 4 bytes are skipped; kinds
				// 0 to 3 skip 1, 2, 4 and 8 bytes, kind 4 reads an int length first, and kinds 5
				// to 7 match no branch and skip nothing after the header.
				ushort _msg_id_data_type__ = (ushort) (_option_data_len & 0x07);
				if(_msg_id_data_type__ == 0)
				{
					// Skip 1 byte
					StreamHelper.Skip(stream, 1);
				}
				else if(_msg_id_data_type__ == 1)
				{
					// Skip 2 byte
					StreamHelper.Skip(stream, 2);
				}
				else if(_msg_id_data_type__ == 2)
				{
					// Skip 4 byte
					StreamHelper.Skip(stream, 4);
				}
				else if(_msg_id_data_type__ == 3)
				{
					// Skip 8 byte
					StreamHelper.Skip(stream, 8);
				}
				else if(_msg_id_data_type__ == 4)
				{
					// Load variable length data
					int variable_length_data_length = 0;
					// The length of a variable entry is itself read with the same byte-order flag,
					// then that many bytes are skipped.
					if(StreamHelper.Load(stream, out variable_length_data_length, bRequareByteOrder) == false) { return false; }
					// Skip variable_length_data_length byte
					StreamHelper.Skip(stream, variable_length_data_length);
				}
			}
			return true;
		}
		/// <summary>
		/// Mirrors Load but stops after llDealerMoney without reading an option count, matching the
		/// layout SaveWithoutOptional writes; lists are again appended to.
		/// </summary>
		public System.Boolean LoadWithoutOptional(System.IO.BinaryReader stream, System.Boolean bRequareByteOrder)
		{
			// std::string : strPlayerId
			if(StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) { return false; }

			// unsigned int : nRankCardCount
			if(StreamHelper.Load(stream, out nRankCardCount, bRequareByteOrder) == false) { return false; }
			int lstCardId_count_ = 0;
			if(StreamHelper.Load(stream, out lstCardId_count_, bRequareByteOrder) == false) { return false; }
			for(int _idx0 = 0; _idx0 < lstCardId_count_; _idx0++)
			{
				uint _element_of_lstCardId = 0;
				// unsigned int : _element_of_lstCardId
				if(StreamHelper.Load(stream, out _element_of_lstCardId, bRequareByteOrder) == false) { return false; }
				lstCardId.Add(_element_of_lstCardId);
			}
			int lstRankTopCards_count_ = 0;
			if(StreamHelper.Load(stream, out lstRankTopCards_count_, bRequareByteOrder) == false) { return false; }
			for(int _idx0 = 0; _idx0 < lstRankTopCards_count_; _idx0++)
			{
				uint _element_of_lstRankTopCards = 0;
				// unsigned int : _element_of_lstRankTopCards
				if(StreamHelper.Load(stream, out _element_of_lstRankTopCards, bRequareByteOrder) == false) { return false; }
				lstRankTopCards.Add(_element_of_lstRankTopCards);
			}
			int lstOnlyRankCards_count_ = 0;
			if(StreamHelper.Load(stream, out lstOnlyRankCards_count_, bRequareByteOrder) == false) { return false; }
			for(int _idx0 = 0; _idx0 < lstOnlyRankCards_count_; _idx0++)
			{
				uint _element_of_lstOnlyRankCards = 0;
				// unsigned int : _element_of_lstOnlyRankCards
				if(StreamHelper.Load(stream, out _element_of_lstOnlyRankCards, bRequareByteOrder) == false) { return false; }
				lstOnlyRankCards.Add(_element_of_lstOnlyRankCards);
			}

			// int : nRanking
			if(StreamHelper.Load(stream, out nRanking, bRequareByteOrder) == false) { return false; }

			// long : llTotalBetMoney
			if(StreamHelper.Load(stream, out llTotalBetMoney, bRequareByteOrder) == false) { return false; }

			// long : llChangedMoney
			if(StreamHelper.Load(stream, out llChangedMoney, bRequareByteOrder) == false) { return false; }

			// long : llBonusMoney
			if(StreamHelper.Load(stream, out llBonusMoney, bRequareByteOrder) == false) { return false; }

			// long : llDealerMoney
			if(StreamHelper.Load(stream, out llDealerMoney, bRequareByteOrder) == false) { return false; }

			return true;
		}
		/// <summary>
		/// Builds a new JSON collection through SaveJSON and returns its text, or "{}" if SaveJSON
		/// reports false.
		/// </summary>
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection root = new System.Net.Json.JsonObjectCollection();
			if(SaveJSON(root) == false) { return "{}"; }
			return root.ToString ();
		}
		/// <summary>
		/// Adds each field to the given collection under its field name, with each list added as a
		/// named array of numbers.
		/// </summary>
		public System.Boolean SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			// std::string : strPlayerId
			Json_root.Add(new System.Net.Json.JsonStringValue("strPlayerId", strPlayerId));

			// unsigned int : nRankCardCount
			Json_root.Add(new System.Net.Json.JsonNumericValue("nRankCardCount", nRankCardCount));
			System.Net.Json.JsonArrayCollection lstCardId_Json_Array = new System.Net.Json.JsonArrayCollection("lstCardId");
			for(int _idx0 = 0; _idx0 < lstCardId.Count; _idx0++)
			{
				// unsigned int : 

				lstCardId_Json_Array.Add(new System.Net.Json.JsonNumericValue(lstCardId[_idx0]));
			}
			Json_root.Add(lstCardId_Json_Array);
			System.Net.Json.JsonArrayCollection lstRankTopCards_Json_Array = new System.Net.Json.JsonArrayCollection("lstRankTopCards");
			for(int _idx0 = 0; _idx0 < lstRankTopCards.Count; _idx0++)
			{
				// unsigned int : 

				lstRankTopCards_Json_Array.Add(new System.Net.Json.JsonNumericValue(lstRankTopCards[_idx0]));
			}
			Json_root.Add(lstRankTopCards_Json_Array);
			System.Net.Json.JsonArrayCollection lstOnlyRankCards_Json_Array = new System.Net.Json.JsonArrayCollection("lstOnlyRankCards");
			for(int _idx0 = 0; _idx0 < lstOnlyRankCards.Count; _idx0++)
			{
				// unsigned int : 

				lstOnlyRankCards_Json_Array.Add(new System.Net.Json.JsonNumericValue(lstOnlyRankCards[_idx0]));
			}
			// After the arrays, nRanking is added as a number, while the four long amounts are
			// added as strings made by ToString, so a JSON reader sees them as text.
			Json_root.Add(lstOnlyRankCards_Json_Array);

			// int : nRanking
			Json_root.Add(new System.Net.Json.JsonNumericValue("nRanking", nRanking));

			// long : llTotalBetMoney
			Json_root.Add(new System.Net.Json.JsonStringValue("llTotalBetMoney", llTotalBetMoney.ToString()));

			// long : llChangedMoney
			Json_root.Add(new System.Net.Json.JsonStringValue("llChangedMoney", llChangedMoney.ToString()));

			// long : llBonusMoney
			Json_root.Add(new System.Net.Json.JsonStringValue("llBonusMoney", llBonusMoney.ToString()));

			// long : llDealerMoney
			Json_root.Add(new System.Net.Json.JsonStringValue("llDealerMoney", llDealerMoney.ToString()));
			return true;
		}
	}
	/// <summary>
	/// A smaller record with the same framing: a player identifier, two 64-bit bet amounts, an int
	/// nPrevBetButton and a list of uint card values.
	/// </summary>
	public class _GamePlayerInfo : IDarMsg
	{
		public static uint msgid_ = 1510903683;
		public static string msgname_ = "Poker::Room::_GamePlayerInfo";
		public string strPlayerId;
		public long llTotalBetMoney;
		public long llPrevBetMoney;
		public int nPrevBetButton;
		public System.Collections.Generic.List<uint> lstCards = new System.Collections.Generic.List<uint>();
		/// <summary>
		/// Init sets strPlayerId to an empty string and zeroes the numbers; lstCards already exists
		/// from its field initializer and is only emptied.
		/// </summary>
		public _GamePlayerInfo()
		{
			Init();
		}
		public uint GetMessageId()
		{
			return msgid_;
		}
		public System.String GetMessageName()
		{
			return msgname_;
		}
		/// <summary>
		/// Init and Clear perform the same reset, so either one prepares an instance for reuse
		/// before a new Load.
		/// </summary>
		public void Init()
		{
			strPlayerId = System.String.Empty;
			llTotalBetMoney = 0;
			llPrevBetMoney = 0;
			nPrevBetButton = 0;
			lstCards.Clear();
		}
		public void Clear()
		{
			strPlayerId = System.String.Empty;
			llTotalBetMoney = 0;
			llPrevBetMoney = 0;
			nPrevBetButton = 0;
			lstCards.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new _GamePlayerInfo();
		}
		/// <summary>
		/// Follows Save's order, e.g. a 5-byte encoded id and three cards: 4+5=9, +8=17, +8=25,
		/// +4=29, +4+12=45, +1 for the option-count byte=46.
		/// </summary>
		public System.Int32 GetLength()
		{
			int _jumpptr = 0;
			// std::string : strPlayerId
			_jumpptr += 4;
			_jumpptr += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);

			// long : llTotalBetMoney
			_jumpptr += 8;

			// long : llPrevBetMoney
			_jumpptr += 8;

			// int : nPrevBetButton
			_jumpptr += 4;

			// List<unsigned int> : lstCards
			_jumpptr += 4;
			_jumpptr += lstCards.Count * 4;
			// Option data count
			_jumpptr += 1;
			return _jumpptr;
		}
		/// <summary>
		/// Writes strPlayerId, the two longs, nPrevBetButton, then lstCards as count and elements,
		/// and ends with a zero option-count byte.
		/// </summary>
		public System.Boolean Save(System.IO.BinaryWriter stream)
		{
			// std::string : strPlayerId
			StreamHelper.Save(stream, strPlayerId);

			// long : llTotalBetMoney
			StreamHelper.Save(stream, llTotalBetMoney);

			// long : llPrevBetMoney
			StreamHelper.Save(stream, llPrevBetMoney);

			// int : nPrevBetButton
			StreamHelper.Save(stream, nPrevBetButton);
			// The int Count written here is what Load reads back as lstCards_count_.
			StreamHelper.Save(stream, lstCards.Count);
			for(int _idx0 = 0; _idx0 < lstCards.Count; _idx0++)
			{
				// unsigned int : lstCards

				StreamHelper.Save(stream, lstCards[_idx0]);
			}
	        // Write option data length
			byte _option_data_count_ = 0;
    		// Writing zero here means a reader using Load finds no option entries to skip.
    		StreamHelper.Save(stream, _option_data_count_);
			return true;
		}
		/// <summary>
		/// Same bytes as Save without the trailing option-count byte; it pairs only with
		/// LoadWithoutOptional.
		/// </summary>
		public System.Boolean SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// std::string : strPlayerId
			StreamHelper.Save(stream, strPlayerId);

			// long : llTotalBetMoney
			StreamHelper.Save(stream, llTotalBetMoney);

			// long : llPrevBetMoney
			StreamHelper.Save(stream, llPrevBetMoney);

			// int : nPrevBetButton
			StreamHelper.Save(stream, nPrevBetButton);
			StreamHelper.Save(stream, lstCards.Count);
			for(int _idx0 = 0; _idx0 < lstCards.Count; _idx0++)
			{
				// unsigned int : lstCards

				StreamHelper.Save(stream, lstCards[_idx0]);
			}
			return true;
		}
		/// <summary>
		/// Reads in Save's order and returns false at the first failed read, leaving any fields
		/// already read changed.
		/// </summary>
		public System.Boolean Load(System.IO.BinaryReader stream, System.Boolean bRequareByteOrder)
		{
			// std::string : strPlayerId
			if(StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) { return false; }

			// long : llTotalBetMoney
			if(StreamHelper.Load(stream, out llTotalBetMoney, bRequareByteOrder) == false) { return false; }

			// long : llPrevBetMoney
			if(StreamHelper.Load(stream, out llPrevBetMoney, bRequareByteOrder) == false) { return false; }

			// int : nPrevBetButton
			if(StreamHelper.Load(stream, out nPrevBetButton, bRequareByteOrder) == false) { return false; }
			int lstCards_count_ = 0;
			if(StreamHelper.Load(stream, out lstCards_count_, bRequareByteOrder) == false) { return false; }
			// A count of zero or less adds nothing; cards are appended, so a reused instance
			// should be cleared first.
			for(int _idx0 = 0; _idx0 < lstCards_count_; _idx0++)
			{
				uint _element_of_lstCards = 0;
				// unsigned int : _element_of_lstCards
				if(StreamHelper.Load(stream, out _element_of_lstCards, bRequareByteOrder) == false) { return false; }
				lstCards.Add(_element_of_lstCards);
			}
			// Read option data length
			byte _option_data_count_ = 0;
			if(StreamHelper.Load(stream, out _option_data_count_, bRequareByteOrder) == false) { return false; }
			// Uses the same option scheme as _EndGamePlayerInfo: each entry's header selects the
			// number of bytes skipped, and nothing from an entry is stored.
			for(uint _option_count_ = 0; _option_count_ < _option_data_count_; ++_option_count_)
			{
				ushort _option_data_len = 0;
				if(StreamHelper.Load(stream, out _option_data_len, bRequareByteOrder) == false) { return false; }
				// Example: a header of 0x000C gives 12 & 7 = 4, so an int length is read next and,
				// if it is 6, six more bytes are skipped.
				ushort _msg_id_data_type__ = (ushort) (_option_data_len & 0x07);
				if(_msg_id_data_type__ == 0)
				{
					// Skip 1 byte
					StreamHelper.Skip(stream, 1);
				}
				else if(_msg_id_data_type__ == 1)
				{
					// Skip 2 byte
					StreamHelper.Skip(stream, 2);
				}
				else if(_msg_id_data_type__ == 2)
				{
					// Skip 4 byte
					StreamHelper.Skip(stream, 4);
				}
				else if(_msg_id_data_type__ == 3)
				{
					// Skip 8 byte
					StreamHelper.Skip(stream, 8);
				}
				else if(_msg_id_data_type__ == 4)
				{
					// Load variable length data
					int variable_length_data_length = 0;
					if(StreamHelper.Load(stream, out variable_length_data_length, bRequareByteOrder) == false) { return false; }
					// Skip variable_length_data_length byte
					StreamHelper.Skip(stream, variable_length_data_length);
				}
			}
			return true;
		}
		/// <summary>
		/// Stops after lstCards without reading an option count, matching SaveWithoutOptional; as
		/// in Load, cards are appended.
		/// </summary>
		public System.Boolean LoadWithoutOptional(System.IO.BinaryReader stream, System.Boolean bRequareByteOrder)
		{
			// std::string : strPlayerId
			if(StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) { return false; }

			// long : llTotalBetMoney
			if(StreamHelper.Load(stream, out llTotalBetMoney, bRequareByteOrder) == false) { return false; }

			// long : llPrevBetMoney
			if(StreamHelper.Load(stream, out llPrevBetMoney, bRequareByteOrder) == false) { return false; }

			// int : nPrevBetButton
			if(StreamHelper.Load(stream, out nPrevBetButton, bRequareByteOrder) == false) { return false; }
			int lstCards_count_ = 0;
			if(StreamHelper.Load(stream, out lstCards_count_, bRequareByteOrder) == false) { return false; }
			for(int _idx0 = 0; _idx0 < lstCards_count_; _idx0++)
			{
				uint _element_of_lstCards = 0;
				// unsigned int : _element_of_lstCards
				if(StreamHelper.Load(stream, out _element_of_lstCards, bRequareByteOrder) == false) { return false; }
				lstCards.Add(_element_of_lstCards);
			}
			return true;
		}
		/// <summary>
		/// Builds a new JSON collection through SaveJSON and returns its text, or "{}" if SaveJSON
		/// reports false.
		/// </summary>
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection root = new System.Net.Json.JsonObjectCollection();
			if(SaveJSON(root) == false) { return "{}"; }
			return root.ToString ();
		}
		/// <summary>
		/// Adds strPlayerId as a string, the two longs as strings made by ToString, nPrevBetButton
		/// as a number and lstCards as a named array, in that order.
		/// </summary>
		public System.Boolean SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			// std::string : strPlayerId
			Json_root.Add(new System.Net.Json.JsonStringValue("strPlayerId", strPlayerId));

			// long : llTotalBetMoney
			Json_root.Add(new System.Net.Json.JsonStringValue("llTotalBetMoney", llTotalBetMoney.ToString()));

			// long : llPrevBetMoney
			Json_root.Add(new System.Net.Json.JsonStringValue("llPrevBetMoney", llPrevBetMoney.ToString()));

			// int : nPrevBetButton
			Json_root.Add(new System.Net.Json.JsonNumericValue("nPrevBetButton", nPrevBetButton));
			System.Net.Json.JsonArrayCollection lstCards_Json_Array = new System.Net.Json.JsonArrayCollection("lstCards");
			for(int _idx0 = 0; _idx0 < lstCards.Count; _idx0++)
			{
				// unsigned int : 

				lstCards_Json_Array.Add(new System.Net.Json.JsonNumericValue(lstCards[_idx0]));
			}
			Json_root.Add(lstCards_Json_Array);
			return true;
		}
	}
}
