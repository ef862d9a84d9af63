/*
 * Builds, measures and converts one player's list of card ids in binary and JSON forms, with a
 * message id and name for identification. GetLength, Save and Load all follow one field order: the
 * player id string, a count, the uint card ids and then, for the full variants, one byte that
 * counts trailing extra fields. Load skips those extra fields by the type held in each header.
 */
#pragma warning disable 0642
#pragma warning disable 0106
#pragma warning disable 0108
#pragma warning disable 0660
#pragma warning disable 0661
#pragma warning disable 0168
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
using System.Xml.Serialization;



namespace Telsavex.Quatano.Holdem.Room {
    public class _CardInfo : Telsavex.Quatano.IDarMsg { 
        public _CardInfo() {
            Init();
        }

        static public uint msgid_ = (uint)0xdbe061c1;
        /// <summary>
        /// Each card id takes 4 bytes on the wire, after a 4-byte count.
        /// </summary>
        public System.Collections.Generic.List<uint> lstCardId = new System.Collections.Generic.List<uint>();
        static public System.String msgname_ = "Holdem::Room::_CardInfo";
        public System.String strPlayerId;

        public UInt32 GetMessageId() {
            return msgid_;
        }

        public System.String GetMessageName() {
            return msgname_;
        }

        /// <summary>
        /// Init and Clear do the same work here, and both empty lstCardId before reuse.
        /// </summary>
        public void Init() {
            strPlayerId = System.String.Empty;
            lstCardId.Clear();

        }

        public void Clear() {
            strPlayerId = System.String.Empty;
            lstCardId.Clear();    }

        public Telsavex.Quatano.IDarMsg NewInstance() {
            return new _CardInfo();
        }

        /// <summary>
        /// For example, an empty strPlayerId with three cards gives 4 + 0 + 4 + 12 + 1 = 21 bytes.
        /// </summary>
        public Int32 GetLength() {
            System.Int32 nLength = 0;
            nLength += 4;			//strPlayerId
            // The string's size is its 4-byte prefix plus its encoded byte count under the shared
            // encoder.
            nLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            nLength += 4;			//lstCardId
            nLength += (lstCardId.Count * 4);
            //Required and Optional
            nLength += 1;
            return nLength;
        }

        /// <summary>
        /// The count is written before the ids so that Load knows how many to read.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, strPlayerId);			//strPlayerId
            System.Int32 count_lstCardId = lstCardId.Count;
            StreamHelper.Save(stream, count_lstCardId);	//lstCardId
            for(int i=0; i<count_lstCardId; ++i) {
                StreamHelper.Save(stream, lstCardId[(int)i]);
            }
            // Writes zero extra fields, which is the byte GetLength counts last.
            byte extraBytes = 0;
            StreamHelper.Save(stream, extraBytes);
            return true;
        }

        /// <summary>
        /// The output has no trailing count byte, so read it back with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
            StreamHelper.Save(stream, strPlayerId);			//strPlayerId
            System.Int32 count_lstCardId = lstCardId.Count;
            StreamHelper.Save(stream, count_lstCardId);	//lstCardId
            for(int i=0; i<count_lstCardId; ++i) {
                StreamHelper.Save(stream, lstCardId[(int)i]);
            }
            return true;
        }

        /// <summary>
        /// Returns false at the first read that fails. Ids read before the failure stay in the
        /// list.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) {
                return false;
            }
            System.Int32 count_lstCardId = 0;
            if(!StreamHelper.Load(stream, out count_lstCardId, bRequareByteOrder)) {
                return false;
            }
            // A zero or negative count reads no ids, and new ids are appended to the existing
            // list.
            for(int i=0; i<count_lstCardId; ++i) {
                uint templstCardId = 0;
                if(!StreamHelper.Load(stream, out templstCardId, bRequareByteOrder)) {
                    return false;
                }
                lstCardId.Add(templstCardId);
            }
            // The extra fields let a newer sender add data after the known fields without breaking
            // this reader.
            byte extraCount = 0;
            if(!StreamHelper.Load(stream, out extraCount, bRequareByteOrder)) {
                return false;
            }
            for (uint i = 0; i < extraCount; ++i) {
                UInt16 extraHeader = 0;
                if(!StreamHelper.Load(stream, out extraHeader, bRequareByteOrder)) {
                    return false;
                }
                // Only the low three bits of the header give the payload type; a type that matches
                // no branch skips nothing beyond the header.
                UInt16 extraType = (UInt16)(extraHeader & 0x7);
                if (extraType == (UInt16)eDarFieldType.FIELD_BYTE) {
                    StreamHelper.Skip(stream, 1);
                } else if (extraType == (UInt16)eDarFieldType.FIELD_WORD) {
                    StreamHelper.Skip(stream, 2);
                } else if (extraType == (UInt16)eDarFieldType.FIELD_DWORD) {
                    StreamHelper.Skip(stream, 4);
                } else if (extraType == (UInt16)eDarFieldType.FIELD_QWORD) {
                    StreamHelper.Skip(stream, 8);
                } else if (extraType == (UInt16)eDarFieldType.FIELD_VARSTRING) {
                    System.Int32 extraStringLength = 0;
                    if(!StreamHelper.Load(stream, out extraStringLength, bRequareByteOrder)) {
                        return false;
                    }
                    StreamHelper.Skip(stream, extraStringLength);			
                }
            }
            return true;
        }

        /// <summary>
        /// Reads exactly what SaveWithoutOptional writes and nothing after the last id.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
            if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) {
                return false;
            }
            System.Int32 count_lstCardId = 0;
            if(!StreamHelper.Load(stream, out count_lstCardId, bRequareByteOrder)) {
                return false;
            }
            for(int i=0; i<count_lstCardId; ++i) {
                uint templstCardId = 0;
                if(!StreamHelper.Load(stream, out templstCardId, bRequareByteOrder)) {
                    return false;
                }
                lstCardId.Add(templstCardId);
            }
            return true;
        }

        public override string ToString() {
            JsonObjectCollection json = new JsonObjectCollection();
            if (!SaveJSON(json)) {
                return "{}";
            }
            return json.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root) {
            Json_root.Add(new JsonStringValue("strPlayerId", this.strPlayerId)); //strPlayerId
            JsonArrayCollection Json_lstCardId = new JsonArrayCollection("lstCardId");
            for(int i=0; i<lstCardId.Count; ++i) {
                // Card ids are written as JSON numbers, in list order.
                Json_lstCardId.Add(new JsonNumericValue(lstCardId[i]));
            }
            Json_root.Add(Json_lstCardId);
            return true;
        }
    }
}
