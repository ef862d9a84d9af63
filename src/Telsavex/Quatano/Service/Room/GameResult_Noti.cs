/*
 * Turns a list of game-result records into bytes and back, and into JSON text. Each record sizes,
 * writes, reads and converts itself, and this class adds an Int32 count in front of the records
 * and, in Save and Load, an optional section after them. Save and Load each stop at the first
 * record that fails and return false. Load adds records to the existing list and does not clear it
 * first.
 */
using System;
using System.IO;

using System.Collections.Generic;
using System.Net.Json;

namespace Telsavex.Quatano.Service.Room
{
    public class GameResult_Noti : IDarMsg
    {
        /// <summary>
        /// The field initializer creates this list, so it starts empty and Init has nothing to set.
        /// </summary>
        public List<_GameResult> lstGameResult = new List<_GameResult>();


        public static uint msgid_ = 470197716;
        public static string msgname_ = "Service::Room::GameResult_Noti";

        public GameResult_Noti(){ Init(); }

        public uint GetMessageId(){ return msgid_; }
        public string GetMessageName(){ return msgname_; }

        public void Init()
        {
        }

        /// <summary>
        /// Empties the list so that a later Load fills it only with the records it reads.
        /// </summary>
        public void Clear()
        {
            lstGameResult.Clear();
        }

        public IDarMsg NewInstance() { return new GameResult_Noti(); }

        /// <summary>
        /// Example: records that report lengths of 10 and 6 give 4 + 10 + 6 + 1 = 21 bytes.
        /// </summary>
        public Int32 GetLength()
        {
            Int32 nOptionalLen = 0;

            Int32 nMemberLen = 0; /* header len */

            /* crate list count */
            nMemberLen += sizeof(Int32) ; // INT sizeof
            /* elements len */
            for (Int32 x1 = 0; x1 < lstGameResult.Count; x1++)
            {
                nMemberLen += lstGameResult[x1].GetLength();
            }


            /* optional data */
            nMemberLen += sizeof(byte) ; // optional sizeof

            return nMemberLen + nOptionalLen ;
        }

        public Boolean Save(BinaryWriter stream)
        {
            /* create list count */
            Int32 lstGameResult_count = lstGameResult.Count;
            StreamHelper.Save(stream, lstGameResult_count);
            for (Int32 x1 = 0; x1 < lstGameResult.Count; x1++)
            {
                // If a record fails, the bytes written before it stay in the stream and the rest
                // of the list is not written.
                if (!lstGameResult[x1].Save(stream)) return false;
            }

            /* optioinal data */
            byte nOptional = (byte)( 0 );
            StreamHelper.Save(stream, nOptional);

            return true;
        }

        public Boolean SaveWithoutOptional(BinaryWriter stream)
        {
            /* create list count */
            Int32 lstGameResult_count = lstGameResult.Count;
            StreamHelper.Save(stream, lstGameResult_count);
            for (Int32 x1 = 0; x1 < lstGameResult.Count; x1++)
            {
                if (!lstGameResult[x1].Save(stream)) return false;
            }

            return true;
        }

        /// <summary>
        /// The record count is not checked against the stream; each record is read in turn until
        /// the count is reached or a read fails.
        /// </summary>
        public Boolean Load(BinaryReader stream, Boolean bRequareByteOrder)
        {
            {
                /* list count */
                Int32 count0 = 0;
                if (!StreamHelper.Load(stream, out count0, bRequareByteOrder)) return false;

                for (Int32 x2 = 0; x2 < count0; x2++)
                {
                    _GameResult  temp = new _GameResult();
                    // A record that fails to load is dropped, but the records added before it stay
                    // in the list.
                    if (!temp.Load(stream, bRequareByteOrder)) return false;
                    lstGameResult.Add(temp);
                }
            }

            /* optional data header */
            byte nOptional = 0;
            if (!StreamHelper.Load(stream, out nOptional, bRequareByteOrder)) return false;
            // Uses the same skip scheme as the other notices: the low three bits of optinfo give
            // the size, and type 4 is a length-prefixed string.
            for(uint i = 0; i < nOptional; ++i)
            {
                /* key, value */
                UInt16 optinfo = 0;
                if(!StreamHelper.Load(stream, out optinfo, bRequareByteOrder)) return false;

                UInt16 valueType = (UInt16)(optinfo & 7); 
                if(valueType == 0) StreamHelper.Skip(stream, 1); else
                if(valueType == 1) StreamHelper.Skip(stream, 2); else
                if(valueType == 2) StreamHelper.Skip(stream, 4); else
                if(valueType == 3) StreamHelper.Skip(stream, 8); else  /* if value is string data, skip string length */
                if(valueType == 4)
                {
                    Int32 strLength = 0;
                    if(!StreamHelper.Load(stream, out strLength, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, strLength);
                }
            }

            return true;
        }

        /// <summary>
        /// Reads data written by SaveWithoutOptional, with no optional-count byte after the
        /// records.
        /// </summary>
        public Boolean LoadWithoutOptional(BinaryReader stream, Boolean bRequareByteOrder)
        {
            {
                /* list count */
                Int32 count1 = 0;
                if (!StreamHelper.Load(stream, out count1, bRequareByteOrder)) return false;

                for (Int32 x2 = 0; x2 < count1; x2++)
                {
                    _GameResult temp = new _GameResult();
                    if (!temp.Load(stream, bRequareByteOrder)) return false;
                    lstGameResult.Add(temp);
                }
            }

            return true;
        }

        #region Json

        public override String ToString() 
		{
            JsonObjectCollection tempJson = new JsonObjectCollection();
			// Returns "{}" when any record fails to convert, so no partial JSON is returned.
			if(!SaveJSON(tempJson)) return "{}";
			return tempJson.ToString();
		}

        /// <summary>
        /// Each record fills its own JSON object, and that object is added to the lstGameResult
        /// array; a failing record makes the whole method return false before the array is
        /// attached.
        /// </summary>
        public Boolean SaveJSON(JsonObjectCollection Json_root) 
		{
            {
                JsonArrayCollection temp999 = new JsonArrayCollection("lstGameResult");
                for (Int32 x1 = 0; x1 < lstGameResult.Count; x1++)
                {
                    JsonObjectCollection temp888 = new JsonObjectCollection();
                    if(!lstGameResult[x1].SaveJSON(temp888)) return false;
                    temp999.Add(temp888);
                }
                Json_root.Add(temp999);
            }
            
            return true;
        }

        #endregion Json
    }
}
