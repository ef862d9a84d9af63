/*
 * Represents one message with a player id, a seat id and two signed 64-bit bet amounts, and
 * converts it to and from a binary stream through StreamHelper and to JSON text. Save writes the
 * four fields followed by a one-byte optional-field count of zero. Load reads the same four
 * fields, then reads that count and skips over each optional entry it describes, so it can still
 * read messages that carry extra fields. The WithoutOptional variants leave out the count byte, so
 * the writer and the reader must use the same variant.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex
{
	namespace Quatano
	{
		namespace Blackjack
		{
			namespace Room
			{
		public class _InitBettingResult : IDarMsg
		{
			public static uint msgid_ = (uint)534261079;
			public static string msgname_ = @"Blackjack::Room::_InitBettingResult";
			public string strPlayerId;
			public uint nBettingSeatId;
			public System.Int64 llBetMoney;
			public System.Int64 llPairBetMoney;

			/// <summary>
			/// Calls Init so that a new instance starts with an empty id and zero seat and amounts.
			/// </summary>
			public _InitBettingResult() : base()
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
            strPlayerId = string.Empty;
				nBettingSeatId = (uint)0;
				llBetMoney = (System.Int64)0;
				llPairBetMoney = (System.Int64)0;
			}

			public void Clear()
			{
				strPlayerId = string.Empty;
				nBettingSeatId = (uint)0;
				llBetMoney = (System.Int64)0;
				llPairBetMoney = (System.Int64)0;
			}

			/// <summary>
			/// Returns a fresh instance in its default state, so callers can build a message of
			/// this type without knowing the concrete class.
			/// </summary>
			public IDarMsg NewInstance()
			{
				IDarMsg emptyMessage = (IDarMsg) new _InitBettingResult();

				return emptyMessage;
			}

			/// <summary>
			/// Counts the bytes Save writes, including the optional-count byte, so the total
			/// matches Save rather than SaveWithoutOptional. For example, a player id that encodes
			/// to 5 bytes gives 4+5+4+8+8+1 = 30.
			/// </summary>
			public int GetLength()
			{
				int nLenSum = 0;
		/*Start calculate length*/
				nLenSum = nLenSum + 4;
				nLenSum = nLenSum + StreamHelper.defaultEncoder_.GetByteCount(this.strPlayerId);
				nLenSum = nLenSum + 4;
				nLenSum = nLenSum + 8;
				nLenSum = nLenSum + 8;
				nLenSum++;
		/*End calculate length*/
				return nLenSum;
			}
			public bool Save(BinaryWriter stream)
			{
				StreamHelper.Save(stream, strPlayerId);
				StreamHelper.Save(stream, nBettingSeatId);
				StreamHelper.Save(stream, llBetMoney);
				StreamHelper.Save(stream, llPairBetMoney);
				// Zero is written because this message defines no optional fields.
				byte nOptionalCount;
				nOptionalCount = 0;
		/*End Save Data*/
				StreamHelper.Save(stream, nOptionalCount);
				return true;
			}

			public bool SaveWithoutOptional(BinaryWriter stream)
			{
				StreamHelper.Save(stream, strPlayerId);
				StreamHelper.Save(stream, nBettingSeatId);
				StreamHelper.Save(stream, llBetMoney);
				StreamHelper.Save(stream, llPairBetMoney);
		/*End Save Data*/
				return true;
			}

			public bool Load(BinaryReader stream, bool bRequareByteOrder)
			{
				// Each field is read in the order Save writes it, and the method returns false at
				// the first read that fails.
				if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
					return false;

				if(!StreamHelper.Load(stream, out nBettingSeatId, bRequareByteOrder))
					return false;

				if(!StreamHelper.Load(stream, out llBetMoney, bRequareByteOrder))
					return false;

				if(!StreamHelper.Load(stream, out llPairBetMoney, bRequareByteOrder))
					return false;

				byte nOptionalCount;
				if(!StreamHelper.Load(stream, out nOptionalCount, bRequareByteOrder))
					return false;
				// Each optional entry begins with a ushort spec, and its low three bits choose how
				// many bytes to skip. For example, a spec of 11 gives type 3.
				for(uint i = 0; i < nOptionalCount; i++)
				{
					ushort nSpec;
					if(!StreamHelper.Load(stream, out nSpec, bRequareByteOrder))
						return false;

					ushort nType;
					nType = (ushort)(nSpec & 7);
					if(nType == (int)EN_OptParamType.EN_OptParamType_Char)
					{
						StreamHelper.Skip(stream, 1);
					}
					else if(nType == (int)EN_OptParamType.EN_OptParamType_I16)
					{
						StreamHelper.Skip(stream, 2);
					}
					else if(nType == (int)EN_OptParamType.EN_OptParamType_I32)
					{
						StreamHelper.Skip(stream, 4);
					}
					else if(nType == (int)EN_OptParamType.EN_OptParamType_I64)
					{
						StreamHelper.Skip(stream, 8);
					}
					else if(nType == (int)EN_OptParamType.EN_OptParamType_String)
					{
						// A string entry is skipped by first reading its int size and then
						// skipping that many bytes.
						int nSize;
						if(!StreamHelper.Load(stream, out nSize, bRequareByteOrder))
							return false;
						StreamHelper.Skip(stream, nSize);
					}
				}
				return true;
			}

			public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
			{
				if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
					return false;

				if(!StreamHelper.Load(stream, out nBettingSeatId, bRequareByteOrder))
					return false;

				if(!StreamHelper.Load(stream, out llBetMoney, bRequareByteOrder))
					return false;

				if(!StreamHelper.Load(stream, out llPairBetMoney, bRequareByteOrder))
					return false;

				return true;
			}

			public override string ToString()
			{
				JsonObjectCollection rootCollection = new JsonObjectCollection();
				if(!SaveJSON(rootCollection))
					return "{}";
				return rootCollection.ToString();
			}

			public bool SaveJSON(JsonObjectCollection Json_root)
			{
				Json_root.Add(new JsonStringValue(@"strPlayerId", strPlayerId));
				Json_root.Add(new JsonNumericValue(@"nBettingSeatId", (long)nBettingSeatId));
				// The amounts are written as strings, while the seat id is written as a number.
				Json_root.Add(new JsonStringValue(@"llBetMoney", (llBetMoney).ToString()));
				Json_root.Add(new JsonStringValue(@"llPairBetMoney", (llPairBetMoney).ToString()));
				return true;
			}
		}
	}
		}
	}
}
