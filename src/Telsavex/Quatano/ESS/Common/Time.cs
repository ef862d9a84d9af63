/*
 * Holds a calendar date and time as six 16-bit fields, year through second. They are written to a
 * binary stream in that order, loaded back the same way, or rendered as a JSON object. Save ends
 * with a zero count of optional elements, which Load reads before stepping over any optional
 * elements listed; the WithoutOptional pair has no count byte. No field is range-checked, so any
 * Int16, e.g. month 13 or a negative day, is stored, written and read unchanged.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.ESS.Common;
namespace Telsavex.Quatano.ESS.Common
{
    public class Time : IDarMsg
    {
        public static uint msgid_ = 1889380884;
        public static string msgname_ = "ESS::Common::Time";
        
        public Int16 year;
        public Int16 month;
        public Int16 day;
        public Int16 hour;
        /// <summary>
        /// The field and its JSON key are both spelled mininute, so renaming the field alone leaves
        /// the JSON key as it is.
        /// </summary>
        public Int16 mininute;
        public Int16 second;
        
        public Time() // constructor
        {
            Init();
        }

        public UInt32 GetMessageId() { return msgid_; }
        public    String GetMessageName() { return msgname_; }

        /// <summary>
        /// Sets all six fields to 0, which gives month 0 and day 0; a new Time holds these values
        /// until fields are assigned.
        /// </summary>
        public void Init()
        {
            year = 0;
            month = 0;
            day = 0;
            hour = 0;
            mininute = 0;
            second = 0;
        }

        /// <summary>
        /// Has the same effect as Init, so a reused instance returns to all zeros.
        /// </summary>
        public void Clear()
        {
            year = 0;
            month = 0;
            day = 0;
            hour = 0;
            mininute = 0;
            second = 0;
        }

        public IDarMsg NewInstance()
        {
            return new Time();
        }

        /// <summary>
        /// Six 2-byte fields plus one count byte: 6 * 2 + 1 = 13, the size Save writes;
        /// SaveWithoutOptional writes 12.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 2; // year
            length += 2; // month
            length += 2; // day
            length += 2; // hour
            length += 2; // mininute
            length += 2; // second
            length += 1; // for count
            return length;
        }

        /// <summary>
        /// The field order here is the wire order and must match Load and LoadWithoutOptional
        /// exactly. For example, swapping hour and day on one side only would make 10:00 on the 3rd
        /// load as 3:00 on the 10th.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, year);
            StreamHelper.Save(stream, month);
            StreamHelper.Save(stream, day);
            StreamHelper.Save(stream, hour);
            StreamHelper.Save(stream, mininute);
            StreamHelper.Save(stream, second);
            byte opt_count = 0;
            StreamHelper.Save(stream, opt_count);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, year);
            StreamHelper.Save(stream, month);
            StreamHelper.Save(stream, day);
            StreamHelper.Save(stream, hour);
            StreamHelper.Save(stream, mininute);
            StreamHelper.Save(stream, second);
            return true;
        }

        /// <summary>
        /// Fails at the first short read, leaving the fields before it loaded. The optional loop
        /// after second only advances the stream and changes no field.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out year, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out month, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out day, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out hour, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out mininute, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out second, bRequareByteOrder)) { return false; }
            /* optional */
            byte optCount = 0;
            if (!StreamHelper.Load(stream, out optCount, bRequareByteOrder)) { return false; }
            for (uint i = 0; i < optCount; ++i)
            {
                UInt16 element_info = 0;
                if (!StreamHelper.Load(stream, out element_info, bRequareByteOrder)) { return false; }
                UInt16 type = (UInt16)((0x0007) & element_info);
                if (type == (UInt16)MsgType.CHAR) { StreamHelper.Skip(stream, 1); }
                else if (type == (UInt16)MsgType.INT16) { StreamHelper.Skip(stream, 2); }
                else if (type == (UInt16)MsgType.INT32) { StreamHelper.Skip(stream, 4); }
                else if (type == (UInt16)MsgType.INT64) { StreamHelper.Skip(stream, 8); }
                else if (type == (UInt16)MsgType.STRING)
                {
                    Int32 length = 0;
                    if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false; }
                    StreamHelper.Skip(stream, length);
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the six fields with no count byte, the counterpart of SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out year, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out month, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out day, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out hour, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out mininute, bRequareByteOrder)) { return false; }
            if (!StreamHelper.Load(stream, out second, bRequareByteOrder)) { return false; }
            return true;
        }

        
        public override string ToString()
        {
            JsonObjectCollection JsonObject = new JsonObjectCollection();
            if (!SaveJSON(JsonObject))
            {
                return "{}";
            }
            return JsonObject.ToString();
        }

        
        /// <summary>
        /// Each Int16 becomes a numeric JSON value keyed by its field name, added in year-to-second
        /// order.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("year", year));
            Json_root.Add(new JsonNumericValue("month", month));
            Json_root.Add(new JsonNumericValue("day", day));
            Json_root.Add(new JsonNumericValue("hour", hour));
            Json_root.Add(new JsonNumericValue("mininute", mininute));
            Json_root.Add(new JsonNumericValue("second", second));
            return true;
        }
    }
}
