/*
 * Holds the state needed to resume a TreasureHunter game as one binary message: a regular spin
 * result followed by a free spin result. Save and Load write and read the two nested results in
 * that fixed order, then a one-byte count of optional trailing fields. The WithoutOptional pair
 * handles only the two results, so a stream must be read with the method that matches the one that
 * wrote it. GetLength predicts the size Save produces, and ToString renders the same contents
 * through SaveJSON.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
	/*
		------------------------------
		게임 이어하기 정보
		------------------------------
	*/
	public class GameContinueInfo_Noti_TreasureHunter : IDarMsg
	{
		public static uint msgid_ = 3472763187;				
		public static string msgname_ = "SlotMachine::Room::GameContinueInfo_Noti_TreasureHunter";

		//	일반 스핀 결과
		public StartSpin_Ans_TreasureHunter clSpinResult = new StartSpin_Ans_TreasureHunter();
		//	프리 스핀 결과
		public FreeSpinResult_Noti_TreasureHunter clFreeSpinResult = new FreeSpinResult_Noti_TreasureHunter();

		/// <summary>
		/// Init does nothing here, because both nested results are created at their field
		/// declarations.
		/// </summary>
		public GameContinueInfo_Noti_TreasureHunter()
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
		}

		public void Clear()
		{
			// Clearing delegates to each nested result, so the same instance can be reused for
			// another message.
			clSpinResult.Clear();
			clFreeSpinResult.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GameContinueInfo_Noti_TreasureHunter();
		}

		public int GetLength()
		{
			int iLength = 0;
			iLength += clSpinResult.GetLength();
			// The size is the two nested lengths plus one byte for the optional-field count that
			// Save always appends; nested lengths of 40 and 60 give 101.
			iLength += clFreeSpinResult.GetLength();
			//Optional Data
			++iLength; //추가 필드 갯수 
			return iLength;
		}

		public bool Save(BinaryWriter stream)
		{
			//=============와이어 순서==============

			//	일반 스핀 결과
			if (clSpinResult.Save(stream) == false)
				return false;

			//	프리 스핀 결과
			if (clFreeSpinResult.Save(stream) == false)
				return false;

			//추가 필드 갯수
			byte cAdditionalField = 0;
			// This writer knows no optional fields, so the count it writes is always zero.
			StreamHelper.Save(stream, cAdditionalField);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			//	일반 스핀 결과
			if (clSpinResult.Save(stream) == false)
				return false;

			//	프리 스핀 결과
			if (clFreeSpinResult.Save(stream) == false)
				return false;

			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			//	일반 스핀 결과
			if (clSpinResult.Load(stream, bRequareByteOrder) == false)
				return false;

			//	프리 스핀 결과
			if (clFreeSpinResult.Load(stream, bRequareByteOrder) == false)
				return false;

			//Additional Optional data process!!
			byte cAdditionalField = 0;
			// Any optional fields are read past rather than stored, which keeps the stream
			// positioned correctly for whatever follows this message.
			if (StreamHelper.Load(stream, out cAdditionalField, bRequareByteOrder) == false)
				return false;
			for (uint n = 0; n < cAdditionalField; ++n)
			{
				ushort sBitField = 0;
				if (StreamHelper.Load(stream, out sBitField, bRequareByteOrder) == false)
					return false;
				// The low three bits of the 16-bit header pick the payload: kinds 0 to 3 are fixed
				// payloads of 1, 2, 4 and 8 bytes, kind 4 carries its own int length before its
				// bytes, and for kinds 5 to 7 only the header is consumed.
				ushort cType = (ushort)(sBitField & 7);
				if (cType == 0) StreamHelper.Skip(stream, 1);
				else if (cType == 1) StreamHelper.Skip(stream, 2);
				else if (cType == 2) StreamHelper.Skip(stream, 4);
				else if (cType == 3) StreamHelper.Skip(stream, 8);
				else if (cType == 4)
				{
					int sSize = 0;
					if (StreamHelper.Load(stream, out sSize, bRequareByteOrder) == false)
						return false;
					StreamHelper.Skip(stream, sSize);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			//	일반 스핀 결과
			if (clSpinResult.Load(stream, bRequareByteOrder) == false)
				return false;

			//	프리 스핀 결과
			if (clFreeSpinResult.Load(stream, bRequareByteOrder) == false)
				return false;

			return true;
		}

	public override string ToString()
		{
			JsonObjectCollection collection = new JsonObjectCollection();
			if (SaveJSON(collection) == false)
				return "{}";

			return collection.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			//	일반 스핀 결과		
			JsonObjectCollection clSpinResult_collection = new JsonObjectCollection("clSpinResult");
			// If a nested result fails, false comes back before the remaining collection is added,
			// and ToString then yields "{}".
			if (clSpinResult.SaveJSON(clSpinResult_collection) == false)
				return false;
			Json_root.Add(clSpinResult_collection);
			//	프리 스핀 결과		
			JsonObjectCollection clFreeSpinResult_collection = new JsonObjectCollection("clFreeSpinResult");
			if (clFreeSpinResult.SaveJSON(clFreeSpinResult_collection) == false)
				return false;
			Json_root.Add(clFreeSpinResult_collection);
			return true;
		}
}
}
