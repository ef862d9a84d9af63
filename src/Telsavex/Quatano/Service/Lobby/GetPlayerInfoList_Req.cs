/*
 * Asks for a list of player info, carrying player and game ids plus count, channel and room
 * numbers. Save writes these five fields in declaration order and then a zero optional-count byte.
 * Load reads them in the same order and skips any optional entries after the count, so any added
 * field would have to keep that order on both sides. GetLength must stay in step with Save, and
 * ToString renders the fields through SaveJSON.
 */
using System.Net.Json;

namespace Telsavex.Quatano.Service.Lobby
{
	public class GetPlayerInfoList_Req : IDarMsg
	{
		public static uint    msgid_   = 1026230185;
		public static string  msgname_ = "Service::Lobby::GetPlayerInfoList_Req";
		
		public	string	strPlayerId;
		public	string	strGameId;
		public	uint	nCount;
		public	uint	nChannelId;
		public	uint	nRoomId;

		public GetPlayerInfoList_Req()
		{
			Init();
		}
		
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		public void Init()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			nCount = 0;
			nChannelId = 0;
			nRoomId = 0;
		}
		
		/// <summary>
		/// Resets the fields to the same values as Init, so one instance can be reused for another
		/// request.
		/// </summary>
		public void Clear()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			nCount = 0;
			nChannelId = 0;
			nRoomId = 0;
		}
		
		public IDarMsg NewInstance()
		{
			return new GetPlayerInfoList_Req();
		}

		/// <summary>
		/// There are two length-prefixed strings, three 4-byte uints and the count byte; ids that
		/// encode to 6 and 4 bytes give 4 + 6 + 4 + 4 + 12 + 1 = 31.
		/// </summary>
		public int GetLength()
		{
			int nLen = 0;

			nLen += 4;	// strPlayerId
			nLen += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			nLen += 4;	// strGameId
			nLen += StreamHelper.defaultEncoder_.GetByteCount(strGameId);
			nLen += 4;	// nCount
			nLen += 4;	// nChannelId
			nLen += 4;	// nRoomId
			nLen += 1;
				
			return nLen;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, strGameId );
			StreamHelper.Save( stream, nCount );
			StreamHelper.Save( stream, nChannelId );
			StreamHelper.Save( stream, nRoomId );
			byte optionalCount = 0;
			StreamHelper.Save( stream, optionalCount );
			return true;
		}

		/// <summary>
		/// Writes the five fields with no trailing count byte; Load would take whatever byte comes
		/// next as the optional count, so LoadWithoutOptional is the reader that matches this
		/// output.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, strGameId );
			StreamHelper.Save( stream, nCount );
			StreamHelper.Save( stream, nChannelId );
			StreamHelper.Save( stream, nRoomId );

			return true;
		}

		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if( StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out strGameId, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out nCount, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out nChannelId, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out nRoomId, bRequareByteOrder) == false ) return false;
			byte optionalCount;
			if( StreamHelper.Load(stream, out optionalCount, bRequareByteOrder) == false ) return false;
			// An optionalCount of zero, which is what Save writes, means this loop does not run.
			for(uint i=0;i<optionalCount;i++)
			{
				ushort tag;
				if( StreamHelper.Load(stream, out tag, bRequareByteOrder) == false ) return false;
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
						// Skips exactly size bytes after the length; for example, size 10 moves
						// past 4 + 10 bytes, counting the length itself.
						StreamHelper.Skip(stream, size);
					}
					break;
				}
			}

			return true;
		}
		
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if( StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out strGameId, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out nCount, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out nChannelId, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out nRoomId, bRequareByteOrder) == false ) return false;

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
			Json_root.Add(new JsonStringValue("strGameId", strGameId));
			// Each uint is widened to long, so a value such as 4000000000 stays positive in the
			// JSON.
			Json_root.Add(new JsonNumericValue("nCount", (long)nCount));
			Json_root.Add(new JsonNumericValue("nChannelId", (long)nChannelId));
			Json_root.Add(new JsonNumericValue("nRoomId", (long)nRoomId));
			

			return true;
		}
	}
}
