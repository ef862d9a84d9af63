/*
 * Carries one long uid, a UserId and a LevelExpResult as a message with byte and JSON forms. Save
 * writes uid as 8 bytes, then the two nested objects through their own Save, then a zero byte for
 * optional fields. Load reads them back in that order and skips any optional fields after them.
 * The nested objects are created once with the message; Load fills them in place and Clear resets
 * them.
 */
using System.IO;
using System.Net.Json;


namespace Telsavex.Quatano.Odin.UserManager
{
    public class UpdateLevelExpNotiInfo : IDarMsg
    {
        public static uint msgid_  = 1649726546;
        public static string msgname_  = "Odin::UserManager::UpdateLevelExpNotiInfo";
        public long  uid   ;
        public UserId  userId   = new UserId();
        public LevelExpResult  info   = new LevelExpResult();

        public UpdateLevelExpNotiInfo()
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
        /// The constructor runs this, which only zeroes uid; the nested objects start as freshly
        /// constructed.
        /// </summary>
        public void Init()
        {
            uid   = 0;
        }

        public void Clear()
        {
            uid = 0;
            userId.Clear();
            info.Clear();
        }

        public IDarMsg NewInstance() { return new UpdateLevelExpNotiInfo(); }

        /// <summary>
        /// Sums 8 for uid, the two nested lengths, and 1 for the optional byte. With nested sizes
        /// of 12 and 20 this gives 41, one more than SaveWithoutOptional writes.
        /// </summary>
        public int GetLength()
        {
            int ret=0;

            ret+=sizeof(long);
            ret += userId.GetLength();
            ret += info.GetLength();
            ret += sizeof(byte);
			
            return ret;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, uid);
            

            // userId must come before info, because Load reads them in this order and the byte
            // form carries no field tags.
            if(!userId.Save(stream)) {return false;}
            if(!info.Save(stream)) {return false;}
            
            byte optional_data_dummy=0;
            StreamHelper.Save(stream, optional_data_dummy);

            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, uid);
            

            if(!userId.Save(stream)) {return false;}
            if(!info.Save(stream)) {return false;}
            

            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
		
		    // A failure at any later step returns false with uid, and possibly userId, already
		    // overwritten by loaded data.
		    if (!StreamHelper.Load (stream, out uid , bRequareByteOrder)) return false;
		

            if(!userId.Load(stream, bRequareByteOrder)) {return false;}
            if(!info.Load(stream, bRequareByteOrder)) {return false;}
			
			
			byte optional_data_count = 0;
			if (!StreamHelper.Load(stream, out optional_data_count, bRequareByteOrder)) return false;

			for (uint i = 0; i < optional_data_count; ++i)
			{	
				ushort field_number_with_type = 0;
                if (!StreamHelper.Load(stream, out field_number_with_type, bRequareByteOrder)) return false;
				// The low three bits pick the skip length; for example, 0x0003 gives type 3 and
				// skips 8 bytes.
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
        
        /// <summary>
        /// Reads the layout SaveWithoutOptional writes, with no trailing byte. Used on Save output,
        /// it leaves that byte unread in the stream.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
			

			
            if (!StreamHelper.Load(stream, out uid, bRequareByteOrder)) return false;

			
			


            if(!userId.Load(stream, bRequareByteOrder)) {return false;}
            if(!info.Load(stream, bRequareByteOrder)) {return false;}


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
            // uid is stored as a JSON string, so 100 becomes "100".
            Json_root.Add(new JsonStringValue("uid", uid.ToString()));
			
            {
                JsonObjectCollection Json_userId = new JsonObjectCollection("userId");
                if (!userId.SaveJSON(Json_userId)) return false;
                Json_root.Add(Json_userId);
            }

            {
                JsonObjectCollection Json_info = new JsonObjectCollection("info");
                if (!info.SaveJSON(Json_info)) return false;
                Json_root.Add(Json_info);
            }

            return true;
        }
    }
}
