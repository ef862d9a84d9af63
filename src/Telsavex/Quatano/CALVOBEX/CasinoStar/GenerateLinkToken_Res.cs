using System.Net.Json;
using System.IO;
using System;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// Wire form is seqKey, errorcode, the token info, then one optional-count byte.
    /// </summary>
    public class GenerateLinkToken_Res : IDarMsg
    {
        /// <summary>
        /// Field names suggest seqKey pairs this reply with its request and errorcode reports the
        /// outcome.
        /// </summary>
        public uint seqKey;
        public uint errorcode;
        public LinkTokenInfo tokenInfo = new LinkTokenInfo();

        public GenerateLinkToken_Res()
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
            // Init resets only the scalars; tokenInfo keeps its state until Clear.
            seqKey = 0;
            errorcode = 0;
        }
        public void Clear()
        {
            seqKey = 0;
            errorcode = 0;
            tokenInfo.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new GenerateLinkToken_Res();
        }
        public int GetLength()
        {

            int bodyLength = 0;
            // Four bytes each for the uint seqKey and errorcode, plus the token info and one
            // optional-count byte; e.g. a 12-byte token info gives 4 + 4 + 12 + 1 = 21.
            bodyLength += 4;
            bodyLength += 4;
            bodyLength += tokenInfo.GetLength();
            bodyLength += 1;
            return bodyLength;
        }
        public bool Save(BinaryWriter stream)
        {

            // The scalar writes return nothing, so only the nested token save can fail this
            // method.
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);

            if (false == tokenInfo.Save(stream))
            {
                return false;
            }

            // This reply defines no optional fields, so the count is always zero.
            byte optionalsize = 0;
            StreamHelper.Save(stream, optionalsize);
            return true;
        }
        /// <summary>
        /// Omits the trailing optional byte; only LoadWithoutOptional reads this form.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {

            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, errorcode);

            if (false == tokenInfo.Save(stream))
            {
                return false;
            }
            return true;
        }
        public bool Load(BinaryReader stream,bool bRequareByteOrder)
        {

            // A failed read may leave earlier fields already overwritten, so the object is partly
            // loaded on false.
            if (false == StreamHelper.Load(stream,out seqKey,bRequareByteOrder))
            {
                return false;
            }
            if (false == StreamHelper.Load(stream,out errorcode,bRequareByteOrder))
            {
                return false;
            }

            if (false == tokenInfo.Load(stream,bRequareByteOrder))
            {
                return false;
            }
            byte optionalsize = 0;
            if (false == StreamHelper.Load(stream,out optionalsize,bRequareByteOrder))
            {
                return false;
            }
            // Each optional field starts with a ushort header whose low three bits set how many
            // bytes to skip.
            for (uint i = 0; i < optionalsize; i++)
            {
                ushort header;
                if (false == StreamHelper.Load(stream, out header,bRequareByteOrder))
                {
                    return false;
                }
                // Types 0 to 3 skip 1, 2, 4 and 8 bytes; type 4 reads an int length first; other
                // types skip nothing beyond the header.
                ushort type = (ushort)(header & 7);
                if (type == 0)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == 4)
                {
                    int length = 0;
                    if (false == StreamHelper.Load(stream, out length,bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, length);
                }
            }

            return true;
        }
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {

            if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
            {
                return false;
            }
            if (false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
            {
                return false;
            }

            if (false == tokenInfo.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            return true;
        }
        public override string ToString()
        {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(SaveJSON(Json_root) == false)
			{
				return "{}";
			}
			return Json_root.ToString();
        }
		public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // The uints are widened to Int64 so values above int.MaxValue print as positive
            // numbers.
            Json_root.Add(new JsonNumericValue("seqKey", (Int64)seqKey));
            Json_root.Add(new JsonNumericValue("errorcode", (Int64)errorcode));
            JsonObjectCollection Json_tokenInfo = new JsonObjectCollection("tokenInfo");
            if (false == tokenInfo.SaveJSON(Json_tokenInfo))
            {
                return false;
            }
            Json_root.Add(Json_tokenInfo);
			return true;
        }
        public static uint msgid_ = 399234343;
        public static string msgname_ = "CALVOBEX::CasinoStar::GenerateLinkToken_Res";
    }
}
