/*
 * Holds one game's info and a list of per-user history entries, and writes them to and from a
 * binary stream or JSON. The binary layout is the nested gameInfo, an int count followed by that
 * many entries, then an optional section that Save writes as a zero count byte. Load reads the
 * same order, appends each entry to the list, and skips any optional entries by their type bits,
 * since no optional ids are handled here.
 */
using System;
using System.Collections.Generic;
using System.Net.Json;

namespace Telsavex
{
	namespace Quatano
	{
		namespace CALVOBEX
		{
			namespace CasinoStar
			{
				public class GetSlotTournamentGameHistResult : IDarMsg
				{
					public Odin.SlotTournament.GameInfo gameInfo;
					/// <summary>
					/// Created once in the constructor and never replaced; Load appends to it, so
					/// reusing an instance without Clear keeps earlier entries.
					/// </summary>
					public List<SlotTournamentGameUserHist> gameUserHistList;

					public static uint msgid_ = 3330774921U;
					public static string msgname_ = "CALVOBEX::CasinoStar::GetSlotTournamentGameHistResult";
					public uint GetMessageId()
					{
						return msgid_;
					}
					public string GetMessageName()
					{
						return msgname_;
					}

					public GetSlotTournamentGameHistResult()
					{
						gameInfo = new Odin.SlotTournament.GameInfo();
						gameUserHistList = new List<SlotTournamentGameUserHist>();
						Init();
					}

					/// <summary>
					/// Empty because both members are objects built in the constructor; Clear is
					/// what resets their contents.
					/// </summary>
					public void Init()
					{
					}


					public void Clear()
					{
						gameInfo.Clear();
						gameUserHistList.Clear();
					}

					public IDarMsg NewInstance()
					{
						return new GetSlotTournamentGameHistResult();
					}

					/// <summary>
					/// For example, two entries of 10 bytes each give gameInfo's length + 4 + 20 +
					/// 1.
					/// </summary>
					public int GetLength()
					{
						int length = 0;
						length += gameInfo.GetLength();
						length += 4;
						for (int i = 0; i < gameUserHistList.Count; i++)
						{
							length += gameUserHistList[i].GetLength();
						}
						length += 1; // optional count
						return length;
					}

					public bool Save(System.IO.BinaryWriter stream)
					{
						if (!gameInfo.Save(stream)) return false;
						{
							// The count is written before the entries so Load knows how many to
							// read; an empty list writes a count of 0.
							int length = gameUserHistList.Count;
							StreamHelper.Save(stream, length);
							for (int i = 0; i < length; i++)
							{
								if (!gameUserHistList[i].Save(stream)) return false;
							}
						}
						// No optional fields exist here, so the section is just a zero count byte.
						Byte optionalDataCount = 0;
						StreamHelper.Save(stream, optionalDataCount);
						return true;
					}
					/// <summary>
					/// Omits the optional count byte; pair it with LoadWithoutOptional.
					/// </summary>
					public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
					{
						if (!gameInfo.Save(stream)) return false;
						{
							int length = gameUserHistList.Count;
							StreamHelper.Save(stream, length);
							for (int i = 0; i < length; i++)
							{
								if (!gameUserHistList[i].Save(stream)) return false;
							}
						}
						return true;
					}
					public bool Load(System.IO.BinaryReader stream , bool bRequareByteOrder)
					{
						if (!gameInfo.Load(stream, bRequareByteOrder)) return false;
						{
							int length = 0;
							if (false == StreamHelper.Load(stream, out length, bRequareByteOrder)) return false;
							// A zero or negative count reads no entries.
							for (int i = 0; i < length; i++)
							{
								SlotTournamentGameUserHist val = new SlotTournamentGameUserHist();
								// A failed entry is not added, but entries loaded before it stay
								// in the list.
								if (!val.Load(stream, bRequareByteOrder)) return false;
								gameUserHistList.Add(val);
							}
						}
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
									// Every tag falls to default here: types 0 to 3 skip 1, 2, 4
									// or 8 bytes, type 4 skips an int-sized block, and other types
									// skip nothing.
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
						if (!gameInfo.Load(stream, bRequareByteOrder)) return false;
						{
							int length = 0;
							if (false == StreamHelper.Load(stream, out length, bRequareByteOrder)) return false;
							for (int i = 0; i < length; i++)
							{
								SlotTournamentGameUserHist val = new SlotTournamentGameUserHist();
								if (!val.Load(stream, bRequareByteOrder)) return false;
								gameUserHistList.Add(val);
							}
						}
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
						{
							JsonObjectCollection Json = new JsonObjectCollection("gameInfo");
							if (false == gameInfo.SaveJSON(Json))
							{
								return false;
							}
							Json_root.Add(Json);
						}
						{
							// Each entry becomes an unnamed object inside the gameUserHistList
							// array; one failing entry makes the whole call return false before
							// the array is added.
							JsonArrayCollection Json = new JsonArrayCollection("gameUserHistList");
							for (int i = 0; i < gameUserHistList.Count; i++)
							{
								JsonObjectCollection Json2 = new JsonObjectCollection();
								if (false == gameUserHistList[i].SaveJSON(Json2))
								{
									return false;
								}
								Json.Add(Json2);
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
