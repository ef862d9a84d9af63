/*
 * Carries two table records, one before and one after, as an IDarMsg that is written to a binary
 * stream, read back and shown as JSON. Save writes the before record, then the after record, then
 * an optional-entry count that it always writes as zero. Load reads them in that order and skips
 * any optional entries after the count. The WithoutOptional pair leaves out the count byte and
 * must be used together, and ToString builds its text through SaveJSON.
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

				/// \brief ESS::HostManager::OnChangeTableReserve_Noti
				/// \~korean ESS::HostManager::OnChangeTableReserve_Noti
				public class OnChangeTableReserve_Noti : IDarMsg
				{
					/// <summary>
					/// Both records are created with the object and reused by Clear and Load, never
					/// replaced.
					/// </summary>
					public Telsavex.Quatano.Odin.HostManager.TableInfo beforeTableInfo = new Telsavex.Quatano.Odin.HostManager.TableInfo();
					public Telsavex.Quatano.Odin.HostManager.TableInfo afterTableInfo = new Telsavex.Quatano.Odin.HostManager.TableInfo();
					public OnChangeTableReserve_Noti()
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
					/// There is nothing to set here, because the only fields are the nested
					/// records, which their initializers create.
					/// </summary>
					public void Init()
					{
					}
					/// <summary>
					/// Clears the contents of both records in place.
					/// </summary>
					public void Clear()
					{
						beforeTableInfo.Clear();
						afterTableInfo.Clear();
					}
					public IDarMsg NewInstance()
					{
						return new Telsavex.Quatano.ESS.HostManager.OnChangeTableReserve_Noti();
					}
					/// <summary>
					/// The result is the two record lengths plus one count byte, which matches Save
					/// but is one byte more than SaveWithoutOptional writes.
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
					/// If the before record fails to save, the after record is never written.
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
						// No optional entries exist, so the count is zero.
						byte optionalCount = (byte)(0);
						StreamHelper.Save(stream, optionalCount);

						return true;
					}
					/// <summary>
					/// Without the count byte this output can only be read by LoadWithoutOptional.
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
					/// Reads the records in save order, so the after record's bytes must follow the
					/// before record's bytes directly.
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
						// Skips up to 255 optional entries, each a 16-bit header followed by a
						// payload.
						for (uint i = 0; i < optionalCount; ++i)
						{
							ushort optionalbitHeader;
							if (StreamHelper.Load(stream, out optionalbitHeader, bRequareByteOrder) == false)
							{
								return false;
							}
							// Low bits 0 to 3 skip 1, 2, 4 or 8 bytes. For example, a header of
							// 0x0009 gives 0x0009 & 7 = 1, so 2 bytes are skipped.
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
								// Type 4 skips the number of bytes given in a 4-byte int, and
								// types 5 to 7 consume only their header.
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
					/// Reads both records and no count byte, matching SaveWithoutOptional.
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
					/// Returns "{}" if either record fails to produce JSON.
					/// </summary>
					public override string ToString()
					{
						JsonObjectCollection Json_root = new JsonObjectCollection();
						if (SaveJSON(Json_root) == false)
							return "{}";

						return Json_root.ToString();
					}
					/// <summary>
					/// Each record becomes a named child object. If the after record fails, the
					/// before record is already in Json_root.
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
					/// GetMessageId returns this value for every instance.
					/// </summary>
					public static uint msgid_ = 26546722;
					public static string msgname_ = "ESS::HostManager::OnChangeTableReserve_Noti";
				}//class OnChangeTableReserve_Noti
			}//namespace HostManager
		}//namespace ESS
	}//namespace Quatano
}//namespace Telsavex
