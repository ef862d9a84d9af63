/*
 * Carries a dealer card id and a list of int hand rankings as a message with a fixed id and name.
 * Save writes nCardId, an int count, each ranking and a zero optional-count byte. Load reads the
 * same fields and skips past any optional block. The WithoutOptional methods handle only the card
 * id and the list. SaveJSON puts the card id and the ranking array into a JSON object, which
 * ToString uses.
 */
using System.Collections.Generic;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.Blackjack.Room
{
	public class OpenDealerCard_Noti : IDarMsg
	{
		public static uint		msgid_ = 4108281700;
		public static string	msgname_ = "Blackjack::Room::OpenDealerCard_Noti";
	
		public uint nCardId;
		public List<int> lstHandRanking = new List<int>();
	
		public OpenDealerCard_Noti()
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
	
		/// <summary>
		/// Init and Clear reset the same state, setting the card id to 0 and emptying the list. The
		/// constructor calls Init.
		/// </summary>
		public void Init()
		{
			nCardId = 0;
			lstHandRanking.Clear();
		}
	
		public void Clear()
		{
			nCardId = 0;
			lstHandRanking.Clear();
		}
	
		public IDarMsg NewInstance()
		{
			return new OpenDealerCard_Noti();
		}
	
		/// <summary>
		/// Counts 4 bytes for nCardId, 4 for the count, 4 per ranking and 1 for the optional-count
		/// byte, matching Save rather than SaveWithoutOptional. Three rankings give 4 + 4 + 12 + 1
		/// = 21.
		/// </summary>
		public int GetLength()
		{
			int nLen = 0;
			nLen += 4;
			nLen += 4;
			nLen += lstHandRanking.Count * 4;
			nLen += 1;
			return nLen;
		}
		/// <summary>
		/// Always returns true, since no step here reports failure.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, nCardId);
			// 리스트 들어가는 부분 처리
			int nListCount = lstHandRanking.Count;
			StreamHelper.Save(stream, nListCount);
	
			for(int i=0; i<nListCount; i++)
			{
				StreamHelper.Save(stream, lstHandRanking[i]);
			}
			byte nDummy = 0;
			StreamHelper.Save(stream, nDummy);
	
			return true;
		}
	
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, nCardId);
			int nListCount = lstHandRanking.Count;
			StreamHelper.Save(stream, nListCount);
			for(int i=0; i<nListCount; i++)
			{
				StreamHelper.Save(stream, lstHandRanking[i]);
			}
	
			return true;
		}
	
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Fields are read in the order Save wrote them: card id, count, rankings, then the
			// optional block.
			if(false == StreamHelper.Load(stream, out nCardId, bRequareByteOrder))
			{
				return false;
			}
		// 리스트 들어가는 부분 처리
			int nListCount;
			if(false == StreamHelper.Load(stream, out nListCount, bRequareByteOrder))
			{
				return false;
			}

			// Rankings are appended, so a reused instance must be cleared before loading. A
			// negative count adds nothing.
			for(int i=0; i<nListCount; i++)
			{
				int temp = 0;
				if(false == StreamHelper.Load(stream, out temp, bRequareByteOrder))
				{
					return false;
				}
				lstHandRanking.Add(temp);
			}
	
			byte nOptionalSize;
			if(false == StreamHelper.Load(stream, out nOptionalSize, bRequareByteOrder))
			{
				return false;
			}
	
			// Each optional field is skipped by the size its header's low three bits select, and
			// nothing from it is stored.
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
	
		/// <summary>
		/// Reads only what SaveWithoutOptional writes. On a stream produced by Save, the trailing
		/// optional-count byte is left unread.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(false == StreamHelper.Load(stream, out nCardId, bRequareByteOrder))
			{
				return false;
			}
			int nListCount;
			if(false == StreamHelper.Load(stream, out nListCount, bRequareByteOrder))
			{
				return false;
			}
			for(int i=0; i<nListCount; i++)
			{
				int temp = 0;
				if(false == StreamHelper.Load(stream, out temp, bRequareByteOrder))
				{
					return false;
				}
				lstHandRanking.Add(temp);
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
		/// Always returns true because every value is a plain number, so ToString never falls back
		/// to the empty object for this message.
		/// </summary>
		public bool SaveJSON (JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("nCardId", nCardId));
			JsonArrayCollection Json_lstHandRanking = new JsonArrayCollection("lstHandRanking");
			for(int i = 0; i < lstHandRanking.Count; i++)
			{
				Json_lstHandRanking.Add(new JsonNumericValue(lstHandRanking[i]));
			}
			Json_root.Add(Json_lstHandRanking);
			return true;
		}
	}
}
