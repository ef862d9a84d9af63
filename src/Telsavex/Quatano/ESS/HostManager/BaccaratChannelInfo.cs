/*
 * Holds a baccarat channel's configuration: its code and name, four nested bet and deposit
 * settings, a share rate, a jackpot reset amount, a minimum bankroll and a creation policy. The
 * class writes these fields to a binary stream in a fixed order, reads them back in that same
 * order, predicts the written size and renders them as JSON. Each nested object is handled by its
 * own methods. Save ends with a one-byte optional-entry count that is always zero, Load skips any
 * optional entries it meets, and the WithoutOptional pair handles only the fixed fields, so writer
 * and reader must come from the same pair.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano;
using Telsavex.Quatano.Odin.HostManager;

namespace Telsavex.Quatano.ESS.HostManager
{
    /// <summary>
    /// Identity comes from the static msgid_ and msgname_. Each instance owns its nested Bet,
    /// PairBet, Deposit and RecommendDeposit objects and creates them when it is constructed.
    /// </summary>
    public class BaccaratChannelInfo : IDarMsg
    {
        public BaccaratChannelInfo()
        {
            Init();
        }

        public UInt32 GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_;
        }

        public static UInt32 msgid_ = 833583685;
		public static string msgname_ = "ESS::HostManager::BaccaratChannelInfo";
        public Int32 channelCode = new Int32();
        public string channelName = new string(new char[] { });
        public BetInfo Bet = new BetInfo();
        public PairBetInfo PairBet = new PairBetInfo();
        public DepositInfo Deposit = new DepositInfo();
        public RecommendDepositInfo RecommendDeposit = new RecommendDepositInfo();
        public double shareRate = new double();
        public Int64 jackPotResetMoney = new Int64();
        public Int64 minBankroll = new Int64();
        public Int32 createPolicy = new Int32();

        /// <summary>
        /// Resets only the scalar fields and the name, because the nested objects are already new
        /// at construction. Use Clear before reusing an instance.
        /// </summary>
        public void Init()
        {
            channelCode = 0;
            channelName = string.Empty;
            shareRate = 0.0;
            jackPotResetMoney = 0;
            minBankroll = 0;
            createPolicy = 0;
        }

        /// <summary>
        /// Also clears all four nested objects, so no old nested settings survive when the instance
        /// is reused.
        /// </summary>
        public void Clear()
        {
            channelCode = 0;
            channelName = string.Empty;
            Bet.Clear();
            PairBet.Clear();
            Deposit.Clear();
            RecommendDeposit.Clear();
            shareRate = 0;
            jackPotResetMoney = 0;
            minBankroll = 0;
            createPolicy = 0;
        }

        public IDarMsg NewInstance()
        {
            return new BaccaratChannelInfo();
        }
        
        /// <summary>
        /// Sums the bytes Save writes. The fixed fields take 4+4+8+8+8+4 bytes, plus 1 for the
        /// optional count, which is 37 bytes. The name's encoded size and the four nested lengths
        /// are added to that.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 4;
            length += 4;
            // The name is counted with StreamHelper's default encoder, beside the extra 4 bytes
            // above. This must match the encoding StreamHelper.Save uses for strings, or the
            // length will not equal the bytes written.
            length += StreamHelper.defaultEncoder_.GetByteCount(channelName);
            length += Bet.GetLength();
            length += PairBet.GetLength();
            length += Deposit.GetLength();
            length += RecommendDeposit.GetLength();
            length += 8;
            length += 8;
            length += 8;
            length += 4;
            length += 1;
			return length;
        }

        /// <summary>
        /// The field order here defines the wire layout and must match both Load methods and
        /// GetLength. If a nested Save fails, this returns false after the earlier fields are
        /// already written.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, channelCode);
            StreamHelper.Save(stream, channelName);
            if (Bet.Save(stream) == false) return false;
            if (PairBet.Save(stream) == false) return false;
            if (Deposit.Save(stream) == false) return false;
            if (RecommendDeposit.Save(stream) == false) return false;
            StreamHelper.Save(stream, shareRate);
            StreamHelper.Save(stream, jackPotResetMoney);
            StreamHelper.Save(stream, minBankroll);
            StreamHelper.Save(stream, createPolicy);
            byte optSize = 0;
            StreamHelper.Save(stream, optSize);
            return true;
        }


        /// <summary>
        /// Same layout as Save minus the trailing count byte, so its output is one byte shorter
        /// than GetLength reports.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, channelCode);
            StreamHelper.Save(stream, channelName);
            if (Bet.Save(stream) == false) return false;
            if (PairBet.Save(stream) == false) return false;
            if (Deposit.Save(stream) == false) return false;
            if (RecommendDeposit.Save(stream) == false) return false;
            StreamHelper.Save(stream, shareRate);
            StreamHelper.Save(stream, jackPotResetMoney);
            StreamHelper.Save(stream, minBankroll);
            StreamHelper.Save(stream, createPolicy);
            return true;
        }

        /// <summary>
        /// Reads fields in Save's order, then skips as many optional entries as the count byte
        /// says. Each entry's payload size comes from the low three bits of its header, or, for
        /// variable-length entries, from an int read after the header. Any failed read returns
        /// false, and the fields loaded so far keep their new values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out channelCode, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out channelName, bRequareByteOrder) == false) return false;
            if (Bet.Load(stream, bRequareByteOrder) == false) return false;
            if (PairBet.Load(stream, bRequareByteOrder) == false) return false;
            if (Deposit.Load(stream, bRequareByteOrder) == false) return false;
            if (RecommendDeposit.Load(stream, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out shareRate, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out jackPotResetMoney, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out minBankroll, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out createPolicy, bRequareByteOrder) == false) return false;
            byte optSize;
            if (StreamHelper.Load(stream, out optSize, bRequareByteOrder) == false) return false;
            for (uint i = 0; i < optSize; i++)
            {
                //OptionalHeader
                UInt16 Header = 0;
                if (StreamHelper.Load(stream, out Header, bRequareByteOrder) == false) return false;
                // For example, a header of 0x0012 masks to 2; bits above the low three do not
                // affect skipping.
                UInt16 type = (UInt16)(Header & 0x07);
                if (type == (UInt16)e_Optional_Type.opt_Byte)
                {
                    StreamHelper.Skip(stream, sizeof(byte));
                }
                else if (type == (UInt16)e_Optional_Type.opt_UShort)
                {
                    StreamHelper.Skip(stream, sizeof(ushort));
                }
                else if (type == (UInt16)e_Optional_Type.opt_UInt)
                {
                    StreamHelper.Skip(stream, sizeof(uint));
                }
                else if (type == (UInt16)e_Optional_Type.opt_ULong)
                {
                    StreamHelper.Skip(stream, sizeof(ulong));
                }
                else if (type == (UInt16)e_Optional_Type.opt_VarType)
                {
                    int SizeOfData = 0;
                    if (StreamHelper.Load(stream, out SizeOfData, bRequareByteOrder) == false) return false;
                    StreamHelper.Skip(stream, SizeOfData);
                }
            }
            return true;
        }


        /// <summary>
        /// Reads exactly what SaveWithoutOptional writes. Using it on Save's output leaves the
        /// count byte unread in the stream.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out channelCode, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out channelName, bRequareByteOrder) == false) return false;
            if (Bet.Load(stream, bRequareByteOrder) == false) return false;
            if (PairBet.Load(stream, bRequareByteOrder) == false) return false;
            if (Deposit.Load(stream, bRequareByteOrder) == false) return false;
            if (RecommendDeposit.Load(stream, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out shareRate, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out jackPotResetMoney, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out minBankroll, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out createPolicy, bRequareByteOrder) == false) return false;
            return true;
        }

        /// <summary>
        /// Returns "{}" instead of partial JSON when any nested SaveJSON fails.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection collection = new JsonObjectCollection();
            if (this.SaveJSON(collection) == false)
            {
                return "{}";
            }
            return collection.ToString();
        }

        /// <summary>
        /// Emits scalars and nested sub-collections in wire order. If a nested SaveJSON fails, this
        /// returns false after the earlier values were already added to Json_root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("channelCode", channelCode));
            Json_root.Add(new JsonStringValue("channelName", channelName));
            JsonObjectCollection subJson_Bet = new JsonObjectCollection("Bet");
            if (Bet.SaveJSON(subJson_Bet) == false) return false;
            Json_root.Add(subJson_Bet);
            JsonObjectCollection subJson_PairBet = new JsonObjectCollection("PairBet");
            if (PairBet.SaveJSON(subJson_PairBet) == false) return false;
            Json_root.Add(subJson_PairBet);
            JsonObjectCollection subJson_Deposit = new JsonObjectCollection("Deposit");
            if (Deposit.SaveJSON(subJson_Deposit) == false) return false;
            Json_root.Add(subJson_Deposit);
            JsonObjectCollection subJson_RecommendDeposit = new JsonObjectCollection("RecommendDeposit");
            if (RecommendDeposit.SaveJSON(subJson_RecommendDeposit) == false) return false;
            Json_root.Add(subJson_RecommendDeposit);
            Json_root.Add(new JsonNumericValue("shareRate", shareRate));
            // The two Int64 amounts are written as JSON strings through ToString, while the 32-bit
            // fields and shareRate stay numeric. Readers of this JSON therefore get decimal text
            // for these two values.
            Json_root.Add(new JsonStringValue("jackPotResetMoney", jackPotResetMoney.ToString()));
            Json_root.Add(new JsonStringValue("minBankroll", minBankroll.ToString()));
            Json_root.Add(new JsonNumericValue("createPolicy", createPolicy));
            return true;
        }

    } // End of class BaccaratChannelInfo

}// end of namespace
