using System.Net.Json;
using System.IO;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// Wire form is the user infos, then the slot game info, then one optional-count byte; the
    /// order must match in GetLength, Save and Load.
    /// </summary>
    public class GameRecordInfo : IDarMsg
    {
        public GameUserInfoExs gameUserInfos = new GameUserInfoExs();
        public SlotGameInfo slotGameInfo = new SlotGameInfo();

        public GameRecordInfo()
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
            gameUserInfos.Clear();
            slotGameInfo.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new GameRecordInfo();
        }
        public int GetLength()
        {

            int bodyLength = 0;
            bodyLength += gameUserInfos.GetLength();
            bodyLength += slotGameInfo.GetLength();
            // One byte for the optional-field count written after both nested values.
            bodyLength += 1;
            return bodyLength;
        }
        public bool Save(BinaryWriter stream)
        {

            // Nested values are written in field order; the reader relies on the same order, so
            // swapping these breaks Load.
            if (false == gameUserInfos.Save(stream))
            {
                return false;
            }
            if (false == slotGameInfo.Save(stream))
            {
                return false;
            }

            // No optional fields are defined, so a zero count is always written.
            byte optionalsize = 0;
            StreamHelper.Save(stream, optionalsize);
            return true;
        }
        /// <summary>
        /// Leaves out the optional-count byte; pair only with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {

            if (false == gameUserInfos.Save(stream))
            {
                return false;
            }
            if (false == slotGameInfo.Save(stream))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Nested values load into the existing instances, overwriting or extending whatever they
        /// held.
        /// </summary>
        public bool Load(BinaryReader stream,bool bRequareByteOrder)
        {

            if (false == gameUserInfos.Load(stream,bRequareByteOrder))
            {
                return false;
            }
            if (false == slotGameInfo.Load(stream,bRequareByteOrder))
            {
                return false;
            }
            byte optionalsize = 0;
            if (false == StreamHelper.Load(stream,out optionalsize,bRequareByteOrder))
            {
                return false;
            }
            // Unknown optional fields are skipped by wire type so newer senders stay readable.
            for (uint i = 0; i < optionalsize; i++)
            {
                ushort header;
                if (false == StreamHelper.Load(stream, out header,bRequareByteOrder))
                {
                    return false;
                }
                // Low three bits select the wire type: 0 to 3 are 1, 2, 4 and 8 bytes, 4 is
                // length-prefixed, and higher values skip nothing past the header.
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

            if (false == gameUserInfos.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (false == slotGameInfo.Load(stream, bRequareByteOrder))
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
            // Each nested value becomes a named JSON object; a failure in either abandons the
            // whole result.
            JsonObjectCollection Json_gameUserInfos = new JsonObjectCollection("gameUserInfos");
            if (false == gameUserInfos.SaveJSON(Json_gameUserInfos))
            {
                return false;
            }
            Json_root.Add(Json_gameUserInfos);
            JsonObjectCollection Json_slotGameInfo = new JsonObjectCollection("slotGameInfo");
            if (false == slotGameInfo.SaveJSON(Json_slotGameInfo))
            {
                return false;
            }
            Json_root.Add(Json_slotGameInfo);
			return true;
        }
        public static uint msgid_ = 3682134424;
        public static string msgname_ = "CALVOBEX::CasinoStar::GameRecordInfo";
    }
}
