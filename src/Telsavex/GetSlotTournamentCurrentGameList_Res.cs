/*
 * Carries a response made of a sequence key, an error code, a slot mode string, a nested
 * current-progress game list result and one optional flag, and turns it into binary or JSON. The
 * constructor creates the nested result before Init resets the scalars, so result is never null.
 * Save writes the fixed fields in order and then an optional section holding one entry tagged with
 * id 633. Load reads the same order and skips optional entries it does not know, using their type
 * bits. GetLength adds up the same pieces Save writes.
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
				public class GetSlotTournamentCurrentGameList_Res : IDarMsg
				{
					public uint seqKey;
					public uint errorcode;
					public String slotMode;
					public Odin.SlotTournament.CurrentProgressGameInfoListResult result;
					/// <summary>
					/// Sent only inside the optional section, so SaveWithoutOptional and
					/// LoadWithoutOptional leave it out of the stream.
					/// </summary>
					public bool useDisplayLimitFilter;

					public static uint msgid_ = 1779881156U;
					public static string msgname_ = "CALVOBEX::CasinoStar::GetSlotTournamentCurrentGameList_Res";
					public uint GetMessageId()
					{
						return msgid_;
					}
					public string GetMessageName()
					{
						return msgname_;
					}

					public GetSlotTournamentCurrentGameList_Res()
					{
						result = new Odin.SlotTournament.CurrentProgressGameInfoListResult();
						Init();
					}

					/// <summary>
					/// Resets only the scalar fields and leaves result untouched; Clear also
					/// empties result.
					/// </summary>
					public void Init()
					{
						seqKey = 0;
						errorcode = 0;
						slotMode = String.Empty;
						useDisplayLimitFilter = false;
					}


					public void Clear()
					{
						seqKey = 0;
						errorcode = 0;
						slotMode = String.Empty;
						result.Clear();
						useDisplayLimitFilter = false;
					}

					public IDarMsg NewInstance()
					{
						return new GetSlotTournamentCurrentGameList_Res();
					}

					/// <summary>
					/// Sums three 4-byte slots, the encoded byte count of slotMode, the nested
					/// result and the optional block; an empty slotMode adds 0, giving 12 plus
					/// result's length plus 4.
					/// </summary>
					public int GetLength()
					{
						int length = 0;
						length += 4;
						length += 4;
						length += 4;
						length += StreamHelper.defaultEncoder_.GetByteCount(slotMode);
						length += result.GetLength();
						{
							// Optional block: one count byte, a 2-byte tag, then one byte for the
							// flag.
							length += 1;
							length += 2;
							length += 1;
						}
						return length;
					}

					public bool Save(System.IO.BinaryWriter stream)
					{
						StreamHelper.Save(stream, seqKey);
						StreamHelper.Save(stream, errorcode);
						StreamHelper.Save(stream, slotMode);
						// On failure the earlier fields are already in the stream, so the writer
						// holds a partial message.
						if (!result.Save(stream)) return false;
						{
							Byte optionalDataCount = 1;
							StreamHelper.Save(stream, optionalDataCount);
							// The tag packs the field id above three low type bits: 633 << 3 | 0
							// is 5064, and type 0 tells a reader that does not know id 633 to skip
							// one byte.
							UInt16 op_msg_id = 633 << 3 | 0;
							StreamHelper.Save(stream, op_msg_id);
							StreamHelper.Save(stream, useDisplayLimitFilter);
						}
						return true;
					}
					/// <summary>
					/// Writes the same fields as Save but no optional count byte, so its output
					/// only lines up with LoadWithoutOptional.
					/// </summary>
					public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
					{
						StreamHelper.Save(stream, seqKey);
						StreamHelper.Save(stream, errorcode);
						StreamHelper.Save(stream, slotMode);
						if (!result.Save(stream)) return false;
						return true;
					}
					public bool Load(System.IO.BinaryReader stream , bool bRequareByteOrder)
					{
						if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
						if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
						if (false == StreamHelper.Load(stream, out slotMode, bRequareByteOrder)) return false;
						if (!result.Load(stream, bRequareByteOrder)) return false;
						{
							Byte optionalDataCount = 0;
							if (false == StreamHelper.Load(stream, out optionalDataCount, bRequareByteOrder)) return false;
							// A count of 0 leaves useDisplayLimitFilter at whatever value it
							// already had.
							for (uint optionalDataIndex = 0; optionalDataIndex < optionalDataCount; ++optionalDataIndex)
							{
								UInt16 op_msg_id = 0;
								if (false == StreamHelper.Load(stream, out op_msg_id , bRequareByteOrder)) return false;
								// Splits the tag back apart: 5064 >> 3 gives 633 and 5064 & 7
								// gives type 0.
								UInt16 realMessageId = (UInt16)(op_msg_id >> 3);
								UInt16 dataType = (UInt16)(op_msg_id & 0x07);
								switch (realMessageId)
								{
									case 633:
									if (false == StreamHelper.Load(stream, out useDisplayLimitFilter, bRequareByteOrder)) return false;
									break;
									default:
									// Unknown ids are skipped by width: types 0, 1, 2 and 3 skip
									// 1, 2, 4 and 8 bytes, type 4 reads an int size and skips that
									// many, and types 5 to 7 skip nothing.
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
						if (false == StreamHelper.Load(stream, out slotMode, bRequareByteOrder)) return false;
						if (!result.Load(stream, bRequareByteOrder)) return false;
						return true;
					}

					public override string ToString()
					{
						JsonObjectCollection Json_root = new JsonObjectCollection();
						// If SaveJSON fails partway, the partial object is dropped and "{}" is
						// returned.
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
						Json_root.Add(new JsonStringValue("slotMode", slotMode));
						{
							JsonObjectCollection Json = new JsonObjectCollection("result");
							if (false == result.SaveJSON(Json))
							{
								return false;
							}
							Json_root.Add(Json);
						}
						Json_root.Add(new JsonBooleanValue("useDisplayLimitFilter", useDisplayLimitFilter));
						return true;
					}

				}
			}
		}
	}
}
