/*
 * Carries four 64-bit values as a message that is written to and read from a binary stream and
 * rendered as JSON text. Save and Load use the same field order, subPotKey, addMoney, subPotMoney,
 * totPotMoney, followed by a one-byte count of optional entries. The WithoutOptional pair uses the
 * same order with no count byte. The constructor, Init and Clear all reset every field to zero.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.UserManager
{
    public class UpdateSubPotResult : IDarMsg  {

        public long subPotKey;
        public long addMoney;
        public long subPotMoney;
        public long totPotMoney;

        public UpdateSubPotResult()
        {
            Init();
        }

        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }

        public void Init(){
            subPotKey = 0;
            addMoney = 0;
            subPotMoney = 0;
            totPotMoney = 0;
        }

        public void Clear()
        {
            subPotKey = 0;
            addMoney = 0;
            subPotMoney = 0;
            totPotMoney = 0;
        }
        public IDarMsg NewInstance()
        {
            return new UpdateSubPotResult();
        }

        public static uint msgid_ = 261885434;
        public static string msgname_ = "Odin::UserManager::UpdateSubPotResult";
        /// <summary>
        /// Counts the Save layout: four 8-byte longs plus the one-byte optional count, 4 × 8 + 1 =
        /// 33. SaveWithoutOptional writes 32 bytes, one fewer than this.
        /// </summary>
        public int GetLength() {
            int len = 0;
            len += 8;
            len += 8;
            len += 8;
            len += 8;
            len += 1;//optional length
            return len;
        }

        public bool Save(BinaryWriter stream) {
            StreamHelper.Save(stream, subPotKey); 
            StreamHelper.Save(stream, addMoney); 
            StreamHelper.Save(stream, subPotMoney); 
            StreamHelper.Save(stream, totPotMoney); 
            // Save always writes a count of zero optional entries, so Load on this output runs its
            // loop zero times.
            byte optionalLength = 0;//default value
            StreamHelper.Save(stream, optionalLength);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream) {
            StreamHelper.Save(stream, subPotKey); 
            StreamHelper.Save(stream, addMoney); 
            StreamHelper.Save(stream, subPotMoney); 
            StreamHelper.Save(stream, totPotMoney); 
            return true;
        }

        /// <summary>
        /// Returns false as soon as any read fails, and fields loaded before that point keep their
        /// new values. The flag is passed unchanged to each StreamHelper.Load call.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder) {
            if(!StreamHelper.Load(stream, out subPotKey, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out addMoney, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out subPotMoney, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out totPotMoney, bRequareByteOrder)) { return false ; }
            byte optionalLength = 0;
            if(!StreamHelper.Load(stream, out optionalLength, bRequareByteOrder)) { return false ; }
            // Each optional entry starts with a ushort whose low three bits (len & 0x07) select
            // how many bytes follow, and the entry is skipped without being stored. For example, a
            // tag whose low bits match WIRETYPE_FIXED32 skips 4 bytes. A type matching none of the
            // branches skips nothing beyond the tag.
            for(uint i = 0 ; i < optionalLength ; ++i)
            {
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
                    // Length-delimited entries carry an int byte count after the tag, and that
                    // many bytes are skipped.
                    int length = 0;
                    if(!StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false ; }
                    StreamHelper.Skip(stream, length);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads exactly what SaveWithoutOptional writes. Using it on Save output leaves the count
        /// byte unread in the stream.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
            if(!StreamHelper.Load(stream, out subPotKey, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out addMoney, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out subPotMoney, bRequareByteOrder)) { return false ; }
            if(!StreamHelper.Load(stream, out totPotMoney, bRequareByteOrder)) { return false ; }
            return true;
        }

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
        /// Writes each long as a JSON string value rather than a number, and returns true
        /// unconditionally, so ToString does not take its "{}" branch as shown.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root) {
            Json_root.Add(new JsonStringValue("subPotKey", subPotKey.ToString()));
            Json_root.Add(new JsonStringValue("addMoney", addMoney.ToString()));
            Json_root.Add(new JsonStringValue("subPotMoney", subPotMoney.ToString()));
            Json_root.Add(new JsonStringValue("totPotMoney", totPotMoney.ToString()));
            return true;
        }

    }
}
