/*
 * Carries a request made of a sequence key, a slot mode string and one optional flag, and converts
 * it to and from a binary stream and to JSON. Save writes the key and mode, then an option count
 * of one, then a two-byte header followed by the flag's byte. Load reads the same fixed fields,
 * then walks the option list, storing the flag when a header's serial matches and skipping any
 * other option by its type bits. LoadWithoutOptional and SaveWithoutOptional handle only the key
 * and mode and must be used as a pair.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class GetSlotTournamentCurrentGameList_Req : IDarMsg
    {
        #region EasyToUse
        public uint seqKey;
        public string slotMode;
        public bool useDisplayLimitFilter;

        #endregion
        #region StaticMessageInfo
        public static uint msgid_ = 1411155318;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetSlotTournamentCurrentGameList_Req";
        #endregion

        public GetSlotTournamentCurrentGameList_Req()
        {
            this.Init();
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
        /// Gives slotMode an empty string rather than null, so GetLength and SaveJSON have a value
        /// to measure and write.
        /// </summary>
        public void Init()
        {
            this.seqKey = 0;
            this.slotMode = string.Empty;
            this.useDisplayLimitFilter = false;
        }

        public void Clear()
        {
            this.seqKey = 0;
            this.slotMode = string.Empty;
            this.useDisplayLimitFilter = false;
        }

        public IDarMsg NewInstance()
        {
            return new GetSlotTournamentCurrentGameList_Req();
        }

        public int GetLength()
        {
            // Mirrors Save: four bytes of key, four bytes plus the encoded size for slotMode, one
            // for the option count, two for the option header and one for the flag; with an empty
            // slotMode that is 4 + 4 + 0 + 1 + 2 + 1 = 12.
            int len = 0;
            len = len + sizeof(uint);
            len += sizeof(uint);
            len += StreamHelper.defaultEncoder_.GetByteCount(this.slotMode);
            len += 1;
            len += sizeof(ushort);
            len += 1;
            return len;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.seqKey);
            StreamHelper.Save(stream, this.slotMode);
            byte optionCount = 1;

            StreamHelper.Save(stream, optionCount);

            // The header packs serial 0x0279 into the upper bits and type 0 into the low three
            // bits, giving 0x13C8; type 0 tells a reader to skip one byte, which matches the
            // flag's size.
            ushort _dummyheaderBlank = (0x0279 << 3) | (0x0000);
            StreamHelper.Save(stream, _dummyheaderBlank);
            StreamHelper.Save(stream, this.useDisplayLimitFilter);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.seqKey);
            StreamHelper.Save(stream, this.slotMode);
            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.slotMode, bRequareByteOrder))
            {
                return false;
            }
            byte tempOptionCount = 0;
            if (!StreamHelper.Load(stream, out tempOptionCount, bRequareByteOrder))
            {
                return false;
            }
            // Options are read one header at a time; Load does not reset fields first, so if the
            // flag option is absent useDisplayLimitFilter keeps whatever value it held before.
            for(uint option_i = 0; option_i < tempOptionCount; ++option_i)
            {
                ushort _dummyoptionheader;
                if(!StreamHelper.Load(stream, out _dummyoptionheader, bRequareByteOrder))
                {
                    return false;
                }
                // Shifting right by three recovers the serial that Save packed, and masking with
                // 0x0007 recovers the value's type.
                ushort _dummyserial = (ushort)(_dummyoptionheader >> 3);
                ushort _dummytypeinfo = (ushort)(_dummyoptionheader & 0x0007);
                switch(_dummyserial)
                {
                    case 0x0279:
                    if (!StreamHelper.Load(stream, out this.useDisplayLimitFilter, bRequareByteOrder))
                    {
                        return false;
                    }
                    break;
                    default:
                                // Unknown serials are skipped by type: 1, 2, 4 or 8 bytes for
                                // types 0 to 3, and for type 4 an int length followed by that many
                                // bytes.
                                if(_dummytypeinfo == 0) {
                        StreamHelper.Skip(stream, 1);
                    }
                    else if(_dummytypeinfo == 1) {
                        StreamHelper.Skip(stream, 2);
                    }
                    else if(_dummytypeinfo == 2) {
                        StreamHelper.Skip(stream, 4);
                    }
                    else if(_dummytypeinfo == 3) {
                        StreamHelper.Skip(stream, 8);
                    }
                    else if (_dummytypeinfo == 4) {
                        int _dummyLength = 0;
                        if(!StreamHelper.Load(stream, out _dummyLength, bRequareByteOrder)) {
                            return false;
                        }
                        StreamHelper.Skip(stream, _dummyLength);
                    }
                    break;
                }
            }
            return true;
        }

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.slotMode, bRequareByteOrder))
            {
                return false;
            }
            return true;
        }

        public override String ToString()
        {
            JsonObjectCollection jsonRoot = new JsonObjectCollection();
            if (!this.SaveJSON(jsonRoot))
            {
                return "{}";
            }
            return jsonRoot.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonStringValue("slotMode", slotMode));
            Json_root.Add(new JsonBooleanValue("useDisplayLimitFilter", useDisplayLimitFilter));
            return true;
        }

    }
}
