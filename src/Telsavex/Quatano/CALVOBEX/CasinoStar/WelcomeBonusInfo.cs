/*
 * Carries a welcome bonus flag and amount. It writes them to a binary stream, reads them back and
 * renders them as JSON. Save emits the two fields followed by a zero count byte. Load reads them,
 * then that count, then skips each optional entry by the type held in the low three bits of its
 * id. The WithoutOptional methods leave out the count byte, so each writer must be paired with its
 * matching reader.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class WelcomeBonusInfo : IDarMsg
    {
        public static uint msgid_ = 616898303u;
        public static string msgname_ = "CALVOBEX::CasinoStar::WelcomeBonusInfo";

        /// <summary>
        /// Written and read in this order: the flag first, then the amount.
        /// </summary>
        public bool isWelcomebonusRecipient;
        public long welcomeBonusMoney;

        /// <summary>
        /// Delegates to Init, so a new instance starts with the flag false and the amount zero;
        /// Clear restores the same state.
        /// </summary>
        public WelcomeBonusInfo()
        {
            Init();
        }

        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        public void Init()
        {
            isWelcomebonusRecipient = false;
            welcomeBonusMoney = 0;
        }

        public void Clear()
        {
            isWelcomebonusRecipient = false;
            welcomeBonusMoney = 0;
        }

        public IDarMsg NewInstance()
        {
            return new WelcomeBonusInfo();
        }

        /// <summary>
        /// 1 byte for the flag, 8 for the amount and 1 for the count byte that Save appends, 10 in
        /// total; SaveWithoutOptional writes 9.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 1;
            length += 8;
            length += 1;
            return length;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, isWelcomebonusRecipient);
            StreamHelper.Save(stream, welcomeBonusMoney);

            // A zero count means Load skips no optional entries after the amount.
            byte optcnt = 0;
            StreamHelper.Save(stream, optcnt);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, isWelcomebonusRecipient);
            StreamHelper.Save(stream, welcomeBonusMoney);

            return true;
        }

        /// <summary>
        /// Returns false at the first failed read; if the amount fails, the flag has already been
        /// overwritten.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out isWelcomebonusRecipient, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out welcomeBonusMoney, bRequareByteOrder))
            {
                return false;
            }

            byte optcnt = 0;
            if (!StreamHelper.Load(stream, out optcnt, bRequareByteOrder))
            {
                return false;
            }
            for (uint i = 0; i < optcnt; i++)
            {
                ushort optid = 0;
                if (!StreamHelper.Load(stream, out optid, bRequareByteOrder))
                {
                    return false;
                }

                // Low three bits pick the entry type: 0 to 3 skip 1, 2, 4 or 8 bytes, and 4 skips
                // a block whose int length is read first. Types 5 to 7 consume nothing beyond the
                // id. For example, id 12 gives 12 & 7 = 4, a length-prefixed block.
                ushort opttype = (ushort)(optid & 7);
                if (opttype == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (opttype == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (opttype == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (opttype == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (opttype == 4)
                {
                    int strlength = 0;
                    if (!StreamHelper.Load(stream, out strlength, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, strlength);
                }
            }

            return true;
        }

        /// <summary>
        /// Pairs with SaveWithoutOptional: no count byte is expected after the amount.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out isWelcomebonusRecipient, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out welcomeBonusMoney, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            var jsonroot = new JsonObjectCollection();
            if (!SaveJSON(jsonroot))
                return "{}";
            return jsonroot.ToString();
        }

        /// <summary>
        /// welcomeBonusMoney goes into the JSON as a string of its digits, so 5000 becomes "5000",
        /// while the flag stays a JSON boolean. Always returns true, so ToString never falls back
        /// to "{}".
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            var Json_isWelcomebonusRecipient = new JsonBooleanValue("isWelcomebonusRecipient", isWelcomebonusRecipient);
            Json_root.Add(Json_isWelcomebonusRecipient);

            var Json_welcomeBonusMoney = new JsonStringValue("welcomeBonusMoney", welcomeBonusMoney.ToString());
            Json_root.Add(Json_welcomeBonusMoney);

            return true;
        }
    }
}
