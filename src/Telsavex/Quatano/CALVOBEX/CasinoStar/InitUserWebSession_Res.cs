/*
 * Holds a response message made of a sequence key, an error code and a user key, and converts it
 * to and from a binary stream and a JSON object. The binary layout is seqKey, errorcode, userKey,
 * then, in the full form, a one-byte optional-entry count. Save always writes that count as zero,
 * while Load reads it and skips any optional entries that follow. GetLength matches the output of
 * Save, and ToString renders the result of SaveJSON.
 */
using System;
using System.IO;
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;


namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class InitUserWebSession_Res : IDarMsg
    {
        public static UInt32 msgid_ = 1035765928;
        public static string msgname_ = "CALVOBEX::CasinoStar::InitUserWebSession_Res";
        public UInt32 seqKey;
        public UInt32 errorcode;
        /// <summary>
        /// Emptied by Clear; Init leaves its contents as they are.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

        public InitUserWebSession_Res()
        {
            Init();
        }

        public UInt32 GetMessageId()
        {
            return (InitUserWebSession_Res.msgid_);
        }

        public string GetMessageName()
        {
            return (InitUserWebSession_Res.msgname_);
        }

        /// <summary>
        /// Resets only seqKey and errorcode, so use Clear to empty userKey as well when reusing an
        /// instance.
        /// </summary>
        public void Init()
        {
            this.seqKey = 0;
            this.errorcode = 0;
        }
        public void Clear()
        {
            this.seqKey = 0;
            this.errorcode = 0;
            this.userKey.Clear();
        }
        public IDarMsg NewInstance()
        {
            return (new Telsavex.Quatano.CALVOBEX.CasinoStar.InitUserWebSession_Res());
        }

        /// <summary>
        /// The total is 4 + 4 for the two numbers, plus the length userKey reports, plus 1 count
        /// byte. If userKey reports 10, the result is 19.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 4;    //seqKey
            length += 4;    //errorcode
            length += this.userKey.GetLength();
            length += 1;    // opt
             return (length);
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if( false == userKey.Save(stream) )
            {
                return (false);
            }
            byte opt = 0;
            StreamHelper.Save(stream, opt);
            return (true);
        }
        /// <summary>
        /// Writes the same fields as Save without the count byte. Its output must be read with
        /// LoadWithoutOptional, because Load would expect that byte.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if( false == userKey.Save(stream) )
            {
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Reads the fields in the order Save writes them and returns false at the first failed
        /// read. Fields loaded before that failure keep their new values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if( false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder) )
            {
                return (false);
            }
            if( false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder) )
            {
                return (false);
            }
            if( false == userKey.Load(stream, bRequareByteOrder) )
            {
                return (false);
            }
            byte opt = 0;
            if (false == StreamHelper.Load(stream, out opt, bRequareByteOrder))
            {
                return (false);
            }
            // The low three bits of each 16-bit id select the skip. Kinds 0 to 3 skip 1, 2, 4 or 8
            // bytes, kind 4 reads an int length and skips that many bytes, and kinds 5 to 7 skip
            // nothing after the id. Example: id 0x000B has kind 3, so 8 bytes are skipped.
            for( int i = 0; i < opt; ++i )
            {
                UInt16 byOptId;
                if( false == StreamHelper.Load(stream, out byOptId, bRequareByteOrder) )
                {
                    return (false);
                }
                byte byKind = (byte)(byOptId & 0x07);
			    if (byKind == 0)
			    {
				    StreamHelper.Skip(stream, 1);
			    }
			    else if (byKind == 1)
			    {
				    StreamHelper.Skip(stream, 2);
			    }
			    else if (byKind == 2)
			    {
				    StreamHelper.Skip(stream, 4);
			    }
			    else if (byKind == 3)
			    {
				    StreamHelper.Skip(stream, 8);
			    }
			    else if (byKind == 4)
			    {
				    int bySize = 0;
				    if (false == StreamHelper.Load(stream, out bySize, bRequareByteOrder))
				    {
					    return (false);
				    }
				    StreamHelper.Skip(stream, bySize);
			    }
            }
            return (true);
        }
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if( false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder) )
            {
                return (false);
            }
            if( false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder) )
            {
                return (false);
            }
            if( false == userKey.Load(stream, bRequareByteOrder) )
            {
                return (false);
            }
            return (true);
        }

        public override string ToString()
        {
            JsonObjectCollection collet = new JsonObjectCollection();
            if (false == SaveJSON(collet))
            {
                return "{}";
            }
            return collet.ToString();
        }

        /// <summary>
        /// The body runs only once. If userKey fails, the method returns false with seqKey and
        /// errorcode already added to Json_root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            do
            {
                Json_root.Add(new JsonNumericValue("seqKey", seqKey));
                Json_root.Add(new JsonNumericValue("errorcode", errorcode));
                JsonObjectCollection jsonitem = new JsonObjectCollection("userKey");
		        if( false == userKey.SaveJSON(jsonitem))
		        {
			        return (false);
		        }
		        Json_root.Add(jsonitem);
            }while(false);
            return (true);
        }
    }
}
