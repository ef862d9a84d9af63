using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class AcceptSlotTournamentPrizeResult : IDarMsg
	{
		public AcceptSlotTournamentPrizeResult()
		{
			Init();
		}

		public UInt32 GetMessageId()
		{
			return AcceptSlotTournamentPrizeResult.msgid_;
		}

		public string GetMessageName()
		{
			return AcceptSlotTournamentPrizeResult.msgname_;
		}

		public void Init()
		{
			prizeMoney = 0;
		}

		public void Clear()
		{
			prizeMoney = 0;
		}

		public IDarMsg NewInstance()
		{
			return new AcceptSlotTournamentPrizeResult();
		}

		public Int32 GetLength()
		{
			Int32 nSize = 0;
			/* prizeMoney */
			nSize += 8;

			// The 8-byte Int64 plus the count byte gives 9 bytes, matching what Save writes.
			nSize += 1;/* optional bits */

			return nSize;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.prizeMoney);
			Byte nOptionalBitsForLoad = 0;
			StreamHelper.Save(stream, nOptionalBitsForLoad);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// Writes no count byte, so the output is 8 bytes, one less than GetLength.
			StreamHelper.Save(stream, this.prizeMoney);

			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load(stream, out prizeMoney, bRequareByteOrder) )
			{
				return false;
			}
			Byte nOptionalBitsForLoad = 0;
			if( !StreamHelper.Load(stream, out nOptionalBitsForLoad, bRequareByteOrder) )
			{
				return false;
			}
			// The count byte is a number of optional entries, not a bit mask, so each loop pass
			// reads one UInt16 header.
			for(UInt32 idx=0; idx < nOptionalBitsForLoad; ++idx)
			{
				UInt16 nOptionalType = 0;
				if( !StreamHelper.Load(stream, out nOptionalType, bRequareByteOrder) )
				{
					return false;
				}

				// The low three bits of each optional header pick the value's width; only widths 0
				// to 4 are skipped, so the reader stays aligned when the sender adds optional
				// fields this class doesn't know.
				UInt16 type = (UInt16)(nOptionalType & (0x1 << 0 | 0x1 << 1 | 0x1 << 2));
				if( type == 0)
				{// Byte
					StreamHelper.Skip(stream, 1);
				}
				else if( type == 1 )
				{// Int16
					StreamHelper.Skip(stream, 2);
				}
				else if( type == 2 )
				{// Int32
					StreamHelper.Skip(stream, 4);
				}
				else if( type == 3 )
				{// Int64
					StreamHelper.Skip(stream, 8);
				}
				else if( type == 4 )
				{// Block
					// A block carries its own Int32 length ahead of its body.
					Int32 nBodyLength = 0;
					if( !StreamHelper.Load(stream, out nBodyLength, bRequareByteOrder) )
					{
						return false;
					}
					StreamHelper.Skip(stream, nBodyLength);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if( !StreamHelper.Load(stream, out prizeMoney, bRequareByteOrder) )
			{
				return false;
			}

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if( !this.SaveJSON(Json_root) )
			{
				return "{}";
			}
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue("prizeMoney", this.prizeMoney.ToString()));
		

			return true;
		}


		public static UInt32 msgid_ = 3973770341;
		public static string msgname_ = "CALVOBEX::CasinoStar::AcceptSlotTournamentPrizeResult";

		/* Description: 결과 */
		public Int64 prizeMoney;

	};
};
