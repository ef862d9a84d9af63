/*
 * Carries one card-deal notification for a seat and hand. Save or SaveWithoutOptional turns it
 * into bytes, the matching Load variant reads it back, and SaveJSON turns it into JSON text, which
 * ToString uses. Writers and readers must keep the same field order, because the stream carries no
 * field names. GetLength predicts the size Save writes. Init and Clear both reset every field and
 * empty the ranking list.
 */
using System.IO;
using System.Net.Json;
using System.Collections.Generic;
using Telsavex.Quatano.FBCommon;

namespace Telsavex.Quatano.Blackjack.Room
{
	public class DealCardToPlayer_Noti : IDarMsg
	{
	
	
		public uint			nSeatId;
		public uint			nHandsId; // nHandsId
		/// <summary>
		/// On the wire this is a count followed by each ranking. Load appends to it, so clear a
		/// reused instance before loading again.
		/// </summary>
		public List<int>	lstHandRanking = new List<int>();
		public uint			nCardId;
		public uint			nChangeCardId;
		public int			nSelectedButton;

		public static uint msgid_ = 3599315193;
		public static string msgname_ = "Blackjack::Room::DealCardToPlayer_Noti";
	
		public DealCardToPlayer_Noti() { Init(); }
	
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
	
		public void Init()
		{
			nSeatId = default;
			nHandsId = default;
			lstHandRanking.Clear();
			nCardId = default;
			nChangeCardId = default;
			nSelectedButton = default;
		}

		public void Clear()
		{
			nSeatId = default;
			nHandsId = default;
			lstHandRanking.Clear();
			nCardId = default;
			nChangeCardId = default;
			nSelectedButton = default;
		}
	
		public IDarMsg NewInstance() { return new DealCardToPlayer_Noti(); }
	
		public int GetLength()
		{
			int nStreamLength = 0;
			nStreamLength += 4;
			nStreamLength += 4;
			nStreamLength += 4;
			// Counts 4 bytes per ranking after the 4-byte count; with three rankings the total is
			// 4+4+4+12+4+4+4+1 = 37 bytes.
			nStreamLength += lstHandRanking.Count * 4;	// item
			nStreamLength += 4;
			nStreamLength += 4;
			nStreamLength += 4;
			nStreamLength += 1; //optional bytecode
			return nStreamLength;
		}
	
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, nSeatId);
			StreamHelper.Save(stream, nHandsId);
			int nhandranking = lstHandRanking.Count;
			StreamHelper.Save(stream, nhandranking);
			for( int i = 0; i < lstHandRanking.Count; ++i )
			{
				StreamHelper.Save(stream, lstHandRanking[i]);
			}
			StreamHelper.Save(stream, nCardId);
			StreamHelper.Save(stream, nChangeCardId);
			StreamHelper.Save(stream, nSelectedButton);
	
			byte optional = 0x00;
			StreamHelper.Save(stream, optional);//변수가 늘어날것을 대비해서 기본 바이트 0 으로 세팅
	
