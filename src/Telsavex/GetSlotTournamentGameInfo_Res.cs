/*
 * Carries a game info response: a sequence key, an error code, a 64-bit game uid and a nested
 * GameInfo, with binary and JSON forms. Save writes the scalars in declaration order, then the
 * nested info, then an optional count of zero. Load reads the same order and skips any optional
 * entries it finds. The constructor creates info before Init, so Init resets only the scalars
 * while Clear also clears info.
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
				public class GetSlotTournamentGameInfo_Res : IDarMsg
				{
					public uint seqKey;
					public uint errorcode;
					public long gameUid;
					public Odin.SlotTournament.GameInfo info;

					public static uint msgid_ = 2891650716U;
					public static string msgname_ = "CALVOBEX::CasinoStar::GetSlotTournamentGameInfo_Res";
					public uint GetMessageId()
					{
						return msgid_;
					}
					public string GetMessageName()
					{
						return msgname_;
					}

					public GetSlotTournamentGameInfo_Res()
					{
						info = new Odin.SlotTournament.GameInfo();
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
						info.Clear();
					}

					public IDarMsg NewInstance()
					{
						return new GetSlotTournamentGameInfo_Res();
					}

					/// <summary>
					/// The fixed part is 4 + 4 + 8 = 16 bytes, plus info's length, plus 1 for the
					/// optional count.
					/// </summary>
					public int GetLength()
					{
						int length = 0;
						length += 4;
						length += 4;
						length += 8;
						length += info.GetLength();
						length += 1; // optional count
						return length;
					}

					public bool Save(System.IO.BinaryWriter stream)
					{
						StreamHelper.Save(stream, seqKey);
						StreamHelper.Save(stream, errorcode);
						StreamHelper.Save(stream, gameUid);
						// If info fails to save, the scalars are already written and the caller
						// gets false with a partial message.
						if (!info.Save(stream)) return false;
						Byte optionalDataCount = 0;
						StreamHelper.Save(stream, optionalDataCount);
						return true;
					}
					/// <summary>
					/// Leaves out the optional count byte, so only LoadWithoutOptional reads this
					/// output correctly.
					/// </summary>
					public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
					{
						StreamHelper.Save(stream, seqKey);
						StreamHelper.Save(stream, errorcode);
						StreamHelper.Save(stream, gameUid);
						if (!info.Save(stream)) return false;
						return true;
					}
					public bool Load(System.IO.BinaryReader stream , bool bRequareByteOrder)
					{
						if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
						if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
						if (false == StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) return false;
						if (!info.Load(stream, bRequareByteOrder)) return false;
						{
							Byte optionalDataCount = 0;
							if (false == StreamHelper.Load(stream, out optionalDataCount, bRequareByteOrder)) return false;
							// The count is one byte, so at most 255 optional entries are walked.
							for (uint optionalDataIndex = 0; optionalDataIndex < optionalDataCount; ++optionalDataIndex)
							{
								UInt16 op_msg_id = 0;
								if (false == StreamHelper.Load(stream, out op_msg_id , bRequareByteOrder)) return false;
								// The tag's upper bits are the field id and its low three bits the
								// encoding type.
								UInt16 realMessageId = (UInt16)(op_msg_id >> 3);
								UInt16 dataType = (UInt16)(op_msg_id & 0x07);
								switch (realMessageId)
								{
									// Only default exists, so every entry is skipped: types 0 to 3
									// skip 1, 2, 4 or 8 bytes, type 4 reads an int size and skips
									// that many, and types 5 to 7 skip nothing.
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
					/// <summary>
					/// Stops after info without reading a count byte; the stream must come from
					/// SaveWithoutOptional.
					/// </summary>
					public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
					{
						if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
						if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
						if (false == StreamHelper.Load(stream, out gameUid, bRequareByteOrder)) return false;
						if (!info.Load(stream, bRequareByteOrder)) return false;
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
						// gameUid is written as text, so 42 appears as "42" rather than as a JSON
						// number.
						Json_root.Add(new JsonStringValue("gameUid", gameUid.ToString()));
						{
							JsonObjectCollection Json = new JsonObjectCollection("info");
							if (false == info.SaveJSON(Json))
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
