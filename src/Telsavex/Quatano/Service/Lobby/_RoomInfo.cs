/*
 * Describes a room by id, title, player limits and seed money, and moves that data between object
 * fields, binary streams and JSON. Save writes nRoomId, strRoomTitle, nMaxPlayerCount,
 * nCurPlayerCount and llSeedMoney in that order, and then a zero optional-count byte. Load reads
 * the same sequence and skips past any optional entries that follow. The binary order must match
 * on both sides, and GetLength reports the size of Save's output.
 */
using System.Net.Json;

namespace Telsavex.Quatano.Service.Lobby
{
	public class _RoomInfo : IDarMsg
	{
		public static uint    msgid_   = 2759269254;
		public static string  msgname_ = "Service::Lobby::_RoomInfo";
		
		public	uint	nRoomId;
		public	string	strRoomTitle;
		public	uint	nMaxPlayerCount;
		public	uint	nCurPlayerCount;
		/// <summary>
		/// Signed 64-bit value; GetLength counts it as 8 bytes, and SaveJSON renders it as text.
		/// </summary>
		public	long	llSeedMoney;

		public _RoomInfo()
		{
			Init();
		}
		
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		public void Init()
		{
			nRoomId = 0;
			strRoomTitle = string.Empty;
			nMaxPlayerCount = 0;
			nCurPlayerCount = 0;
			llSeedMoney = 0;
		}
		
		/// <summary>
		/// Leaves strRoomTitle as an empty string rather than null, so GetLength can still count it
		/// after a reset.
		/// </summary>
		public void Clear()
		{
			nRoomId = 0;
			strRoomTitle = string.Empty;
			nMaxPlayerCount = 0;
			nCurPlayerCount = 0;
			llSeedMoney = 0;
		}
		
		public IDarMsg NewInstance()
		{
			return new _RoomInfo();
		}

		/// <summary>
		/// The title is the only variable part; a title that encodes to 12 bytes gives 4 + 4 + 12 +
		/// 4 + 4 + 8 + 1 = 37.
		/// </summary>
		public int GetLength()
		{
			int nLen = 0;

			nLen += 4;	// nRoomId
			nLen += 4;	// strRoomTitle
			nLen += StreamHelper.defaultEncoder_.GetByteCount(strRoomTitle);
			nLen += 4;	// nMaxPlayerCount
			nLen += 4;	// nCurPlayerCount
			nLen += 8;	// llSeedMoney
			nLen += 1;
				
			return nLen;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save( stream, nRoomId );
			StreamHelper.Save( stream, strRoomTitle );
			StreamHelper.Save( stream, nMaxPlayerCount );
			StreamHelper.Save( stream, nCurPlayerCount );
			StreamHelper.Save( stream, llSeedMoney );
			byte optionalCount = 0;
			StreamHelper.Save( stream, optionalCount );
			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save( stream, nRoomId );
			StreamHelper.Save( stream, strRoomTitle );
			StreamHelper.Save( stream, nMaxPlayerCount );
			StreamHelper.Save( stream, nCurPlayerCount );
			StreamHelper.Save( stream, llSeedMoney );

			return true;
		}

		/// <summary>
		/// Fields are read straight into this instance, so a false return can leave some fields
		/// holding stream values and others holding their earlier values.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if( StreamHelper.Load(stream, out nRoomId, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out strRoomTitle, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out nMaxPlayerCount, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out nCurPlayerCount, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out llSeedMoney, bRequareByteOrder) == false ) return false;
			byte optionalCount;
			if( StreamHelper.Load(stream, out optionalCount, bRequareByteOrder) == false ) return false;
			for(uint i=0;i<optionalCount;i++)
			{
				ushort tag;
				if( StreamHelper.Load(stream, out tag, bRequareByteOrder) == false ) return false;
				// Only the low three bits of the tag decide the skip length; the higher bits are
				// read but not used here.
				ushort type = (ushort)(tag & ((1<<3)-1));
				switch(type)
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
						int size;
						if( StreamHelper.Load(stream, out size, bRequareByteOrder) == false ) return false;
						// For a type 4 entry with size 20, the 4-byte length has just been read,
						// and here 20 more bytes are skipped.
						StreamHelper.Skip(stream, size);
					}
					break;
				}
			}

			return true;
		}
		
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if( StreamHelper.Load(stream, out nRoomId, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out strRoomTitle, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out nMaxPlayerCount, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out nCurPlayerCount, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out llSeedMoney, bRequareByteOrder) == false ) return false;

			return true;
		}
		
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection Json_root = new JsonObjectCollection();
		
			if(!SaveJSON(Json_root)) return "{}";
			return Json_root.ToString();
		}
		
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("nRoomId", (long)nRoomId));
			Json_root.Add(new JsonStringValue("strRoomTitle", strRoomTitle));
			Json_root.Add(new JsonNumericValue("nMaxPlayerCount", (long)nMaxPlayerCount));
			Json_root.Add(new JsonNumericValue("nCurPlayerCount", (long)nCurPlayerCount));
			// llSeedMoney is written as a JSON string such as "50000", while the uint fields are
			// written as numbers.
			Json_root.Add(new JsonStringValue("llSeedMoney", llSeedMoney.ToString()));
			

			return true;
		}
	}
}
