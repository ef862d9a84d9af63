/*
 * Represents one message that carries a sequence key, a user key, a game identifier, a score and a
 * credit amount, and converts it to and from a binary stream and to JSON text. GetLength predicts
 * the size of what Save writes. Save and Load walk the fields in one fixed order. The
 * WithoutOptional pair uses the same order but has no trailing optional-children section. Load
 * reads any optional children found after the fields and throws them away, so that trailing data
 * is consumed rather than left in the stream. ToString builds its text through SaveJSON.
 */
using System.IO;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    /// <summary>
    /// All fields are public; callers set them before Save and read them after Load.
    /// </summary>
    public class UpdateSlotTournamentUserGameScore_Req : IDarMsg
    {
        public uint seqKey;
        public long gameUid;
        public long score;
        public long credits;
        /// <summary>
        /// Created once with the object and never replaced. Init leaves it alone, while Clear
        /// resets its contents in place.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();


        /// <summary>
        /// Static, so every instance reports the same pair through GetMessageId and GetMessageName.
        /// </summary>
        public static uint msgid_ = 3776729014;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::UpdateSlotTournamentUserGameScore_Req";

        public UpdateSlotTournamentUserGameScore_Req()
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
        /// Zeroes only the four scalar fields. The constructor calls it, and by then userKey
        /// already exists from its field initializer.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            gameUid = 0;
            score = 0;
            credits = 0;
        }
        /// <summary>
        /// Unlike Init, this also resets userKey, so it fully blanks an instance that is being
        /// reused.
        /// </summary>
        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
            gameUid = 0;
            score = 0;
            credits = 0;
        }

		public IDarMsg NewInstance() 
		{
			return new UpdateSlotTournamentUserGameScore_Req();
		}

        /// <summary>
        /// Sums the bytes Save writes: 4 for seqKey, userKey's own length, 8 for each of the three
        /// longs, and 1 for the children count. If userKey reports 12 bytes, the total is 4+12+24+1
        /// = 41. SaveWithoutOptional writes one byte fewer than this.
        /// </summary>
        public int GetLength()
        {
            int nSize = 0;
            nSize += sizeof(uint);//seqKey
            nSize += userKey.GetLength();
            nSize += sizeof(long);//gameUid
            nSize += sizeof(long);//score
            nSize += sizeof(long);//credits
            nSize += sizeof(byte);//optional children count
            return nSize;
        }
        /// <summary>
        /// Wire order puts userKey right after seqKey, not in declaration order, and Load must read
        /// in exactly this order. The trailing count is always zero, so no optional children are
        /// ever written. The method returns false only if userKey fails to save, and bytes already
        /// written stay in the stream.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.seqKey);
            if (false == this.userKey.Save(stream)) return false;
            StreamHelper.Save(stream, this.gameUid);
            StreamHelper.Save(stream, this.score);
            StreamHelper.Save(stream, this.credits);
            byte nChildrenCount = 0;
            StreamHelper.Save(stream, nChildrenCount);
            return true;
        }
        /// <summary>
        /// Same layout as Save minus the count byte, so pair it with LoadWithoutOptional; Load
        /// expects that extra byte.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.seqKey);
            if (false == this.userKey.Save(stream)) return false;
            StreamHelper.Save(stream, this.gameUid);
            StreamHelper.Save(stream, this.score);
            StreamHelper.Save(stream, this.credits);
            return true;
        }

        /// <summary>
        /// Reads in Save's order and returns false at the first failure. Fields read before that
        /// point keep their new values. The byte-order flag is passed unchanged to every nested
        /// load.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) return false;
            if (false == this.userKey.Load(stream, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.score, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.credits, bRequareByteOrder)) return false;
            byte nChildrenCount = 0;
            if (false == StreamHelper.Load(stream, out nChildrenCount, bRequareByteOrder)) return false;
            // Each optional child is skipped, not stored. Example: a count of 2 with entries whose
            // low bits are 2 and then 4 skips 4 bytes, then reads an int length of 5 and skips 5
            // more.
            for (uint nChildrenIndex = 0; nChildrenIndex < nChildrenCount; ++nChildrenIndex)
            {
                ushort wEntry = 0;
                if (false == StreamHelper.Load(stream, out wEntry, bRequareByteOrder)) return false;
                // Only the low three bits pick the child's size; the upper bits are masked off.
                ushort wType = (ushort)(wEntry & 7);
                if (0 == wType)       // byte
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (1 == wType)      // word
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (2 == wType)      // dword
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (3 == wType)      // qword
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (4 == wType)      // string
                {
                    int nStrLen = 0;
                    if (false == StreamHelper.Load(stream, out nStrLen, bRequareByteOrder)) return false;
                    StreamHelper.Skip(stream, nStrLen);
                }
            }
            return true;
        }

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) return false;
            if (false == this.userKey.Load(stream, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.score, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.credits, bRequareByteOrder)) return false;
            return true;
        }

        /// <summary>
        /// Returns "{}" when a nested SaveJSON fails, discarding any fields already added.
        /// </summary>
        public override string ToString()
        {
            var json_root = new JsonObjectCollection();
            if (!SaveJSON(json_root))
                return "{}";
            return json_root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("seqKey", this.seqKey));
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if (!userKey.SaveJSON(Json_userKey)) return false;
            Json_root.Add(Json_userKey);
            // The 64-bit values go out as strings, while seqKey goes in as a number. A value such
            // as 9007199254740993 stays exact this way, even for readers that parse JSON numbers
            // as doubles.
            Json_root.Add(new JsonStringValue("gameUid", this.gameUid.ToString()));
            Json_root.Add(new JsonStringValue("score", this.score.ToString()));
            Json_root.Add(new JsonStringValue("credits", this.credits.ToString()));

            return true;
        }
    };

}
