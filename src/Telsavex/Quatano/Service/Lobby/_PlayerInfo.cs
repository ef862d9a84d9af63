/*
 * Describes one player's id, channel, room and total money as a message that can be written to and
 * read from a binary stream or turned into JSON. Save puts strPlayerId, nChannelId, nRoomId and
 * llTotalMoney in that order, followed by a zero optional-count byte. Load reads them back in the
 * same order before it skips any optional entries. GetLength reports the size that Save writes.
 */
using System.Net.Json;

namespace Telsavex.Quatano.Service.Lobby
{
	public class _PlayerInfo : IDarMsg
	{
		public static uint    msgid_   = 2165515087;
		public static string  msgname_ = "Service::Lobby::_PlayerInfo";
		
		public	string	strPlayerId;
		public	uint	nChannelId;
		public	uint	nRoomId;
		/// <summary>
		/// Signed 64-bit amount; GetLength counts 8 bytes for it, and SaveJSON writes it as text.
		/// </summary>
		public	long	llTotalMoney;

		public _PlayerInfo()
		{
			Init();
		}
		
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		public void Init()
		{
			strPlayerId = string.Empty;
			nChannelId = 0;
			nRoomId = 0;
			llTotalMoney = 0;
		}
		
		public void Clear()
		{
			strPlayerId = string.Empty;
			nChannelId = 0;
			nRoomId = 0;
			llTotalMoney = 0;
		}
		
		public IDarMsg NewInstance()
		{
			return new _PlayerInfo();
		}

		/// <summary>
		/// With a player id that encodes to 10 bytes, the total is 4 + 10 + 4 + 4 + 8 + 1 = 31.
		/// </summary>
		public int GetLength()
		{
			int nLen = 0;

			nLen += 4;	// strPlayerId
			nLen += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			nLen += 4;	// nChannelId
			nLen += 4;	// nRoomId
			nLen += 8;	// llTotalMoney
			nLen += 1;
				
			return nLen;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, nChannelId );
			StreamHelper.Save( stream, nRoomId );
			StreamHelper.Save( stream, llTotalMoney );
			byte optionalCount = 0;
			StreamHelper.Save( stream, optionalCount );
			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, nChannelId );
			StreamHelper.Save( stream, nRoomId );
			StreamHelper.Save( stream, llTotalMoney );

			return true;
		}

		/// <summary>
		/// Returns true once every optional entry has been stepped over; the contents of those
		/// entries are read past and not kept.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if( StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out nChannelId, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out nRoomId, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out llTotalMoney, bRequareByteOrder) == false ) return false;
			byte optionalCount;
			if( StreamHelper.Load(stream, out optionalCount, bRequareByteOrder) == false ) return false;
			for(uint i=0;i<optionalCount;i++)
			{
				ushort tag;
				if( StreamHelper.Load(stream, out tag, bRequareByteOrder) == false ) return false;
				// Masking with (1<<3)-1, which is 7, keeps the low three bits of the tag; tag
				// 0x0022 gives 2, so 4 bytes are skipped.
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
						StreamHelper.Skip(stream, size);
					}
					break;
				}
			}

			return true;
		}
		
		/// <summary>
		/// Reads the four fields with no count byte after them; this is the counterpart of
		/// SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if( StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out nChannelId, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out nRoomId, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out llTotalMoney, bRequareByteOrder) == false ) return false;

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
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			Json_root.Add(new JsonNumericValue("nChannelId", (long)nChannelId));
			Json_root.Add(new JsonNumericValue("nRoomId", (long)nRoomId));
			// llTotalMoney goes out as its decimal text, for example "-1500", rather than as a
			// JSON number like the uint fields above.
			Json_root.Add(new JsonStringValue("llTotalMoney", llTotalMoney.ToString()));
			

			return true;
		}
	}
}
