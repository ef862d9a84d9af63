/*
 * Packs a list of _IntermediateResult entries held in lstPairBetResult into a message with a fixed
 * id and name, for binary streams and JSON text. Save and Load share one layout: an int count,
 * each entry through its own Save or Load, and a trailing optional block. The writer emits that
 * block as a single zero byte, and the reader steps over whatever the block holds.
 * SaveWithoutOptional and LoadWithoutOptional drop the block and must be used together.
 */
using System.Collections.Generic;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.Blackjack.Room
{
	public class MegaTMEvent_Noti : IDarMsg
	{
		public static uint		msgid_ = 3983871059;
		public static string	msgname_ = "Blackjack::Room::MegaTMEvent_Noti";
	
		public List<_IntermediateResult> lstPairBetResult = new List<_IntermediateResult>();
	
		public MegaTMEvent_Noti()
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
			lstPairBetResult.Clear();
		}
	
		public IDarMsg NewInstance()
		{
			return new MegaTMEvent_Noti();
		}
	
		/// <summary>
		/// Counts the bytes Save writes. With two entries of length 10 each this gives 4 + 20 + 1 =
		/// 25.
		/// </summary>
		public int GetLength()
		{
			int nLen = 0;
			nLen += 4;
			for(int i=0; i<lstPairBetResult.Count; i++)
			{
			nLen += lstPairBetResult[i].GetLength();
			}
			nLen += 1;
			return nLen;
		}
		public bool Save(BinaryWriter stream)
		{
			// 리스트 들어가는 부분 처리
			int nListCount = lstPairBetResult.Count;
			StreamHelper.Save(stream, nListCount);
	
			for(int i=0; i<nListCount; i++)
			{
				if(false == lstPairBetResult[i].Save(stream))
					return false;
			}
			// This zero byte is the optional count Load reads after the entries.
			byte nDummy = 0;
			StreamHelper.Save(stream, nDummy);
	
			return true;
		}
	
		/// <summary>
		/// Writes the same count and entries as Save but no trailing byte, so its output must be
		/// read with LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			int nListCount = lstPairBetResult.Count;
			StreamHelper.Save(stream, nListCount);
			for(int i=0; i<nListCount; i++)
			{
				if(false == lstPairBetResult[i].Save(stream))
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

			// Entries are added after any already present, so Clear must come first when an
			// instance is reused.
			for(int i=0; i<nListCount; i++)
			{
				_IntermediateResult item = new _IntermediateResult();
				if(false == item.Load(stream, bRequareByteOrder))
					return false;
				lstPairBetResult.Add(item);
			}
	
			byte nOptionalSize;
			if(false == StreamHelper.Load(stream, out nOptionalSize, bRequareByteOrder))
			{
				return false;
			}
	
			// The optional block is read only to get past it, and nothing in it is stored.
			for(uint i=0; i<nOptionalSize; i++)
			{
				ushort nOptHeader;
				if(false == StreamHelper.Load(stream, out nOptHeader, bRequareByteOrder))
					return false;			
	
				ushort nOptionalType = (ushort)(nOptHeader & 0x07);
				switch(nOptionalType)
				{
					case 0: StreamHelper.Skip(stream, 1); break;
					case 1: StreamHelper.Skip(stream, 2); break;
					case 2: StreamHelper.Skip(stream, 4); break;
					case 3: StreamHelper.Skip(stream, 8); break;
					// Type 4 carries its own int length, which is read first and then skipped as
					// that many bytes.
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
				_IntermediateResult item = new _IntermediateResult();
				if(false == item.Load(stream, bRequareByteOrder))
					return false;
				lstPairBetResult.Add(item);
			}
			return true;
		}
	
		public override string ToString()
		{
			JsonObjectCollection root = new JsonObjectCollection();
			if(false == this.SaveJSON(root))
				return "{}";
			return root.ToString();
		}
	
		/// <summary>
		/// Builds a JSON array named lstPairBetResult with one object per entry. If any entry
		/// fails, false is returned and the array is never added to the root.
		/// </summary>
		public bool SaveJSON (JsonObjectCollection Json_root)
		{
			JsonArrayCollection Json_lstPairBetResult = new JsonArrayCollection("lstPairBetResult");
			for(int i = 0; i < lstPairBetResult.Count; i++)
			{
				JsonObjectCollection Json_lstPairBetResult_item = new JsonObjectCollection();
				if(false == lstPairBetResult[i].SaveJSON(Json_lstPairBetResult_item))
					return false;
				Json_lstPairBetResult.Add(Json_lstPairBetResult_item);
			}
			Json_root.Add(Json_lstPairBetResult);
			return true;
		}
	}
}
