/*
 * Holds a request message made of a sequence key and a user key, and converts it to and from a
 * binary stream and a JSON object. The binary layout is seqKey, then userKey, then, in the full
 * form, a one-byte optional-entry count. Save always writes that count as zero, and Load uses the
 * count it reads to skip any optional entries that are present. GetLength matches the output of
 * Save, and ToString prints the result of SaveJSON.
 */
using System;
using System.IO;
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;


namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class InitUserWebSession_Req : IDarMsg
    {
        public static UInt32 msgid_ = 2207862880;
        public static string msgname_ = "CALVOBEX::CasinoStar::InitUserWebSession_Req";
        public UInt32 seqKey;
        /// <summary>
        /// Emptied by Clear but not by Init, which resets only seqKey.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

        public InitUserWebSession_Req()
        {
            Init();
        }

        public UInt32 GetMessageId()
        {
            return (InitUserWebSession_Req.msgid_);
        }

        public string GetMessageName()
        {
            return (InitUserWebSession_Req.msgname_);
        }

        public void Init()
        {
            this.seqKey = 0;
        }
        public void Clear()
        {
            this.seqKey = 0;
            this.userKey.Clear();
        }
        public IDarMsg NewInstance()
        {
            return (new Telsavex.Quatano.CALVOBEX.CasinoStar.InitUserWebSession_Req());
        }

        /// <summary>
        /// The total is 4 bytes for seqKey, plus the length userKey reports, plus 1 count byte. If
        /// userKey reports 10, the result is 15, which is one more than SaveWithoutOptional writes.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 4;    //seqKey
            length += this.userKey.GetLength();
            length += 1;    // opt
             return (length);
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if( false == userKey.Save(stream) )
            {
                return (false);
            }
            byte opt = 0;
            StreamHelper.Save(stream, opt);
            return (true);
        }
        /// <summary>
        /// Pair its output with LoadWithoutOptional, because Load expects the trailing count byte.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            if( false == userKey.Save(stream) )
            {
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Returns false at the first failed read, and any field read before that keeps its new
        /// value.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if( false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder) )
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
            // Skips each optional entry by the low three bits of its 16-bit id. Kinds 0 to 3 skip
            // 1, 2, 4 or 8 bytes, kind 4 reads an int length and skips that many bytes, and other
            // kinds skip nothing more.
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
        /// The body runs only once. If userKey fails, the method returns false with seqKey already
        /// added to Json_root.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            do
            {
                Json_root.Add(new JsonNumericValue("seqKey", seqKey));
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
