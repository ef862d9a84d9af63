/*
 * Carries a request whose only payload is a sequence key, and converts it to and from a binary
 * stream and to JSON. Save writes the key followed by an option count of zero. Load reads the key
 * and the count, then skips over each option it finds, so a message that carries extra options
 * still loads. The WithoutOptional pair reads and writes the key alone, so both ends of a stream
 * must use the matching pair.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class GetSlotJackpotInfo_Req : IDarMsg
    {
        #region EasyToUse
        public uint seqKey;

        #endregion
        #region StaticMessageInfo
        /// <summary>
        /// Static identifier and name shared by every instance and returned by GetMessageId and
        /// GetMessageName.
        /// </summary>
        public static uint msgid_ = 2131625966;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetSlotJackpotInfo_Req";
        #endregion

        public GetSlotJackpotInfo_Req()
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

        public void Init()
        {
            this.seqKey = 0;
        }

        public void Clear()
        {
            this.seqKey = 0;
        }

        public IDarMsg NewInstance()
        {
            return new GetSlotJackpotInfo_Req();
        }

        public int GetLength()
        {
            // Counts the bytes Save writes: four for seqKey plus one for the option count, five in
            // all; SaveWithoutOptional writes only the first four of these.
            int len = 0;

            len = len + sizeof(uint);
            len = len + sizeof(byte);
            return len;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.seqKey);
            // No options are sent, so the count is zero and a reader of this output finds no
            // option headers to process.
            byte optionCount = 0;
            StreamHelper.Save(stream, optionCount);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.seqKey);
            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
            {
                return false;
            }
            byte tempOptionCount = 0;
            if (!StreamHelper.Load(stream, out tempOptionCount, bRequareByteOrder))
            {
                return false;
            }
            // Every option is skipped because this message defines none; the low three bits of
            // each header give the size of the value that follows it.
            for(uint option_i = 0; option_i < tempOptionCount; ++option_i)
            {
                ushort _dummyoptionheader;
                if(!StreamHelper.Load(stream, out _dummyoptionheader, bRequareByteOrder))
                {
                    return false;
                }
                ushort _dummytypeinfo = (ushort)(_dummyoptionheader & 0x0007);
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
                    // Type 4 has variable length: an int length is read first, then that many
                    // bytes are skipped.
                    int _dummyLength = 0;
                    if(!StreamHelper.Load(stream, out _dummyLength, bRequareByteOrder)) {
                        return false;
                    }
                    StreamHelper.Skip(stream, _dummyLength);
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
            return true;
        }

    }
}
