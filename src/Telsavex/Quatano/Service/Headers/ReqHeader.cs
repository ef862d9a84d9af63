/*
 * Holds a player id and a game id and moves them through a binary form and a JSON form. Save
 * writes strPlayerId, strGameId and a zero optional-count byte. Load must read them in that same
 * order before it steps over any optional entries. GetLength sums the sizes of those writes, and
 * ToString builds its JSON by calling SaveJSON.
 */
using System.Net.Json;

namespace Telsavex.Quatano.Service.Headers
{
	public class ReqHeader : IDarMsg
	{
		public static uint    msgid_   = 2959704540;
		public static string  msgname_ = "Service::Headers::ReqHeader";
		
		public	string	strPlayerId;
		public	string	strGameId;

		public ReqHeader()
		{
			Init();
		}
		
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		public void Init()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
		}
		
		public void Clear()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
		}
		
		public IDarMsg NewInstance()
		{
			return new ReqHeader();
		}

		/// <summary>
		/// Each string counts 4 bytes plus its encoded byte count; ids that encode to 5 and 8 bytes
		/// give 4 + 5 + 4 + 8 + 1 = 22.
		/// </summary>
		public int GetLength()
		{
			int nLen = 0;

			nLen += 4;	// strPlayerId
			nLen += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			nLen += 4;	// strGameId
			nLen += StreamHelper.defaultEncoder_.GetByteCount(strGameId);
			nLen += 1;
				
			return nLen;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, strGameId );
			byte optionalCount = 0;
			StreamHelper.Save( stream, optionalCount );
			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, strGameId );

			return true;
		}

		/// <summary>
		/// Returns false as soon as any read fails, and fields read before the failure keep the
		/// values read; bRequareByteOrder is passed through to every read.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if( StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false ) return false;
			if( StreamHelper.Load(stream, out strGameId, bRequareByteOrder) == false ) return false;
			byte optionalCount;
			if( StreamHelper.Load(stream, out optionalCount, bRequareByteOrder) == false ) return false;
			for(uint i=0;i<optionalCount;i++)
			{
				ushort tag;
				if( StreamHelper.Load(stream, out tag, bRequareByteOrder) == false ) return false;
				// Types 5 to 7 match no case, so for them nothing is skipped beyond the tag
				// itself.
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
						// A type 4 entry carries an int length first, and that many bytes follow
						// it.
						if( StreamHelper.Load(stream, out size, bRequareByteOrder) == false ) return false;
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
			

			return true;
		}
	}
}
