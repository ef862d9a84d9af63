/*
 * Holds a fixed set of int, long and string fields and converts them to and from a binary stream
 * through StreamHelper, and to JSON. Save writes the fields in a set order and then a zero count
 * byte. GetLength adds up the size of that output. Load reads the fields back in the same order
 * and then skips any optional entries listed after them. SaveWithoutOptional and
 * LoadWithoutOptional leave out the count byte, so each pair must be used together and all four
 * must keep the same field order.
 */
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
    public class PayEntry : IDarMsg
    {
        public static uint msgid_ = 3277335514u;
        public static string msgname_ = "CALVOBEX::Selbelor::PayEntry";

        public int errorCode;
        public int seq;
        public long suno;
        public string clientIp;
        public string gameId;
        public long money;
        public int promotionCode;
        public string payCode;
        public long beforeMoney;
        public long afterMoney;
        /// <summary>
        /// Calling Init here makes the string fields start as empty strings rather than null, so
        /// GetLength and Save can be called on a new instance.
        /// </summary>
        public PayEntry()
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
            errorCode = 0;
            seq = 0;
            suno = 0L;
            clientIp = string.Empty;
            gameId = string.Empty;
            money = 0L;
            promotionCode = 0;
            payCode = string.Empty;
            beforeMoney = 0L;
            afterMoney = 0L;
        }

        /// <summary>
        /// Sets the same defaults as Init, so one instance can be reused after a message has been
        /// loaded into it.
        /// </summary>
        public void Clear()
        {
            errorCode = 0;
            seq = 0;
            suno = 0L;
            clientIp = string.Empty;
            gameId = string.Empty;
            money = 0L;
            promotionCode = 0;
            payCode = string.Empty;
            beforeMoney = 0L;
            afterMoney = 0L;
        }

        /// <summary>
        /// Lets code that only holds an IDarMsg create a new, default-valued message of the same
        /// type, for example before calling Load on it.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new PayEntry();
        }

        /// <summary>
        /// The sum follows Save's field order: 4 or 8 bytes for each number, 4 bytes before each
        /// string's encoded bytes, and a last 1 for the count byte. With all three strings empty it
        /// comes to 57, which is one byte more than SaveWithoutOptional writes.
        /// </summary>
        public int GetLength()
        {
            int result = 0;
            result += 4;
            result += 4;
            result += 8;
            result += 4;
            result += StreamHelper.defaultEncoder_.GetByteCount(clientIp);
            result += 4;
            result += StreamHelper.defaultEncoder_.GetByteCount(gameId);
            result += 8;
            result += 4;
            result += 4;
            result += StreamHelper.defaultEncoder_.GetByteCount(payCode);
            result += 8;
            result += 8;
            result += 1;
            return result;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, errorCode);
            StreamHelper.Save(stream, seq);
            StreamHelper.Save(stream, suno);
            StreamHelper.Save(stream, clientIp);
            StreamHelper.Save(stream, gameId);
            StreamHelper.Save(stream, money);
            StreamHelper.Save(stream, promotionCode);
            StreamHelper.Save(stream, payCode);
            StreamHelper.Save(stream, beforeMoney);
            StreamHelper.Save(stream, afterMoney);
            // A count of zero tells Load that no optional entries follow.
            byte num = 0;
            StreamHelper.Save(stream, num);
            return true;
        }

        /// <summary>
        /// Writes the same fields as Save but no count byte, so its output only fits
        /// LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, errorCode);
            StreamHelper.Save(stream, seq);
            StreamHelper.Save(stream, suno);
            StreamHelper.Save(stream, clientIp);
            StreamHelper.Save(stream, gameId);
            StreamHelper.Save(stream, money);
            StreamHelper.Save(stream, promotionCode);
            StreamHelper.Save(stream, payCode);
            StreamHelper.Save(stream, beforeMoney);
            StreamHelper.Save(stream, afterMoney);
            return true;
        }

        /// <summary>
        /// Returns false at the first read that fails. Fields read before that point keep their new
        /// values, so a failed load can leave the object partly filled.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out seq, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out suno, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out clientIp, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out gameId, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out money, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out promotionCode, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out payCode, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out beforeMoney, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out afterMoney, bRequareByteOrder) == false) { return false; }
            // A single byte, so up to 255 optional entries can follow. This class keeps none of
            // them and only steps past each one.
            byte count = 0;
            if (StreamHelper.Load(stream, out count, bRequareByteOrder) == false) { return false; }
            for (uint i = 0; i < count; ++i)
            {
                ushort flag = 0;
                if (StreamHelper.Load(stream, out flag, bRequareByteOrder) == false) { return false; }
                // Only the low three bits of the flag are used, to pick how far to skip: 0 skips 1
                // byte, 1 skips 2, 2 skips 4, 3 skips 8, and 4 reads an int length and skips that
                // many bytes. For example, a flag of 0x0013 has low bits 3, so 8 bytes are
                // skipped. Values 5 to 7 skip nothing beyond the flag itself.
                ushort optLength = (ushort)(flag & 0x0007);
                if (optLength == 0) { StreamHelper.Skip(stream, 1); }
                else if (optLength == 1) { StreamHelper.Skip(stream, 2); }
                else if (optLength == 2) { StreamHelper.Skip(stream, 4); }
                else if (optLength == 3) { StreamHelper.Skip(stream, 8); }
                else if (optLength == 4)
                {
                    int length = 0;
                    if (StreamHelper.Load(stream, out length, bRequareByteOrder) == false) { return false; }
                    StreamHelper.Skip(stream, length);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads no count byte, so on data written by Save the trailing count byte is left unread
        /// in the stream.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out seq, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out suno, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out clientIp, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out gameId, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out money, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out promotionCode, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out payCode, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out beforeMoney, bRequareByteOrder) == false) { return false; }
            if (StreamHelper.Load(stream, out afterMoney, bRequareByteOrder) == false) { return false; }
            return true;
        }

        /// <summary>
        /// Builds a new collection on each call and returns its text.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection json_root = new JsonObjectCollection();
            if (SaveJSON(json_root) == false) { return "{}"; }
            return json_root.ToString();
        }

        /// <summary>
        /// The long fields are added as strings and the int fields as numbers.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("errorCode", errorCode) );
            Json_root.Add(new JsonNumericValue("seq", seq) );
            Json_root.Add(new JsonStringValue("suno", suno.ToString()) );
            Json_root.Add(new JsonStringValue("clientIp", clientIp) );
            Json_root.Add(new JsonStringValue("gameId", gameId) );
            Json_root.Add(new JsonStringValue("money", money.ToString()) );
            Json_root.Add(new JsonNumericValue("promotionCode", promotionCode) );
            Json_root.Add(new JsonStringValue("payCode", payCode) );
            Json_root.Add(new JsonStringValue("beforeMoney", beforeMoney.ToString()) );
            Json_root.Add(new JsonStringValue("afterMoney", afterMoney.ToString()) );
            return true;
        }
    }
}
