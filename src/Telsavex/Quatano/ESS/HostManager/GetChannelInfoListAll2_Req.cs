using Telsavex.Quatano.ESS.HostManager;
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.HostManager
{
    public class GetChannelInfoListAll2_Req : IDarMsg
    {
        public GetChannelInfoListAll2_Req() {Init();}

        /// <summary>
        /// <para> DarMsg interface.                                           </para>
        /// </summary>
        public static uint msgid_ = 64022831;

        /// <summary>
        /// <para> DarMsg interface.                                           </para>
        /// </summary>
        public static string msgname_ = "ESS::HostManager::GetChannelInfoListAll2_Req";

        /// <summary>
        /// <para> @brief  シーケンスキー                                       </para>
        /// </summary>
        public uint seqKey;	// unsigned int

        /// <summary>
        /// <para> DarMsg interface.                                           </para>
        /// </summary>
        /// <returns> msg id. </returns>
        public uint GetMessageId() {return msgid_;}
        public string GetMessageName() { return msgname_; }
        public void Init(){ seqKey = 0; }
        public void Clear(){ seqKey = 0; }
        public IDarMsg NewInstance() { return new GetChannelInfoListAll2_Req(); }
        public int GetLength() {
            int len = 0;
            len += sizeof(uint);	// seqKey
            // This counts the optional-field count byte written by Save, so the total is 4 + 1 = 5
            // bytes.
            len += 1;	// optional parameter tag.
            return len;
        }
        public bool Save (BinaryWriter stream) {
            StreamHelper.Save(stream, seqKey);
            // This message defines no optional fields, so the count is always zero, but Load still
            // expects this byte.
            byte opt = 0;
            StreamHelper.Save(stream, opt);

            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            // No optional-count byte is written, so this output must be read with
            // LoadWithoutOptional, not Load.
            StreamHelper.Save(stream, seqKey);
            return true;
        }
        public bool Load(BinaryReader stream, bool bRequareByteOrder){
            if (!StreamHelper.Load (stream, out seqKey, bRequareByteOrder))	{ return false; }

            // This is the count of optional fields that follow, and each one starts with a ushort
            // tag.
            byte opt_num = 0;
            if (!StreamHelper.Load (stream, out opt_num, bRequareByteOrder)) { return false; }
            for( uint _i = 0; _i < opt_num; _i++ ){
                ushort opt_tag = 0;
                if (!StreamHelper.Load (stream, out opt_tag, bRequareByteOrder)) { return false; }

                // The low three bits of each tag give the wire type, and only the wire type
                // decides how many bytes an unknown field takes, so fields from newer senders can
                // be skipped without knowing them.
                ushort wt = (ushort)(opt_tag & 7);
                switch( wt )
                {
                case 0:
                    StreamHelper.Skip(stream, 1);
                    break;
                case 1:
                    StreamHelper.Skip(stream, 2);
                    break;
                case 2:
                    StreamHelper.Skip(stream, 4);
                    break;
                case 3:
                    StreamHelper.Skip(stream, 8);
                    break;
                case 4:
                    // Wire type 4 is length-prefixed: an int byte count follows the tag, then that
                    // many bytes.
                    int skip_siz = 0;
                    if (!StreamHelper.Load (stream, out skip_siz, bRequareByteOrder)) { return false; }
                    StreamHelper.Skip(stream, skip_siz);
                    break;
                }
            }

            return true;
        }

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
            return true;
        }
        /// <summary>
        /// <para> Return String of JSON foramt. In optional area, this function</para>
        /// <para> convert only known tag.                                     </para>
        /// </summary>
        public override string ToString() {
            JsonObjectCollection root = new JsonObjectCollection();
            if (!SaveJSON(root)) { return "{}";}
            return root.ToString();
        }

        /// <summary>
        /// <para> Save message which combinated reuiqred area and optional    </para>
        /// <para> area in JSON format.                                        </para>
        /// </summary>
        /// <param name="Json_root"> JsonObjectCollection. </param>
        /// <returns> Result.  </returns>
        public bool SaveJSON(JsonObjectCollection Json_root) {
            // Cast to long so values above int.MaxValue keep their unsigned value.
            Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
            return true;
        }
    }
}
