using System;
using System.Net.Json;
using System.Linq;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// Wire layout, in order: sUid, sFbId, sAccountSite, subGameId, wager, then the option-count
    /// byte. Every save and load method here must keep this order.
    /// </summary>
    public class SlotSpinCoinExtraInfo : IDarMsg
    {
        public Int64 sUid;  // nUID
        public string sFbId;  // Fb Id
        public string sAccountSite;  // s_AccountSite
        public string subGameId;  // Game ID of subgame
        public Int64 wager;  // Spin bet
        /// <summary>
        /// Default contstructor. Initializes all data fields.
        /// </summary>
        public SlotSpinCoinExtraInfo() 
        {
            // Init and Clear set identical values. Keep them in step when a field is added.
            Init();
        }
        /// <summary>
        /// Returns the message id for SlotSpinCoinExtraInfo, which is 3313240419.
        /// </summary>
		public UInt32 GetMessageId()
        {
            return msgid_;
        }
        /// <summary>
        /// Returns the message name for SlotSpinCoinExtraInfo, which is "CALVOBEX::CasinoStar::SlotSpinCoinExtraInfo".
        /// </summary>
		public string GetMessageName()
        {
            return msgname_;
        }
        /// <summary>
        /// Initializes all data fields as follows:
        /// sUid = 0L
        /// sFbId = string.Empty
        /// sAccountSite = string.Empty
        /// subGameId = string.Empty
        /// wager = 0L
        /// </summary>
		public void Init()
        {
            sUid = 0L;
            sFbId = string.Empty;
            sAccountSite = string.Empty;
            subGameId = string.Empty;
            wager = 0L;
        }
        /// <summary>
        /// Clears all data fields as follows:
        /// sUid = 0L
        /// sFbId = string.Empty
        /// sAccountSite = string.Empty
        /// subGameId = string.Empty
        /// wager = 0L
        /// </summary>
        public void Clear()
        {
            sUid = 0L;
            sFbId = string.Empty;
            sAccountSite = string.Empty;
            subGameId = string.Empty;
            wager = 0L;
        }
        /// <summary>
        /// Call this function to create a new instance of this message.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new SlotSpinCoinExtraInfo();
        }
        /// <summary>
        /// Returns the expected length of the byte array to be written to.
        /// </summary>
		public int GetLength()
        {
            // There is one 4-byte length per string, three in all. With sFbId, sAccountSite and
            // subGameId encoding to 5, 2 and 3 bytes: 4 + 8 + 5 + 4 + 2 + 4 + 3 + 8 + 1 = 39.
            int length = 0;
            length += sizeof(UInt32);
            length += sizeof(Int64);
            length += StreamHelper.defaultEncoder_.GetByteCount(sFbId);
            length += sizeof(UInt32);
            length += StreamHelper.defaultEncoder_.GetByteCount(sAccountSite);
            length += sizeof(UInt32);
            length += StreamHelper.defaultEncoder_.GetByteCount(subGameId);
            length += sizeof(Int64);
            // This is the trailing option-count byte. The result matches Save, and is one more
            // than SaveWithoutOptional writes.
            length += sizeof(byte);
            return length;
        }
        /// <summary>
        /// Writes this message to the given BinaryWriter object.
		/// The given BinaryWriter object should be ready to be written to.
        /// If it hasn't been written to, set its position to zero. 
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            // The three strings are written back to back. Any change in their order makes the
            // reader load each value into the wrong field.
            StreamHelper.Save(stream, this.sUid);
            StreamHelper.Save(stream, this.sFbId);
            StreamHelper.Save(stream, this.sAccountSite);
            StreamHelper.Save(stream, this.subGameId);
            StreamHelper.Save(stream, this.wager);
            // A zero count still takes one byte on the wire, and Load expects it.
            byte num__opts = 0;
            StreamHelper.Save(stream, num__opts);
            return true;
        }
        /// <summary>
        /// Writes this message to the current BinaryWriter object without writing the number of optional data. 
		/// The message SlotSpinCoinExtraInfo has no optional data, therefore this function is useful for optimizing the Save function. 
		/// The given BinaryWriter object should be ready to be written to.
        /// If it hasn't been written to, set its position to zero. 
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            // This output has no count byte, so a reader using Load would take the next message's
            // first byte as the count.
            StreamHelper.Save(stream, this.sUid);
            StreamHelper.Save(stream, this.sFbId);
            StreamHelper.Save(stream, this.sAccountSite);
            StreamHelper.Save(stream, this.subGameId);
            StreamHelper.Save(stream, this.wager);
            return true;
        }
        /// <summary>
        /// Reads the given BinaryReader object from its position. 
		/// The given BinaryReader object should not be in its end (or else it may read something wrong).
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // The method returns false at the first field that fails to load. Earlier fields are
            // already overwritten, so the object can hold a mix of old and new values.
            if (StreamHelper.Load(stream, out this.sUid, bRequareByteOrder) == false)
            {
                                return false;
            }
            if (StreamHelper.Load(stream, out this.sFbId, bRequareByteOrder) == false)
            {
                                return false;
            }
            if (StreamHelper.Load(stream, out this.sAccountSite, bRequareByteOrder) == false)
            {
                                return false;
            }
            if (StreamHelper.Load(stream, out this.subGameId, bRequareByteOrder) == false)
            {
                                return false;
            }
            if (StreamHelper.Load(stream, out this.wager, bRequareByteOrder) == false)
            {
                                return false;
            }
            {
                byte num__opts = 0;
                if (StreamHelper.Load(stream, out num__opts, bRequareByteOrder) == false)
                {
                    return false;
                }
                // The loop runs at most 255 times, because the count is a byte.
                for (uint i__opts = 0; i__opts < num__opts; i__opts++)
                {
                    UInt16 opt__type = 0;
                    if (StreamHelper.Load(stream, out opt__type, bRequareByteOrder) == false)
                    {
                        return false;
                    }
                    // Bits above the low three do not affect how much is skipped.
                    UInt16 opt_type = (UInt16)(opt__type & 7);
                    if (opt_type == 0)
                    {
                        StreamHelper.Skip(stream, sizeof(SByte));
                    }
                    else if (opt_type == 1)
                    {
                        StreamHelper.Skip(stream, sizeof(Int16));
                    }
                    else if (opt_type == 2)
                    {
                        StreamHelper.Skip(stream, sizeof(Int32));
                    }
                    else if (opt_type == 3)
                    {
                        StreamHelper.Skip(stream, sizeof(Int64));
                    }
                    else if (opt_type == 4)
                    {
                        // For type 4, a 4-byte length comes first and then that many bytes are
                        // skipped.
                        Int32 opt_byteLength = 0;
                        if (StreamHelper.Load(stream, out opt_byteLength, bRequareByteOrder) == false)
                        {
                            return false;
                        }
                        StreamHelper.Skip(stream, opt_byteLength);
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Reads the given BinaryReader object from its position without reading the optional data. 
		/// The message SlotSpinCoinExtraInfo has no optional data, therefore this function is useful for optimizing the Load function. 
		/// The given BinaryReader object should not be in its end (or else it may read something wrong).
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out this.sUid, bRequareByteOrder) == false)
            {
                                return false;
            }
            if (StreamHelper.Load(stream, out this.sFbId, bRequareByteOrder) == false)
            {
                                return false;
            }
            if (StreamHelper.Load(stream, out this.sAccountSite, bRequareByteOrder) == false)
            {
                                return false;
            }
            if (StreamHelper.Load(stream, out this.subGameId, bRequareByteOrder) == false)
            {
                                return false;
            }
            if (StreamHelper.Load(stream, out this.wager, bRequareByteOrder) == false)
            {
                                return false;
            }
            return true;
        }
        /// <summary>
        /// Converts this message to string.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if (!SaveJSON(root))
            {
                return "{}";
            }
            return root.ToString();
        }
        /// <summary>
        /// Writes this message to the given JSON object.
        /// The given JSON object should not be null. 
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // sUid and wager are 64-bit and are written as strings, so JSON readers that use
            // doubles keep every digit.
            Json_root.Add(new JsonStringValue("sUid", this.sUid.ToString()));
            Json_root.Add(new JsonStringValue("sFbId", this.sFbId));
            Json_root.Add(new JsonStringValue("sAccountSite", this.sAccountSite));
            Json_root.Add(new JsonStringValue("subGameId", this.subGameId));
            Json_root.Add(new JsonStringValue("wager", this.wager.ToString()));
            return true;
        }
        public static UInt32 msgid_ = 3313240419;  // CALVOBEX::CasinoStar::SlotSpinCoinExtraInfo
        public static string msgname_ = "CALVOBEX::CasinoStar::SlotSpinCoinExtraInfo";
    }
}
