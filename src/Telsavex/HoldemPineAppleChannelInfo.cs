/*
 * Holds a pineapple-variant channel record (a code, a name, four nested info records and four
 * numeric settings) as an IDarMsg that is saved to and loaded from a binary stream and shown as
 * JSON. Save and Load follow one fixed field order, which sets the byte layout. Save appends an
 * optional-entry count that it always writes as zero, and Load reads that count and skips the
 * entries it announces. SaveWithoutOptional and LoadWithoutOptional leave out the count and only
 * work as a pair. GetLength predicts Save's byte count, and ToString uses SaveJSON.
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
				/// \brief ESS::HostManager::HoldemPineAppleChannelInfo
				/// \~korean ESS::HostManager::HoldemPineAppleChannelInfo
				public class HoldemPineAppleChannelInfo : IDarMsg
				{
					public int channelCode;
					public string channelName;
					/// <summary>
					/// These nested records exist from construction onward. This class never swaps
					/// them out, and Clear and Load act on the same instances.
					/// </summary>
					public Telsavex.Quatano.Odin.HostManager.StakeInfo Stakes = new Telsavex.Quatano.Odin.HostManager.StakeInfo();
					public Telsavex.Quatano.Odin.HostManager.BuyInInfo BuyIn = new Telsavex.Quatano.Odin.HostManager.BuyInInfo();
					public Telsavex.Quatano.Odin.HostManager.DepositInfo Deposit = new Telsavex.Quatano.Odin.HostManager.DepositInfo();
					public Telsavex.Quatano.Odin.HostManager.RecommendDepositInfo RecommendDeposit = new Telsavex.Quatano.Odin.HostManager.RecommendDepositInfo();
					/// <summary>
					/// Goes into JSON as a number, while the two long fields below go in as
					/// strings.
					/// </summary>
					public double shareRate;
					/// <summary>
					/// Each long field takes 8 bytes in the binary layout.
					/// </summary>
					public long jackPotResetMoney;
					public long minBankroll;
					public int createPolicy;
					public HoldemPineAppleChannelInfo()
					{
						// The nested records come from the field initializers before this call, so
						// Init leaves them alone.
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
					/// Sets the scalar fields and the name back to zero or empty, but leaves the
					/// nested records as they are.
					/// </summary>
					public void Init()
					{
						channelCode = (int)(0);
						channelName = string.Empty;
						shareRate = (double)(0);
						jackPotResetMoney = (long)(0);
						minBankroll = (long)(0);
						createPolicy = (int)(0);
					}
					/// <summary>
					/// Also clears each nested record, which Init does not, so the whole object is
					/// reset.
					/// </summary>
					public void Clear()
					{
						channelCode = (int)(0);
						channelName = string.Empty;
						Stakes.Clear();
						BuyIn.Clear();
						Deposit.Clear();
						RecommendDeposit.Clear();
						shareRate = (double)(0);
						jackPotResetMoney = (long)(0);
						minBankroll = (long)(0);
						createPolicy = (int)(0);
					}
					/// <summary>
					/// Returns a new default instance of this type to a caller that only holds the
					/// IDarMsg interface.
					/// </summary>
					public IDarMsg NewInstance()
					{
						return new Telsavex.Quatano.ESS.HostManager.HoldemPineAppleChannelInfo();
					}
					/// <summary>
					/// Adds up field sizes in Save's order. The name counts as a 4-byte int plus
					/// the bytes StreamHelper.defaultEncoder_ gives it: a name of 3 encoded bytes
					/// adds 7, so the fixed part is 4 + 7 + 8 + 8 + 8 + 4 + 1 = 40, before the four
					/// nested lengths.
					/// </summary>
					public int GetLength()
					{
						int Length = (int)0;
						Length += (int)sizeof(int); //channelCode
						Length += (int)sizeof(int) + (int)StreamHelper.defaultEncoder_.GetByteCount(channelName);//channelName
						Length += (int)Stakes.GetLength(); // StakeInfo 
						Length += (int)BuyIn.GetLength(); // BuyInInfo 
						Length += (int)Deposit.GetLength(); // DepositInfo 
						Length += (int)RecommendDeposit.GetLength(); // RecommendDepositInfo 
						Length += (int)sizeof(double); // shareRate 
						Length += (int)sizeof(long); // jackPotResetMoney 
						Length += (int)sizeof(long); // minBankroll 
						Length += (int)sizeof(int); // createPolicy 
						// This byte matches the count that Save writes, so SaveWithoutOptional
						// output is one byte shorter than this length.
						Length += (int)sizeof(byte);	// optional indicator count
						return Length;
					}
					/// <summary>
					/// Field order here must match Load. If a nested record's Save returns false,
					/// this returns false straight away and leaves partial output in the stream.
					/// </summary>
					public bool Save(BinaryWriter stream)
					{
						StreamHelper.Save(stream, channelCode);
						StreamHelper.Save(stream, channelName);
						if (Stakes.Save(stream) == false) 
						{
							return false;
						}
						if (BuyIn.Save(stream) == false) 
						{
							return false;
						}
						if (Deposit.Save(stream) == false) 
						{
							return false;
						}
						if (RecommendDeposit.Save(stream) == false) 
						{
							return false;
						}
						StreamHelper.Save(stream, shareRate);
						StreamHelper.Save(stream, jackPotResetMoney);
						StreamHelper.Save(stream, minBankroll);
						StreamHelper.Save(stream, createPolicy);
						// The count is written as zero, because no optional entries exist in this
						// message.
						byte optionalCount = (byte)(0);
						StreamHelper.Save(stream, optionalCount);

						return true;
					}
					/// <summary>
					/// Uses Save's layout minus the count byte. Only LoadWithoutOptional reads this
					/// correctly.
					/// </summary>
					public bool SaveWithoutOptional(BinaryWriter stream)
					{
						StreamHelper.Save(stream, channelCode);
						StreamHelper.Save(stream, channelName);
						if (Stakes.Save(stream) == false) 
						{
							return false;
						}
						if (BuyIn.Save(stream) == false) 
						{
							return false;
						}
						if (Deposit.Save(stream) == false) 
						{
							return false;
						}
						if (RecommendDeposit.Save(stream) == false) 
						{
							return false;
						}
						StreamHelper.Save(stream, shareRate);
						StreamHelper.Save(stream, jackPotResetMoney);
						StreamHelper.Save(stream, minBankroll);
						StreamHelper.Save(stream, createPolicy);

						return true;
					}
					/// <summary>
					/// Overwrites the fields one by one in Save's order. A false return can leave
					/// some fields already replaced, and bRequareByteOrder is handed to every read.
					/// </summary>
					public bool Load(BinaryReader stream, bool bRequareByteOrder)
					{
						if (StreamHelper.Load(stream, out channelCode, bRequareByteOrder) == false)
						{
							return false;
						}
						if (StreamHelper.Load(stream, out channelName, bRequareByteOrder) == false)
						{
							return false;
						}
						if (Stakes.Load(stream, bRequareByteOrder) == false)
						{
							return false;
						}
						if (BuyIn.Load(stream, bRequareByteOrder) == false)
						{
							return false;
						}
						if (Deposit.Load(stream, bRequareByteOrder) == false)
						{
							return false;
						}
						if (RecommendDeposit.Load(stream, bRequareByteOrder) == false)
						{
							return false;
						}
						if (StreamHelper.Load(stream, out shareRate, bRequareByteOrder) == false)
						{
							return false;
						}
						if (StreamHelper.Load(stream, out jackPotResetMoney, bRequareByteOrder) == false)
						{
							return false;
						}
						if (StreamHelper.Load(stream, out minBankroll, bRequareByteOrder) == false)
						{
							return false;
						}
						if (StreamHelper.Load(stream, out createPolicy, bRequareByteOrder) == false)
						{
							return false;
						}
						byte optionalCount;
						if (StreamHelper.Load(stream, out optionalCount, bRequareByteOrder) == false)
						{
							return false;
						}
						// The count is a single byte, so at most 255 optional entries are stepped
						// over, each as a header followed by its payload.
						for (uint i = 0; i < optionalCount; ++i)
						{
							ushort optionalbitHeader;
							if (StreamHelper.Load(stream, out optionalbitHeader, bRequareByteOrder) == false)
							{
								return false;
							}
							// The header's low three bits pick the payload length: 0 means 1 byte,
							// 1 means 2, 2 means 4 and 3 means 8. For a header of 0x0012, 0x0012 &
							// 7 = 2, so 4 bytes are skipped.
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
								// Type 4 reads a 4-byte int and skips that many bytes. Types 5, 6
								// and 7 fall through every branch, so only the header is consumed.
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
					/// Reads exactly the fields that SaveWithoutOptional writes, with no count byte
					/// afterward.
					/// </summary>
					public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
					{
						if (StreamHelper.Load(stream, out channelCode, bRequareByteOrder) == false)
						{
							return false;
						}
						if (StreamHelper.Load(stream, out channelName, bRequareByteOrder) == false)
						{
							return false;
						}
						if (Stakes.Load(stream, bRequareByteOrder) == false)
						{
							return false;
						}
						if (BuyIn.Load(stream, bRequareByteOrder) == false)
						{
							return false;
						}
						if (Deposit.Load(stream, bRequareByteOrder) == false)
						{
							return false;
						}
						if (RecommendDeposit.Load(stream, bRequareByteOrder) == false)
						{
							return false;
						}
						if (StreamHelper.Load(stream, out shareRate, bRequareByteOrder) == false)
						{
							return false;
						}
						if (StreamHelper.Load(stream, out jackPotResetMoney, bRequareByteOrder) == false)
						{
							return false;
						}
						if (StreamHelper.Load(stream, out minBankroll, bRequareByteOrder) == false)
						{
							return false;
						}
						if (StreamHelper.Load(stream, out createPolicy, bRequareByteOrder) == false)
						{
							return false;
						}

						return true;
					}
					/// <summary>
					/// Returns "{}" when SaveJSON fails, and whatever it had built so far is
					/// discarded.
					/// </summary>
					public override string ToString()
					{
						JsonObjectCollection Json_root = new JsonObjectCollection();
						if (SaveJSON(Json_root) == false)
							return "{}";

						return Json_root.ToString();
					}
					/// <summary>
					/// Adds the fields under their own names, with nested records as named child
					/// objects. It returns false at the first nested failure, and earlier additions
					/// stay in Json_root.
					/// </summary>
					public bool SaveJSON(JsonObjectCollection Json_root)
					{
						Json_root.Add(new JsonNumericValue("channelCode", channelCode));
						Json_root.Add(new JsonStringValue("channelName", channelName));

						JsonObjectCollection Json_Stakes = new JsonObjectCollection("Stakes");
						if (Stakes.SaveJSON(Json_Stakes) == false)
							return false;
						Json_root.Add(Json_Stakes);

						JsonObjectCollection Json_BuyIn = new JsonObjectCollection("BuyIn");
						if (BuyIn.SaveJSON(Json_BuyIn) == false)
							return false;
						Json_root.Add(Json_BuyIn);

						JsonObjectCollection Json_Deposit = new JsonObjectCollection("Deposit");
						if (Deposit.SaveJSON(Json_Deposit) == false)
							return false;
						Json_root.Add(Json_Deposit);

						JsonObjectCollection Json_RecommendDeposit = new JsonObjectCollection("RecommendDeposit");
						if (RecommendDeposit.SaveJSON(Json_RecommendDeposit) == false)
							return false;
						Json_root.Add(Json_RecommendDeposit);

						Json_root.Add(new JsonNumericValue("shareRate", shareRate));
						// The long fields become JSON strings, not JSON numbers.
						Json_root.Add(new JsonStringValue("jackPotResetMoney", jackPotResetMoney.ToString()));
						Json_root.Add(new JsonStringValue("minBankroll", minBankroll.ToString()));
						Json_root.Add(new JsonNumericValue("createPolicy", createPolicy));

						return true;
					}



					/// <summary>
					/// Read by GetMessageId, while msgname_ is read by GetMessageName.
					/// </summary>
					public static uint msgid_ = 1977977804;
					public static string msgname_ = "ESS::HostManager::HoldemPineAppleChannelInfo";
				}//class HoldemPineAppleChannelInfo
			}//namespace HostManager
		}//namespace ESS
	}//namespace Quatano
}//namespace Telsavex
