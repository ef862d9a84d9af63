/*
 * Turns an end-of-game notice into bytes and back, and into JSON text. The notice holds a result
 * code, two flags and a list of winner names. GetLength gives the byte size that Save writes,
 * including the trailing optional-count byte. Save and Load use one field order, and the two
 * WithoutOptional variants use the same order with no trailing optional section. Load adds names
 * to the existing list, so an instance that is reused keeps any earlier entries unless Clear runs
 * first.
 */
using System;
using System.IO;

using System.Collections.Generic;
using System.Net.Json;

namespace Telsavex.Quatano.Service.Room
{
    public class EndGame_Noti : IDarMsg
    {
        public int  eResult               ;     /*   승패(0:banker 1:player 2:tie)   */
        public bool bIsAbstentionWin      ;     /*   기권자 승리 여부   */
        public List<string> lstWinners = new List<string>();     /*   승리자 목록   */
        public bool bIsLastResult         ;     /*   카지노 전광판 개편으로 인한 결과 관련 필드 추가 */

        /// <summary>
        /// Shared by every instance; GetMessageId and GetMessageName return these values unchanged.
        /// </summary>
        public static uint msgid_ = 3905546589;
        public static string msgname_ = "Service::Room::EndGame_Noti";

        /// <summary>
        /// The fields already start at these defaults, so Init only confirms them here.
        /// </summary>
        public EndGame_Noti(){ Init(); }

        public uint GetMessageId(){ return msgid_; }
        public string GetMessageName(){ return msgname_; }

        public void Init()
        {
            eResult                      = 0 ;
            bIsAbstentionWin             = false ;
            lstWinners.Clear();
            bIsLastResult                = false ;
        }

        /// <summary>
        /// Resets exactly what Init resets, so a reused instance starts empty before Load adds
        /// names.
        /// </summary>
        public void Clear()
        {
            eResult                      = 0 ;
            bIsAbstentionWin             = false ;
            lstWinners.Clear();
            bIsLastResult                = false ;
        }

        /// <summary>
        /// Gives back a fresh empty notice of the same type through the IDarMsg interface.
        /// </summary>
        public IDarMsg NewInstance() { return new EndGame_Noti(); }

        /// <summary>
        /// Example with winners "ab" and "cde", if the encoder uses one byte per character: 4+1+1+4
        /// for the fixed part, then (4+2)+(4+3) for the names, then 1 optional byte, for 24 in
        /// total.
        /// </summary>
        public Int32 GetLength()
        {
            Int32 nOptionalLen = 0;

            Int32 nMemberLen = 0; /* header len */

            nMemberLen += sizeof(int) ; // enum sizeof
            nMemberLen += sizeof(bool) ; // BOOL sizeof
            nMemberLen += sizeof(bool) ; // BOOL sizeof
            /* crate list count */
            nMemberLen += sizeof(Int32) ; // INT sizeof
            /* elements len */
            for (Int32 x1 = 0; x1 < lstWinners.Count; x1++)
            {
                nMemberLen += sizeof(Int32) ; // INT sizeof
                // Counts encoded bytes, not characters, so a name that needs several bytes per
                // character adds more than its Length.
                nMemberLen += StreamHelper.defaultEncoder_.GetByteCount(lstWinners[x1]);
            }

            /* optional data */
            nMemberLen += sizeof(byte) ; // optional sizeof

            // nOptionalLen is never raised, so the size ends with just the single optional-count
            // byte that Save writes.
            return nMemberLen + nOptionalLen ;
        }

        public Boolean Save(BinaryWriter stream)
        {
            // On the wire both flags come before the list, which is not the order the fields are
            // declared in; every Load variant reads in this same order.
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, bIsAbstentionWin);
            StreamHelper.Save(stream, bIsLastResult);

            /* create list count */
            Int32 lstWinners_count = lstWinners.Count;
            StreamHelper.Save(stream, lstWinners_count);
            for (Int32 x2 = 0; x2 < lstWinners.Count; x2++)
            {
                StreamHelper.Save(stream, lstWinners[x2]);
            }

            /* optioinal data */
            byte nOptional = (byte)( 0 );
            // A zero count means that a reader's optional-skip loop in Load reads nothing further.
            StreamHelper.Save(stream, nOptional);

            return true;
        }

