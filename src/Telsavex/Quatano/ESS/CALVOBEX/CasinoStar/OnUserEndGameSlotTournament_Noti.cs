/*
 * Defines a notification that carries a single OnUserEndGameTournamentNotiInfo, and delegates its
 * binary and JSON forms to that object. Save adds a zero option byte after it. Load skips any
 * tagged entries it finds there, while the WithoutOptional pair has no option byte.
 */
using System;
using System.IO;
using Telsavex.Quatano;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar 
{
    public class OnUserEndGameSlotTournament_Noti : IDarMsg
    {
        public static uint msgid_ = 4132991204;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::OnUserEndGameSlotTournament_Noti";
        /// <summary>
        /// Created inline, so it is never null, and it is the only state this message has.
        /// </summary>
        public Telsavex.Quatano.Odin.SlotTournament.OnUserEndGameTournamentNotiInfo notiInfo = new Telsavex.Quatano.Odin.SlotTournament.OnUserEndGameTournamentNotiInfo();
        public OnUserEndGameSlotTournament_Noti() 
        {
            Init();
        }
        public UInt32 GetMessageId() 
        {
            return msgid_;
        }
        public String GetMessageName() 
        {
            return msgname_;
        }
        /// <summary>
        /// Empty because notiInfo is already built by its initializer. Resetting it on reuse is
        /// done by Clear.
        /// </summary>
        public void Init() 
        {
        }
        public void Clear() 
        {
                this.notiInfo.Clear();
        }
        public IDarMsg NewInstance() 
        {
            return new OnUserEndGameSlotTournament_Noti();
        }
        /// <summary>
        /// notiInfo's own length plus 1 for the option byte. For example, a notiInfo of 40 bytes
        /// gives 41.
        /// </summary>
        public int GetLength() 
        {
            int nLength = 0;
            nLength += this.notiInfo.GetLength();
            nLength += 1;
            return nLength;
        }
        public bool Save(BinaryWriter stream) 
        {
                if (false == this.notiInfo.Save(stream))
                        return false;
            // Zero tagged entries follow. Load requires this byte to be present.
            byte option = 0;
            StreamHelper.Save(stream, option);
            return true;
        }
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
                if (false == this.notiInfo.Save(stream))
                        return false;
            return true;
        }
        public bool Load(BinaryReader stream, bool bRequareByteOrder) 
        {
                if (false == this.notiInfo.Load(stream, bRequareByteOrder))
                        return false;
            // This message stores no optional fields, so every entry counted here is skipped.
            byte optionOut = 0;
            if(false == StreamHelper.Load(stream, out optionOut, bRequareByteOrder))
                return false;

            for(uint i = 0; i < optionOut; i++ )
            {
                ushort card = 0;
                if(false == StreamHelper.Load(stream, out card, bRequareByteOrder))
                    return false;
                // Only the low three width bits decide the skip. Tags 5 to 7 skip nothing after
                // the card.
                ushort tag = (ushort)(card & 0x07);
                
                if (tag == 0) StreamHelper.Skip(stream, 1);
                else if (tag == 1) StreamHelper.Skip(stream, 2);
                else if (tag == 2) StreamHelper.Skip(stream, 4);
                else if (tag == 3) StreamHelper.Skip(stream, 8);
                else if (tag == 4)
                {
                    int nLength = 0;
                    if(false == StreamHelper.Load(stream, out nLength, bRequareByteOrder))
                        return false;
                    StreamHelper.Skip(stream, nLength);
                }
            }
            return true;
        }
        /// <summary>
        /// Expects the layout of SaveWithoutOptional, with no trailing option byte.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) 
        {
                if (false == this.notiInfo.Load(stream, bRequareByteOrder))
                        return false;
            return true;
        }
        public override string ToString() 
        {
                JsonObjectCollection Json_root = new JsonObjectCollection();
                if(false == SaveJSON(Json_root))
                {
                        return "{}";
                }
                return Json_root.ToString();
        }
        /// <summary>
        /// Nests notiInfo under its field name. If notiInfo's SaveJSON fails, nothing is added, and
        /// ToString returns "{}".
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) 
        {
                JsonObjectCollection jsonMember_notiInfo = new JsonObjectCollection("notiInfo");
                if(false == this.notiInfo.SaveJSON(jsonMember_notiInfo ))
                        return false;
                Json_root.Add(jsonMember_notiInfo);
                return true;
        }
    }
} // end of namespace
