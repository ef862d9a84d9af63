/*
 * Represents one message holding a sequence key, an error code, a user key, a game identifier, a
 * score, credits and a nested result object, with conversion to and from a binary stream and to
 * JSON. Save and Load handle the fields in one fixed order, finishing with the nested result and
 * then an optional-children count. The WithoutOptional pair keeps that order but has no count.
 * GetLength adds the fixed sizes to the sizes reported by userKey and result. Both nested objects
 * belong to this instance: they are created with it, reset in place by Clear, and filled by Load
 * through their own Load methods.
 */
using System.IO;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    public class UpdateSlotTournamentUserGameScore_Res : IDarMsg
    {
        public uint seqKey;
        public uint errorCode;
        public long gameUid;
        public long score;
        public long credits;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        /// <summary>
        /// Its size, binary layout and JSON form come from its own GetLength, Save, Load and
        /// SaveJSON, which this class calls in step with its other fields.
        /// </summary>
        public Telsavex.Quatano.CALVOBEX.CasinoStar.UpdateSlotTournamentUserGameScoreResult result = new Telsavex.Quatano.CALVOBEX.CasinoStar.UpdateSlotTournamentUserGameScoreResult();


        public static uint msgid_ = 3399150544;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::UpdateSlotTournamentUserGameScore_Res";

        public UpdateSlotTournamentUserGameScore_Res()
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
        /// Resets the five scalars only. userKey and result keep whatever they held, so reuse
        /// through Init alone carries their old contents over, while Clear resets them too.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            errorCode = 0;
            gameUid = 0;
            score = 0;
            credits = 0;
        }
        public void Clear()
        {
            seqKey = 0;
            errorCode = 0;
            userKey.Clear();
            gameUid = 0;
            score = 0;
            credits = 0;
            result.Clear();
        }

		public IDarMsg NewInstance() 
		{
			return new UpdateSlotTournamentUserGameScore_Res();
		}

        /// <summary>
        /// The fixed parts come to 4+4+24+1 = 33 bytes, to which the nested sizes are added. With a
        /// 12-byte userKey and a 20-byte result, the total is 65. SaveWithoutOptional writes one
        /// byte less.
        /// </summary>
        public int GetLength()
        {
            int nSize = 0;
            nSize += sizeof(uint);//seqKey
            nSize += sizeof(uint);//errorCode
            nSize += userKey.GetLength();
            nSize += sizeof(long);//gameUid
            nSize += sizeof(long);//score
            nSize += sizeof(long);//credits
            nSize += result.GetLength();
            nSize += sizeof(byte);//optional children count
            return nSize;
        }
        /// <summary>
        /// errorCode follows seqKey, userKey follows errorCode, and result comes after the three
        /// longs. Load relies on this exact order. A false from userKey or result ends the write
        /// partway, with earlier bytes already in the stream. The count written is always zero.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.seqKey);
            StreamHelper.Save(stream, this.errorCode);
            if (false == this.userKey.Save(stream)) return false;
            StreamHelper.Save(stream, this.gameUid);
            StreamHelper.Save(stream, this.score);
            StreamHelper.Save(stream, this.credits);
            if (false == this.result.Save(stream)) return false;
            byte nChildrenCount = 0;
            StreamHelper.Save(stream, nChildrenCount);
            return true;
        }
        /// <summary>
        /// Matches Save byte for byte except for the missing count, so only LoadWithoutOptional
        /// reads this form in step.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.seqKey);
            StreamHelper.Save(stream, this.errorCode);
            if (false == this.userKey.Save(stream)) return false;
            StreamHelper.Save(stream, this.gameUid);
            StreamHelper.Save(stream, this.score);
            StreamHelper.Save(stream, this.credits);
            if (false == this.result.Save(stream)) return false;
            return true;
        }

        /// <summary>
        /// Returns false at the first field that fails to load. Fields loaded before it, including
        /// any part of the nested objects, keep their new values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (false == StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder)) return false;
            if (false == this.userKey.Load(stream, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.score, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.credits, bRequareByteOrder)) return false;
            if (false == this.result.Load(stream, bRequareByteOrder)) return false;
            byte nChildrenCount = 0;
            if (false == StreamHelper.Load(stream, out nChildrenCount, bRequareByteOrder)) return false;
            // Optional children are read only to be skipped. Example: a count of 1 whose entry has
            // low bits 3 skips 8 bytes, and then the method returns true.
            for (uint nChildrenIndex = 0; nChildrenIndex < nChildrenCount; ++nChildrenIndex)
            {
                ushort wEntry = 0;
                if (false == StreamHelper.Load(stream, out wEntry, bRequareByteOrder)) return false;
                // The type is the low three bits; 0 to 3 pick fixed sizes of 1, 2, 4 and 8 bytes.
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
                    // A string child carries its own int length, which is read first and then
                    // skipped over, so a length of 0 skips nothing.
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
            if (false == StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder)) return false;
            if (false == this.userKey.Load(stream, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.score, bRequareByteOrder)) return false;
            if (false == StreamHelper.Load(stream, out this.credits, bRequareByteOrder)) return false;
            if (false == this.result.Load(stream, bRequareByteOrder)) return false;
            return true;
        }

        /// <summary>
        /// Any SaveJSON failure yields "{}" instead of a partly built object.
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
            Json_root.Add(new JsonNumericValue("errorCode", this.errorCode));
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if (!userKey.SaveJSON(Json_userKey)) return false;
            Json_root.Add(Json_userKey);
            // Longs are emitted as decimal strings, while the two uint fields above stay numeric.
            // This keeps large 64-bit values exact in readers that turn JSON numbers into doubles.
            Json_root.Add(new JsonStringValue("gameUid", this.gameUid.ToString()));
            Json_root.Add(new JsonStringValue("score", this.score.ToString()));
            Json_root.Add(new JsonStringValue("credits", this.credits.ToString()));
            // If result's SaveJSON fails, the method returns false after the earlier fields were
            // already added to Json_root; ToString then drops them.
            JsonObjectCollection Json_result = new JsonObjectCollection("result");
            if (!result.SaveJSON(Json_result)) return false;
            Json_root.Add(Json_result);

            return true;
        }
    };

}
