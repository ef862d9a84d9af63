/*
 * Carries the outcome of a betting request as a binary wire message: a result code, player id,
 * seat, button and four money amounts. Save writes the fields in declaration order and ends with a
 * zero optional-element count. Load reads them back in that same order, then walks past any
 * optional elements the sender appended, and the WithoutOptional methods drop that trailing count
 * on both sides. GetLength predicts the size of Save output, and SaveJSON renders the fields for
 * ToString.
 */
namespace Telsavex.Quatano.Blackjack.Room
{
	public class InitBetting_Ans : IDarMsg
	{
		/// <summary>
		/// Fields are written and read in this declaration order, so reordering them changes the
		/// wire layout.
		/// </summary>
		public int eResult;
		public string strPlayerId;
		public uint nBettingSeatId;
		public int nBettingButton;
		public long llBetMoney;
		public long llTotalBetMoney;
		public long llPairBetMoney;
		public long llTotalPairBetMoney;

		public InitBetting_Ans()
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
		/// Sets every field to zero or an empty string; the constructor calls it, and Clear repeats
		/// the same values, so a new field needs a default in both.
		/// </summary>
		public void Init()
		{
			eResult = (int)0;
			strPlayerId = string.Empty;
			nBettingSeatId = (uint)0;
			nBettingButton = (int)0;
			llBetMoney = (long)0;
			llTotalBetMoney = (long)0;
			llPairBetMoney = (long)0;
			llTotalPairBetMoney = (long)0;
		}

		public void Clear()
		{
			eResult = (int)0;
			strPlayerId = string.Empty;
			nBettingSeatId = (uint)0;
			nBettingButton = (int)0;
			llBetMoney = (long)0;
			llTotalBetMoney = (long)0;
			llPairBetMoney = (long)0;
			llTotalPairBetMoney = (long)0;
		}

		public IDarMsg NewInstance()
		{
			return new InitBetting_Ans();
		}

		public int GetLength()
		{
			// A string counts as a four-byte length prefix plus its encoded bytes; with
			// strPlayerId encoding to 6 bytes the total is 4+4+6+4+4+4*8+1 = 55.
			int length = 0; 
			length += sizeof(int);			// eResult // int
			length += sizeof(int);			// strPlayerId // string
			length += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId); 
			length += sizeof(uint);			// nBettingSeatId // uint
			length += sizeof(int);			// nBettingButton // int
			length += sizeof(long);			// llBetMoney // long
			length += sizeof(long);			// llTotalBetMoney // long
			length += sizeof(long);			// llPairBetMoney // long
			length += sizeof(long);			// llTotalPairBetMoney // long
			// Matches the optional-count byte written by Save, not by SaveWithoutOptional.
			length++; // optional dummy
			return  length; 

		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBettingSeatId);
			StreamHelper.Save(stream, nBettingButton);
			StreamHelper.Save(stream, llBetMoney);
			StreamHelper.Save(stream, llTotalBetMoney);
			StreamHelper.Save(stream, llPairBetMoney);
			StreamHelper.Save(stream, llTotalPairBetMoney);

			// The count written is zero, so Load finds no optional elements in messages this class
			// writes.
			byte optional_size = 0;
			StreamHelper.Save(stream, optional_size);

			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBettingSeatId);
			StreamHelper.Save(stream, nBettingButton);
			StreamHelper.Save(stream, llBetMoney);
			StreamHelper.Save(stream, llTotalBetMoney);
			StreamHelper.Save(stream, llPairBetMoney);
			StreamHelper.Save(stream, llTotalPairBetMoney);
			
			return true;
		}

		/// <summary>
		/// Stops at the first field that fails to load and returns false; fields read before it
		/// keep their new values and the rest keep what they held.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load(stream, out eResult, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out nBettingSeatId, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out nBettingButton, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out llBetMoney, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out llTotalBetMoney, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out llPairBetMoney, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out llTotalPairBetMoney, bRequareByteOrder) ) return false;

			byte optional_size = 0;
			// The count is a byte, so up to 255 optional elements can follow, each starting with a
			// ushort header.
			if( !StreamHelper.Load(stream, out optional_size, bRequareByteOrder) ) return false;

			for( uint i = 0; i < optional_size; ++i )
			{
				ushort Optional_Element = 0;
				if( !StreamHelper.Load(stream, out Optional_Element, bRequareByteOrder) ) return false;

				// The low three bits give the payload type; for a header of 0x0014 the type is 4,
				// so an int length is read and that many bytes are skipped.
				ushort element_type = (ushort)(Optional_Element & 0x0007);

				if( element_type == 0 ) // boolean
				{
					StreamHelper.Skip(stream, sizeof(byte));
				}
				else if( element_type == 1 ) // short
				{
					StreamHelper.Skip(stream, sizeof(short));
				}
				else if( element_type == 2 ) // int
				{
					StreamHelper.Skip(stream, sizeof(int));
				}
				else if( element_type == 3 ) // long
				{
					StreamHelper.Skip(stream, sizeof(long));
				}
				else if( element_type == 4 ) // string
				{
					int string_length = 0;
					if( !StreamHelper.Load(stream, out string_length, bRequareByteOrder) ) return false;
					StreamHelper.Skip(stream, string_length);
				}
			}
			return true;
		}

		/// <summary>
		/// Reads the fixed fields only and leaves any optional count unread, so it fits streams
		/// written by SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load(stream, out eResult, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out nBettingSeatId, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out nBettingButton, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out llBetMoney, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out llTotalBetMoney, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out llPairBetMoney, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out llTotalPairBetMoney, bRequareByteOrder) ) return false;
			
			return true;
		}

		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
			if( !SaveJSON(Json_root) ) return "{}";
			return Json_root.ToString();
		}

		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("eResult", eResult));
			Json_root.Add(new System.Net.Json.JsonStringValue("strPlayerId", strPlayerId));
			Json_root.Add(new System.Net.Json.JsonNumericValue("nBettingSeatId", nBettingSeatId));
			Json_root.Add(new System.Net.Json.JsonNumericValue("nBettingButton", nBettingButton));
			// The long amounts go out as JSON strings, so a bet of 1500 appears as "1500" in
			// quotes while the int and uint fields stay numeric.
			Json_root.Add(new System.Net.Json.JsonStringValue("llBetMoney", llBetMoney.ToString()));
			Json_root.Add(new System.Net.Json.JsonStringValue("llTotalBetMoney", llTotalBetMoney.ToString()));
			Json_root.Add(new System.Net.Json.JsonStringValue("llPairBetMoney", llPairBetMoney.ToString()));
			Json_root.Add(new System.Net.Json.JsonStringValue("llTotalPairBetMoney", llTotalPairBetMoney.ToString()));
			
			return true;
		}

		public static uint msgid_ = 746048793; // InitBetting_Ans
		public static string msgname_ = "Blackjack::Room::InitBetting_Ans";
	}
}
