/*
 * Packs a list of _InitBettingResult records into a message with a fixed id and name, and converts
 * it to and from a binary stream and to JSON. Save writes an int count, each record in list order,
 * and then a zero byte meaning no optional fields follow. Load reads the same layout and steps
 * over any optional fields it finds. The WithoutOptional pair leave out that trailing part, so a
 * writer must always be paired with its matching reader.
 */
using System.Collections.Generic;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.Blackjack.Room
{
	public class InitBettingResult_Noti : IDarMsg
	{
		public static uint		msgid_ = 3384724779;
		public static string	msgname_ = "Blackjack::Room::InitBettingResult_Noti";
	
		public List<_InitBettingResult> lstResult = new List<_InitBettingResult>();
	
		public InitBettingResult_Noti()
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
			lstResult.Clear();
		}
	
		/// <summary>
		/// Returns a fresh, empty instance, so code holding only an IDarMsg can create another
		/// message of the same type.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new InitBettingResult_Noti();
		}
	
		/// <summary>
		/// Follows the layout Save writes, not SaveWithoutOptional: 4 for the count, each record's
		/// own length, and 1 for the optional-count byte. An empty list gives 4 + 1 = 5.
		/// </summary>
		public int GetLength()
		{
			int nLen = 0;
			nLen += 4;
			for(int i=0; i<lstResult.Count; i++)
			{
			nLen += lstResult[i].GetLength();
			}
			nLen += 1;
			return nLen;
		}
		public bool Save(BinaryWriter stream)
		{
			// 리스트 들어가는 부분 처리
			int nListCount = lstResult.Count;
			StreamHelper.Save(stream, nListCount);
	
			for(int i=0; i<nListCount; i++)
			{
				// When a record fails, false is returned with the count and the earlier records
				// already written.
				if(false == lstResult[i].Save(stream))
					return false;
			}
			// A zero optional count tells Load that no optional fields follow.
			byte nDummy = 0;
			StreamHelper.Save(stream, nDummy);
	
			return true;
		}
	
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			int nListCount = lstResult.Count;
			StreamHelper.Save(stream, nListCount);
			for(int i=0; i<nListCount; i++)
			{
				if(false == lstResult[i].Save(stream))
					return false;
			}
			return true;
		}
	
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
		// 리스트 들어가는 부분 처리
			int nListCount;
			if(false == StreamHelper.Load(stream, out nListCount, bRequareByteOrder))
			{
				return false;
			}

			// Records are appended to lstResult, so a reused instance needs Clear first. A
			// negative count reads no records.
			for(int i=0; i<nListCount; i++)
			{
				_InitBettingResult item = new _InitBettingResult();
				if(false == item.Load(stream, bRequareByteOrder))
					return false;
				lstResult.Add(item);
			}
	
			byte nOptionalSize;
			if(false == StreamHelper.Load(stream, out nOptionalSize, bRequareByteOrder))
			{
				return false;
			}
	
			for(uint i=0; i<nOptionalSize; i++)
			{
				ushort nOptHeader;
				if(false == StreamHelper.Load(stream, out nOptHeader, bRequareByteOrder))
					return false;			
	
				// The low three bits of each header set how many payload bytes to skip: 1, 2, 4 or
				// 8 for types 0 to 3, and for type 4 a length read as an int.
				ushort nOptionalType = (ushort)(nOptHeader & 0x07);
				switch(nOptionalType)
				{
					case 0: StreamHelper.Skip(stream, 1); break;
					case 1: StreamHelper.Skip(stream, 2); break;
					case 2: StreamHelper.Skip(stream, 4); break;
					case 3: StreamHelper.Skip(stream, 8); break;
					case 4:
					{
						int nByte = 0;
						if(false == StreamHelper.Load(stream, out nByte, bRequareByteOrder))
							return false;
						StreamHelper.Skip(stream, nByte);
						break;
					}
				}
			}
			return true;
		}
	
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			int nListCount;
			if(false == StreamHelper.Load(stream, out nListCount, bRequareByteOrder))
			{
				return false;
			}
			for(int i=0; i<nListCount; i++)
			{
				_InitBettingResult item = new _InitBettingResult();
				if(false == item.Load(stream, bRequareByteOrder))
					return false;
				lstResult.Add(item);
			}
			return true;
		}
	
		public override string ToString()
		{
			JsonObjectCollection root = new JsonObjectCollection();
			// If serialization fails, the text of an empty JSON object is returned instead.
			if(false == this.SaveJSON(root))
				return "{}";
			return root.ToString();
		}
	
		public bool SaveJSON (JsonObjectCollection Json_root)
		{
			JsonArrayCollection Json_lstResult = new JsonArrayCollection("lstResult");
			for(int i = 0; i < lstResult.Count; i++)
			{
				JsonObjectCollection Json_lstResult_item = new JsonObjectCollection();
				if(false == lstResult[i].SaveJSON(Json_lstResult_item))
					return false;
				Json_lstResult.Add(Json_lstResult_item);
			}
			Json_root.Add(Json_lstResult);
			return true;
		}
	}
}
