/*
 * Carries a betting notification: a key, a player id, the bet-type buttons that are enabled, the
 * pot and the amount that can be bet. Save and Load write and read these fields in one fixed order
 * through StreamHelper. The WithoutOptional variants leave out the trailing optional-field
 * section, so a stream must be read with the variant that matches the one that wrote it. GetLength
 * sizes the Save output, and SaveJSON supplies the text that ToString returns.
 */
using System;
using System.Collections.Generic;
using System.Net.Json;
using System.IO;

/// <summary>
/// 배팅 정보
/// </summary>
namespace Telsavex.Quatano.Poker.Room
{
	public class BettingInfo_Noti : IDarMsg
	{
		/// <summary>
		/// GetMessageId returns this identifier, and GetMessageName returns msgname_ below.
		/// </summary>
		public static uint msgid_ = 2783369999;

		/// <summary>
		/// 액션 vo seq 값
		/// - 베팅 시작 할 때 클라이언트가 서버에 보내준 값
		/// </summary>
        public uint nKey;

		/// <summary>
		/// 플레이어 아이디
		/// </summary>
        public string strPlayerId;

		/// <summary>
		/// 베팅 가능 한 버튼 들
		/// - enum Poker::Room::ERoomSimpleBetType
		/// </summary>
        public List<int> lstEnableButtons = new List<int>();

		/// <summary>
		/// 팟 머니
		/// </summary>
        public long llPotMoney;

		/// <summary>
		/// 베팅 가능한 금액
		/// </summary>
        public long llAbletoBetMoney;

        public static string msgname_ = "Poker::Room::BettingInfo_Noti";

		public BettingInfo_Noti()
		{
			// Calling Init here means a new instance, including one from NewInstance, starts with
			// zero amounts, an empty id and no buttons.
			Init();
		}

        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }
		public void Init()
		{
			nKey = 0;
			strPlayerId = string.Empty;
			lstEnableButtons.Clear();
			llPotMoney = 0;
			llAbletoBetMoney = 0;
		}
		
		/// <summary>
		/// Performs the same resets as Init. Load appends to lstEnableButtons instead of replacing
		/// it, so call this before loading into a reused instance, or the old buttons stay ahead of
		/// the new ones.
		/// </summary>
		public void Clear()
		{
			nKey = 0;
			strPlayerId = string.Empty;
			lstEnableButtons.Clear();
			llPotMoney = 0;
			llAbletoBetMoney = 0;
		}

