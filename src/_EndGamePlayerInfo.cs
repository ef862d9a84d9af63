/*
 * Serializes one player's end-of-game entry, an ID string and a long jackpot amount, in the same
 * binary and JSON scheme as the other messages. Save appends a zero optional count after the two
 * fields, and Load reads that count and skips every tagged entry it names, since this type keeps
 * no optional fields. The WithoutOptional methods omit the count byte entirely, so they must be
 * paired with each other.
 */
using System.IO;
using System.Net.Json;

//자동으로 생성된 파일입니다. 수정하지 마십시요.

namespace Telsavex.Quatano.FBCommon .Room
{
	public class _EndGamePlayerInfo : IDarMsg
	{
		public static uint msgid_ = 3993652999;
		public static string msgname_ = @"FBCommon::Room::_EndGamePlayerInfo" ;

		public string strPlayerId;
		public long llTableJackpotMoney;

		public _EndGamePlayerInfo()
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
			llTableJackpotMoney = 0;
		}

		public void Clear()
		{
			strPlayerId = string.Empty;
			llTableJackpotMoney = 0;
		}

		public IDarMsg NewInstance()
		{
			return new _EndGamePlayerInfo();
		}

		/// <summary>
		/// The ID costs 4 bytes of prefix plus its encoded bytes, the long costs 8, and the
		/// optional count costs 1. An empty ID therefore gives 13.
		/// </summary>
		public int GetLength()
		{

			int nSize = 0;
			nSize = nSize + 4;
			nSize += StreamHelper.defaultEncoder_.GetByteCount( strPlayerId);
			nSize = nSize + 8;

			nSize = nSize + 1; // 옵션필드 길이
			
			return nSize;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save( stream, strPlayerId);
			StreamHelper.Save( stream, llTableJackpotMoney);

			// Writing zero means Load's skip loop runs no iterations on a stream from this Save.
			byte nOptionField = 0;
			StreamHelper.Save( stream, nOptionField);

	
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save( stream, strPlayerId);
			StreamHelper.Save( stream, llTableJackpotMoney);

	
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out llTableJackpotMoney, bRequareByteOrder) == false)
				return false;

			byte nOptionField;
			if (StreamHelper.Load( stream, out nOptionField, bRequareByteOrder) == false)
				return false;


			// Entries are skipped by the size class in the tag's low three bits: 1, 2, 4 or 8
			// bytes, or for class 4 an int length and then that many bytes.
			for(uint i=0; i<nOptionField; i++)
			{
				ushort nFieldID;
				if (StreamHelper.Load( stream, out nFieldID, bRequareByteOrder) == false)
					return false;

				ushort nType = (ushort)(nFieldID & (0x1 << 3) - 1);
				switch(nType)
				{
					case 0:
						StreamHelper.Skip(stream, 1);
						break;
					case 1:
						StreamHelper.Skip(stream, 2);
						break;
					case 2:
						StreamHelper.Skip(stream, 4);
						break;
					case 3:
						StreamHelper.Skip(stream, 8);
						break;
					case 4:
					{
						int nLength;
						// A failed length read stops the load with false.
						if (StreamHelper.Load( stream, out nLength, bRequareByteOrder) == false)
							return false;
						StreamHelper.Skip(stream, nLength);
					}
						break;
				}
			}


			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out llTableJackpotMoney, bRequareByteOrder) == false)
				return false;

	
			return true;
		}
		override public string ToString()
		{
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (SaveJSON( Json_root) == false)
                return "{}";

			return Json_root.ToString();
		}

		public bool SaveJSON( JsonObjectCollection Json_root)
		{
			Json_root.Add( new JsonStringValue( "strPlayerId", strPlayerId));
			// The long is emitted as a JSON string rather than a numeric value.
			Json_root.Add( new JsonStringValue( "llTableJackpotMoney", llTableJackpotMoney.ToString()));

			return true;
		}
	}
}
