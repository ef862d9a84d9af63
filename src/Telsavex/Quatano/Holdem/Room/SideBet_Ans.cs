/*
 * Reports a side-bet result with the result code, the betting player's id, the chosen button and
 * the bet amount. Save writes those four fields in declared order plus a zero optional-count byte.
 * Load reads the same order, then reads past any optional entries that follow. The WithoutOptional
 * methods leave out the count byte, so a writer and its reader must use matching pairs. ToString
 * goes through SaveJSON to build a JSON object of the four fields.
 */
using System.Net.Json;



namespace Telsavex.Quatano.Holdem.Room
{
	public class SideBet_Ans : IDarMsg
	{
		public  SideBet_Ans()
		{
			Init();
		}
		public  static uint msgid_ = 848839105;
		public  static string msgname_ = "Holdem::Room::SideBet_Ans";
 		/// <summary>
 		/// Written and read as a plain int, and JSON output shows the raw number.
 		/// </summary>
 		public int eResult;	// SideBet_e 값
		public string strPlayerId;	// 배팅한 플레이어 아이디 
		public int nBettingButton;	// 배팅한 버튼
		public long llBetMoney;	// 배팅한 골드량
 
		//-- Functions
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		/// <summary>
		/// Init and Clear set the same defaults, and the constructor calls Init, so a new message
		/// serializes zeros and empty strings.
		/// </summary>
		public void Init()
		{
			eResult = 0;
			strPlayerId = string.Empty;
			nBettingButton = 0;
			llBetMoney = 0;
		}
		public void Clear()
		{
			eResult = 0;
			strPlayerId = string.Empty;
			nBettingButton = 0;
			llBetMoney = 0;
		}
		public IDarMsg NewInstance()
		{
			return new SideBet_Ans();
		}
		public int GetLength()
		{
			int len = 0;
				// The fixed parts sum to 4+4+4+8+1 = 21, so a player id of 5 encoded bytes makes
				// the message 26 bytes.
				len += 4;// eResult
				len += 4;
				len += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId) ;
				len += 4;// nBettingButton
				len += 8;// llBetMoney
				len += 1; // optional byte
			return len;
		}
		public bool Save(System.IO.BinaryWriter stream)
		{
			// Field order here must match Load exactly, because the stream carries no field names.
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBettingButton);
			StreamHelper.Save(stream, llBetMoney);
			byte nOptionalNum=0;
			StreamHelper.Save(stream, nOptionalNum);
			return true;
		}
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBettingButton);
			StreamHelper.Save(stream, llBetMoney);
			return true;
		}
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out nBettingButton, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out llBetMoney, bRequareByteOrder) == false) return false;
			byte nOptionalNum=0;
			if (StreamHelper.Load(stream, out nOptionalNum, bRequareByteOrder) == false) return false;
			// Up to 255 optional entries are read past without being kept, so entries this class
			// has no fields for are still consumed.
			for (uint i=0; i<nOptionalNum; i++)
			{
				ushort nOptional=0;
				if (StreamHelper.Load(stream, out nOptional, bRequareByteOrder) == false) return false;
				ushort nType=(ushort)(nOptional & 0x0007);
				if (nType == (ushort)(OptionalType.OT_BYTE))
					StreamHelper.Skip(stream, sizeof(byte));
				else if (nType == (ushort)(OptionalType.OT_WORD))
					StreamHelper.Skip(stream, sizeof(ushort));
				else if (nType == (ushort)(OptionalType.OT_DWORD))
					StreamHelper.Skip(stream, sizeof(uint));
				else if (nType == (ushort)(OptionalType.OT_DOUBLE))
					StreamHelper.Skip(stream, sizeof(double));
				else if (nType == (ushort)(OptionalType.OT_VAR))
				{
					int nTSize=0;
					if (StreamHelper.Load(stream, out nTSize, bRequareByteOrder) == false) return false;
					StreamHelper.Skip(stream, nTSize);
				}
			}
			return true;
		}
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out nBettingButton, bRequareByteOrder) == false) return false;
			if (StreamHelper.Load(stream, out llBetMoney, bRequareByteOrder) == false) return false;
			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection json_msg = new JsonObjectCollection();
			if (SaveJSON(json_msg) == false) return "{}";
			return json_msg.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
				
				Json_root.Add(new JsonNumericValue("eResult", eResult));
				
				Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
				
				Json_root.Add(new JsonNumericValue("nBettingButton", nBettingButton));
				
				// Unlike the int fields, the long is emitted as a JSON string of its decimal
				// digits rather than as a number.
				Json_root.Add(new JsonStringValue("llBetMoney", llBetMoney.ToString()));
				
			return true;
		}

	}
};
