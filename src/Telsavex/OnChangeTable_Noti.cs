/*
 * Holds a before and an after table record as an IDarMsg that can be saved to a binary stream,
 * loaded back and shown as JSON. The binary layout is the before record, the after record and then
 * an optional-entry count, which Save always writes as zero. Load consumes that count and skips
 * whatever optional entries it announces. SaveWithoutOptional and LoadWithoutOptional leave out
 * the count and only match each other, and ToString uses SaveJSON.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.HostManager;

namespace Telsavex
{
	namespace Quatano
	{
		namespace ESS
		{
			namespace HostManager
			{

				/// \brief ESS::HostManager::OnChangeTable_Noti
				/// \~korean ESS::HostManager::OnChangeTable_Noti
				public class OnChangeTable_Noti : IDarMsg
				{
					/// <summary>
					/// These two records come from the field initializers, and Clear and Load
					/// operate on these same instances.
					/// </summary>
					public Telsavex.Quatano.Odin.HostManager.TableInfo beforeTableInfo = new Telsavex.Quatano.Odin.HostManager.TableInfo();
					public Telsavex.Quatano.Odin.HostManager.TableInfo afterTableInfo = new Telsavex.Quatano.Odin.HostManager.TableInfo();
					public OnChangeTable_Noti()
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
					/// <summary>
					/// Has nothing to reset, since both fields are nested records built by their
					/// initializers.
					/// </summary>
					public void Init()
					{
					}
					/// <summary>
					/// Empties both records without replacing them.
					/// </summary>
					public void Clear()
					{
						beforeTableInfo.Clear();
						afterTableInfo.Clear();
					}
					public IDarMsg NewInstance()
					{
						return new Telsavex.Quatano.ESS.HostManager.OnChangeTable_Noti();
					}
					/// <summary>
					/// Adds the two record lengths and one byte for the optional count. That byte
					/// is absent from SaveWithoutOptional output.
					/// </summary>
					public int GetLength()
					{
						int Length = (int)0;
						Length += (int)beforeTableInfo.GetLength(); // TableInfo 
						Length += (int)afterTableInfo.GetLength(); // TableInfo 
						Length += (int)sizeof(byte);	// optional indicator count
						return Length;
					}
					/// <summary>
					/// Stops with false at the first record that fails, leaving partial bytes in
					/// the stream.
					/// </summary>
					public bool Save(BinaryWriter stream)
					{
						if (beforeTableInfo.Save(stream) == false) 
						{
							return false;
						}
						if (afterTableInfo.Save(stream) == false) 
						{
							return false;
						}
						// Always zero, because this message defines no optional entries.
						byte optionalCount = (byte)(0);
						StreamHelper.Save(stream, optionalCount);

						return true;
					}
					/// <summary>
					/// Writes no count byte, so the data must be read back with
					/// LoadWithoutOptional.
					/// </summary>
					public bool SaveWithoutOptional(BinaryWriter stream)
					{
						if (beforeTableInfo.Save(stream) == false) 
						{
							return false;
						}
						if (afterTableInfo.Save(stream) == false) 
						{
							return false;
						}

						return true;
					}
					/// <summary>
					/// Reads the before record, then the after record, then the count. On failure,
					/// a record already read keeps its new contents.
					/// </summary>
					public bool Load(BinaryReader stream, bool bRequareByteOrder)
					{
						if (beforeTableInfo.Load(stream, bRequareByteOrder) == false)
						{
							return false;
						}
						if (afterTableInfo.Load(stream, bRequareByteOrder) == false)
						{
							return false;
						}
						byte optionalCount;
						if (StreamHelper.Load(stream, out optionalCount, bRequareByteOrder) == false)
						{
							return false;
						}
						// A one-byte count allows at most 255 optional entries to be skipped.
						for (uint i = 0; i < optionalCount; ++i)
						{
							ushort optionalbitHeader;
							if (StreamHelper.Load(stream, out optionalbitHeader, bRequareByteOrder) == false)
							{
								return false;
							}
							// Low three bits of 0, 1, 2 or 3 skip 1, 2, 4 or 8 bytes. For example,
							// a header of 0x0010 gives 0x0010 & 7 = 0, so 1 byte is skipped.
							ushort optionalType = (ushort)(optionalbitHeader & 7);	// and 00000111
							if (optionalType == 0)
							{
								StreamHelper.Skip(stream, 1);
							}
							else if (optionalType == 1)
							{
								StreamHelper.Skip(stream, 2);
							}
							else if (optionalType == 2)
							{
								StreamHelper.Skip(stream, 4);
							}
							else if (optionalType == 3)
							{
								StreamHelper.Skip(stream, 8);
							}
							else if (optionalType == 4)
							{
								// Type 4 is followed by a 4-byte length to skip. Types 5 to 7
								// consume only the header.
								int skipSize;
								if (StreamHelper.Load(stream, out skipSize, bRequareByteOrder) == false)
								{
									return false;
								}
								StreamHelper.Skip(stream, skipSize);
							}
						}//for

						return true;
					}
					/// <summary>
					/// Reads only the two records, matching SaveWithoutOptional.
					/// </summary>
					public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
					{
						if (beforeTableInfo.Load(stream, bRequareByteOrder) == false)
						{
							return false;
						}
						if (afterTableInfo.Load(stream, bRequareByteOrder) == false)
						{
							return false;
						}

						return true;
					}
					/// <summary>
					/// Gives "{}" whenever either record fails to produce JSON.
					/// </summary>
					public override string ToString()
					{
						JsonObjectCollection Json_root = new JsonObjectCollection();
						if (SaveJSON(Json_root) == false)
							return "{}";

						return Json_root.ToString();
					}
					/// <summary>
					/// Nests each record under its field name. An earlier child stays in Json_root
					/// if a later one fails.
					/// </summary>
					public bool SaveJSON(JsonObjectCollection Json_root)
					{
						JsonObjectCollection Json_beforeTableInfo = new JsonObjectCollection("beforeTableInfo");
						if (beforeTableInfo.SaveJSON(Json_beforeTableInfo) == false)
							return false;
						Json_root.Add(Json_beforeTableInfo);

						JsonObjectCollection Json_afterTableInfo = new JsonObjectCollection("afterTableInfo");
						if (afterTableInfo.SaveJSON(Json_afterTableInfo) == false)
							return false;
						Json_root.Add(Json_afterTableInfo);



						return true;
					}



					/// <summary>
					/// Shared by all instances through GetMessageId.
					/// </summary>
					public static uint msgid_ = 1509098246;
					public static string msgname_ = "ESS::HostManager::OnChangeTable_Noti";
				}//class OnChangeTable_Noti
			}//namespace HostManager
		}//namespace ESS
	}//namespace Quatano
}//namespace Telsavex