        public IDarMsg NewInstance() { return new BettingInfo_Noti(); }
		/// <summary>
		/// Sums the byte sizes of what Save writes. The player id adds its byte count under
		/// StreamHelper.defaultEncoder_ next to a fixed 4, and the button list adds a 4-byte count
		/// plus 4 bytes per entry. Example: a 5-byte id and 2 buttons give 4+4+5+4+8+8+8+1 = 42.
		/// </summary>
		public int GetLength()
		{
			int iSize = 0;

			//4:uint
			iSize += 4;
			//4:uint
			iSize += 4;
			iSize += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			//4:int
			iSize += 4;
			//4:int
			iSize += 4 * lstEnableButtons.Count;
			//8:long
			iSize += 8;
			//8:long
			iSize += 8;

			//1:Optional ID Count
			iSize += 1;

			return iSize;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, nKey);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, lstEnableButtons.Count);
			for ( int i = 0 ; i < lstEnableButtons.Count ; i++ )
			{
				StreamHelper.Save(stream, lstEnableButtons[i]);
			}
			StreamHelper.Save(stream, llPotMoney);
			StreamHelper.Save(stream, llAbletoBetMoney);
			
			//Optional ID Count
			byte optID_count = 0;
			// Save never writes optional fields, so the count written here is 0 and Load's
			// optional loop runs zero times. SaveWithoutOptional omits this byte, which is why its
			// output pairs with LoadWithoutOptional.
			StreamHelper.Save(stream, optID_count);
			
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, nKey);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, lstEnableButtons.Count);
			for ( int i = 0 ; i < lstEnableButtons.Count ; i++ )
			{
				StreamHelper.Save(stream, lstEnableButtons[i]);
			}
			StreamHelper.Save(stream, llPotMoney);
			StreamHelper.Save(stream, llAbletoBetMoney);
			
			return true;
		}

		/// <summary>
		/// Reads the fields in the order Save writes them. It returns false at the first field that
		/// fails, and the fields read before that keep their new values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out nKey, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) return false;
			//Array
			int arraySize = 0;
			if (!StreamHelper.Load(stream, out arraySize, bRequareByteOrder)) return false;
			for (int arrayIndex = 0; arrayIndex < arraySize; arrayIndex++)
			{
				int elem_data = 0;
				if (!StreamHelper.Load(stream, out elem_data, bRequareByteOrder)) return false;
				lstEnableButtons.Add(elem_data);
			}
			if(!StreamHelper.Load(stream, out llPotMoney, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out llAbletoBetMoney, bRequareByteOrder)) return false;
			
			//Optional ID Load
			byte optional_count = 0;
			if (!StreamHelper.Load(stream, out optional_count, bRequareByteOrder)) return false;
			for (uint i = 0; i < optional_count; i++)
			{
				ushort wOptionalType = 0;
				if (!StreamHelper.Load(stream, out wOptionalType, bRequareByteOrder)) return false;
				// The low three bits of the type select the payload size. Values 0 to 3 mean 1, 2,
				// 4 and 8 bytes, and 4 means an int length followed by that many bytes. Payloads
				// are skipped rather than stored, so the reader ends up past them.
				ushort wDataType = (ushort)(wOptionalType & 0x0007);

				if (wDataType == 0x0000) //Length 1
				{
					//Padding We must read it, but ignore
					StreamHelper.Skip(stream,1);
				}
				else if (wDataType == 0x0001) //Length 2
				{
					//Padding We must read it, but ignore
					StreamHelper.Skip(stream,2);
				}
				else if (wDataType == 0x0002) //Length 4
				{
					//Padding We must read it, but ignore
					StreamHelper.Skip(stream,4);
				}
				else if (wDataType == 0x0003) //Length 8
				{
					//Padding We must read it, but ignore
					StreamHelper.Skip(stream,8);
				}
				else if (wDataType == 0x0004) //Length Type
				{
					int iSkipSize = 0;
					if (!StreamHelper.Load(stream, out iSkipSize, bRequareByteOrder)) return false;
					//Padding We must read it, but ignore
					StreamHelper.Skip(stream,iSkipSize);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out nKey, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) return false;
			//Array
			int arraySize = 0;
			if (!StreamHelper.Load(stream, out arraySize, bRequareByteOrder)) return false;
			for (int arrayIndex = 0; arrayIndex < arraySize; arrayIndex++)
			{
				int elem_data = 0;
				if (!StreamHelper.Load(stream, out elem_data, bRequareByteOrder)) return false;
				lstEnableButtons.Add(elem_data);
			}
			if(!StreamHelper.Load(stream, out llPotMoney, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out llAbletoBetMoney, bRequareByteOrder)) return false;
			
			return true;
		}


        public override string ToString()
		{
			JsonObjectCollection jsonMsg = new JsonObjectCollection();
            if (!this.SaveJSON(jsonMsg))
            {
                return "{}";
            }
			return jsonMsg.ToString();
		}

		/// <summary>
		/// The pot and bet amounts are written as strings that hold their decimal text, while nKey
		/// and the buttons are written as JSON numbers.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("nKey", nKey));
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			{
				JsonArrayCollection Json_lstEnableButtons = new JsonArrayCollection("lstEnableButtons");
				//Array 
				for ( int i = 0 ; i < lstEnableButtons.Count ; i++)
				{
					Json_lstEnableButtons.Add(new JsonNumericValue(lstEnableButtons[i]));
				}
				Json_root.Add(Json_lstEnableButtons);
			}
			//8:Int64 --> 10
			Json_root.Add(new JsonStringValue("llPotMoney", llPotMoney.ToString()));
			//8:Int64 --> 10
			Json_root.Add(new JsonStringValue("llAbletoBetMoney", llAbletoBetMoney.ToString()));
			return true;
		}

	}
}
