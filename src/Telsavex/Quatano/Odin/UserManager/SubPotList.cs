/*
 * Holds a list of SubPotInfo records as a message and turns it into bytes, back from bytes, or
 * into JSON. The byte form is an int count, each record's own encoding in order, then one byte
 * counting optional fields. Save writes that byte as zero, while Load reads it and skips any
 * optional fields it finds. GetLength matches what Save writes. The WithoutOptional pair leaves
 * out the trailing byte, so each writer must be matched with its own reader.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;


namespace Telsavex.Quatano.Odin.UserManager
{
    public class SubPotList : IDarMsg
    {
        /// <summary>
        /// Shared by every instance, since GetMessageId and GetMessageName return these static
        /// values.
        /// </summary>
        public static uint msgid_  = 4189171753;
        public static string msgname_  = "Odin::UserManager::SubPotList";
        public List<SubPotInfo> subPotInfoList = new List<SubPotInfo>();

        public SubPotList()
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

        public void Init()
        {
        }

        public void Clear()
        {
            subPotInfoList.Clear();
        }

        public IDarMsg NewInstance() { return new SubPotList(); }

        /// <summary>
        /// Sizes the output of Save, not SaveWithoutOptional: 4 for the count, each record's
        /// length, and 1 for the optional-field byte. An empty list gives 5, and
        /// SaveWithoutOptional writes one byte less.
        /// </summary>
        public int GetLength()
        {
            int ret=0;

            ret += sizeof(int);

            for (int i = 0; i < subPotInfoList.Count; ++i)
                ret += subPotInfoList[i].GetLength();

            ret += sizeof(byte);
            return ret;
        }

        public bool Save(BinaryWriter stream)
        {
            int count =subPotInfoList.Count;
            StreamHelper.Save(stream, count);

            for (int i = 0; i < count; ++i)
            {
                // Stops at the first record that fails, and bytes already written for earlier
                // records stay in the stream.
                if (!subPotInfoList[i].Save(stream)) return false;
            }

            byte optional_data_dummy=0;
            StreamHelper.Save(stream, optional_data_dummy);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            int count =subPotInfoList.Count;
            StreamHelper.Save(stream, count);

            for (int i = 0; i < count; ++i)
            {
                if (!subPotInfoList[i].Save(stream)) return false;
            }

            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
		
			// Records are appended to the current list rather than replacing it, so a reused
			// instance needs Clear first. On failure, the records read so far remain in the list.
			int count = 0;

			if (!StreamHelper.Load(stream, out count, bRequareByteOrder)) return false;
			for (int i = 0; i < count; ++i)
			{
				SubPotInfo subPotInfo = new SubPotInfo();
				if (!subPotInfo.Load(stream, bRequareByteOrder)) return false;
				subPotInfoList.Add(subPotInfo);
			}
			
			
			byte optional_data_count = 0;
			if (!StreamHelper.Load(stream, out optional_data_count, bRequareByteOrder)) return false;

			for (uint i = 0; i < optional_data_count; ++i)
			{	
				ushort field_number_with_type = 0;
                if (!StreamHelper.Load(stream, out field_number_with_type, bRequareByteOrder)) return false;
				// The low three bits of each optional-field header give its encoded size: 0, 1, 2
				// and 3 mean 1, 2, 4 and 8 bytes, and 4 means an int length followed by that many
				// bytes. For example, header 0x0012 masks to 2 and skips 4 bytes.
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
				SubPotInfo subPotInfo = new SubPotInfo();
				if (!subPotInfo.Load(stream, bRequareByteOrder)) return false;
				subPotInfoList.Add(subPotInfo);
			}
			
			
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();

            if (!SaveJSON(Json_root)) return "{}"; 
            else return Json_root.ToString(); 
        }

        /// <summary>
        /// Adds one array named subPotInfoList with an object per record. If any record fails, this
        /// returns false before the array is added to Json_root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            JsonArrayCollection Json_array_subPotInfo = new JsonArrayCollection("subPotInfoList");

            {
                for (int i = 0; i < subPotInfoList.Count; ++i)
                {
                    JsonObjectCollection Json_subPotInfoList_value = new JsonObjectCollection();
                    if (!subPotInfoList[i].SaveJSON(Json_subPotInfoList_value)) return false;
                    Json_array_subPotInfo.Add(Json_subPotInfoList_value);
                }

                Json_root.Add(Json_array_subPotInfo);
            }

            return true;
        }
    }
}
