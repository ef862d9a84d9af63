/*
 * Carries a request for a page of a user's game history: a sequence key, a nested user key, a
 * start index and a count, with binary and JSON forms. Save writes seqKey, userKey, startIndex and
 * getCnt in that order and then a zero optional count; Load reads the same order and skips
 * optional entries. The constructor builds userKey before Init, and Init leaves it alone while
 * Clear resets it.
 */
using System;
using System.Net.Json;

namespace Telsavex
{
	namespace Quatano
	{
		namespace CALVOBEX
		{
			namespace CasinoStar
			{
				public class GetSlotTournamentUserGameHistList_Req : IDarMsg
				{
					public uint seqKey;
					public Odin.UserManager.UserKey userKey;
					/// <summary>
					/// Both are signed ints passed through unchecked; neither Save nor Load rejects
					/// negative values.
					/// </summary>
					public int startIndex;
					public int getCnt;

					public static uint msgid_ = 3758644778U;
					public static string msgname_ = "CALVOBEX::CasinoStar::GetSlotTournamentUserGameHistList_Req";
					public uint GetMessageId()
					{
						return msgid_;
					}
					public string GetMessageName()
					{
						return msgname_;
					}

					public GetSlotTournamentUserGameHistList_Req()
					{
						userKey = new Odin.UserManager.UserKey();
						Init();
					}

					public void Init()
					{
						seqKey = 0;
						startIndex = 0;
						getCnt = 0;
					}


					public void Clear()
					{
						seqKey = 0;
						userKey.Clear();
						startIndex = 0;
						getCnt = 0;
					}

					public IDarMsg NewInstance()
					{
						return new GetSlotTournamentUserGameHistList_Req();
					}

					/// <summary>
					/// 4 for seqKey, the user key's length, 4 each for startIndex and getCnt, and 1
					/// for the optional count; a 10-byte key gives 23.
					/// </summary>
					public int GetLength()
					{
						int length = 0;
						length += 4;
						length += userKey.GetLength();
						length += 4;
						length += 4;
						length += 1; // optional count
						return length;
					}

					public bool Save(System.IO.BinaryWriter stream)
					{
						StreamHelper.Save(stream, seqKey);
						// seqKey is already written when this fails, leaving a partial message.
						if (!userKey.Save(stream)) return false;
						StreamHelper.Save(stream, startIndex);
						StreamHelper.Save(stream, getCnt);
						Byte optionalDataCount = 0;
						StreamHelper.Save(stream, optionalDataCount);
						return true;
					}
					/// <summary>
					/// Writes no optional count byte; read its output with LoadWithoutOptional.
					/// </summary>
					public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
					{
						StreamHelper.Save(stream, seqKey);
						if (!userKey.Save(stream)) return false;
						StreamHelper.Save(stream, startIndex);
						StreamHelper.Save(stream, getCnt);
						return true;
					}
					public bool Load(System.IO.BinaryReader stream , bool bRequareByteOrder)
					{
						if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
						// Fields must be read in the order Save wrote them; swapping startIndex
						// and getCnt here would silently exchange the two values.
						if (!userKey.Load(stream, bRequareByteOrder)) return false;
						if (false == StreamHelper.Load(stream, out startIndex, bRequareByteOrder)) return false;
						if (false == StreamHelper.Load(stream, out getCnt, bRequareByteOrder)) return false;
						{
							Byte optionalDataCount = 0;
							if (false == StreamHelper.Load(stream, out optionalDataCount, bRequareByteOrder)) return false;
							for (uint optionalDataIndex = 0; optionalDataIndex < optionalDataCount; ++optionalDataIndex)
							{
								UInt16 op_msg_id = 0;
								if (false == StreamHelper.Load(stream, out op_msg_id , bRequareByteOrder)) return false;
								UInt16 realMessageId = (UInt16)(op_msg_id >> 3);
								UInt16 dataType = (UInt16)(op_msg_id & 0x07);
								switch (realMessageId)
								{
									// Every entry is skipped: types 0 to 3 skip 1, 2, 4 or 8
									// bytes, type 4 reads an int size and skips that many, and
									// types 5 to 7 skip nothing.
									default:
									if (dataType == 0)
									StreamHelper.Skip(stream, 1);
									else if (dataType == 1)
									StreamHelper.Skip(stream, 2);
									else if (dataType == 2)
									StreamHelper.Skip(stream, 4);
									else if (dataType == 3)
									StreamHelper.Skip(stream, 8);
									else if (dataType == 4)
									{
										int size = 0;
										if (false == StreamHelper.Load(stream, out size, bRequareByteOrder)) return false;
										StreamHelper.Skip(stream, size);
									}
									break;
								}
							}
						}
						return true;
					}
					public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
					{
						if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
						if (!userKey.Load(stream, bRequareByteOrder)) return false;
						if (false == StreamHelper.Load(stream, out startIndex, bRequareByteOrder)) return false;
						if (false == StreamHelper.Load(stream, out getCnt, bRequareByteOrder)) return false;
						return true;
					}

					public override string ToString()
					{
						JsonObjectCollection Json_root = new JsonObjectCollection();
						if (false == SaveJSON(Json_root) )
						{
							return "{}";
						}

						return Json_root.ToString();
					}

					public bool SaveJSON(JsonObjectCollection Json_root)
					{
						// startIndex and getCnt go out as JSON numbers, and userKey as a nested
						// object named userKey; a failing userKey leaves only seqKey in Json_root.
						Json_root.Add(new JsonNumericValue("seqKey", seqKey));
						{
							JsonObjectCollection Json = new JsonObjectCollection("userKey");
							if (false == userKey.SaveJSON(Json))
							{
								return false;
							}
							Json_root.Add(Json);
						}
						Json_root.Add(new JsonNumericValue("startIndex", startIndex));
						Json_root.Add(new JsonNumericValue("getCnt", getCnt));
						return true;
					}

				}
			}
		}
	}
}
