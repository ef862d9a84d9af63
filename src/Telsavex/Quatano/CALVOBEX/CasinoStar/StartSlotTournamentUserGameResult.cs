using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// スロットトーナメント開始プロトコル
    /// </summary>
    public class StartSlotTournamentUserGameResult : IDarMsg
    {
        public static UInt32 msgid_ = 3742976890;
        public static string msgname_ = "CALVOBEX::CasinoStar::StartSlotTournamentUserGameResult";
        public UInt32 GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        /// <summary>
        /// 結果
        /// </summary>
        public Int32 result;

        public StartSlotTournamentUserGameResult() { Init(); }

        public void Init()
        {
            result = 0;
        }
        public void Clear()
        {
            result = 0;
        }

        public IDarMsg NewInstance() { return new StartSlotTournamentUserGameResult(); }
        public int GetLength()
        {
            int iSize = 0;
            iSize += sizeof(Int32);

            // One extra byte for the optional-field count, so the total is always 4 + 1 = 5 bytes.
            iSize++; //optional用の255をさしておく
            return iSize;
        }
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, result);

            // This message defines no optional fields, so the count written is always zero.
            byte bUsedOptional = 0;
            StreamHelper.Save(stream, bUsedOptional);
            return true;
        }
        /// <summary>
        /// Omits the count byte, so it must be read back with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, result);
            return true;
        }
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out result, bRequareByteOrder)) return false;

            byte bUsedOptional = 0;
            if (!StreamHelper.Load(stream, out bUsedOptional, bRequareByteOrder)) return false;

            // Each optional field starts with a 16-bit tag whose low three bits give its wire
            // type, so unknown fields are skipped rather than parsed.
            for (uint i = 0; i < bUsedOptional; i++)
            {
                UInt16 wDataTag = 0;
                if (!StreamHelper.Load(stream, out wDataTag, bRequareByteOrder))
                    return false;

                UInt16 wType = (UInt16)(wDataTag & 7);

                // Types 0 to 3 are fixed widths of 1, 2, 4 and 8 bytes; type 4 carries an Int32
                // length and then that many bytes.
                if (wType == 0)
                    StreamHelper.Skip(stream, 1);
                else if (wType == 1)
                    StreamHelper.Skip(stream, 2);
                else if (wType == 2)
                    StreamHelper.Skip(stream, 4);
                else if (wType == 3)
                    StreamHelper.Skip(stream, 8);
                else if (wType == 4)
                {
                    Int32 tmp = 0;
                    if (!StreamHelper.Load(stream, out tmp, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, tmp);
                }
            }
            return true;
        }
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out result, bRequareByteOrder)) return false;
            return true;
        }
        /// <summary>
        /// toString メソッド
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            // On failure the text is an empty JSON object.
            if (!SaveJSON(Json_root)) return "{}";
            return Json_root.ToString();
        }
        /// <summary>
        /// JSONに保存
        /// </summary>
        /// <param name="Json_root"></param>
        /// <returns></returns>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("result", result));
            return true;
        }
    }
}
