using System;
using System.Net.Json;
using System.Linq;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// Wire layout, in order: displayOrder, gameId, property, then the option-count byte. Load and
    /// LoadWithoutOptional read in this same order.
    /// </summary>
    public class SlotLobbyOption : IDarMsg
    {
        public int displayOrder;  // Slot machine display order
        public string gameId;  // Game ID
        public int property;  // Lobby displayed properties. // @see CalvobexConst.SlotLobbyProperty.
        /// <summary>
        /// Default contstructor. Initializes all data fields.
        /// </summary>
        public SlotLobbyOption() 
        {
            // Constructing an instance sets the same defaults as Clear: zero numbers and an empty
            // gameId.
            Init();
        }
        /// <summary>
        /// Returns the message id for SlotLobbyOption, which is 3702646870.
        /// </summary>
		public UInt32 GetMessageId()
        {
            return msgid_;
        }
        /// <summary>
        /// Returns the message name for SlotLobbyOption, which is "CALVOBEX::CasinoStar::SlotLobbyOption".
        /// </summary>
		public string GetMessageName()
        {
            return msgname_;
        }
        /// <summary>
        /// Initializes all data fields as follows:
        /// displayOrder = 0
        /// gameId = string.Empty
        /// property = 0
        /// </summary>
		public void Init()
        {
            displayOrder = 0;
            gameId = string.Empty;
            property = 0;
        }
        /// <summary>
        /// Clears all data fields as follows:
        /// displayOrder = 0
        /// gameId = string.Empty
        /// property = 0
        /// </summary>
        public void Clear()
        {
            displayOrder = 0;
            gameId = string.Empty;
            property = 0;
        }
        /// <summary>
        /// Call this function to create a new instance of this message.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new SlotLobbyOption();
        }
        /// <summary>
        /// Returns the expected length of the byte array to be written to.
        /// </summary>
		public int GetLength()
        {
            int length = 0;
            // The string's 4-byte length is counted first here, even though gameId is the second
            // field. Only the total matters. For a gameId that encodes to 6 bytes: 4 + 4 + 6 + 4 +
            // 1 = 19.
            length += sizeof(UInt32);
            length += sizeof(Int32);
            length += StreamHelper.defaultEncoder_.GetByteCount(gameId);
            length += sizeof(Int32);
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
            // Swapping any two of these writes changes the wire format, and older readers would
            // then decode the wrong fields.
            StreamHelper.Save(stream, this.displayOrder);
            StreamHelper.Save(stream, this.gameId);
            StreamHelper.Save(stream, this.property);
            byte num__opts = 0;
            StreamHelper.Save(stream, num__opts);
            return true;
        }
        /// <summary>
        /// Writes this message to the current BinaryWriter object without writing the number of optional data. 
		/// The message SlotLobbyOption has no optional data, therefore this function is useful for optimizing the Save function. 
		/// The given BinaryWriter object should be ready to be written to.
        /// If it hasn't been written to, set its position to zero. 
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            // Pair this only with LoadWithoutOptional, since no option-count byte follows
            // property.
            StreamHelper.Save(stream, this.displayOrder);
            StreamHelper.Save(stream, this.gameId);
            StreamHelper.Save(stream, this.property);
            return true;
        }
        /// <summary>
        /// Reads the given BinaryReader object from its position. 
		/// The given BinaryReader object should not be in its end (or else it may read something wrong).
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // A false return leaves the stream partway through the message. Fields already loaded
            // keep their new values.
            if (StreamHelper.Load(stream, out this.displayOrder, bRequareByteOrder) == false)
            {
                                return false;
            }
            if (StreamHelper.Load(stream, out this.gameId, bRequareByteOrder) == false)
            {
                                return false;
            }
            if (StreamHelper.Load(stream, out this.property, bRequareByteOrder) == false)
            {
                                return false;
            }
            {
                byte num__opts = 0;
                if (StreamHelper.Load(stream, out num__opts, bRequareByteOrder) == false)
                {
                    return false;
                }
                // The options are skipped rather than stored. A sender that adds optional entries
                // can still be read, and the stream ends up past them.
                for (uint i__opts = 0; i__opts < num__opts; i__opts++)
                {
                    UInt16 opt__type = 0;
                    if (StreamHelper.Load(stream, out opt__type, bRequareByteOrder) == false)
                    {
                        return false;
                    }
                    // The low three bits give the payload size: 0 is 1 byte, 1 is 2, 2 is 4, 3 is
                    // 8, and 4 is length-prefixed.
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
                        // This length is read with the same byte-order flag as the fields before
                        // skipping.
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
		/// The message SlotLobbyOption has no optional data, therefore this function is useful for optimizing the Load function. 
		/// The given BinaryReader object should not be in its end (or else it may read something wrong).
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out this.displayOrder, bRequareByteOrder) == false)
            {
                                return false;
            }
            if (StreamHelper.Load(stream, out this.gameId, bRequareByteOrder) == false)
            {
                                return false;
            }
            if (StreamHelper.Load(stream, out this.property, bRequareByteOrder) == false)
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
                // This fallback runs only if SaveJSON returns false, which this SaveJSON never
                // does.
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
            // Both values are 32-bit ints, which JSON numbers hold exactly, so they are written as
            // numbers.
            Json_root.Add(new JsonNumericValue("displayOrder", this.displayOrder));
            Json_root.Add(new JsonStringValue("gameId", this.gameId));
            Json_root.Add(new JsonNumericValue("property", this.property));
            return true;
        }
        public static UInt32 msgid_ = 3702646870;  // CALVOBEX::CasinoStar::SlotLobbyOption
        public static string msgname_ = "CALVOBEX::CasinoStar::SlotLobbyOption";
    }
}
