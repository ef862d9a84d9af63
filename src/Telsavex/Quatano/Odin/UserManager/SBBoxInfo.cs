/*
 * Carries two int counts, which the field comments describe as a per-game maximum and the current
 * count, as a message with a fixed binary layout and a JSON view. Save writes maxCnt, curCnt and a
 * zero option count; Load reads them in that order and steps over any optional entries. The
 * WithoutOptional pair leaves out the count byte. Nothing here relates the two counts, so a curCnt
 * above maxCnt is stored and sent as is.
 */
using System;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.Odin.UserManager 
{
    public class SBBoxInfo : IDarMsg
    {
        /// <summary>
        /// Static and writable, shared by every instance through GetMessageId.
        /// </summary>
        public static uint msgid_ = 808616837;
        public static string msgname_ = "Odin::UserManager::SBBoxInfo";
        /// <summary>
        /// 한게임당 최대 보상 횟수
        /// </summary>
        public int maxCnt; // 한게임당 최대 보상 횟수
        /// <summary>
        /// 현재게임 보상 횟수
        /// </summary>
        public int curCnt; // 현재게임 보상 횟수
    
        public SBBoxInfo()
        {
            Init();
        }

        public uint GetMessageId() {
            return msgid_;
        }

        public string GetMessageName() {
            return msgname_;
        }
    
        /// <summary>
        /// Both counts start at zero; Clear resets to the same values.
        /// </summary>
        public void Init() {
            maxCnt = 0;
            curCnt = 0;
        }

        public void Clear() {
            maxCnt = 0;
            curCnt = 0;
        }

        public IDarMsg NewInstance() {
            return new SBBoxInfo();
        }
    
        #region Override methods: ISerializable interface
    
        /// <summary>
        /// 4 + 4 for the two ints plus 1 for the option count gives 9, matching Save;
        /// SaveWithoutOptional writes 8.
        /// </summary>
        public int GetLength() {
            int nLen = 0;
        
            // maxCnt
            nLen += sizeof(int);
        
            // curCnt
            nLen += sizeof(int);
        
            // Optional Information
            nLen += sizeof(byte);
        
            return nLen;
        }
    
        // 메모리는 little endian으로 write해야 한다.
        public bool Save(BinaryWriter stream) 
        {
            // maxCnt    
            StreamHelper.Save(stream, maxCnt);
            // curCnt    
            StreamHelper.Save(stream, curCnt);
        
            // Optional Information
            byte nOptionCnt = 0;
            // Always zero, so a reader of this output finds no option entries to skip.
            StreamHelper.Save(stream, nOptionCnt); // optional information count
            
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream) 
        {
            // maxCnt    
            StreamHelper.Save(stream, maxCnt);
            // curCnt    
            StreamHelper.Save(stream, curCnt);
                    
            return true;
        }

        /// <summary>
        /// maxCnt must be read before curCnt because that is the write order; swapping them would
        /// silently exchange the two values. A failed read returns false straight away, leaving
        /// later fields as they were.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) 
        {
            // maxCnt    
            if (!StreamHelper.Load(stream, out maxCnt, bRequareByteOrder))
                return false;
                            
            // curCnt    
            if (!StreamHelper.Load(stream, out curCnt, bRequareByteOrder))
                return false;
                            
                
            // Optional Information
            byte nOptionCnt = 0;
            if (!StreamHelper.Load(stream, out nOptionCnt, bRequareByteOrder))
                return false;

            // Each pass consumes one option header plus its payload, chosen by the low three
            // header bits; a TLV payload is sized by the int that follows the header.
            for (uint i = 0; i < nOptionCnt; i++)
            {
                // load option header
                ushort usOptionHeader = 0;
                if (!StreamHelper.Load(stream, out usOptionHeader, bRequareByteOrder))
                    return false;
   
                ushort usWireType = (ushort)(usOptionHeader & 0x7); // (option header(2bytes) & 0000 0111(2) = option type
         
                if (usWireType == (int)DarMsgWireType.Varint8) {
                    StreamHelper.Skip(stream, sizeof(byte));        
                }
                else if (usWireType == (int)DarMsgWireType.Varint16) {
                    StreamHelper.Skip(stream, sizeof(ushort));        
                }
                else if (usWireType == (int)DarMsgWireType.Varint32) {
                    StreamHelper.Skip(stream, sizeof(int));        
                }
                else if (usWireType == (int)DarMsgWireType.Varint64) {
                    StreamHelper.Skip(stream, sizeof(ulong));        
                }
                else if (usWireType == (int)DarMsgWireType.TLV) {
                    int nOptionLen = 0;
                    if (!StreamHelper.Load(stream, out nOptionLen, bRequareByteOrder))
                        return false;

                    StreamHelper.Skip(stream, nOptionLen);
                }                    
            }
            
            return true;
        }

        /// <summary>
        /// Reads only the 8 bytes SaveWithoutOptional writes; given Save's 9-byte output, it leaves
        /// the count byte unread in the stream.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) 
        {
            // maxCnt    
            if (!StreamHelper.Load(stream, out maxCnt, bRequareByteOrder))
                return false;
                            
            // curCnt    
            if (!StreamHelper.Load(stream, out curCnt, bRequareByteOrder))
                return false;
                            
                        
            return true;
        }
    
        #endregion

        #region Override methods: Object

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (false == SaveJSON(Json_root))
                return "{}";
        
            return Json_root.ToString();
        }

        /// <summary>
        /// Writes both counts as JSON numbers, unlike the longs in ReBuyInResult that are written
        /// as strings, so a maxCnt of 3 appears as 3.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) 
        {
            // maxCnt
            Json_root.Add(new JsonNumericValue("maxCnt", maxCnt));
            // curCnt
            Json_root.Add(new JsonNumericValue("curCnt", curCnt));
        
            return true;
        }

        #endregion
    }
}
