/*
 * Holds six long values about a re-buy-in and moves them through a fixed binary layout and a JSON
 * view. The values are a side-pot key, before and after amounts for the side and main pots, and a
 * total. Save and Load handle the six values in declaration order, followed by an
 * optional-information count; the WithoutOptional pair handles just the six values. Load skips any
 * optional entries it finds instead of storing them, so their content is lost on a read-then-write
 * round trip, since Save always writes a count of zero. The static id and name are shared by all
 * instances.
 */
using System;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.Odin.UserManager 
{
    public class ReBuyInResult : IDarMsg
    {
        /// <summary>
        /// Shared by all instances through GetMessageId; it is static and writable, so changing it
        /// changes every instance's reported id.
        /// </summary>
        public static uint msgid_ = 4270489780;
        public static string msgname_ = "Odin::UserManager::ReBuyInResult";
        /// <summary>
        /// 추가된 sidepot 금고 Key
        /// </summary>
        public long subPotKey; // 추가된 sidepot 금고 Key
        /// <summary>
        /// 사이드팟 금고 금액(이전)
        /// </summary>
        public long beforeSubPotMoney; // 사이드팟 금고 금액(이전)
        /// <summary>
        /// 메인팟 금고 금액(이전)
        /// </summary>
        public long beforeMainPotMoney; // 메인팟 금고 금액(이전)
        /// <summary>
        /// 사이드팟 금고 금액
        /// </summary>
        public long subPotMoney; // 사이드팟 금고 금액
        /// <summary>
        /// 메인팟 금고 금액
        /// </summary>
        public long mainPotMoney; // 메인팟 금고 금액
        /// <summary>
        /// 토탈 금액(메인팟 + 사이드팟 + 사이드벳)
        /// </summary>
        public long totPotMoney; // 토탈 금액(메인팟 + 사이드팟 + 사이드벳)
    
        public ReBuyInResult()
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
        /// Zeroes all six fields; Clear does the same, so a reused object looks freshly built.
        /// </summary>
        public void Init() {
            subPotKey = 0;
            beforeSubPotMoney = 0;
            beforeMainPotMoney = 0;
            subPotMoney = 0;
            mainPotMoney = 0;
            totPotMoney = 0;
        }

        public void Clear() {
            subPotKey = 0;
            beforeSubPotMoney = 0;
            beforeMainPotMoney = 0;
            subPotMoney = 0;
            mainPotMoney = 0;
            totPotMoney = 0;
        }

        /// <summary>
        /// Gives a holder of an IDarMsg a new, zeroed object of the same type without naming the
        /// class.
        /// </summary>
        public IDarMsg NewInstance() {
            return new ReBuyInResult();
        }
    
        #region Override methods: ISerializable interface
    
        /// <summary>
        /// Six 8-byte longs plus the one-byte option count give 6 × 8 + 1 = 49, the byte count Save
        /// produces; SaveWithoutOptional produces 48.
        /// </summary>
        public int GetLength() {
            int nLen = 0;
        
            // subPotKey
            nLen += sizeof(long);
        
            // beforeSubPotMoney
            nLen += sizeof(long);
        
            // beforeMainPotMoney
            nLen += sizeof(long);
        
            // subPotMoney
            nLen += sizeof(long);
        
            // mainPotMoney
            nLen += sizeof(long);
        
            // totPotMoney
            nLen += sizeof(long);
        
            // Optional Information
            nLen += sizeof(byte);
        
            return nLen;
        }
    
        // 메모리는 little endian으로 write해야 한다.
        public bool Save(BinaryWriter stream) 
        {
            // subPotKey    
            StreamHelper.Save(stream, subPotKey);
            // beforeSubPotMoney    
            StreamHelper.Save(stream, beforeSubPotMoney);
            // beforeMainPotMoney    
            StreamHelper.Save(stream, beforeMainPotMoney);
            // subPotMoney    
            StreamHelper.Save(stream, subPotMoney);
            // mainPotMoney    
            StreamHelper.Save(stream, mainPotMoney);
            // totPotMoney    
            StreamHelper.Save(stream, totPotMoney);
        
            // Optional Information
            byte nOptionCnt = 0;
            // The count is always zero here, so no option entries follow and the message ends with
            // this byte.
            StreamHelper.Save(stream, nOptionCnt); // optional information count
            
            return true;
        }

        /// <summary>
        /// Writes the fields in the same order as Save but omits the count byte, so only
        /// LoadWithoutOptional can read this output back.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream) 
        {
            // subPotKey    
            StreamHelper.Save(stream, subPotKey);
            // beforeSubPotMoney    
            StreamHelper.Save(stream, beforeSubPotMoney);
            // beforeMainPotMoney    
            StreamHelper.Save(stream, beforeMainPotMoney);
            // subPotMoney    
            StreamHelper.Save(stream, subPotMoney);
            // mainPotMoney    
            StreamHelper.Save(stream, mainPotMoney);
            // totPotMoney    
            StreamHelper.Save(stream, totPotMoney);
                    
            return true;
        }

        /// <summary>
        /// Reads the six fields in the order Save wrote them; reordering either side shifts every
        /// later field. If any read reports failure, the method returns false at once: fields read
        /// before it hold new values, and those after keep whatever they held before the call.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) 
        {
            // subPotKey    
            if (!StreamHelper.Load(stream, out subPotKey, bRequareByteOrder))
                return false;
                            
            // beforeSubPotMoney    
            if (!StreamHelper.Load(stream, out beforeSubPotMoney, bRequareByteOrder))
                return false;
                            
            // beforeMainPotMoney    
            if (!StreamHelper.Load(stream, out beforeMainPotMoney, bRequareByteOrder))
                return false;
                            
            // subPotMoney    
            if (!StreamHelper.Load(stream, out subPotMoney, bRequareByteOrder))
                return false;
                            
            // mainPotMoney    
            if (!StreamHelper.Load(stream, out mainPotMoney, bRequareByteOrder))
                return false;
                            
            // totPotMoney    
            if (!StreamHelper.Load(stream, out totPotMoney, bRequareByteOrder))
                return false;
                            
                
            // Optional Information
            byte nOptionCnt = 0;
            // A byte count, so at most 255 option entries can follow.
            if (!StreamHelper.Load(stream, out nOptionCnt, bRequareByteOrder))
                return false;

            for (uint i = 0; i < nOptionCnt; i++)
            {
                // load option header
                ushort usOptionHeader = 0;
                if (!StreamHelper.Load(stream, out usOptionHeader, bRequareByteOrder))
                    return false;
   
                // Only the low three bits of the header choose the wire type; for example, a
                // header of 0x001B gives 0x1B & 0x7 = 3. The upper bits are read but not used
                // here.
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
                    // A TLV entry stores its own int length after the header, and that many bytes
                    // are skipped; a length of 0 skips nothing.
                    int nOptionLen = 0;
                    if (!StreamHelper.Load(stream, out nOptionLen, bRequareByteOrder))
                        return false;

                    StreamHelper.Skip(stream, nOptionLen);
                }                    
            }
            
            return true;
        }

        /// <summary>
        /// Mirror of SaveWithoutOptional: reads the six fields with no count byte and no option
        /// handling, stopping with false on the first failed read.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) 
        {
            // subPotKey    
            if (!StreamHelper.Load(stream, out subPotKey, bRequareByteOrder))
                return false;
                            
            // beforeSubPotMoney    
            if (!StreamHelper.Load(stream, out beforeSubPotMoney, bRequareByteOrder))
                return false;
                            
            // beforeMainPotMoney    
            if (!StreamHelper.Load(stream, out beforeMainPotMoney, bRequareByteOrder))
                return false;
                            
            // subPotMoney    
            if (!StreamHelper.Load(stream, out subPotMoney, bRequareByteOrder))
                return false;
                            
            // mainPotMoney    
            if (!StreamHelper.Load(stream, out mainPotMoney, bRequareByteOrder))
                return false;
                            
            // totPotMoney    
            if (!StreamHelper.Load(stream, out totPotMoney, bRequareByteOrder))
                return false;
                            
                        
            return true;
        }
    
        #endregion

        #region Override methods: Object

        /// <summary>
        /// Builds a JSON object through SaveJSON and returns its text, giving a readable dump of
        /// the current field values.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (false == SaveJSON(Json_root))
                return "{}";
        
            return Json_root.ToString();
        }

        /// <summary>
        /// Each long goes out as a JSON string of its decimal digits rather than a number, so a
        /// mainPotMoney of 1500 appears as "1500" in quotes; the keys match the field names.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) 
        {
            // subPotKey
            Json_root.Add(new JsonStringValue("subPotKey", subPotKey.ToString()));
            // beforeSubPotMoney
            Json_root.Add(new JsonStringValue("beforeSubPotMoney", beforeSubPotMoney.ToString()));
            // beforeMainPotMoney
            Json_root.Add(new JsonStringValue("beforeMainPotMoney", beforeMainPotMoney.ToString()));
            // subPotMoney
            Json_root.Add(new JsonStringValue("subPotMoney", subPotMoney.ToString()));
            // mainPotMoney
            Json_root.Add(new JsonStringValue("mainPotMoney", mainPotMoney.ToString()));
            // totPotMoney
            Json_root.Add(new JsonStringValue("totPotMoney", totPotMoney.ToString()));
        
            return true;
        }

        #endregion
    }
}
