/*
 * Carries a game history response: a sequence key, an error code, a 64-bit game uid and a nested
 * GetSlotTournamentGameHistResult, serialised to binary or JSON. Save writes the three scalars,
 * then the nested result with its own optional byte, then this message's zero optional count. Load
 * mirrors that order and skips unknown optional entries by their type bits. The constructor builds
 * result before Init, so result is never null; Init resets only the scalars while Clear also
 * empties result.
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
				public class GetSlotTournamentGameHist_Res : IDarMsg
				{
					public uint seqKey;
					public uint errorcode;
					public long gameUid;
					public GetSlotTournamentGameHistResult result;

					public static uint msgid_ = 3729312774U;
					public static string msgname_ = "CALVOBEX::CasinoStar::GetSlotTournamentGameHist_Res";
					public uint GetMessageId()
					{
						return msgid_;
					}
					public string GetMessageName()
					{
						return msgname_;
					}

					public GetSlotTournamentGameHist_Res()
					{
						result = new GetSlotTournamentGameHistResult();
						Init();
					}

					public void Init()
					{
						seqKey = 0;
						errorcode = 0;
						gameUid = 0;
					}


					public void Clear()
					{
						seqKey = 0;
						errorcode = 0;
						gameUid = 0;
						result.Clear();
					}

					public IDarMsg NewInstance()
					{
						return new GetSlotTournamentGameHist_Res();
					}

					/// <summary>
					/// 4 + 4 + 8 bytes for the scalars, the nested result's length, which already
					/// includes its own optional byte, and 1 for this message's optional count.
					/// </summary>
					public int GetLength()
					{
						int length = 0;
						length += 4;
						length += 4;
						length += 8;
						length += result.GetLength();
						length += 1; // optional count
						return length;
					}

					public bool Save(System.IO.BinaryWriter stream)
					{
						StreamHelper.Save(stream, seqKey);
						StreamHelper.Save(stream, errorcode);
						StreamHelper.Save(stream, gameUid);
						// result.Save ends with its own zero optional byte, so the stream ends
						// with two optional count bytes, the nested one and then this message's.
						if (!result.Save(stream)) return false;
						Byte optionalDataCount = 0;
						StreamHelper.Save(stream, optionalDataCount);
						return true;
					}
					/// <summary>
					/// Drops only this message's optional byte; the nested result still writes its
					/// own, which LoadWithoutOptional consumes through result.Load.
					/// </summary>
					public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
					{
						StreamHelper.Save(stream, seqKey);
						StreamHelper.Save(stream, errorcode);
						StreamHelper.Save(stream, gameUid);
						if (!result.Save(stream)) return false;
						return true;
					}
					public bool Load(System.IO.BinaryReader stream , bool bRequareByteOrder)
					{
						if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
						if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
						if (false == StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) return false;
						// result.Load appends to result's history list, so call Clear before
						// reusing an instance.
						if (!result.Load(stream, bRequareByteOrder)) return false;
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
									// No ids are handled here, so each optional entry is skipped:
									// types 0 to 3 skip 1, 2, 4 or 8 bytes, and type 4 skips an
									// int-sized block.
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
						if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
						if (false == StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) return false;
						if (!result.Load(stream, bRequareByteOrder)) return false;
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
						Json_root.Add(new JsonNumericValue("seqKey", seqKey));
						Json_root.Add(new JsonNumericValue("errorcode", errorcode));
						// The 64-bit uid goes into JSON as decimal text, so 42 becomes "42", while
						// seqKey and errorcode stay numeric.
						Json_root.Add(new JsonStringValue("gameUid", gameUid.ToString()));
						{
							JsonObjectCollection Json = new JsonObjectCollection("result");
							if (false == result.SaveJSON(Json))
							{
								return false;
							}
							Json_root.Add(Json);
						}
						return true;
					}

				}
			}
		}
	}
}
