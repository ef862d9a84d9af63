/*
 * Pairs a list of 64-bit watcher values with one AchievementChangeUserResult and moves them
 * through byte and JSON forms. In bytes the order is an int count, each long, the nested result's
 * own encoding, then a byte counting optional fields. Save writes that byte as zero and Load skips
 * past any optional fields it announces. Each reader must take fields in exactly the order its
 * matching writer produced them, and the WithoutOptional methods leave out only that trailing
 * byte. Init clears just the list, while Clear also resets the nested result.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;


namespace Telsavex.Quatano.Odin.UserManager
{
    public class UpdateAchievementUserNotiInfoWithWatcherInfo : IDarMsg
    {
        public static uint msgid_  = 3916297190;
        public static string msgname_  = "Odin::UserManager::UpdateAchievementUserNotiInfoWithWatcherInfo";
        public List<long> watcherList = new List<long>();
        /// <summary>
        /// Created with the message and never replaced in this class, so Load and Clear act on this
        /// same object.
        /// </summary>
        public AchievementChangeUserResult  notiInfo   = new AchievementChangeUserResult();

        public UpdateAchievementUserNotiInfoWithWatcherInfo()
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
            watcherList.Clear();
        }

        /// <summary>
        /// Unlike Init, which the constructor runs, this also clears notiInfo, which makes it the
        /// way to reset a reused message.
        /// </summary>
        public void Clear()
        {
            watcherList.Clear();
            notiInfo.Clear();
        }

        public IDarMsg NewInstance() { return new UpdateAchievementUserNotiInfoWithWatcherInfo(); }

        /// <summary>
        /// With two watchers the fixed parts come to 4 + 2*8 + 1 = 21 bytes, plus whatever notiInfo
        /// reports for itself.
        /// </summary>
        public int GetLength()
        {
            int ret=0;

            ret += sizeof(int);
            ret += watcherList.Count*sizeof(long);
            ret += notiInfo.GetLength();
            ret += sizeof(byte);
			
            return ret;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, watcherList.Count);
            for (int i = 0; i < watcherList.Count; ++i)
            {
                StreamHelper.Save(stream, watcherList[i]);
            }

            // A false from the nested save ends the method before the optional-field byte is
            // written.
            if(!notiInfo.Save(stream)) {return false;}
            
            byte optional_data_dummy=0;
            StreamHelper.Save(stream, optional_data_dummy);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, watcherList.Count);
            for (int i = 0; i < watcherList.Count; ++i)
            {
                StreamHelper.Save(stream, watcherList[i]);
            }

            if(!notiInfo.Save(stream)) {return false;}
            

            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
		
			// Watcher values are appended to the existing list, and notiInfo is loaded into its
			// current object, so a reused message should be cleared first.
			int count = 0;

			if (!StreamHelper.Load(stream, out count, bRequareByteOrder)) return false;
			for (int i = 0; i < count; ++i)
			{
				long value = 0;
				if (!StreamHelper.Load(stream, out value, bRequareByteOrder)) return false;
				watcherList.Add(value);
			}
			

            if(!notiInfo.Load(stream, bRequareByteOrder)) {return false;}
			
			
			byte optional_data_count = 0;
			if (!StreamHelper.Load(stream, out optional_data_count, bRequareByteOrder)) return false;

			for (uint i = 0; i < optional_data_count; ++i)
			{	
				ushort field_number_with_type = 0;
                if (!StreamHelper.Load(stream, out field_number_with_type, bRequareByteOrder)) return false;
				// Header low bits 0 to 3 skip 1, 2, 4 or 8 bytes. Type 4 reads an int length and
				// skips that many bytes; for example, 0x0014 gives type 4.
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
				watcherList.Add(value);
			}
			
            if(!notiInfo.Load(stream, bRequareByteOrder)) {return false;}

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
            JsonArrayCollection Json_array_watcherList = new JsonArrayCollection("watcherList");

            {
                for (int i = 0; i < watcherList.Count; ++i)
                {
                    // Each watcher value becomes a JSON string, so 7 becomes "7".
                    Json_array_watcherList.Add(new JsonStringValue(watcherList[i].ToString()));
                }

                Json_root.Add(Json_array_watcherList);
            }

            {
               // The nested result goes under the key notiInfo. If its SaveJSON fails, watcherList
               // has already been added to Json_root.
               JsonObjectCollection Json_notiInfo_value = new JsonObjectCollection("notiInfo");
               if (!notiInfo.SaveJSON(Json_notiInfo_value)) return false;
               Json_root.Add(Json_notiInfo_value);
            }

            return true;
        }
    }
}
