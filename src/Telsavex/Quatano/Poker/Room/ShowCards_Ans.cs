/*
 * Carries a poker room answer holding a result code, a player id and a list of card values, and
 * moves it between memory, a binary stream and JSON text. Save writes the fields in a fixed order
 * and ends with a zero count of optional entries. Load reads the fields back in that same order
 * and then skips any optional entries it finds. The WithoutOptional pair does the same on both
 * sides but without that trailing count. GetLength predicts the size Save produces, ToString
 * builds its text through SaveJSON, and Init and Clear reset every field to a zero result, an
 * empty id and no cards.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Json;

// Message[ ShowCards_Ans (Msgid:2854208233) ]
namespace Telsavex.Quatano.Poker.Room
{
    public class ShowCards_Ans : IDarMsg
    {
        /// <summary>
        /// Fixed id returned by GetMessageId; msgname_ is the matching name returned by
        /// GetMessageName, and NewInstance lets code that only holds an IDarMsg create a fresh
        /// object of this same message.
        /// </summary>
        public static uint msgid_ = 2854208233;
        public static string msgname_ = "Poker::Room::ShowCards_Ans";

        // [ MEMBERS ]
        // { eResult: int }
        public int eResult;

        // { strPlayerId: System.string }
        public string strPlayerId;

        // { lstCards: System.uint[] }
        public System.Collections.Generic.List<uint> lstCards = new System.Collections.Generic.List<uint>();

        // [ METHODS ]
        // { ShowCards_Ans }
        public ShowCards_Ans()
        {
            // Init runs after the field initializers, so lstCards already exists when Init clears
            // it.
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
            eResult = (int)0;
            strPlayerId = string.Empty;
            lstCards.Clear();
        }

        public void Clear()
        {
            eResult = (int)0;
            strPlayerId = string.Empty;
            lstCards.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new ShowCards_Ans();
        }

        // { GetLength } System.int
        public int GetLength()
        {
            // Counts bytes in the order Save writes them: 4 for eResult, 4 plus the byte count of
            // strPlayerId under StreamHelper.defaultEncoder_, 4 for the card count, 4 per card and
            // 1 for the boundary byte. For an id of 3 encoded bytes and 2 cards this gives
            // 4+4+3+4+8+1 = 24. SaveWithoutOptional writes no boundary byte, so its output is one
            // byte shorter than this total.
            int len = 0;
            len += 4;
            len += 4;
            len += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            len += sizeof(int);
            len += lstCards.Count * 4;
            len += 1;
            return len;
        }

        /// <summary>
        /// The card count is written before the cards so a reader knows how many uint values
        /// follow; nothing here checks a result, so this method always returns true.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            // { eResult: int } 
            StreamHelper.Save(stream, eResult);
            // { strPlayerId: System.string } 
            StreamHelper.Save(stream, strPlayerId);
            // { lstCards: System.uint[] } 
            StreamHelper.Save(stream, lstCards.Count);
            for (int i = 0; i < lstCards.Count; i++)
            {
                StreamHelper.Save(stream, lstCards[i]);
            }

            // Optional boundary 
            byte opt_bounds = (byte)0;
            // A count of zero tells Load that no optional entries follow this message's fields.
            StreamHelper.Save(stream, opt_bounds);
            return true;
        }

        /// <summary>
        /// Writes the same field sequence as Save without the trailing boundary byte, so its output
        /// pairs with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            // { eResult: int } 
            StreamHelper.Save(stream, eResult);
            // { strPlayerId: System.string } 
            StreamHelper.Save(stream, strPlayerId);
            // { lstCards: System.uint[] } 
            StreamHelper.Save(stream, lstCards.Count);
            for (int i = 0; i < lstCards.Count; i++)
            {
                StreamHelper.Save(stream, lstCards[i]);
            }

            return true;
        }

        /// <summary>
        /// Reads the fields in Save's order and returns false at the first read that fails, leaving
        /// any fields already read set; bRequareByteOrder is passed unchanged to every
        /// StreamHelper.Load.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // { eResult: int } 
            if (false == StreamHelper.Load(stream, out eResult, bRequareByteOrder)) return false;
            // { strPlayerId: System.string } 
            if (false == StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) return false;
            // { lstCards: System.uint[] } 
            int lstCards_length;
            if (false == StreamHelper.Load(stream, out lstCards_length, bRequareByteOrder)) return false;
            // Cards are appended to lstCards as they are read, so an instance that already holds
            // cards keeps those ahead of the new ones; a count of zero or less reads no cards.
            for (int i = 0; i < lstCards_length; i++)
            {
                uint data_ = 0;
                if (false == StreamHelper.Load(stream, out data_, bRequareByteOrder)) return false;
                lstCards.Add(data_);
            }
            // Optional boundary 
            byte opt_bounds = 0;
            if (false == StreamHelper.Load(stream, out opt_bounds, bRequareByteOrder)) return false;
            // Skip optional value 
            for (uint i = 0; i < opt_bounds; i++)
            {
                ushort header = 0;
                if (false == StreamHelper.Load(stream, out header, bRequareByteOrder)) return false;
                // The low three bits select the entry size: a header of 0x0012 masks to 2 and
                // skips 4 bytes, while values 5 to 7 match no case and skip nothing.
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
                            // A string entry carries an int length before its bytes, and exactly
                            // that many bytes are skipped.
                            int data_length = 0;
                            if (false == StreamHelper.Load(stream, out data_length, bRequareByteOrder)) return false;
                            StreamHelper.Skip(stream, data_length);
                            break;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the same fields as Load but no boundary byte, matching SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            // { eResult: int } 
            if (false == StreamHelper.Load(stream, out eResult, bRequareByteOrder)) return false;
            // { strPlayerId: System.string } 
            if (false == StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) return false;
            // { lstCards: System.uint[] } 
            int lstCards_length;
            if (false == StreamHelper.Load(stream, out lstCards_length, bRequareByteOrder)) return false;
            for (int i = 0; i < lstCards_length; i++)
            {
                uint data_ = 0;
                if (false == StreamHelper.Load(stream, out data_, bRequareByteOrder)) return false;
                lstCards.Add(data_);
            }
            return true;
        }

        /// <summary>
        /// Returns the JSON built by SaveJSON, or "{}" if it reports failure; this class's SaveJSON
        /// always returns true.
        /// </summary>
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

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            {
                // { eResult } int (4 byte)
                var Json_value = new JsonNumericValue("eResult", eResult);
                Json_root.Add(Json_value);
            }
            {
                // { strPlayerId } string
                var Json_value = new JsonStringValue("strPlayerId", strPlayerId);
                Json_root.Add(Json_value);
            }
            {
                // { lstCards } uint[] (array)
                JsonArrayCollection Json_value = new JsonArrayCollection("lstCards");
                // The array keeps the card order and holds bare numbers with no name per element.
                for (int idx0 = 0; idx0 < lstCards.Count; idx0++)
                {
                    {
                        // {  } uint (4 byte)
                        var Json_array_value = new JsonNumericValue(lstCards[idx0]);
                        Json_value.Add(Json_array_value);
                    }
                }
                Json_root.Add(Json_value);
            }
            return true;
        }
    }
} // end namespace Poker::Room