			return true;
		}
	
		/// <summary>
		/// Writes the same fields in the same order as Save but leaves out the optional-count byte.
		/// Its output is one byte shorter than GetLength and must be read back with
		/// LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, nSeatId);
			StreamHelper.Save(stream, nHandsId);
			int nhandranking = lstHandRanking.Count;
			StreamHelper.Save(stream, nhandranking);
			for( int i = 0; i < lstHandRanking.Count; ++i )
			{
				StreamHelper.Save(stream, lstHandRanking[i]);
			}
			StreamHelper.Save(stream, nCardId);
			StreamHelper.Save(stream, nChangeCardId);
			StreamHelper.Save(stream, nSelectedButton);
	
			return true;
		}
	
		/// <summary>
		/// Reads the fields in the order Save wrote them and returns false as soon as any read
		/// fails, keeping the fields read so far. A count of zero or below reads no rankings.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out nSeatId, bRequareByteOrder) == false) return false;
			if(StreamHelper.Load(stream, out nHandsId, bRequareByteOrder) == false) return false;
			int nhandranking = 0;
			if(StreamHelper.Load(stream, out nhandranking, bRequareByteOrder) == false) return false;
			for( int i = 0; i < nhandranking; ++i )
			{
				int item;
				if(StreamHelper.Load(stream, out item, bRequareByteOrder) == false) return false;
				lstHandRanking.Add(item);
			}
			if(StreamHelper.Load(stream, out nCardId, bRequareByteOrder) == false) return false;
			if(StreamHelper.Load(stream, out nChangeCardId, bRequareByteOrder) == false) return false;
			if(StreamHelper.Load(stream, out nSelectedButton, bRequareByteOrder) == false) return false;
	
			// A count byte says how many tagged extras follow, and each one is skipped, not
			// stored. The tag's low three bits pick the size: types 0 to 3 skip 1, 2, 4 and 8
			// bytes, type 4 reads an int length and skips that many, and other types skip nothing
			// more. For example, tag 0x0012 is type 2 and skips 4 bytes.
			byte optional = 0x00;
			if(StreamHelper.Load(stream, out optional, bRequareByteOrder) == false) return false;
			for( uint i=0 ; i<optional ; ++i )
			{
				ushort tag = 0x00;
				if(StreamHelper.Load(stream, out tag, bRequareByteOrder) == false) return false;
				ushort type = (ushort)(tag & 0x0007);
				if(type == 0x00) StreamHelper.Skip(stream, 0x01);
				else if(type == 0x01) StreamHelper.Skip(stream, 0x02);
				else if(type == 0x02) StreamHelper.Skip(stream, 0x04);
				else if(type == 0x03) StreamHelper.Skip(stream, 0x08);
				else if(type == 0x04)
				{
					int length = 0;
					if(StreamHelper.Load(stream, out length, bRequareByteOrder) == false) return false;
					StreamHelper.Skip(stream, length);
				}
			}
	
			return true;
		}
	
		/// <summary>
		/// Counterpart of SaveWithoutOptional: stops after nSelectedButton and reads no
		/// optional-count byte.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out nSeatId, bRequareByteOrder) == false) return false;
			if(StreamHelper.Load(stream, out nHandsId, bRequareByteOrder) == false) return false;
			int nhandranking = 0;
			if(StreamHelper.Load(stream, out nhandranking, bRequareByteOrder) == false) return false;
			for( int i = 0; i < nhandranking; ++i )
			{
				int item;
				if(StreamHelper.Load(stream, out item, bRequareByteOrder) == false) return false;
				lstHandRanking.Add(item);
			}
			if(StreamHelper.Load(stream, out nCardId, bRequareByteOrder) == false) return false;
			if(StreamHelper.Load(stream, out nChangeCardId, bRequareByteOrder) == false) return false;
			if(StreamHelper.Load(stream, out nSelectedButton, bRequareByteOrder) == false) return false;
	
			return true;
		}
	
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(SaveJSON(Json_root) == false) return "{}";
			return Json_root.ToString();
		}
	
		/// <summary>
		/// Unsigned ids are widened to long for JsonNumericValue, and ranking items are added
		/// without a name. It always returns true, so ToString never falls back to "{}" for this
		/// type.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("nSeatId", (long)nSeatId));
			Json_root.Add(new JsonNumericValue("nHandsId", (long)nHandsId));
			JsonArrayCollection lstHandRanking_Json = new JsonArrayCollection("lstHandRanking");
			for( int i = 0; i < lstHandRanking.Count; ++i )
			{
				lstHandRanking_Json.Add(new JsonNumericValue(lstHandRanking[i]));
			}
			Json_root.Add(lstHandRanking_Json);
			Json_root.Add(new JsonNumericValue("nCardId", (long)nCardId));
			Json_root.Add(new JsonNumericValue("nChangeCardId", (long)nChangeCardId));
			Json_root.Add(new JsonNumericValue("nSelectedButton", nSelectedButton));
			return true;
		}
	
	}
	
}
