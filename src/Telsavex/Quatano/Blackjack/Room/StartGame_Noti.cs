/*
 * Carries the state announced when a blackjack game starts: a key, the seat taking the first turn,
 * per-player info, two timestamps, the used-card count and the round number. Save and Load move
 * these through StreamHelper in one fixed field order. The player list goes out as an int count
 * followed by each element's own encoding. Save appends a trailing byte that Load reads as the
 * number of optional tagged entries to skip; the WithoutOptional pair leaves that byte out. Load
 * appends to the list without emptying it, so a reused instance needs Clear first.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Blackjack.Room
{
	public class StartGame_Noti: IDarMsg
	{
		public uint nKey;
		public uint nFirstTurnSeatId;
		public List<Telsavex.Quatano.Service.Room._GamePlayerInfo> lstGamePlayerInfo = new List<Telsavex.Quatano.Service.Room._GamePlayerInfo>();
		public long tCurTime;
		public long tStartGameTime;
		public uint nUsedCardCount;
		public uint nCurRoundNumber;

		public static uint msgid_ = (uint)2694937976;
		public static string msgname_ = "Blackjack::Room::StartGame_Noti";

		public StartGame_Noti()
		{
			Init();
		}

		public uint GetMessageId(){
			return msgid_;
		}

		public string GetMessageName(){
			return msgname_;
		}

		/// <summary>
		/// Resets only the scalars and leaves lstGamePlayerInfo alone, unlike Clear; a new instance
		/// gets its empty list from the field initializer.
		/// </summary>
		public void Init()
		{
			nKey = 0;
			nFirstTurnSeatId = 0;
			tCurTime = 0;
			tStartGameTime = 0;
			nUsedCardCount = 0;
			nCurRoundNumber = 0;
	
		}

		public void Clear()
		{
			nKey = 0;
			nFirstTurnSeatId = 0;
			lstGamePlayerInfo.Clear();
			tCurTime = 0;
			tStartGameTime = 0;
			nUsedCardCount = 0;
			nCurRoundNumber = 0;
		}

		public IDarMsg NewInstance() {
			return new StartGame_Noti();
		}


		/// <summary>
		/// Returns the byte count Save writes: 4+4+4 plus each element's length, then 8+8+4+4+1, so
		/// an empty list gives 37. SaveWithoutOptional writes one byte fewer, 36 for an empty list.
		/// </summary>
		public int GetLength()
		{
			int nTotalSize = 0;
			nTotalSize += 4;//nKey
			nTotalSize += 4;//nFirstTurnSeatId
			nTotalSize += 4;		// element count of lstGamePlayerInfo
			for(int i=0; i<lstGamePlayerInfo.Count; i++)
				nTotalSize += lstGamePlayerInfo[i].GetLength();
			nTotalSize += 8;//tCurTime
			nTotalSize += 8;//tStartGameTime
			nTotalSize += 4;//nUsedCardCount
			nTotalSize += 4;//nCurRoundNumber
			nTotalSize += 1;//optional field terminator

			return nTotalSize;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, nKey);
			StreamHelper.Save(stream, nFirstTurnSeatId);
			
			// The count goes ahead of the elements because Load needs it to know how many to read.
			int lstGamePlayerInfo_size = lstGamePlayerInfo.Count;
			StreamHelper.Save(stream, lstGamePlayerInfo_size);
			for(int i=0; i<lstGamePlayerInfo_size; i++)
			{
				// Stops at the first element that fails, and the bytes already written stay in the
				// stream.
				if(!lstGamePlayerInfo[i].Save(stream))
				{
					return false;
				}
			}
			StreamHelper.Save(stream, tCurTime);
			StreamHelper.Save(stream, tStartGameTime);
			StreamHelper.Save(stream, nUsedCardCount);
			StreamHelper.Save(stream, nCurRoundNumber);
			// A terminator of 0 tells Load that no optional entries follow.
			byte end_tag = 0;
			StreamHelper.Save(stream, end_tag);
			return true;
		}
		/// <summary>
		/// Writes the same bytes as Save without the terminator, so its output must be read with
		/// LoadWithoutOptional and not with Load.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, nKey);
			StreamHelper.Save(stream, nFirstTurnSeatId);
			
			int lstGamePlayerInfo_size = lstGamePlayerInfo.Count;
			StreamHelper.Save(stream, lstGamePlayerInfo_size);
			for(int i=0; i<lstGamePlayerInfo_size; i++)
			{
				if(!lstGamePlayerInfo[i].Save(stream))
				{
					return false;
				}
			}
			StreamHelper.Save(stream, tCurTime);
			StreamHelper.Save(stream, tStartGameTime);
			StreamHelper.Save(stream, nUsedCardCount);
			StreamHelper.Save(stream, nCurRoundNumber);
			return true;
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out nKey, bRequareByteOrder)) {return false;}
			if(!StreamHelper.Load(stream, out nFirstTurnSeatId, bRequareByteOrder)) {return false;}
			int lstGamePlayerInfo_size = 0;
			if(!StreamHelper.Load(stream, out lstGamePlayerInfo_size, bRequareByteOrder)) {return false;}
			// A zero or negative count runs no iterations and leaves the list as it was.
			for(int i=0; i<lstGamePlayerInfo_size; i++)
			{
				Telsavex.Quatano.Service.Room._GamePlayerInfo elem_lstGamePlayerInfo = new Telsavex.Quatano.Service.Room._GamePlayerInfo();
				if(!elem_lstGamePlayerInfo.Load(stream, bRequareByteOrder)) {return false;}
				lstGamePlayerInfo.Add(elem_lstGamePlayerInfo);
			}
			if(!StreamHelper.Load(stream, out tCurTime, bRequareByteOrder)) {return false;}
			if(!StreamHelper.Load(stream, out tStartGameTime, bRequareByteOrder)) {return false;}
			if(!StreamHelper.Load(stream, out nUsedCardCount, bRequareByteOrder)) {return false;}
			if(!StreamHelper.Load(stream, out nCurRoundNumber, bRequareByteOrder)) {return false;}
			byte end_tag = 0;
			if(!StreamHelper.Load(stream, out end_tag, bRequareByteOrder)) {return false;}

			// end_tag counts the optional entries. Each entry is a ushort tag whose low three bits
			// pick how many payload bytes to skip, so tag 0x000B gives type 3. No field is filled
			// from these entries; they are only stepped over.
			for(uint i=0; i<end_tag; i++)
			{
				ushort tag = 0;
				if (!StreamHelper.Load(stream, out tag, bRequareByteOrder)){ return false; }
				ushort type = (ushort)(tag&0x0007);
				if(type == (ushort)Stype.eST_bit8){
					StreamHelper.Skip(stream, 1);
				}
				else if(type == (ushort)Stype.eST_bit16){
					StreamHelper.Skip(stream, 2);
				}
				else if(type == (ushort)Stype.eST_bit32){
					StreamHelper.Skip(stream, 4);
				}
				else if(type == (ushort)Stype.eST_bit64){
					StreamHelper.Skip(stream, 8);
				}
				else if(type == (ushort)Stype.eST_VS_bit32){
					int vs_bit32_size = 0;
					if (!StreamHelper.Load(stream, out vs_bit32_size, bRequareByteOrder)){ return false; }
					StreamHelper.Skip(stream, vs_bit32_size);
				}
			}

			return true;
		}
		/// <summary>
		/// Counterpart to SaveWithoutOptional: it reads no terminator and no optional entries, and
		/// it also appends to the existing list.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out nKey, bRequareByteOrder)) {return false;}
			if(!StreamHelper.Load(stream, out nFirstTurnSeatId, bRequareByteOrder)) {return false;}
			int lstGamePlayerInfo_size = 0;
			if(!StreamHelper.Load(stream, out lstGamePlayerInfo_size, bRequareByteOrder)) {return false;}
			for(int i=0; i<lstGamePlayerInfo_size; i++)
			{
				Telsavex.Quatano.Service.Room._GamePlayerInfo elem_lstGamePlayerInfo = new Telsavex.Quatano.Service.Room._GamePlayerInfo();
				if(!elem_lstGamePlayerInfo.Load(stream, bRequareByteOrder)) {return false;}
				lstGamePlayerInfo.Add(elem_lstGamePlayerInfo);
			}
			if(!StreamHelper.Load(stream, out tCurTime, bRequareByteOrder)) {return false;}
			if(!StreamHelper.Load(stream, out tStartGameTime, bRequareByteOrder)) {return false;}
			if(!StreamHelper.Load(stream, out nUsedCardCount, bRequareByteOrder)) {return false;}
			if(!StreamHelper.Load(stream, out nCurRoundNumber, bRequareByteOrder)) {return false;}
			return true;
		}
		/// <summary>
		/// Falls back to "{}" when any player element fails to serialise, so a partly built object
		/// is never returned.
		/// </summary>
		public override string ToString(){
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(!SaveJSON(Json_root)){
				return "{}";
			}
			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root){
			Json_root.Add(new JsonNumericValue("nKey", nKey));
			Json_root.Add(new JsonNumericValue("nFirstTurnSeatId", nFirstTurnSeatId));
			
			JsonArrayCollection jlstGamePlayerInfo = new JsonArrayCollection("lstGamePlayerInfo");
			for(int i=0; i<lstGamePlayerInfo.Count; i++)
			{
				JsonObjectCollection jrootlstGamePlayerInfo = new JsonObjectCollection();
				// Each player is written into its own JSON object, which becomes one element of
				// the lstGamePlayerInfo array.
				if(!lstGamePlayerInfo[i].SaveJSON(jrootlstGamePlayerInfo))
				{
					return false;
				}
				jlstGamePlayerInfo.Add(jrootlstGamePlayerInfo);
			}
			Json_root.Add(jlstGamePlayerInfo);
			// The two long timestamps are stored as JSON strings, while the other numeric fields
			// use numeric values.
			Json_root.Add(new JsonStringValue("tCurTime", tCurTime.ToString()));
			Json_root.Add(new JsonStringValue("tStartGameTime", tStartGameTime.ToString()));
			Json_root.Add(new JsonNumericValue("nUsedCardCount", nUsedCardCount));
			Json_root.Add(new JsonNumericValue("nCurRoundNumber", nCurRoundNumber));
			return true;
		}
	}
}
