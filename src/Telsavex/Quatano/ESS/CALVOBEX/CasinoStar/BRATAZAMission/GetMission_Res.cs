/*
 * Carries the reply to a mission lookup: a sequence key, an error code and a nested mission list.
 * It moves them between object fields, a binary stream and a JSON tree. Save writes seqKey,
 * errorCode and missionInfoList in that order, then a one-byte optional-member count, and Load
 * reads them back in the same order before skipping any optional entries the count announces. The
 * WithoutOptional pair handles only the fixed fields and neither writes nor reads the count byte,
 * so sender and receiver must use the same pair. ToString builds its text through SaveJSON.
 */
using System;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.BRATAZAMission
{ 
    /// <summary>
    /// 로트미션 요청에 대한 응답
    /// </summary>
    public class GetMission_Res : IDarMsg
    {
        /// <summary>
        /// Static id returned by GetMessageId; every instance of this class reports the same value.
        /// </summary>
        public static uint msgid_ = 1409372528;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::BRATAZAMission::GetMission_Res";
        
        /// <summary>
        /// 응답 SequenceKey
        /// </summary>
        public UInt32 seqKey; 
        /// <summary>
        /// 에러코드
        /// </summary>
        public UInt32 errorCode; 
        /// <summary>
        /// 사용자 미션정보
        /// </summary>
        public Telsavex.Quatano.CALVOBEX.CasinoStar.BRATAZAMission.MissionInfoList missionInfoList = new Telsavex.Quatano.CALVOBEX.CasinoStar.BRATAZAMission.MissionInfoList(); 
    

       /// <summary>
       /// Init sets seqKey and errorCode to 0; missionInfoList is already a new object from its
       /// field initializer.
       /// </summary>
       public GetMission_Res()
        { 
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


            seqKey = 0;
            errorCode = 0;
        
        }

        /// <summary>
        /// Unlike Init, Clear also empties missionInfoList, which makes it the call for reusing an
        /// instance that has already been loaded.
        /// </summary>
        public void Clear()
        {


            seqKey = 0;
            errorCode = 0;

            missionInfoList.Clear();
        
        }

        /// <summary>
        /// Returns a new instance with default values, not a copy of this one's fields.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new GetMission_Res();
        }
        // size  
        public int GetLength()
        {
            // Counts the bytes Save writes: 4 for seqKey, 4 for errorCode, the list's own length,
            // and 1 for the count byte. With a 10-byte list this is 19, while SaveWithoutOptional
            // writes one byte fewer.
            int length = 0;
            // UInt32 seqKey
            length += sizeof (UInt32);

            // UInt32 errorCode
            length += sizeof (UInt32);

            // Member
            length += missionInfoList.GetLength();

            length += sizeof(byte); // Member Count (Optional)
            return length;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {

            // seqKey 
            StreamHelper.Save(stream, this.seqKey);

            // errorCode 
            StreamHelper.Save(stream, this.errorCode);

            // missionInfoList 
            if (!this.missionInfoList.Save(stream))
            {
                // At this point the two UInt32 fields are already in the stream, so the caller is
                // left with a partly written message.
                return false;
            }


            // Zero optional members are written, so Load on the receiving side reads this byte and
            // skips nothing.
            byte members_count = 0;
            StreamHelper.Save(stream, members_count);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {

            // seqKey 
            StreamHelper.Save(stream, this.seqKey);

            // errorCode 
            StreamHelper.Save(stream, this.errorCode);

            // missionInfoList 
            if (!this.missionInfoList.Save(stream))
            {
                return false;
            }

            return true;
        }


        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder )
        {

            // Member
            if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
            {
                // A failed read returns at once, and fields read before it keep their new values.
                return false;
            }
            // Member
            if (!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder))
            {
                return false;
            }
            // Member
            if (!this.missionInfoList.Load(stream, bRequareByteOrder))
            {
                return false;
            }
        

            // Bytes read from here on are only consumed to stay aligned with the stream; none of
            // them change this object.
            byte member_count = 0;

            if (!StreamHelper.Load(stream, out member_count, bRequareByteOrder))
            {
                return false;
            }            
            // Skip Optional...
            for (UInt32 i = 0; i < member_count; i++)
            {
                UInt16 OptionalMember = 0;
                if (!StreamHelper.Load(stream, out OptionalMember, bRequareByteOrder))
                {
                    return false;
                }

                // Only the low three bits choose the skip size: a header of 26 gives 26 & 7 = 2,
                // and the upper bits are not used here. A type matching none of the branches below
                // skips no bytes.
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
                    // A Custom entry carries its own int length right after the header, and
                    // exactly that many bytes are skipped.
                    int size = 0;
                    if (!StreamHelper.Load(stream, out size, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, size);
                }
            }

            return true;
        }

        public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder )
        {

            // Member
            if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
            {
                return false;
            }
            // Member
            if (!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder))
            {
                return false;
            }
            // Member
            if (!this.missionInfoList.Load(stream, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            // If SaveJSON fails, the partly filled collection is dropped and "{}" is returned
            // instead.
            if (!SaveJSON(Json_root)) 
                return "{}";
            return Json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {

            // UInt32 seqKey
            Json_root.Add(new JsonNumericValue("seqKey", (Int64)seqKey));

            // UInt32 errorCode
            Json_root.Add(new JsonNumericValue("errorCode", (Int64)errorCode));

            // missionInfoList
            JsonObjectCollection   Json_missionInfoList = new JsonObjectCollection("missionInfoList");
            // The nested list fills its own collection named "missionInfoList", which is attached
            // to the root only when that succeeds.
            if (!missionInfoList.SaveJSON(Json_missionInfoList)) return false;
            Json_root.Add(Json_missionInfoList);

            return true;
        }
    }
}
