/*
 * Defines a request and an answer message for a poker room betting action, each a set of public
 * fields in a fixed order that is written to and read from a binary stream, measured in bytes and
 * rendered as JSON. Both classes work the same way: Save and Load put one count byte of optional
 * fields after the fixed fields, and the WithoutOptional variants leave that byte out. A stream
 * must therefore be read with the variant that wrote it, or every later read goes off track.
 * GetLength gives the size that Save produces, and each Load hands the byte order flag to
 * StreamHelper for every field.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Poker.Room
{
			/// <summary>
			/// Answer message: a result code, the player, the button used and two money amounts.
			/// </summary>
			public class BettingInfo_Ans : IDarMsg
			{
						public BettingInfo_Ans()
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
											// Init and Clear reset the same five fields to the
											// same values; the constructor uses Init, so a new
											// message starts from these defaults.
											eResult = (int)0;
								strPlayerId = (string)(String.Empty);
								nBettingButton = (int)0;
								llRealBetMoney = (long)0L;
								llOringRaiseMoney = (long)0L;
						}

						public void Clear()
						{
											eResult = 0;
								strPlayerId = String.Empty;
								nBettingButton = 0;
								llRealBetMoney = 0L;
								llOringRaiseMoney = 0L;
						}

						public IDarMsg NewInstance()
						{
									// Returns a fresh default message and copies nothing from this
									// instance.
									BettingInfo_Ans ret = new BettingInfo_Ans();
									return ret;
						}

						public int GetLength()
						{
									// Counts the bytes that Save writes: 4 for eResult, a 4 byte
									// prefix plus the encoded bytes for strPlayerId, 4 for
									// nBettingButton, 8 for each long and 1 for the optional field
									// count. For example, if strPlayerId encodes to 5 bytes, this
									// gives 4+4+5+4+8+8+1 = 34.
									int nLength = 0;
											nLength += 4; // sizeof(int)
								nLength += 4; // sizeof(uint)
								nLength += StreamHelper.defaultEncoder_ .GetByteCount(strPlayerId);
								nLength += 4; // sizeof(int)
								nLength += 8; // sizeof(long)
								nLength += 8; // sizeof(long)
								nLength += 1;
						return nLength;
						}

						public bool Save(System.IO.BinaryWriter stream)
						{
									// The order written here must match Load and GetLength
									// exactly, because the fields carry no names or tags on the
									// stream.
									StreamHelper.Save(stream, eResult);
								StreamHelper.Save(stream, strPlayerId);
								StreamHelper.Save(stream, nBettingButton);
								StreamHelper.Save(stream, llRealBetMoney);
								StreamHelper.Save(stream, llOringRaiseMoney);

								// UBCS_MSG_FIRST_OPTIONAL
								byte cFieldCount = 0;
								StreamHelper.Save(stream, cFieldCount);

						return true;
						}

						public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
						{
									// Same as Save but without the trailing count byte, so it must
									// be read back with LoadWithoutOptional.
									StreamHelper.Save(stream, eResult);
								StreamHelper.Save(stream, strPlayerId);
								StreamHelper.Save(stream, nBettingButton);
								StreamHelper.Save(stream, llRealBetMoney);
								StreamHelper.Save(stream, llOringRaiseMoney);

						return true;
						}

						public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
						{
									// Each field is read in Save order. On the first failure it
									// returns false at once, and the fields already read keep
									// their new values.
									if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
								{
											return false;
								}

								if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
								{
											return false;
								}

								if (!StreamHelper.Load(stream, out nBettingButton, bRequareByteOrder))
								{
											return false;
								}

								if (!StreamHelper.Load(stream, out llRealBetMoney, bRequareByteOrder))
								{
											return false;
								}

								if (!StreamHelper.Load(stream, out llOringRaiseMoney, bRequareByteOrder))
								{
											return false;
								}

								// UBCS_MSG_FIRST_OPTIONAL
								byte cFieldCount = 0;
								if (!StreamHelper.Load(stream, out cFieldCount, bRequareByteOrder))
								{
											return false;
								}

								// Optional fields are read only to step over them: the loop runs
								// cFieldCount times, from 0 to 255, and none of their values are
								// kept.
								for(uint i = 0; i < cFieldCount; ++i)
								{
											ushort fieldSEQ = 0;
											if (!StreamHelper.Load(stream, out fieldSEQ, bRequareByteOrder))
											{
														return false;
											}

											// The low three bits of each field header give the
											// payload type, which sets how many bytes to skip. For
											// example, a header of 0x0013 gives type 3.
											ushort fieldType = (ushort)(fieldSEQ & (ushort)0x0007);
											if (fieldType == (ushort)FieldType.FIELD_TYPE_BYTE)
											{
														StreamHelper.Skip(stream, 1);
											}
											else if (fieldType == (ushort)FieldType.FIELD_TYPE_WORD)
											{
														StreamHelper.Skip(stream, 2);
											}
											else if (fieldType == (ushort)FieldType.FIELD_TYPE_DWORD)
											{
														StreamHelper.Skip(stream, 4);
											}
											else if (fieldType == (ushort)FieldType.FIELD_TYPE_QWORD)
											{
														StreamHelper.Skip(stream, 8);
											}
											else if (fieldType == (ushort)FieldType.FIELD_TYPE_STRING)
											{
														// A string payload starts with an int length, read
														// with the byte order flag, followed by that many
														// bytes to skip.
														int nStrLength = 0;
														if (!StreamHelper.Load(stream, out nStrLength, bRequareByteOrder))
														{
																	return false;
														}

														StreamHelper.Skip(stream, nStrLength);
											}

								}

						return true;
						}

						public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
						{
									// Reads the five fixed fields only and expects no count byte
									// after them, matching SaveWithoutOptional.
									if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
								{
											return false;
								}

								if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
								{
											return false;
								}

								if (!StreamHelper.Load(stream, out nBettingButton, bRequareByteOrder))
								{
											return false;
								}

								if (!StreamHelper.Load(stream, out llRealBetMoney, bRequareByteOrder))
								{
											return false;
								}

								if (!StreamHelper.Load(stream, out llOringRaiseMoney, bRequareByteOrder))
								{
											return false;
								}

						return true;
						}

						public override string ToString()
						{
									// SaveJSON always returns true here, so the "{}" fallback is
									// not reached with the code as shown.
									JsonObjectCollection Json_root = new JsonObjectCollection();

							if(!SaveJSON(Json_root))
								return "{}";

							return Json_root.ToString();
						}


						public bool SaveJSON(JsonObjectCollection Json_root)
						{
									Json_root.Add(new JsonNumericValue("eResult", eResult));
									Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
									Json_root.Add(new JsonNumericValue("nBettingButton", nBettingButton));
									// Both long amounts are written as JSON strings, while the int
									// fields are written as numbers.
									Json_root.Add(new JsonStringValue("llRealBetMoney", llRealBetMoney.ToString()));
									Json_root.Add(new JsonStringValue("llOringRaiseMoney", llOringRaiseMoney.ToString()));

						return true;
						}

						public static uint msgid_ = 1102989770;
						public static string msgname_ = @"Poker::Room::BettingInfo_Ans";

						public int eResult;
						public string strPlayerId;
						public int nBettingButton;
						public long llRealBetMoney;
						public long llOringRaiseMoney;

			};

			/// <summary>
			/// Request message: the player, the game, a key, the button pressed and the amount the
			/// player tries to bet.
			/// </summary>
			public class BettingInfo_Req : IDarMsg
			{
						public BettingInfo_Req()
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
											// Same defaults as Clear; the constructor calls this
											// method.
											strPlayerId = (string)(String.Empty);
								strGameId = (string)(String.Empty);
								nKey = (uint)0u;
								nBettingButton = (int)0;
								llTrytoBetMoney = (long)0L;
						}

						public void Clear()
						{
											strPlayerId = String.Empty;
								strGameId = String.Empty;
								nKey = 0u;
								nBettingButton = 0;
								llTrytoBetMoney = 0L;
						}

						public IDarMsg NewInstance()
						{
									BettingInfo_Req ret = new BettingInfo_Req();
									return ret;
						}

						public int GetLength()
						{
									// Both strings are counted as a 4 byte prefix plus their
									// encoded bytes, then 4 for nKey, 4 for nBettingButton, 8 for
									// the long and 1 for the count byte. For example, with 5 and 3
									// encoded bytes this gives 4+5+4+3+4+4+8+1 = 33.
									int nLength = 0;
											nLength += 4; // sizeof(uint)
								nLength += StreamHelper.defaultEncoder_ .GetByteCount(strPlayerId);
								nLength += 4; // sizeof(uint)
								nLength += StreamHelper.defaultEncoder_ .GetByteCount(strGameId);
								nLength += 4; // sizeof(uint)
								nLength += 4; // sizeof(int)
								nLength += 8; // sizeof(long)
								nLength += 1;
						return nLength;
						}

						public bool Save(System.IO.BinaryWriter stream)
						{
									// The field order must match Load and GetLength; a change in
									// one has to be made in all three.
									StreamHelper.Save(stream, strPlayerId);
								StreamHelper.Save(stream, strGameId);
								StreamHelper.Save(stream, nKey);
								StreamHelper.Save(stream, nBettingButton);
								StreamHelper.Save(stream, llTrytoBetMoney);

								// UBCS_MSG_FIRST_OPTIONAL
								byte cFieldCount = 0;
								StreamHelper.Save(stream, cFieldCount);

						return true;
						}

						public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
						{
									// Omits the count byte; read the result only with
									// LoadWithoutOptional.
									StreamHelper.Save(stream, strPlayerId);
								StreamHelper.Save(stream, strGameId);
								StreamHelper.Save(stream, nKey);
								StreamHelper.Save(stream, nBettingButton);
								StreamHelper.Save(stream, llTrytoBetMoney);

						return true;
						}

						public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
						{
									// It stops at the first field that fails to load, and earlier
									// fields keep the values already read.
									if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
								{
											return false;
								}

								if (!StreamHelper.Load(stream, out strGameId, bRequareByteOrder))
								{
											return false;
								}

								if (!StreamHelper.Load(stream, out nKey, bRequareByteOrder))
								{
											return false;
								}

								if (!StreamHelper.Load(stream, out nBettingButton, bRequareByteOrder))
								{
											return false;
								}

								if (!StreamHelper.Load(stream, out llTrytoBetMoney, bRequareByteOrder))
								{
											return false;
								}

								// UBCS_MSG_FIRST_OPTIONAL
								byte cFieldCount = 0;
								if (!StreamHelper.Load(stream, out cFieldCount, bRequareByteOrder))
								{
											return false;
								}

								// Any optional fields from the sender are skipped by type and
								// their values dropped, so unknown extra fields do not break the
								// read.
								for(uint i = 0; i < cFieldCount; ++i)
								{
											ushort fieldSEQ = 0;
											if (!StreamHelper.Load(stream, out fieldSEQ, bRequareByteOrder))
											{
														return false;
											}

											// The field type is the low three bits of the header;
											// the other bits are not used here.
											ushort fieldType = (ushort)(fieldSEQ & (ushort)0x0007);
											if (fieldType == (ushort)FieldType.FIELD_TYPE_BYTE)
											{
														StreamHelper.Skip(stream, 1);
											}
											else if (fieldType == (ushort)FieldType.FIELD_TYPE_WORD)
											{
														StreamHelper.Skip(stream, 2);
											}
											else if (fieldType == (ushort)FieldType.FIELD_TYPE_DWORD)
											{
														StreamHelper.Skip(stream, 4);
											}
											else if (fieldType == (ushort)FieldType.FIELD_TYPE_QWORD)
											{
														StreamHelper.Skip(stream, 8);
											}
											else if (fieldType == (ushort)FieldType.FIELD_TYPE_STRING)
											{
														// A string field is skipped by reading its int
														// length and then stepping over that many bytes.
														int nStrLength = 0;
														if (!StreamHelper.Load(stream, out nStrLength, bRequareByteOrder))
														{
																	return false;
														}

														StreamHelper.Skip(stream, nStrLength);
											}

								}

						return true;
						}

						public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
						{
									// Reads only the fixed fields, for data written by
									// SaveWithoutOptional.
									if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
								{
											return false;
								}

								if (!StreamHelper.Load(stream, out strGameId, bRequareByteOrder))
								{
											return false;
								}

								if (!StreamHelper.Load(stream, out nKey, bRequareByteOrder))
								{
											return false;
								}

								if (!StreamHelper.Load(stream, out nBettingButton, bRequareByteOrder))
								{
											return false;
								}

								if (!StreamHelper.Load(stream, out llTrytoBetMoney, bRequareByteOrder))
								{
											return false;
								}

						return true;
						}

						public override string ToString()
						{
									JsonObjectCollection Json_root = new JsonObjectCollection();

							if(!SaveJSON(Json_root))
								return "{}";

							return Json_root.ToString();
						}


						public bool SaveJSON(JsonObjectCollection Json_root)
						{
									Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
									Json_root.Add(new JsonStringValue("strGameId", strGameId));
									// nKey is widened to long before it becomes a JSON number, so
									// unsigned values above int range keep their value.
									Json_root.Add(new JsonNumericValue("nKey", (long)nKey));
									Json_root.Add(new JsonNumericValue("nBettingButton", nBettingButton));
									// The long amount is written as a JSON string, not a number.
									Json_root.Add(new JsonStringValue("llTrytoBetMoney", llTrytoBetMoney.ToString()));

						return true;
						}

						public static uint msgid_ = 2898184197;
						public static string msgname_ = @"Poker::Room::BettingInfo_Req";

						public string strPlayerId;
						public string strGameId;
						public uint nKey;
						public int nBettingButton;
						public long llTrytoBetMoney;

			};
}
