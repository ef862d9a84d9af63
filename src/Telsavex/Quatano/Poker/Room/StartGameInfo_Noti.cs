/*
 * Carries the start-of-game notice for a poker room: a seed money amount, a list of per-player
 * start records and a nested DealCard_Noti. It moves this data between memory, a binary stream and
 * JSON text. Save and Load walk the fields in the same order and hand each list element and the
 * nested message to its own Save or Load, so a failure anywhere below stops the whole call with
 * false. Save ends with a zero count of optional entries that Load reads and skips past, while the
 * WithoutOptional pair leaves that byte out on both sides. GetLength sums the same parts, asking
 * each nested object for its own length.
 */
using System.IO;
using System.Collections.Generic;
using System.Net.Json;

// Message[ StartGameInfo_Noti (Msgid:984335432) ]
namespace Telsavex.Quatano.Poker.Room
{
    public class StartGameInfo_Noti : IDarMsg
    {
        public static uint msgid_ = 984335432;
        public static string msgname_ = "Poker::Room::StartGameInfo_Noti";

        // [ MEMBERS ]
        // { llSeedMoney: System.long }
        public long llSeedMoney;

        // { lstGamePlayerInfo: _StartGamePlayerInfo[] }
        public System.Collections.Generic.List<_StartGamePlayerInfo> lstGamePlayerInfo = new System.Collections.Generic.List<_StartGamePlayerInfo>();

        // { clCardsInfo: DealCard_Noti }
        public DealCard_Noti clCardsInfo = new DealCard_Noti();

        // [ METHODS ]
        // { StartGameInfo_Noti }
        public StartGameInfo_Noti()
        {
            // Init only zeroes llSeedMoney; the list and clCardsInfo start empty from their field
            // initializers instead.
            Init();
        }

        // { GetMessageID } System.uint
        public uint GetMessageId()
        {
            return msgid_;
        }

        // { GetMessageName } System.string
        public string GetMessageName()
        {
            return msgname_;
        }

        // { Init: Dar::IDarMsg } System.void
        public void Init()
        {
            llSeedMoney = (long)0;
        }

        /// <summary>
        /// Unlike Init, this also empties the player list and clears clCardsInfo, so Clear, not
        /// Init, returns a used instance to its empty state.
        /// </summary>
        public void Clear()
        {
            llSeedMoney = (long)0;
            lstGamePlayerInfo.Clear();
            clCardsInfo.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new StartGameInfo_Noti();
        }

        // { GetLength } System.int
        public int GetLength()
        {
            // Adds 8 for the long, 4 for the player count, each player's own GetLength,
            // clCardsInfo's GetLength and 1 for the boundary byte. With two players of 20 bytes
            // each and a 30-byte clCardsInfo that is 8+4+40+30+1 = 83. The total matches Save;
            // SaveWithoutOptional writes one byte less.
            int len = 0;
            len += 8;
            len += sizeof(int);
            for (int i = 0; i < lstGamePlayerInfo.Count; i++)
            {
                len += lstGamePlayerInfo[i].GetLength();
            }
            len += clCardsInfo.GetLength();
            len += 1;
            return len;
        }

        public bool Save(BinaryWriter stream)
        {
            // { llSeedMoney: System.long } 
            StreamHelper.Save(stream, llSeedMoney);
            // { lstGamePlayerInfo: _StartGamePlayerInfo[] } 
            {
                // The count is read once and written before the elements, so Load knows how many
                // records to read back.
                int ____lvar = lstGamePlayerInfo.Count;
                StreamHelper.Save(stream, ____lvar);
                for (int iterVar = 0; iterVar < ____lvar; iterVar++)
                {
                    // A failing element Save ends the call with false after the earlier fields and
                    // elements have already gone to the stream.
                    if (lstGamePlayerInfo[iterVar].Save(stream) == false)
                    {
                        return false; // error
                    }
                }
            }
            // { clCardsInfo: DealCard_Noti } 
            if (clCardsInfo.Save(stream) == false)
            {
                return false; // error
            }
            // Optional boundary 
            byte opt_bounds = (byte)0;
            StreamHelper.Save(stream, opt_bounds);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            // { llSeedMoney: System.long } 
            StreamHelper.Save(stream, llSeedMoney);
            // { lstGamePlayerInfo: _StartGamePlayerInfo[] } 
            {
                int ____lvar = lstGamePlayerInfo.Count;
                StreamHelper.Save(stream, ____lvar);
                for (int iterVar = 0; iterVar < ____lvar; iterVar++)
                {
                    // Nested records are written with their full Save, not SaveWithoutOptional,
                    // even here; only this message's own trailing byte is left out.
                    if (lstGamePlayerInfo[iterVar].Save(stream) == false)
                    {
                        return false; // error
                    }
                }
            }
            // { clCardsInfo: DealCard_Noti } 
            if (clCardsInfo.Save(stream) == false)
            {
                return false; // error
            }
            return true;
        }

