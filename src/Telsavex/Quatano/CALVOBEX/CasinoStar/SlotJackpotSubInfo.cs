using System;
using System.Net.Json;
using System.Linq;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// Wire layout, in order: subGameId, jackpotType, reserveMoney, then one byte giving the number
    /// of optional entries. Readers depend only on position, so Save, Load and both WithoutOptional
    /// methods must keep the same field order.
    /// </summary>
    public class SlotJackpotSubInfo : IDarMsg
    {
        public string subGameId;  // Game ID for subgame
        public int jackpotType;  // Jackpot type // @see JackpotType.cs
        public long reserveMoney;  // Reserved jackpot value
        /// <summary>
        /// Default contstructor. Initializes all data fields.
        /// </summary>
        public SlotJackpotSubInfo() 
        {
            Init();
        }
        /// <summary>
        /// Returns the message id for SlotJackpotSubInfo, which is 79137489.
        /// </summary>
		public UInt32 GetMessageId()
        {
            return msgid_;
        }
        /// <summary>
        /// Returns the message name for SlotJackpotSubInfo, which is "CALVOBEX::CasinoStar::SlotJackpotSubInfo".
        /// </summary>
		public string GetMessageName()
        {
            return msgname_;
        }
        /// <summary>
        /// Initializes all data fields as follows:
        /// subGameId = string.Empty
        /// jackpotType = 0
        /// reserveMoney = 0L
        /// </summary>
		public void Init()
        {
            subGameId = string.Empty;
            jackpotType = 0;
            reserveMoney = 0L;
        }
        /// <summary>
        /// Clears all data fields as follows:
        /// subGameId = string.Empty
        /// jackpotType = 0
        /// reserveMoney = 0L
        /// </summary>
        public void Clear()
        {
            subGameId = string.Empty;
            jackpotType = 0;
            reserveMoney = 0L;
        }
        /// <summary>
        /// Call this function to create a new instance of this message.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new SlotJackpotSubInfo();
        }
        /// <summary>
        /// Returns the expected length of the byte array to be written to.
        /// </summary>
		public int GetLength()
        {
            int length = 0;
            // GetLength allows a 4-byte length ahead of the string's bytes. For a subGameId that
            // encodes to 3 bytes: 4 + 3 + 4 + 8 + 1 = 20.
            length += sizeof(UInt32);
            length += StreamHelper.defaultEncoder_.GetByteCount(subGameId);
            length += sizeof(Int32);
            length += sizeof(Int64);
            // This is the option-count byte that Save writes. SaveWithoutOptional omits it, so its
            // output is one byte shorter than GetLength.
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
            StreamHelper.Save(stream, this.subGameId);
            StreamHelper.Save(stream, this.jackpotType);
            StreamHelper.Save(stream, this.reserveMoney);
            // This message sends no optional entries. The count byte must still be written,
            // because Load always reads it.
            byte num__opts = 0;
            StreamHelper.Save(stream, num__opts);
            return true;
        }
        /// <summary>
        /// Writes this message to the current BinaryWriter object without writing the number of optional data. 
		/// The message SlotJackpotSubInfo has no optional data, therefore this function is useful for optimizing the Save function. 
		/// The given BinaryWriter object should be ready to be written to.
        /// If it hasn't been written to, set its position to zero. 
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            // This output carries no count byte, so it is readable only by LoadWithoutOptional.
            // Load would take the next byte of the stream as the count.
            StreamHelper.Save(stream, this.subGameId);
            StreamHelper.Save(stream, this.jackpotType);
            StreamHelper.Save(stream, this.reserveMoney);
            return true;
        }
        /// <summary>
        /// Reads the given BinaryReader object from its position. 
		/// The given BinaryReader object should not be in its end (or else it may read something wrong).
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // Loading stops at the first failed field and returns false. Fields read before that
            // point keep their new values, so call Clear before reusing the instance.
            if (StreamHelper.Load(stream, out this.subGameId, bRequareByteOrder) == false)
            {
                                return false;
            }
            if (StreamHelper.Load(stream, out this.jackpotType, bRequareByteOrder) == false)
            {
                                return false;
            }
            if (StreamHelper.Load(stream, out this.reserveMoney, bRequareByteOrder) == false)
            {
                                return false;
            }
            {
                byte num__opts = 0;
                if (StreamHelper.Load(stream, out num__opts, bRequareByteOrder) == false)
                {
                    return false;
                }
                // The count is a byte, so at most 255 entries are skipped.
                for (uint i__opts = 0; i__opts < num__opts; i__opts++)
                {
                    UInt16 opt__type = 0;
                    if (StreamHelper.Load(stream, out opt__type, bRequareByteOrder) == false)
                    {
                        return false;
                    }
                    // Only the low three bits choose the width. Types 0 to 3 skip 1, 2, 4 and 8
                    // bytes; the upper bits are ignored here.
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
                        // Type 4 is variable length: an Int32 byte count read with the same
                        // byte-order flag, then that many bytes.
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
		/// The message SlotJackpotSubInfo has no optional data, therefore this function is useful for optimizing the Load function. 
		/// The given BinaryReader object should not be in its end (or else it may read something wrong).
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out this.subGameId, bRequareByteOrder) == false)
            {
                                return false;
            }
            if (StreamHelper.Load(stream, out this.jackpotType, bRequareByteOrder) == false)
            {
                                return false;
            }
            if (StreamHelper.Load(stream, out this.reserveMoney, bRequareByteOrder) == false)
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
            Json_root.Add(new JsonStringValue("subGameId", this.subGameId));
            Json_root.Add(new JsonNumericValue("jackpotType", this.jackpotType));
            // The 64-bit value is written as a string, so all its digits survive readers that
            // parse JSON numbers as doubles.
            Json_root.Add(new JsonStringValue("reserveMoney", this.reserveMoney.ToString()));
            return true;
        }
        public static UInt32 msgid_ = 79137489;  // CALVOBEX::CasinoStar::SlotJackpotSubInfo
        public static string msgname_ = "CALVOBEX::CasinoStar::SlotJackpotSubInfo";
    }
}
