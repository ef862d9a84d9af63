/*
 * Holds a named list of _KeyValue entries and converts it to and from a binary stream and to JSON.
 * The wire form is strName, then an Int32 count, then each entry writing itself. Save and Load add
 * a trailing optional-field section that Load steps over, while the WithoutOptional pair leave it
 * out, so data must be read back with the reader matching its writer. GetLength sizes the Save
 * form, and ToString renders through SaveJSON.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UJson = System.Net.Json;


namespace Telsavex.Quatano.FBCommon.Room
{
   public class _PromotionInfo : IDarMsg
    {

        public string strName;
        /// <summary>
        /// Entries in wire order; Load appends rather than replaces, so call Clear before reusing
        /// an instance.
        /// </summary>
        public List<_KeyValue> lstVal = new List<_KeyValue>();

        public _PromotionInfo()
        {
            this.Init();
        }

        public static uint msgid_ = 2761097296;
        public static string msgname_ = "FBCommon::Room::_PromotionInfo";

        public uint GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_;
        }

        /// <summary>
        /// Resets only strName and leaves lstVal untouched; Clear empties both.
        /// </summary>
        public void Init()
        {
            strName = string.Empty;
        }

        public void Clear()
        {

            strName = string.Empty;
            lstVal.Clear();
        }

        public IDarMsg NewInstance()
        {
            _PromotionInfo newObj = new _PromotionInfo();

            return newObj;
        }

    /// <summary>
    /// Counts Save's bytes: a 4-byte string prefix plus the encoded name, the 4-byte count, each
    /// entry's own length, and the 1-byte optional count. A name that encodes to 5 bytes with no
    /// entries gives 4+5+4+1 = 14.
    /// </summary>
    public int GetLength()
    {
        int length = 0;

        length += sizeof(UInt32);
        length += StreamHelper.defaultEncoder_.GetByteCount(this.strName);
        length += sizeof(Int32);

        for (int i = 0; i < lstVal.Count; ++i)
        {
            length += lstVal[i].GetLength();
        }

        length += sizeof(byte);

        return length;
    }

    /// <summary>
    /// Returns false at the first entry that fails to save, with the earlier bytes already written
    /// to the stream.
    /// </summary>
    public bool Save(BinaryWriter stream)
    {
        StreamHelper.Save(stream, this.strName);

        int iLstLen = lstVal.Count;

        // write length of list
        StreamHelper.Save(stream, iLstLen);

        for (int i = 0; i < iLstLen; ++i)
        {
            _KeyValue oo = lstVal[i];
            if (oo.Save(stream) == false)
            {
                return false;
            }
        }

        // write skip data
        byte noSkipData = 0;
        // Zero optional fields, which is the value Load reads into skipHeaderSize.
        StreamHelper.Save(stream, noSkipData);

        return true;
    }

    /// <summary>
    /// Writes the same bytes as Save except the final byte; pair it with LoadWithoutOptional.
    /// </summary>
    public bool SaveWithoutOptional(BinaryWriter stream)
    {
        StreamHelper.Save(stream, this.strName);

        int iLstLen = lstVal.Count;

        // write length of list
        StreamHelper.Save(stream, iLstLen);

        for (int i = 0; i < iLstLen; ++i)
        {
            _KeyValue oo = lstVal[i];
            if (oo.Save(stream) == false)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Reads the name, the count and the entries, then skips the optional fields. On failure it
    /// returns false and keeps the fields and entries read so far.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
        // load name
        if (false == StreamHelper.Load(stream, out this.strName, bRequareByteOrder))
        {
            return false;
        }

        int iLstLen = 0;

        if (false == StreamHelper.Load(stream, out iLstLen, bRequareByteOrder))
        {
            return false;
        }

        for (int i = 0; i < iLstLen; ++i)
        {
            _KeyValue tt = new _KeyValue();
            if (false == tt.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            lstVal.Add(tt);
        }

        byte skipHeaderSize = 0;

        if (false == StreamHelper.Load(stream, out skipHeaderSize, bRequareByteOrder))
        {
            return false;
        }

        for (UInt32 j = 0; j < skipHeaderSize; ++j)
        {
            UInt16 optHeader = 0;

            if (false == StreamHelper.Load(stream, out optHeader, bRequareByteOrder))
            {
                return false;
            }

            // Same size rule as in EndGame_Noti.Load: masked values 0 to 3 skip 1, 2, 4 or 8
            // bytes, 4 reads an Int32 length and skips that many bytes, and 5 to 7 skip nothing
            // more.
            UInt16 objectSize = (UInt16)(optHeader & 0x07);

            switch (objectSize)
            {
                case 0:
                    {
                        StreamHelper.Skip(stream, 1);
                    }
                    break;
                case 1:
                    {
                        StreamHelper.Skip(stream, 2);
                    }
                    break;
                case 2:
                    {
                        StreamHelper.Skip(stream, 4);
                    }
                    break;
                case 3:
                    {
                        StreamHelper.Skip(stream, 8);
                    }
                    break;
                case 4:
                    {
                        int varLen = 0;

                        if (false == StreamHelper.Load(stream, out varLen, bRequareByteOrder))
                        {
                            return false;
                        }

                        StreamHelper.Skip(stream, varLen);
                    }
                    break;
            }
        }

        return true;
    }

    /// <summary>
    /// Reads the SaveWithoutOptional form and stops after the entries, so no optional-count byte is
    /// consumed.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
        // load name
        if (false == StreamHelper.Load(stream, out this.strName, bRequareByteOrder))
        {
            return false;
        }

        int iLstLen = 0;

        if (false == StreamHelper.Load(stream, out iLstLen, bRequareByteOrder))
        {
            return false;
        }

        for (int i = 0; i < iLstLen; ++i)
        {
            _KeyValue tt = new _KeyValue();
            if (false == tt.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            lstVal.Add(tt);
        }

        return true;
    }

        /// <summary>
        /// Gives "{}" when any entry's SaveJSON fails.
        /// </summary>
        public override string ToString()
        {

            UJson.JsonObjectCollection json_root = new UJson.JsonObjectCollection();

            if (false == this.SaveJSON(json_root))
            {
                return "{}";
            }

            return json_root.ToString();
        }

        /// <summary>
        /// Adds strName as a string value and lstVal as an array of objects, each filled by its
        /// entry's SaveJSON. When this returns false, the entries added so far stay in Json_root.
        /// </summary>
        public bool SaveJSON(UJson.JsonObjectCollection Json_root)
        {

            Json_root.Add(new UJson.JsonStringValue("strName", this.strName));

            UJson.JsonArrayCollection JsonArr_lstVal = new UJson.JsonArrayCollection("lstVal");

            for (int i = 0; i < this.lstVal.Count; ++i)
            {
                UJson.JsonObjectCollection JsonArr_lstVal_item = new UJson.JsonObjectCollection();

                if (!this.lstVal[i].SaveJSON(JsonArr_lstVal_item))
                {
                    return false;
                }

                JsonArr_lstVal.Add(JsonArr_lstVal_item);
            }

            Json_root.Add(JsonArr_lstVal);

            return true;
        }

    }
}