        /// <summary>
        /// Mirrors Save's field order: each player record is a new _StartGamePlayerInfo filled by
        /// its own Load, while clCardsInfo is loaded into the instance it already holds.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // { llSeedMoney: System.long } 
            if (false == StreamHelper.Load(stream, out llSeedMoney, bRequareByteOrder)) return false;
            // { lstGamePlayerInfo: _StartGamePlayerInfo[] } 
            int lstGamePlayerInfo_length;
            if (false == StreamHelper.Load(stream, out lstGamePlayerInfo_length, bRequareByteOrder)) return false;
            // Records are appended to lstGamePlayerInfo, so loading into a used instance keeps
            // earlier records ahead of the new ones unless Clear ran first; a record whose Load
            // fails is not added, but records before it stay in the list.
            for (int i = 0; i < lstGamePlayerInfo_length; i++)
            {
                _StartGamePlayerInfo data_ = new _StartGamePlayerInfo();
                if (false == data_.Load(stream, bRequareByteOrder)) return false;
                lstGamePlayerInfo.Add(data_);
            }
            // { clCardsInfo: DealCard_Noti } 
            if (false == clCardsInfo.Load(stream, bRequareByteOrder)) return false;
            // Optional boundary 
            byte opt_bounds = 0;
            if (false == StreamHelper.Load(stream, out opt_bounds, bRequareByteOrder)) return false;
            // Skip optional value 
            for (uint i = 0; i < opt_bounds; i++)
            {
                // The skipping works as in other messages: the low three bits of the header give
                // the entry size, with 0 to 3 skipping 1, 2, 4 or 8 bytes and 4 reading an int
                // length to skip; other values skip nothing.
                ushort header = 0;
                if (false == StreamHelper.Load(stream, out header, bRequareByteOrder)) return false;
                ushort type_ = (ushort)(header & 0x7);
                {
                    switch (type_)
                    {
                        case 0: // 1 byte
                            StreamHelper.Skip(stream, 1);
                            break;
                        case 1: // 2 byte
                            StreamHelper.Skip(stream, 2);
                            break;
                        case 2: // 4 byte
                            StreamHelper.Skip(stream, 4);
                            break;
                        case 3: // 8 byte
                            StreamHelper.Skip(stream, 8);
                            break;
                        case 4: // string
                            int data_length = 0;
                            if (false == StreamHelper.Load(stream, out data_length, bRequareByteOrder)) return false;
                            StreamHelper.Skip(stream, data_length);
                            break;
                    }
                }
            }
            return true;
        }

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            // { llSeedMoney: System.long } 
            if (false == StreamHelper.Load(stream, out llSeedMoney, bRequareByteOrder)) return false;
            // { lstGamePlayerInfo: _StartGamePlayerInfo[] } 
            int lstGamePlayerInfo_length;
            if (false == StreamHelper.Load(stream, out lstGamePlayerInfo_length, bRequareByteOrder)) return false;
            for (int i = 0; i < lstGamePlayerInfo_length; i++)
            {
                _StartGamePlayerInfo data_ = new _StartGamePlayerInfo();
                // Nested records use their full Load, matching the full Save that
                // SaveWithoutOptional uses, so only this message's own boundary byte is absent.
                if (false == data_.Load(stream, bRequareByteOrder)) return false;
                lstGamePlayerInfo.Add(data_);
            }
            // { clCardsInfo: DealCard_Noti } 
            if (false == clCardsInfo.Load(stream, bRequareByteOrder)) return false;
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (SaveJSON(Json_root) == false)
            {
                return "{}";
            }
            else
            {
                return Json_root.ToString();
            }
        }

        /// <summary>
        /// Builds one JSON object with three named members in field order; if a nested SaveJSON
        /// returns false the call returns false, and ToString then shows "{}" instead of the partly
        /// filled root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            {
                // { llSeedMoney } long (8 byte)
                var Json_value = new JsonStringValue("llSeedMoney", llSeedMoney.ToString());
                // llSeedMoney goes in as a JSON string of its decimal digits, so 5000000000
                // becomes "5000000000", unlike the numeric values written with JsonNumericValue.
                Json_root.Add(Json_value);
            }
            {
                // { lstGamePlayerInfo } _StartGamePlayerInfo[] (array)
                JsonArrayCollection Json_value = new JsonArrayCollection("lstGamePlayerInfo");
                for (int idx0 = 0; idx0 < lstGamePlayerInfo.Count; idx0++)
                {
                    {
                        // {  } _StartGamePlayerInfo (message)
                        JsonObjectCollection Json_array = new JsonObjectCollection();
                        // Each player becomes an unnamed object inside the lstGamePlayerInfo
                        // array, filled by that record's own SaveJSON.
                        if (lstGamePlayerInfo[idx0].SaveJSON(Json_array) == false)
                        {
                            return false;
                        }
                        Json_value.Add(Json_array);
                    }
                }
                Json_root.Add(Json_value);
            }
            {
                // { clCardsInfo } DealCard_Noti (message)
                JsonObjectCollection Json_value = new JsonObjectCollection("clCardsInfo");
                // clCardsInfo becomes a named nested object rather than having its members merged
                // into the root.
                if (clCardsInfo.SaveJSON(Json_value) == false)
                {
                    return false;
                }
                Json_root.Add(Json_value);
            }
            return true;
        }
    }
} // end namespace Poker::Room
