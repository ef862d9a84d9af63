/*
 * Holds the fields of one GiveProduct response message and converts them to and from a binary
 * stream and a JSON object. Binary writing and reading use one fixed field order: seqKey,
 * errorcode, userKey, productId, gameId, subGameId, itemInfoListResult, then, in the full form
 * only, a one-byte optional-entry count. Save always writes that count as zero, while Load reads
 * the count and steps past each optional entry in the stream without storing it. GetLength sums
 * the same layout that Save produces, and ToString renders the output of SaveJSON.
 */
using System;
using System.IO;
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;


namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class GiveProduct_Res : IDarMsg
    {
        /// <summary>
        /// Identifier returned by GetMessageId; it is public static and not readonly, so any
        /// assignment changes it for every instance.
        /// </summary>
        public static UInt32 msgid_ = 1643638698;
        public static string msgname_ = "CALVOBEX::CasinoStar::GiveProduct_Res";
        public UInt32 seqKey;
        public UInt32 errorcode;
        /// <summary>
        /// Created together with the object and emptied through its own Clear; Init leaves it
        /// untouched.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        public string productId;
        public string gameId;
        public string subGameId;
        public Telsavex.Quatano.Odin.UserManager.ItemInfoListResult itemInfoListResult = new Telsavex.Quatano.Odin.UserManager.ItemInfoListResult();

        public GiveProduct_Res()
        {
            Init();
        }

        public UInt32 GetMessageId()
        {
            return (GiveProduct_Res.msgid_);
        }

        public string GetMessageName()
        {
            return (GiveProduct_Res.msgname_);
        }

        /// <summary>
        /// Resets only the number and string fields, so userKey and itemInfoListResult keep their
        /// contents; Clear is the call that fully empties a reused instance.
        /// </summary>
        public void Init()
        {
            this.seqKey = 0;
            this.errorcode = 0;
            this.productId = string.Empty;
            this.gameId = string.Empty;
            this.subGameId = string.Empty;
        }
        public void Clear()
        {
            this.seqKey = 0;
            this.errorcode = 0;
            this.userKey.Clear();
            this.productId = string.Empty;
            this.gameId = string.Empty;
            this.subGameId = string.Empty;
            this.itemInfoListResult.Clear();
        }
        /// <summary>
        /// Returns a fresh, initialised object of the same type rather than a copy of this one's
        /// values.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return (new Telsavex.Quatano.CALVOBEX.CasinoStar.GiveProduct_Res());
        }

        /// <summary>
        /// Each string counts a 4-byte prefix plus its encoded byte count. Example: if productId
        /// encodes to 2 bytes and gameId and subGameId are empty, the result is 4 + 4 + (4 + 2) + 4
        /// + 4 + 1 = 23 bytes plus the two nested lengths.
        /// </summary>
        public int GetLength()
        {
            int length = 0;
            length += 4;    //seqKey
            length += 4;    //errorcode
            length += this.userKey.GetLength();
            length += 4;    //productId
            length += StreamHelper.defaultEncoder_.GetByteCount(productId);
            length += 4;    //gameId
            length += StreamHelper.defaultEncoder_.GetByteCount(gameId);
            length += 4;    //subGameId
            length += StreamHelper.defaultEncoder_.GetByteCount(subGameId);
            length += this.itemInfoListResult.GetLength();
            // Accounts for the count byte that Save adds, so SaveWithoutOptional writes one byte
            // fewer than this total.
            length += 1;    // opt
             return (length);
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            // A nested failure stops the write at once, and the fields already written stay in the
            // stream.
            if( false == userKey.Save(stream) )
            {
                return (false);
            }
            StreamHelper.Save(stream, productId);
            StreamHelper.Save(stream, gameId);
            StreamHelper.Save(stream, subGameId);
            if( false == itemInfoListResult.Save(stream) )
            {
                return (false);
            }
            // This count is always zero, so this type never emits optional entries.
            byte opt = 0;
            StreamHelper.Save(stream, opt);
            return (true);
        }
        /// <summary>
        /// Writes the same layout as Save without the trailing count byte. Read its output with
        /// LoadWithoutOptional, because Load expects that byte.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);
            if( false == userKey.Save(stream) )
            {
                return (false);
            }
            StreamHelper.Save(stream, productId);
            StreamHelper.Save(stream, gameId);
            StreamHelper.Save(stream, subGameId);
            if( false == itemInfoListResult.Save(stream) )
            {
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Reads the fields in the order Save writes them and returns false at the first failed
        /// read. Fields read before that failure keep their new values, and bRequareByteOrder is
        /// passed to every read.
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
            if( false == StreamHelper.Load(stream, out productId, bRequareByteOrder) )
            {
                return (false);
            }
            if( false == StreamHelper.Load(stream, out gameId, bRequareByteOrder) )
            {
                return (false);
            }
            if( false == StreamHelper.Load(stream, out subGameId, bRequareByteOrder) )
            {
                return (false);
            }
            if( false == itemInfoListResult.Load(stream, bRequareByteOrder) )
            {
                return (false);
            }
            byte opt = 0;
            if (false == StreamHelper.Load(stream, out opt, bRequareByteOrder))
            {
                return (false);
            }
            // Each optional entry is a 16-bit id whose low three bits give the size of the value
            // that follows, and that value is skipped. Example: id 0x0012 has kind 2, so 4 bytes
            // are skipped.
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
				    // Kind 4 stores its own int length before its data. Kinds 5 to 7 match no
				    // branch, so nothing after the id is skipped for them.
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
        /// <summary>
        /// Counterpart of SaveWithoutOptional: it stops after itemInfoListResult and reads no count
        /// byte.
        /// </summary>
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
            if( false == StreamHelper.Load(stream, out productId, bRequareByteOrder) )
            {
                return (false);
            }
            if( false == StreamHelper.Load(stream, out gameId, bRequareByteOrder) )
            {
                return (false);
            }
            if( false == StreamHelper.Load(stream, out subGameId, bRequareByteOrder) )
            {
                return (false);
            }
            if( false == itemInfoListResult.Load(stream, bRequareByteOrder) )
            {
                return (false);
            }
            return (true);
        }

        /// <summary>
        /// Returns "{}" when a nested SaveJSON reports failure.
        /// </summary>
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
        /// The do/while(false) body runs only once. If a nested save fails, the method returns
        /// false and leaves the entries added so far in Json_root. Nested objects are added as
        /// named child collections.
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
                Json_root.Add(new JsonStringValue("productId", productId));
                Json_root.Add(new JsonStringValue("gameId", gameId));
                Json_root.Add(new JsonStringValue("subGameId", subGameId));
                JsonObjectCollection jsonitem1 = new JsonObjectCollection("itemInfoListResult");
		        if( false == itemInfoListResult.SaveJSON(jsonitem1))
		        {
			        return (false);
		        }
		        Json_root.Add(jsonitem1);
            }while(false);
            return (true);
        }
    }
}
