/*
 * Carries a betting request as a binary wire message: player and game ids, a key, the seat, the
 * button and two money amounts. Save and Load move the fields in declaration order with a trailing
 * optional-element count, which Load uses to step over elements it has no fields for.
 * SaveWithoutOptional and LoadWithoutOptional move only the fixed fields and must be paired with
 * each other. GetLength sizes the Save output, and ToString renders the same fields through
 * SaveJSON.
 */
namespace Telsavex.Quatano.Blackjack.Room
{
	public class InitBetting_Req : IDarMsg
	{
		public string strPlayerId;
		public string strGameId;
		public uint nKey;
		public uint nBettingSeatId;
		public int nBettingButton;
		public long llBetMoney;
		public long llPairBetMoney;

		public InitBetting_Req()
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
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			nKey = (uint)0;
			nBettingSeatId = (uint)0;
			nBettingButton = (int)0;
			llBetMoney = (long)0;
			llPairBetMoney = (long)0;
		}

		public void Clear()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			nKey = (uint)0;
			nBettingSeatId = (uint)0;
			nBettingButton = (int)0;
			llBetMoney = (long)0;
			llPairBetMoney = (long)0;
		}

		public IDarMsg NewInstance()
		{
			return new InitBetting_Req();
		}

		public int GetLength()
		{
			// Each of the two strings costs a four-byte prefix plus its encoded byte count; if
			// strPlayerId encodes to 5 bytes and strGameId to 3, the total is 4+5+4+3+4+4+4+8+8+1
			// = 45.
			int length = 0; 
			length += sizeof(int);			// strPlayerId // string
			length += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId); 
			length += sizeof(int);			// strGameId // string
			length += StreamHelper.defaultEncoder_.GetByteCount(strGameId); 
			length += sizeof(uint);			// nKey // uint
			length += sizeof(uint);			// nBettingSeatId // uint
			length += sizeof(int);			// nBettingButton // int
			length += sizeof(long);			// llBetMoney // long
			length += sizeof(long);			// llPairBetMoney // long
			length++; // optional dummy
			return  length; 

		}

		/// <summary>
		/// Writes fields in the same order Load reads them; the two strings come first, so the
		/// offset of every later field moves with their lengths.
		/// </summary>
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, strGameId);
			StreamHelper.Save(stream, nKey);
			StreamHelper.Save(stream, nBettingSeatId);
			StreamHelper.Save(stream, nBettingButton);
			StreamHelper.Save(stream, llBetMoney);
			StreamHelper.Save(stream, llPairBetMoney);

			// A zero count tells Load that no optional elements follow.
			byte optional_size = 0;
			StreamHelper.Save(stream, optional_size);

			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, strGameId);
			StreamHelper.Save(stream, nKey);
			StreamHelper.Save(stream, nBettingSeatId);
			StreamHelper.Save(stream, nBettingButton);
			StreamHelper.Save(stream, llBetMoney);
			StreamHelper.Save(stream, llPairBetMoney);
			
			return true;
		}

		/// <summary>
		/// Returns false at the first field, header or string length that cannot be read, leaving
		/// later fields with their earlier values.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out strGameId, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out nKey, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out nBettingSeatId, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out nBettingButton, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out llBetMoney, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out llPairBetMoney, bRequareByteOrder) ) return false;

			byte optional_size = 0;
			if( !StreamHelper.Load(stream, out optional_size, bRequareByteOrder) ) return false;

			// Optional elements are skipped, never stored, and each ushort header is read even
			// when its payload is then passed over.
			for( uint i = 0; i < optional_size; ++i )
			{
				ushort Optional_Element = 0;
				if( !StreamHelper.Load(stream, out Optional_Element, bRequareByteOrder) ) return false;

				// Masking with 0x0007 keeps type codes 0 to 7; a header of 0x0009 gives 1 and
				// skips two bytes.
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
					// A string payload carries its own int byte count, read with the same
					// bRequareByteOrder flag as the fixed fields.
					int string_length = 0;
					if( !StreamHelper.Load(stream, out string_length, bRequareByteOrder) ) return false;
					StreamHelper.Skip(stream, string_length);
				}
			}
			return true;
		}

		/// <summary>
		/// Has no optional-count read, so a stream produced by Save leaves one extra byte behind
		/// when read this way.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out strGameId, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out nKey, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out nBettingSeatId, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out nBettingButton, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out llBetMoney, bRequareByteOrder) ) return false;
			if( !StreamHelper.Load(stream, out llPairBetMoney, bRequareByteOrder) ) return false;
			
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
			Json_root.Add(new System.Net.Json.JsonStringValue("strPlayerId", strPlayerId));
			Json_root.Add(new System.Net.Json.JsonStringValue("strGameId", strGameId));
			Json_root.Add(new System.Net.Json.JsonNumericValue("nKey", nKey));
			Json_root.Add(new System.Net.Json.JsonNumericValue("nBettingSeatId", nBettingSeatId));
			Json_root.Add(new System.Net.Json.JsonNumericValue("nBettingButton", nBettingButton));
			// Both long amounts are written as text through ToString, unlike the uint and int
			// fields, which stay JSON numbers.
			Json_root.Add(new System.Net.Json.JsonStringValue("llBetMoney", llBetMoney.ToString()));
			Json_root.Add(new System.Net.Json.JsonStringValue("llPairBetMoney", llPairBetMoney.ToString()));
			
			return true;
		}

		public static uint msgid_ = 716336590; // InitBetting_Req
		public static string msgname_ = "Blackjack::Room::InitBetting_Req";
	}
}
