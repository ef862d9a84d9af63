/*
 * Carries a uid, two strings and several int and long counters and amounts as a binary message and
 * as JSON text. Save and Load walk the eleven fields in one fixed order, then a one-byte count of
 * optional entries, which Load skips over instead of storing. SaveWithoutOptional and
 * LoadWithoutOptional use the same order without that byte. GetLength predicts the size of the
 * Save output, and NewInstance hands back a fresh reset object through the IDarMsg interface. The
 * constructor, Init and Clear all restore the same defaults.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.UserManager
{
    public class UserGameResult : IDarMsg  {

        public long uid;
        public string gameId;
        public string bestHands;
        public int numberOfMade;
        public int gameCount;
        public int subGameCount;
        public int winCount;
        public long biggestWonMoney;
        public long biggestJackpotMoney;
        public int maxWinStreak;
        public long netProfitMoney;

        public UserGameResult()
        {
            Init();
        }

        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        /// <summary>
        /// Strings reset to string.Empty rather than null, because Encoding.GetByteCount in
        /// GetLength throws on a null string.
        /// </summary>
        public void Init(){
            uid = 0;
            gameId = string.Empty;
            bestHands = string.Empty;
            numberOfMade = 0;
            gameCount = 0;
            subGameCount = 0;
            winCount = 0;
            biggestWonMoney = 0;
            biggestJackpotMoney = 0;
            maxWinStreak = 0;
            netProfitMoney = 0;
        }

        /// <summary>
        /// Same resets as Init. A change to one list of defaults needs the same change in the
        /// other.
        /// </summary>
        public void Clear()
        {
            uid = 0;
            gameId = string.Empty;
            bestHands = string.Empty;
            numberOfMade = 0;
            gameCount = 0;
            subGameCount = 0;
            winCount = 0;
            biggestWonMoney = 0;
            biggestJackpotMoney = 0;
            maxWinStreak = 0;
            netProfitMoney = 0;
        }
        /// <summary>
        /// Returns a new reset object, not a copy of this one's field values.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new UserGameResult();
        }

        public static uint msgid_ = 3944220899;
        public static string msgname_ = "Odin::UserManager::UserGameResult";
        /// <summary>
        /// Size of the Save output. The fixed fields give 8 (uid) + 4 + 4 (string length prefixes)
        /// + 4 × 4 (four ints) + 8 + 8 + 4 + 8 + 1 (optional count) = 61 bytes, plus the encoded
        /// byte counts of gameId and bestHands. With both strings empty, the result is 61.
        /// </summary>
        public int GetLength() {
            int len = 0;
            len += 8;
            len += sizeof(int);
            // Counts bytes from StreamHelper.defaultEncoder_, not characters, so this matches the
            // written size only if StreamHelper.Save encodes strings with the same encoder.
            len += StreamHelper.defaultEncoder_.GetByteCount(gameId);
            len += sizeof(int);
            len += StreamHelper.defaultEncoder_.GetByteCount(bestHands);
            len += sizeof(int);
            len += sizeof(int);
            len += sizeof(int);
            len += sizeof(int);
            len += 8;
            len += 8;
            len += sizeof(int);
            len += 8;
            len += 1;//optional length
            return len;
        }

        /// <summary>
        /// Field order here is the wire layout. Load, LoadWithoutOptional and SaveWithoutOptional
        /// read or write the same order, so reordering or adding a field has to be done in all of
        /// them and in GetLength.
        /// </summary>
        public bool Save(BinaryWriter stream) {
            StreamHelper.Save(stream, uid); 
            StreamHelper.Save(stream, gameId); 
            StreamHelper.Save(stream, bestHands); 
            StreamHelper.Save(stream, numberOfMade); 
            StreamHelper.Save(stream, gameCount); 
            StreamHelper.Save(stream, subGameCount); 
            StreamHelper.Save(stream, winCount); 
            StreamHelper.Save(stream, biggestWonMoney); 
            StreamHelper.Save(stream, biggestJackpotMoney); 
            StreamHelper.Save(stream, maxWinStreak); 
            StreamHelper.Save(stream, netProfitMoney); 
            // No optional entries are written, so the count is zero.
            byte optionalLength = 0;//default value
            StreamHelper.Save(stream, optionalLength);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream) {
            StreamHelper.Save(stream, uid); 
            StreamHelper.Save(stream, gameId); 
            StreamHelper.Save(stream, bestHands); 
            StreamHelper.Save(stream, numberOfMade); 
            StreamHelper.Save(stream, gameCount); 
            StreamHelper.Save(stream, subGameCount); 
            StreamHelper.Save(stream, winCount); 
            StreamHelper.Save(stream, biggestWonMoney); 
            StreamHelper.Save(stream, biggestJackpotMoney); 
            StreamHelper.Save(stream, maxWinStreak); 
            StreamHelper.Save(stream, netProfitMoney); 
            return true;
        }

        /// <summary>
        /// Stops at the first failed read and returns false. Earlier fields are already
        /// overwritten, and later ones keep their previous values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) {
            if(!StreamHelper.Load(stream, out uid, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out bestHands, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out numberOfMade, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out gameCount, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out subGameCount, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out winCount, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out biggestWonMoney, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out biggestJackpotMoney, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out maxWinStreak, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out netProfitMoney, bRequareByteOrder)) { return false ; }
            // A single byte limits the loop to at most 255 optional entries.
            byte optionalLength = 0;
            if(!StreamHelper.Load(stream, out optionalLength, bRequareByteOrder)) { return false ; }
            for(uint i = 0 ; i < optionalLength ; ++i)
            {
                // Each entry tag is a ushort, and only its low three bits (len & 0x07) are used,
                // to pick how many bytes to skip; for example, FIXED64 skips 8 and FIXED16 skips
                // 2. The upper bits are ignored, and a type matching no branch skips nothing after
                // the tag.
                ushort len = 0;
                if(!StreamHelper.Load(stream, out len, bRequareByteOrder)) { return false ; }
                ushort type = (ushort)(len & 0x07);
                if(type == (ushort)(WireFormat.WireType.WIRETYPE_VARINT))
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if(type == (ushort)(WireFormat.WireType.WIRETYPE_FIXED16))
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if(type == (ushort)(WireFormat.WireType.WIRETYPE_FIXED32))
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if(type == (ushort)(WireFormat.WireType.WIRETYPE_FIXED64))
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if(type == (ushort)(WireFormat.WireType.WIRETYPE_LENGTH_DELIMITED))
                {
                    // Length-delimited data is preceded by an int byte count, read with the same
                    // byte-order flag before the skip.
                    int length = 0;
                    if(!StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false ; }
                    StreamHelper.Skip(stream, length);
                }
            }
            return true;
        }

        /// <summary>
        /// Matches SaveWithoutOptional: no count byte is read, so any bytes after netProfitMoney
        /// stay in the stream.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
            if(!StreamHelper.Load(stream, out uid, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out bestHands, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out numberOfMade, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out gameCount, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out subGameCount, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out winCount, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out biggestWonMoney, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out biggestJackpotMoney, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out maxWinStreak, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out netProfitMoney, bRequareByteOrder)) { return false ; }
            return true;
        }

        /// <summary>
        /// Builds a fresh JsonObjectCollection on each call and serializes it. The "{}" branch is
        /// reached only if SaveJSON returns false.
        /// </summary>
        public override string ToString()
        {
            var Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }
        /// <summary>
        /// The long fields (uid and the three money amounts) go out as JSON strings, while the int
        /// counters are numeric values. The method returns true in every case shown.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) {
            Json_root.Add(new JsonStringValue("uid", uid.ToString()));
            Json_root.Add(new JsonStringValue("gameId", gameId));
            Json_root.Add(new JsonStringValue("bestHands", bestHands));
            Json_root.Add(new JsonNumericValue("numberOfMade", numberOfMade));
            Json_root.Add(new JsonNumericValue("gameCount", gameCount));
            Json_root.Add(new JsonNumericValue("subGameCount", subGameCount));
            Json_root.Add(new JsonNumericValue("winCount", winCount));
            Json_root.Add(new JsonStringValue("biggestWonMoney", biggestWonMoney.ToString()));
            Json_root.Add(new JsonStringValue("biggestJackpotMoney", biggestJackpotMoney.ToString()));
            Json_root.Add(new JsonNumericValue("maxWinStreak", maxWinStreak));
            Json_root.Add(new JsonStringValue("netProfitMoney", netProfitMoney.ToString()));
            return true;
        }

    }
}