        /// <summary>
        /// Writes one byte fewer than GetLength reports, and is the match for LoadWithoutOptional.
        /// </summary>
        public Boolean SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, bIsAbstentionWin);
            StreamHelper.Save(stream, bIsLastResult);

            /* create list count */
            Int32 lstWinners_count = lstWinners.Count;
            StreamHelper.Save(stream, lstWinners_count);
            for (Int32 x3 = 0; x3 < lstWinners.Count; x3++)
            {
                StreamHelper.Save(stream, lstWinners[x3]);
            }

            return true;
        }

        /// <summary>
        /// Reads in the order Save writes and returns false at the first failed read; any fields
        /// read before that point keep their new values.
        /// </summary>
        public Boolean Load(BinaryReader stream, Boolean bRequareByteOrder)
        {
            /* default */
            {
                if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) return false;
            }

            /* default */
            {
                if (!StreamHelper.Load(stream, out bIsAbstentionWin, bRequareByteOrder)) return false;
            }

            /* default */
            {
                if (!StreamHelper.Load(stream, out bIsLastResult, bRequareByteOrder)) return false;
            }

            /* create list count */
            Int32 count0 = 0;
            if (!StreamHelper.Load(stream, out count0, bRequareByteOrder)) return false;
            for (Int32 x5 = 0; x5 < count0; x5++)
            {
                string temp = string.Empty;
                if (!StreamHelper.Load(stream, out temp, bRequareByteOrder)) return false;
                // Adds to the list instead of replacing it, so any names already held come first.
                lstWinners.Add(temp);
            }

            /* optional data header */
            byte nOptional = 0;
            // Optional entries are read only so they can be skipped; none of them is stored, which
            // lets this reader move past trailing data it does not know.
            if (!StreamHelper.Load(stream, out nOptional, bRequareByteOrder)) return false;
            for(uint i = 0; i < nOptional; ++i)
            {
                /* key, value */
                UInt16 optinfo = 0;
                if(!StreamHelper.Load(stream, out optinfo, bRequareByteOrder)) return false;

                // The low three bits choose the value size, for example optinfo 19 gives 19 & 7 =
                // 3, so 8 bytes are skipped; codes 5 to 7 skip nothing.
                UInt16 valueType = (UInt16)(optinfo & 7); 
                if(valueType == 0) StreamHelper.Skip(stream, 1); else
                if(valueType == 1) StreamHelper.Skip(stream, 2); else
                if(valueType == 2) StreamHelper.Skip(stream, 4); else
                if(valueType == 3) StreamHelper.Skip(stream, 8); else  /* if value is string data, skip string length */
                if(valueType == 4)
                {
                    Int32 strLength = 0;
                    if(!StreamHelper.Load(stream, out strLength, bRequareByteOrder)) return false;
                    // A string entry is an Int32 length followed by that many bytes.
                    StreamHelper.Skip(stream, strLength);
                }
            }

            return true;
        }

        /// <summary>
        /// Expects data with no optional-count byte after the list, as SaveWithoutOptional writes
        /// it.
        /// </summary>
        public Boolean LoadWithoutOptional(BinaryReader stream, Boolean bRequareByteOrder)
        {
            {
                if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) return false;
            }

            {
                if (!StreamHelper.Load(stream, out bIsAbstentionWin, bRequareByteOrder)) return false;
            }

            {
                if (!StreamHelper.Load(stream, out bIsLastResult, bRequareByteOrder)) return false;
            }

            /* create list count */
            Int32 count1 = 0;
            if (!StreamHelper.Load(stream, out count1, bRequareByteOrder)) return false;
            for (Int32 x1 = 0; x1 < count1; x1++)
            {
                string temp = string.Empty;
                if (!StreamHelper.Load(stream, out temp, bRequareByteOrder)) return false;
                lstWinners.Add(temp);
            }

            return true;
        }

        #region Json

        public override String ToString() 
		{
            JsonObjectCollection tempJson = new JsonObjectCollection();
			if(!SaveJSON(tempJson)) return "{}";
			return tempJson.ToString();
		}

        /// <summary>
        /// Always returns true; each array entry carries the name lstWinners along with its string.
        /// </summary>
        public Boolean SaveJSON(JsonObjectCollection Json_root) 
		{
            Json_root.Add(new JsonNumericValue("eResult", eResult));
            Json_root.Add(new JsonBooleanValue("bIsAbstentionWin", bIsAbstentionWin));
            Json_root.Add(new JsonBooleanValue("bIsLastResult", bIsLastResult));

            {
                JsonArrayCollection temp999 = new JsonArrayCollection("lstWinners");
                for (Int32 x1 = 0; x1 < lstWinners.Count; x1++)
                {
                    temp999.Add(new JsonStringValue("lstWinners", lstWinners[x1]));
                }
                Json_root.Add(temp999);
            }
            
            return true;
        }

        #endregion Json
    }
}
