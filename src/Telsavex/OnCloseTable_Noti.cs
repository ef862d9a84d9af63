/*
 * Carries one table record as an IDarMsg that can be written to a binary stream, read back and
 * rendered as JSON. Save writes the record followed by an optional-entry count that it always
 * writes as zero, and Load reads the record and then skips any optional entries the count
 * announces. The WithoutOptional pair leaves out the count byte and must be used on both ends, and
 * ToString uses SaveJSON.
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

				/// \brief ESS::HostManager::OnCloseTable_Noti
				/// \~korean ESS::HostManager::OnCloseTable_Noti
				public class OnCloseTable_Noti : IDarMsg
				{
					/// <summary>
					/// The record is created with the object, and Clear and Load work on this same
					/// instance.
					/// </summary>
					public Telsavex.Quatano.Odin.HostManager.TableInfo tableInfo = new Telsavex.Quatano.Odin.HostManager.TableInfo();
					public OnCloseTable_Noti()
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
					/// Has nothing to set, because the single field is a nested record built by its
					/// initializer.
					/// </summary>
					public void Init()
					{
					}
					/// <summary>
					/// Resets the record's contents in place.
					/// </summary>
					public void Clear()
					{
						tableInfo.Clear();
					}
					public IDarMsg NewInstance()
					{
						return new Telsavex.Quatano.ESS.HostManager.OnCloseTable_Noti();
					}
					/// <summary>
					/// Adds the record's length and one byte for the count, so the result is one
					/// byte more than SaveWithoutOptional writes.
					/// </summary>
					public int GetLength()
					{
						int Length = (int)0;
						Length += (int)tableInfo.GetLength(); // TableInfo 
						Length += (int)sizeof(byte);	// optional indicator count
						return Length;
					}
					public bool Save(BinaryWriter stream)
					{
						if (tableInfo.Save(stream) == false) 
						{
							return false;
						}
						// The count is always zero here.
						byte optionalCount = (byte)(0);
						StreamHelper.Save(stream, optionalCount);

						return true;
					}
					/// <summary>
					/// Leaves out the count byte, so only LoadWithoutOptional reads this correctly.
					/// </summary>
					public bool SaveWithoutOptional(BinaryWriter stream)
					{
						if (tableInfo.Save(stream) == false) 
						{
							return false;
						}

						return true;
					}
					/// <summary>
					/// After the record, reads the one-byte count and then skips that many optional
					/// entries.
					/// </summary>
					public bool Load(BinaryReader stream, bool bRequareByteOrder)
					{
						if (tableInfo.Load(stream, bRequareByteOrder) == false)
						{
							return false;
						}
						byte optionalCount;
						if (StreamHelper.Load(stream, out optionalCount, bRequareByteOrder) == false)
						{
							return false;
						}
						// Each entry is a 16-bit header followed by a payload whose size comes
						// from the header.
						for (uint i = 0; i < optionalCount; ++i)
						{
							ushort optionalbitHeader;
							if (StreamHelper.Load(stream, out optionalbitHeader, bRequareByteOrder) == false)
							{
								return false;
							}
							// Types 0 to 3 skip 1, 2, 4 or 8 bytes. For example, 0x001B & 7 = 3
							// gives 8.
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
								// Type 4 skips a length given by a 4-byte int. Types 5 to 7 skip
								// nothing past the header.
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
					/// Reads the record alone, matching SaveWithoutOptional.
					/// </summary>
					public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
					{
						if (tableInfo.Load(stream, bRequareByteOrder) == false)
						{
							return false;
						}

						return true;
					}
					/// <summary>
					/// Returns "{}" if the record fails to produce JSON.
					/// </summary>
					public override string ToString()
					{
						JsonObjectCollection Json_root = new JsonObjectCollection();
						if (SaveJSON(Json_root) == false)
							return "{}";

						return Json_root.ToString();
					}
					/// <summary>
					/// Adds the record as a child object named tableInfo.
					/// </summary>
					public bool SaveJSON(JsonObjectCollection Json_root)
					{
						JsonObjectCollection Json_tableInfo = new JsonObjectCollection("tableInfo");
						if (tableInfo.SaveJSON(Json_tableInfo) == false)
							return false;
						Json_root.Add(Json_tableInfo);



						return true;
					}



					/// <summary>
					/// GetMessageId returns this value for every instance.
					/// </summary>
					public static uint msgid_ = 2154738071;
					public static string msgname_ = "ESS::HostManager::OnCloseTable_Noti";
				}//class OnCloseTable_Noti
			}//namespace HostManager
		}//namespace ESS
	}//namespace Quatano
}//namespace Telsavex
