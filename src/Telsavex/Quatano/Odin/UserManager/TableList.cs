/*
 * Carries a list of 64-bit values as a message with byte and JSON forms. Save writes an int count,
 * each value as a long, then a zero byte meaning no optional fields. Load reads in the same order
 * and skips any optional fields that follow the values. SaveWithoutOptional and
 * LoadWithoutOptional drop the trailing byte and must be used together. ToString goes through
 * SaveJSON, so the text form is the JSON form.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;


namespace Telsavex.Quatano.Odin.UserManager
{
    public class TableList : IDarMsg
    {
        public static uint msgid_  = 3321578201;
        public static string msgname_  = "Odin::UserManager::TableList";
        public List<long> tableList = new List<long>();

        public TableList()
		{
			Init();
		}

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

        /// <summary>
        /// The constructor calls this, so a new instance starts with an empty list; Clear does the
        /// same work.
        /// </summary>
        public void Init()
        {
            tableList.Clear();
        }

        public void Clear()
        {
            tableList.Clear();
        }

        public IDarMsg NewInstance() { return new TableList(); }

        /// <summary>
        /// Each value takes a fixed 8 bytes, so three entries give 4 + 3*8 + 1 = 29 bytes, matching
        /// Save. SaveWithoutOptional writes 28.
        /// </summary>
        public int GetLength()
        {
            int ret=0;

            ret += sizeof(int);
            ret += tableList.Count*sizeof(long);
            ret += sizeof(byte);
			
            return ret;
        }

        public bool Save(BinaryWriter stream)
        {
            // The count is written as an int, so Load reads it with the same int type before
            // reading the values.
            StreamHelper.Save(stream, tableList.Count);
            for (int i = 0; i < tableList.Count; ++i)
            {
                StreamHelper.Save(stream, tableList[i]);
            }

            
            byte optional_data_dummy=0;
            StreamHelper.Save(stream, optional_data_dummy);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, tableList.Count);
            for (int i = 0; i < tableList.Count; ++i)
            {
                StreamHelper.Save(stream, tableList[i]);
            }
            

            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
		
			// Loaded values are appended to whatever tableList already holds. A failure partway
			// leaves the values read before it in the list.
			int count = 0;

			if (!StreamHelper.Load(stream, out count, bRequareByteOrder)) return false;
			for (int i = 0; i < count; ++i)
			{
				long value = 0;
				if (!StreamHelper.Load(stream, out value, bRequareByteOrder)) return false;
				tableList.Add(value);
			}
			
			
			byte optional_data_count = 0;
			if (!StreamHelper.Load(stream, out optional_data_count, bRequareByteOrder)) return false;

			for (uint i = 0; i < optional_data_count; ++i)
			{	
				ushort field_number_with_type = 0;
                if (!StreamHelper.Load(stream, out field_number_with_type, bRequareByteOrder)) return false;
				// Only the low three bits decide how far to skip. A header of 0x0009 gives type 1
				// and skips 2 bytes, and type 4 reads an int length before skipping.
				ushort field_type = (ushort)(field_number_with_type & 0x07);
				if (field_type == 0) StreamHelper.Skip(stream, sizeof(byte));
				else if (field_type == 1) StreamHelper.Skip(stream, sizeof(ushort));
				else if (field_type == 2) StreamHelper.Skip(stream, sizeof(uint));
				else if (field_type == 3) StreamHelper.Skip(stream, sizeof(ulong));
				else if (field_type == 4)
				{
					int data_length = 0;
					if (!StreamHelper.Load(stream, out data_length, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, data_length);
				}
			}  
            
            return true;
        }
        
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
			
			int count = 0;
			
			if (!StreamHelper.Load(stream, out count, bRequareByteOrder)) return false;
			for (int i = 0; i < count; ++i)
			{
				long value = 0;
				if (!StreamHelper.Load(stream, out value, bRequareByteOrder)) return false;
				tableList.Add(value);
			}
			

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            if (!SaveJSON(Json_root)) return "{}"; 
            else return Json_root.ToString(); 
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            JsonArrayCollection Json_array_tableList = new JsonArrayCollection("tableList");

            {
                for (int i = 0; i < tableList.Count; ++i)
                {
                    // Values are written as JSON strings, so 42 appears as "42" rather than as a
                    // number.
                    Json_array_tableList.Add(new JsonStringValue(tableList[i].ToString()));
                }

                Json_root.Add(Json_array_tableList);
            }

            return true;
        }
    }
}
