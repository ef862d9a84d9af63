/*
 * Carries a single int, safeType, as a message that writes itself in a fixed binary layout and
 * prints itself as JSON. Save writes safeType followed by an optional-information count of zero.
 * Load reads the same two items back, then steps over any optional entries a sender added, so a
 * sender that appends extra options can still be read. The WithoutOptional variants drop the count
 * byte entirely, so both sides of a link must use the same pair. The message id and name are
 * static and shared by every instance.
 */
using System;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.Odin.UserManager 
{
    public class OpenSBSafeResult : IDarMsg
    {
        /// <summary>
        /// Returned by GetMessageId for every instance; the field is static and writable, so
        /// assigning it changes the id all instances report.
        /// </summary>
        public static uint msgid_ = 375984123;
        public static string msgname_ = "Odin::UserManager::OpenSBSafeResult";
        /// <summary>
        /// 금고의 종류
        /// </summary>
        public int safeType; // 금고의 종류
    
        public OpenSBSafeResult()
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
        /// Init and Clear set the same default, so a cleared object matches a freshly constructed
        /// one.
        /// </summary>
        public void Init() {
            safeType = 0;
        }

        public void Clear() {
            safeType = 0;
        }

        public IDarMsg NewInstance() {
            return new OpenSBSafeResult();
        }
    
        #region Override methods: ISerializable interface
    
        /// <summary>
        /// Counts the bytes Save writes: 4 for safeType plus 1 for the option count, 5 in all;
        /// SaveWithoutOptional writes only the first 4.
        /// </summary>
        public int GetLength() {
            int nLen = 0;
        
            // safeType
            nLen += sizeof(int);
        
            // Optional Information
            nLen += sizeof(byte);
        
            return nLen;
        }
    
        // 메모리는 little endian으로 write해야 한다.
        public bool Save(BinaryWriter stream) 
        {
            // safeType    
            StreamHelper.Save(stream, safeType);
        
            // Optional Information
            byte nOptionCnt = 0;
            StreamHelper.Save(stream, nOptionCnt); // optional information count
            
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream) 
        {
            // safeType    
            StreamHelper.Save(stream, safeType);
                    
            return true;
        }

        /// <summary>
        /// Reads safeType, then the option count, then walks each option: the low three bits of its
        /// two-byte header pick how many bytes to skip, and a TLV entry first reads an int length.
        /// For example, a count of 0 ends the read right after 5 bytes. Any failed read stops at
        /// once and returns false.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) 
        {
            // safeType    
            if (!StreamHelper.Load(stream, out safeType, bRequareByteOrder))
                return false;
                
            // Optional Information
            byte nOptionCnt = 0;
            if (!StreamHelper.Load(stream, out nOptionCnt, bRequareByteOrder))
                return false;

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

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) 
        {
            // safeType    
            if (!StreamHelper.Load(stream, out safeType, bRequareByteOrder))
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

        public bool SaveJSON(JsonObjectCollection Json_root) 
        {
            // safeType
            Json_root.Add(new JsonNumericValue("safeType", safeType));
        
            return true;
        }

        #endregion
    }
}
