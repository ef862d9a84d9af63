/*
 * Defines a request and response pair for setting a user's active avatar. Each message converts
 * itself to and from a binary stream and renders itself as JSON. Both classes write their fields
 * in a fixed order and hand the nested UserKey and AvatarInfo objects to those objects' own Save,
 * Load, GetLength and SaveJSON methods; Load reads the same order back. Save ends each message
 * with a one-byte count of optional entries, which is zero here, and Load accepts any count and
 * skips the entries it finds. The WithoutOptional variants drop that trailing count, so a message
 * must be read by the same pair of methods that wrote it.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano;
using Telsavex.Quatano.CALVOBEX.Selbelor;

namespace Telsavex.Quatano.ESS.CALVOBEX.Selbelor
{
    /// <summary>
    /// Carries a sequence key, the user's key and the avatar data. The message identity comes from
    /// the static msgid_ and msgname_, which every instance shares.
    /// </summary>
    public class SetUserActiveAvatar_Req : IDarMsg
    {
        public SetUserActiveAvatar_Req()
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

        public static UInt32 msgid_ = 910517708;
		public static string msgname_ = "ESS::CALVOBEX::Selbelor::SetUserActiveAvatar_Req";
        public UInt32 seqKey = new UInt32();
        public UserKey userKey = new UserKey();
        public AvatarInfo avatarInfo = new AvatarInfo();

        /// <summary>
        /// Called from the constructor. It resets only seqKey because userKey and avatarInfo
        /// already start as new objects from their field initializers.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
        }

        /// <summary>
        /// Unlike Init, this also clears the nested objects, so an instance can be reused for
        /// another message without carrying old key or avatar data.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
            avatarInfo.Clear();
        }

        /// <summary>
        /// Returns a fresh instance with default values, not a copy of this instance's fields.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new SetUserActiveAvatar_Req();
        }
        
        /// <summary>
        /// Sums the bytes Save writes: 4 for seqKey, the nested lengths, and 1 for the
        /// optional-entry count. For example, nested lengths of 8 and 20 give 33. The result is one
        /// byte more than SaveWithoutOptional writes.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 4;
            length += userKey.GetLength();
            length += avatarInfo.GetLength();
            length += 1;
			return length;
        }

        /// <summary>
        /// Writes fields in the same order Load reads them, so any reordering here must be mirrored
        /// there. If a nested Save fails, this returns false after the earlier bytes are already in
        /// the stream.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (userKey.Save(stream) == false) return false;
            if (avatarInfo.Save(stream) == false) return false;
            // No optional entries are produced, so the trailing count is always zero.
            byte optSize = 0;
            StreamHelper.Save(stream, optSize);
            return true;
        }


        /// <summary>
        /// Omits the trailing optional count, so the output must be read with LoadWithoutOptional.
        /// Load would take the next byte on the stream as the count.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if (userKey.Save(stream) == false) return false;
            if (avatarInfo.Save(stream) == false) return false;
            return true;
        }

        /// <summary>
        /// Reads the fixed fields, then a count of optional entries. Their payloads are skipped
        /// rather than stored, so the stream position ends after all of them. Any failed read
        /// returns false at once, and the fields read so far keep their new values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
            if (userKey.Load(stream, bRequareByteOrder) == false) return false;
            if (avatarInfo.Load(stream, bRequareByteOrder) == false) return false;
            byte optSize;
            if (StreamHelper.Load(stream, out optSize, bRequareByteOrder) == false) return false;
            for (uint i = 0; i < optSize; i++)
            {
                //OptionalHeader
                UInt16 Header = 0;
                if (StreamHelper.Load(stream, out Header, bRequareByteOrder) == false) return false;
                // Only the low three bits select the payload type. For example, a header of 0x0013
                // gives 3, and the upper bits are ignored here.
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
                    // A variable-length entry carries its own int size after the header, and that
                    // many bytes are skipped.
                    int SizeOfData = 0;
                    if (StreamHelper.Load(stream, out SizeOfData, bRequareByteOrder) == false) return false;
                    StreamHelper.Skip(stream, SizeOfData);
                }
            }
            return true;
        }


        /// <summary>
        /// Reads only the fixed fields and expects no trailing count, matching SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
            if (userKey.Load(stream, bRequareByteOrder) == false) return false;
            if (avatarInfo.Load(stream, bRequareByteOrder) == false) return false;
            return true;
        }

        /// <summary>
        /// Falls back to an empty JSON object when any nested SaveJSON fails, discarding the
        /// partial collection.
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
        /// Adds seqKey as a number and each nested object as a named sub-collection. If a nested
        /// SaveJSON fails, this stops early and returns false.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            JsonObjectCollection subJson_userKey = new JsonObjectCollection("userKey");
            if (userKey.SaveJSON(subJson_userKey) == false) return false;
            Json_root.Add(subJson_userKey);
            JsonObjectCollection subJson_avatarInfo = new JsonObjectCollection("avatarInfo");
            if (avatarInfo.SaveJSON(subJson_avatarInfo) == false) return false;
            Json_root.Add(subJson_avatarInfo);
            return true;
        }

    } // End of class SetUserActiveAvatar_Req

    /// <summary>
    /// Response counterpart of the request. It has the same layout plus an errorCode written right
    /// after seqKey, so the byte streams of the two classes are not interchangeable.
    /// </summary>
    public class SetUserActiveAvatar_Res : IDarMsg
    {
        public SetUserActiveAvatar_Res()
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

        public static UInt32 msgid_ = 3048134356;
		public static string msgname_ = "ESS::CALVOBEX::Selbelor::SetUserActiveAvatar_Res";
        public UInt32 seqKey = new UInt32();
        public UInt32 errorCode = new UInt32();
        public UserKey userKey = new UserKey();
        public AvatarInfo avatarInfo = new AvatarInfo();

        /// <summary>
        /// Resets only the scalar fields, because the nested objects come from field initializers.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            errorCode = 0;
        }

        public void Clear()
        {
            seqKey = 0;
            errorCode = 0;
            userKey.Clear();
            avatarInfo.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new SetUserActiveAvatar_Res();
        }
        
        /// <summary>
        /// The fixed part is 4 bytes for seqKey, 4 for errorCode and 1 for the optional count. That
        /// makes 9 bytes plus the nested lengths.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 4;
            length += 4;
            length += userKey.GetLength();
            length += avatarInfo.GetLength();
            length += 1;
			return length;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            if (userKey.Save(stream) == false) return false;
            if (avatarInfo.Save(stream) == false) return false;
            byte optSize = 0;
            StreamHelper.Save(stream, optSize);
            return true;
        }


        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorCode);
            if (userKey.Save(stream) == false) return false;
            if (avatarInfo.Save(stream) == false) return false;
            return true;
        }

        /// <summary>
        /// Uses the same skipping scheme as the request's Load, with errorCode read between seqKey
        /// and userKey.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false) return false;
            if (userKey.Load(stream, bRequareByteOrder) == false) return false;
            if (avatarInfo.Load(stream, bRequareByteOrder) == false) return false;
            byte optSize;
            if (StreamHelper.Load(stream, out optSize, bRequareByteOrder) == false) return false;
            for (uint i = 0; i < optSize; i++)
            {
                //OptionalHeader
                UInt16 Header = 0;
                if (StreamHelper.Load(stream, out Header, bRequareByteOrder) == false) return false;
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
        /// Must mirror SaveWithoutOptional field for field.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false) return false;
            if (userKey.Load(stream, bRequareByteOrder) == false) return false;
            if (avatarInfo.Load(stream, bRequareByteOrder) == false) return false;
            return true;
        }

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
        /// Both seqKey and errorCode are emitted as JSON numbers ahead of the nested objects.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonNumericValue("errorCode", errorCode));
            JsonObjectCollection subJson_userKey = new JsonObjectCollection("userKey");
            if (userKey.SaveJSON(subJson_userKey) == false) return false;
            Json_root.Add(subJson_userKey);
            JsonObjectCollection subJson_avatarInfo = new JsonObjectCollection("avatarInfo");
            if (avatarInfo.SaveJSON(subJson_avatarInfo) == false) return false;
            Json_root.Add(subJson_avatarInfo);
            return true;
        }

    } // End of class SetUserActiveAvatar_Res

}// end of namespace
