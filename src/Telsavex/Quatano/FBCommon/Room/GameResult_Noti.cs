/*
 * Carries a table deposit count and a list of _GameResult entries, and converts them between
 * objects, a binary stream and JSON through the IDarMsg methods. Save and Load use one fixed
 * order: the 64-bit deposit, a 32-bit list count, each entry's own encoding, then a one-byte count
 * of optional fields. The WithoutOptional pair use the same order but leave out that last byte.
 * GetLength predicts the size of Save's output, and ToString builds its text through SaveJSON.
 */
using System.Collections.Generic;
using System.IO;

namespace Telsavex.Quatano.FBCommon.Room
{
    public class GameResult_Noti : IDarMsg
    {
        /*	GameResult_Noti	Message	
            属性名			属性内容
            Message ID		670662850
            Message Name	Room.GameResult_Noti	
            概要	ゲーム終了報告通知
        */

        public static uint msgid_ = 670662850;
        /// <summary>
        /// Static, so every instance reports the same name, just as it shares msgid_ above.
        /// </summary>
        public static string msgname_ = "FBCommon::Room::GameResult_Noti";

        public long llCurTableDeposit;                 // 残りチップ数
        /// <summary>
        /// Entries are encoded in list order, and Load appends to this list rather than replacing
        /// it.
        /// </summary>
        public List<_GameResult> lstFBGameResult = new List<_GameResult>();          // FBゲーム結果情報リスト

        public GameResult_Noti()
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

        /// <summary>
        /// Resets only the deposit; the result list keeps its entries until Clear is called.
        /// </summary>
        public void Init()
        {
            llCurTableDeposit = 0;
        }

        public void Clear()
        {
            llCurTableDeposit = 0;
            lstFBGameResult.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new GameResult_Noti();
        }

        /// <summary>
        /// Counts 8 bytes for the deposit, 4 for the list count, each entry's own length and 1 for
        /// the optional-field byte, in the order Save writes them. With two entries of 10 bytes
        /// each the total is 8+4+20+1 = 33. SaveWithoutOptional writes one byte less than this.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 8;
            length += 4;
            for (int i = 0; i < lstFBGameResult.Count; ++i)
            {
                length += lstFBGameResult[i].GetLength();
            }
            length++;
            return length;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, llCurTableDeposit);
            // The count goes out before the entries so that Load knows how many to read. If an
            // entry fails, Save returns false, and the stream keeps the bytes already written.
            int nLstFBGameResultCount = lstFBGameResult.Count;
            StreamHelper.Save(stream, nLstFBGameResultCount);
            for (int i = 0; i < nLstFBGameResultCount; ++i)
            {
                if (!lstFBGameResult[i].Save(stream))
                    return false;
            }

            // opt header
            byte optHeder = 0;
            // Writes zero optional fields, so a reader's optional loop runs no iterations.
            StreamHelper.Save(stream, optHeder);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, llCurTableDeposit);
            int nLstFBGameResultCount = lstFBGameResult.Count;
            StreamHelper.Save(stream, nLstFBGameResultCount);
            for (int i = 0; i < nLstFBGameResultCount; ++i)
            {
                if (!lstFBGameResult[i].Save(stream))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Stops with false on the first failed read and keeps the entries already appended, so
        /// call Clear before reusing an instance.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out llCurTableDeposit, bRequareByteOrder))
                return false;

            int nLstFBGameResultCount = 0;
            if (!StreamHelper.Load(stream, out nLstFBGameResultCount, bRequareByteOrder))
                return false;
            for (int i = 0; i < nLstFBGameResultCount; ++i)
            {
                _GameResult d_vLstFBGameResult = new _GameResult();
                if (!d_vLstFBGameResult.Load(stream, bRequareByteOrder))
                    return false;
                lstFBGameResult.Add(d_vLstFBGameResult);
            }

            // opt header
            byte opt = 0;
            if (!StreamHelper.Load(stream, out opt, bRequareByteOrder))
                return false;

            // Each optional field starts with a 16-bit header whose low three bits give its size:
            // 0 to 3 mean 1, 2, 4 or 8 bytes, and 4 means a 32-bit length follows with that many
            // bytes. For header 0x0013, 0x13 & 0x7 = 3, so 8 bytes are skipped.
            for (uint oi = 0; oi < opt; ++oi)
            {
                ushort optHeader = 0;
                if (!StreamHelper.Load(stream, out optHeader, bRequareByteOrder))
                    return false;

                ushort lenType = (ushort)(optHeader & 0x7);
                if (lenType == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (lenType == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (lenType == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (lenType == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (lenType == 4)
                {
                    int optlen = 0;
                    if (!StreamHelper.Load(stream, out optlen, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, optlen);
                }
            }

            return true;
        }

        /// <summary>
        /// Pair this only with SaveWithoutOptional; on data written by Save it would leave the
        /// optional-field byte unread.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out llCurTableDeposit, bRequareByteOrder))
                return false;

            int nLstFBGameResultCount = 0;
            if (!StreamHelper.Load(stream, out nLstFBGameResultCount, bRequareByteOrder))
                return false;
            for (int i = 0; i < nLstFBGameResultCount; ++i)
            {
                _GameResult d_vLstFBGameResult = new _GameResult();
                if (!d_vLstFBGameResult.Load(stream, bRequareByteOrder))
                    return false;
                lstFBGameResult.Add(d_vLstFBGameResult);
            }

            return true;
        }

        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
            // Returns "{}" instead of a partial object when any entry fails.
            if (!SaveJSON(Json_root))
                return "{}";

            return Json_root.ToString();
        }
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            // The deposit is written as a JSON string value, not a number.
            Json_root.Add(new System.Net.Json.JsonStringValue("llCurTableDeposit", llCurTableDeposit.ToString()));
            System.Net.Json.JsonArrayCollection arr_lstFBGameResult = new System.Net.Json.JsonArrayCollection("lstFBGameResult");
            for (int i = 0; i < lstFBGameResult.Count; ++i)
            {
                System.Net.Json.JsonObjectCollection va_lstFBGameResult = new System.Net.Json.JsonObjectCollection();
                if (!lstFBGameResult[i].SaveJSON(va_lstFBGameResult))
                    return false;
                arr_lstFBGameResult.Add(va_lstFBGameResult);
            }
            Json_root.Add(arr_lstFBGameResult);
            return true;
        }

    }
}
