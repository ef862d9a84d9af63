/*
 * Writes a list of AvatarInfo entries to a binary stream and to JSON, and reads it back from the
 * binary form. The binary form is a 4-byte count, then each entry's own encoding in order, then
 * one byte giving how many optional fields follow. Save always writes that byte as zero. Load
 * reads it and skips each optional field without storing it. The WithoutOptional pair leaves out
 * the trailing byte, so data written by one pair must be read back by the same pair.
 */
using System.IO;
using System.Collections.Generic;
using System.Net.Json;


namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
    public class AvatarInventory : IDarMsg
    {
        /// <summary>
        /// Holds the entries in wire order. Load appends to this list rather than replacing it, so
        /// call Clear before reusing an instance for a second Load.
        /// </summary>
        public List<AvatarInfo> avatarInfos = new List<AvatarInfo>();

        #region IDarMsg members

        public AvatarInventory()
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
            avatarInfos.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new AvatarInventory();
        }

		/// <summary>
		/// Matches Save, not SaveWithoutOptional: 4 for the count, each entry's length, and 1 for
		/// the optional-count byte. With two entries of 10 bytes each, the result is 4 + 20 + 1 =
		/// 25.
		/// </summary>
		public int GetLength()
        {
			var length = (int)0;
            length += 4;
            for(var i = 0; i < avatarInfos.Count; i++)
            {
                length += avatarInfos[i].GetLength();
            }
            length += 1;
            return length;
        }

        public bool Save(BinaryWriter stream)
        {
            int iSize = avatarInfos.Count;
            StreamHelper.Save(stream, iSize);
            for (int i = 0; i < iSize; i++)
            {
                // Stops at the first entry that fails, after the count and any earlier entries
                // have already been written.
                if (avatarInfos[i].Save(stream) == false) return false;
            }
            // Says that zero optional fields follow; Load reads this byte as the optional count.
            byte padding = 0;
            StreamHelper.Save(stream, padding);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            int iSize = avatarInfos.Count;
            StreamHelper.Save(stream, iSize);
            for (int i = 0; i < iSize; i++)
            {
                if (avatarInfos[i].Save(stream) == false) return false;
            }
            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            var num = (int)0;
            if (StreamHelper.Load(stream, out num, bRequareByteOrder) == false) return false;
            // A zero or negative count runs no iterations, so no entries are added.
            for (var i = 0; i < num; i++)
            {
                var instance = new AvatarInfo();
                if (instance.Load(stream, bRequareByteOrder) == false) return false;

                avatarInfos.Add(instance);
            }
            {
                byte count = 0;
                if (StreamHelper.Load(stream, out count, bRequareByteOrder) == false) return false;
                for (uint i = 0; i < count; ++i)
                {
                    ushort optional_key = 0;
                    if (StreamHelper.Load(stream, out optional_key, bRequareByteOrder) == false) return false;
                    // The low three bits of each key give the size of its value: 0 to 3 select 1,
                    // 2, 4 or 8 bytes, and 4 means a 4-byte length followed by that many bytes.
                    // For key 0x13, 0x13 & 7 is 3, so 8 bytes are skipped.
                    ushort optional_type = (ushort)(optional_key & 7);
                    if (optional_type == 0)
                    {
	                    StreamHelper.Skip(stream, 1);
                    }
                    else if(optional_type == 1)
                    {
	                    StreamHelper.Skip(stream, 2);
                    }
                    else if(optional_type == 2)
                    {
	                    StreamHelper.Skip(stream, 4);
                    }
                    else if(optional_type == 3)
                    {
	                    StreamHelper.Skip(stream, 8);
                    }
                    else if(optional_type == 4)
                    {
	                    int length;
	                    if (StreamHelper.Load(stream, out length, bRequareByteOrder) == false) return false;
	                    StreamHelper.Skip(stream, length);
                    }
                }
            }
            return true;
        }

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            var num = (int)0;
            if (StreamHelper.Load(stream, out num, bRequareByteOrder) == false) return false;
            for (var i = 0; i < num; i++)
            {
                var instance = new AvatarInfo();
                if (instance.Load(stream, bRequareByteOrder) == false) return false;

                avatarInfos.Add(instance);
            }
            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if (SaveJSON(root) == false) return "{}";
            return root.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // This local shadows the field, so the field is reached through this.avatarInfos. Each
            // entry becomes an unnamed object in a JSON array named avatarInfos.
            var avatarInfos = new JsonArrayCollection("avatarInfos");
            for (var i = 0; i < this.avatarInfos.Count; ++i)
            {
                var o = new JsonObjectCollection();
                if (this.avatarInfos[i].SaveJSON(o) == false) return false;
                avatarInfos.Add(o);
            }
            Json_root.Add(avatarInfos);
            return true;
        }



        public static uint msgid_ = 4111949829;
        public static string msgname_ = "CALVOBEX::Selbelor::AvatarInventory";

        #endregion
    }

}
