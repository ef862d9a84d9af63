/*
 * Carries a single mission-progress record as a notification and converts it to and from a binary
 * stream and a JSON tree. In Save and Load the wire layout is the nested missionInfo followed by a
 * one-byte optional-member count; the WithoutOptional pair uses missionInfo alone. Load reads the
 * nested record first, then reads the count and skips each optional entry by the size its type
 * bits give.
 */
using System;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.BRATAZAMission
{ 
    /// <summary>
    /// 미션 진척상황 갱신 noti
    /// </summary>
    public class MissionInfo_noti : IDarMsg
    {
        /// <summary>
        /// Static id returned by GetMessageId; every instance reports the same value.
        /// </summary>
        public static uint msgid_ = 3218911396;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::BRATAZAMission::MissionInfo_noti";
        
        /// <summary>
        /// 사용자 미션정보
        /// </summary>
        public Telsavex.Quatano.CALVOBEX.CasinoStar.BRATAZAMission.MissionInfo missionInfo = new Telsavex.Quatano.CALVOBEX.CasinoStar.BRATAZAMission.MissionInfo(); 
    

       public MissionInfo_noti()
        { 
            // Init sets nothing, so a new instance's state is just the freshly constructed
            // missionInfo.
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

        public void Init()
        {

        
        }

        public void Clear()
        {

            // Clear hands the whole reset to the nested record.
            missionInfo.Clear();
        
        }

        public IDarMsg NewInstance()
        {
            return new MissionInfo_noti();
        }
        // size  
        public int GetLength()
        {
            // Equals missionInfo's length plus 1 for the count byte, matching what Save writes; a
            // 24-byte record gives 25.
            int length = 0;

            // Member
            length += missionInfo.GetLength();

            length += sizeof(byte); // Member Count (Optional)
            return length;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {

            // missionInfo 
            if (!this.missionInfo.Save(stream))
            {
                return false;
            }


            // The count is always zero here, so this message never emits optional members.
            byte members_count = 0;
            StreamHelper.Save(stream, members_count);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {

            // missionInfo 
            if (!this.missionInfo.Save(stream))
            {
                return false;
            }

            return true;
        }


        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder )
        {

            // Member
            if (!this.missionInfo.Load(stream, bRequareByteOrder))
            {
                // If the nested record fails to load, the count byte is not read and the stream is
                // left in the middle of the message.
                return false;
            }
        

            byte member_count = 0;

            if (!StreamHelper.Load(stream, out member_count, bRequareByteOrder))
            {
                return false;
            }            
            // Skip Optional...
            for (UInt32 i = 0; i < member_count; i++)
            {
                // Each optional entry begins with a UInt16 header whose low three bits give the
                // kind of payload that follows.
                UInt16 OptionalMember = 0;
                if (!StreamHelper.Load(stream, out OptionalMember, bRequareByteOrder))
                {
                    return false;
                }

                UInt16 type = (UInt16)(OptionalMember & 7);
                if (type == (UInt16)StreamHelper.OptionalType.Int8)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == (UInt16)StreamHelper.OptionalType.Int16)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == (UInt16)StreamHelper.OptionalType.Int32)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == (UInt16)StreamHelper.OptionalType.Int64)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == (UInt16)StreamHelper.OptionalType.Custom)
                {
                    int size = 0;
                    if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
                    {
                        return false;
                    }
                    // A Custom entry skips the number of bytes given by the int read just before
                    // it.
                    StreamHelper.Skip(stream, size);
                }
            }

            return true;
        }

        public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder )
        {

            // Member
            if (!this.missionInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            // When SaveJSON fails, the method returns "{}" instead of a partial object.
            if (!SaveJSON(Json_root)) 
                return "{}";
            return Json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {

            // missionInfo
            JsonObjectCollection   Json_missionInfo = new JsonObjectCollection("missionInfo");
            // missionInfo is written as a nested object named "missionInfo"; a failure here
            // returns before it is added to the root.
            if (!missionInfo.SaveJSON(Json_missionInfo)) return false;
            Json_root.Add(Json_missionInfo);

            return true;
        }
    }
}
