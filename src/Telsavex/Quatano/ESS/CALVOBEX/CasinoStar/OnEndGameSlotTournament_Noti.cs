/*
 * Defines a fixed-layout notification message of six numeric fields that can report its encoded
 * size, write and read itself on binary streams, and render itself as JSON. Save writes the fields
 * in declaration order followed by an option-count byte, and Load reads that same order and then
 * skips any tagged optional values it finds. The WithoutOptional pair leaves out the count byte,
 * so the writer and the reader must use matching variants. ToString gets its text from SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class OnEndGameSlotTournament_Noti : IDarMsg
	{
		public long uid;
		public long gameUid;
		public int tournamentNo;
		public long prizeMoney;
		public int rank;
		public int totPlayerCnt;

		public OnEndGameSlotTournament_Noti()
		{
			// Init and Clear reset the same six fields to zero, so a new instance and a cleared
			// one are identical.
			Init();
		}
		public UInt32 GetMessageId()
		{
			return msgid_;
		}
		public String GetMessageName()
		{
			return msgname_;
		}
		public void Init()
		{
			this.uid = 0;
			this.gameUid = 0;
			this.tournamentNo = 0;
			this.prizeMoney = 0;
			this.rank = 0;
			this.totPlayerCnt = 0;
		}

		public void Clear()
		{
			this.uid = 0;
			this.gameUid = 0;
			this.tournamentNo = 0;
			this.prizeMoney = 0;
			this.rank = 0;
			this.totPlayerCnt = 0;
		}

		public IDarMsg NewInstance()
		{
			return new OnEndGameSlotTournament_Noti();
		}

		/// <summary>
		/// Sums the field widths to match Save: 8+8+4+8+4+4 = 36 bytes, plus 1 for the option
		/// count, giving 37. SaveWithoutOptional writes only 36.
		/// </summary>
		public int GetLength()
		{
			int nSize = 0;
			nSize += 8;
			nSize += 8;
			nSize += 4;
			nSize += 8;
			nSize += 4;
			nSize += 4;
			
			nSize += 1;
			return nSize;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, uid);
			StreamHelper.Save(stream, gameUid);
			StreamHelper.Save(stream, tournamentNo);
			StreamHelper.Save(stream, prizeMoney);
			StreamHelper.Save(stream, rank);
			StreamHelper.Save(stream, totPlayerCnt);
			// This message declares no optional fields, so the count is always zero. It is still
			// written because Load expects to read it.
			byte cntOption = 0;
			StreamHelper.Save(stream, cntOption);
			return true ;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, uid);
			StreamHelper.Save(stream, gameUid);
			StreamHelper.Save(stream, tournamentNo);
			StreamHelper.Save(stream, prizeMoney);
			StreamHelper.Save(stream, rank);
			StreamHelper.Save(stream, totPlayerCnt);
			return true ;
		}

		public bool Load(BinaryReader stream , bool bRequareByteOrder)
		{

			// Every read takes the byte-order flag. The first failed read returns false, and any
			// fields already read keep their new values.
			if(!StreamHelper.Load(stream, out uid, bRequareByteOrder))
			{
				return false;
			}

			if(!StreamHelper.Load(stream, out gameUid, bRequareByteOrder))
			{
				return false;
			}

			if(!StreamHelper.Load(stream, out tournamentNo, bRequareByteOrder))
			{
				return false;
			}

			if(!StreamHelper.Load(stream, out prizeMoney, bRequareByteOrder))
			{
				return false;
			}

			if(!StreamHelper.Load(stream, out rank, bRequareByteOrder))
			{
				return false;
			}

			if(!StreamHelper.Load(stream, out totPlayerCnt, bRequareByteOrder))
			{
				return false;
			}

			byte cntOption = 0;
			if(!StreamHelper.Load(stream, out cntOption, bRequareByteOrder))
			{
				return false;
			}
			// Each optional entry starts with a 16-bit tag whose low three bits give its type, and
			// that type decides how many bytes to skip. For example, a LONG entry skips 8. A type
			// that matches no branch consumes only its tag.
			for(uint i = 0; i < cntOption; i++)
			{
				UInt16 tag = 0;
				if(!StreamHelper.Load(stream, out tag, bRequareByteOrder))
 				{
					return false;
				}
				UInt16 type = (UInt16)(tag & 0x7);
				if(type == (UInt16)DarType.D_TYPE_BYTE)
				{
					StreamHelper.Skip(stream, 1) ;
				}	
				else if(type == (UInt16)DarType.D_TYPE_SHORT)
				{
					StreamHelper.Skip(stream, 2) ;
				}	
				else if(type == (UInt16)DarType.D_TYPE_INT)
				{
					StreamHelper.Skip(stream, 4) ;
				}	
				else if(type == (UInt16)DarType.D_TYPE_LONG)
				{
					StreamHelper.Skip(stream, 8) ;
				}
				else if(type == (UInt16)DarType.D_TYPE_BINARY)
				{
					// A binary entry stores an int length before its payload, and that many bytes
					// are skipped.
					int length = 0 ;
					if(!StreamHelper.Load(stream, out length, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, length) ;
				}
			}
			
			return true;
		}

		/// <summary>
		/// Reads the six fields with no option count, pairing with SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream , bool bRequareByteOrder)
		{

			if(!StreamHelper.Load(stream, out uid, bRequareByteOrder))
			{
				return false;
			}

			if(!StreamHelper.Load(stream, out gameUid, bRequareByteOrder))
			{
				return false;
			}

			if(!StreamHelper.Load(stream, out tournamentNo, bRequareByteOrder))
			{
				return false;
			}

			if(!StreamHelper.Load(stream, out prizeMoney, bRequareByteOrder))
			{
				return false;
			}

			if(!StreamHelper.Load(stream, out rank, bRequareByteOrder))
			{
				return false;
			}

			if(!StreamHelper.Load(stream, out totPlayerCnt, bRequareByteOrder))
			{
				return false;
			}

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();

			if(!SaveJSON(Json_root))
			{
				return "{}";
			}
			return Json_root.ToString();
		}
			public bool SaveJSON(JsonObjectCollection Json_root)
			{
			// The 64-bit fields are added as string values through ToString, while the 32-bit
			// fields are added as numeric values.
			JsonStringValue json_uid = new JsonStringValue("uid", this.uid.ToString());
			Json_root.Add(json_uid);
			JsonStringValue json_gameUid = new JsonStringValue("gameUid", this.gameUid.ToString());
			Json_root.Add(json_gameUid);
			JsonNumericValue json_tournamentNo = new JsonNumericValue("tournamentNo", this.tournamentNo);
			Json_root.Add(json_tournamentNo);
			JsonStringValue json_prizeMoney = new JsonStringValue("prizeMoney", this.prizeMoney.ToString());
			Json_root.Add(json_prizeMoney);
			JsonNumericValue json_rank = new JsonNumericValue("rank", this.rank);
			Json_root.Add(json_rank);
			JsonNumericValue json_totPlayerCnt = new JsonNumericValue("totPlayerCnt", this.totPlayerCnt);
			Json_root.Add(json_totPlayerCnt);
				return true;
		}


		/// <summary>
		/// These statics back GetMessageId and GetMessageName and are shared by every instance.
		/// </summary>
		public static UInt32 		msgid_ = 171892001;
		public static String 		msgname_ = "ESS::CALVOBEX::CasinoStar::OnEndGameSlotTournament_Noti";
	}
} // namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
