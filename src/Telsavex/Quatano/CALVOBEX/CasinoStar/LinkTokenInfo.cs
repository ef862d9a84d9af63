#if UNITY_STANDALONE_WIN || UNITY_EDITOR || UNITY_STANDALONE || UNITY_WP8 || UNITY_IPHONE || UNITY_IOS || UNITY_WIIU

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{

    /// <summary>
    /// リンクトークン情報
    /// </summary>
    public class LinkTokenInfo : IDarMsg
    {


        public LinkTokenInfo()
        {
            Init();
        }

        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }


        public static uint msgid_ = 908167061;

        public static string msgname_ = "CALVOBEX::CasinoStar::LinkTokenInfo";


        public string linktoken;
        public string type;
        public long puid;
        public string bonusMainKey;
        public int bonusType;
        public int maxEntryCount;
        public int curEntryCount;
        public int tExpireDate;
        public string fbShareObjectId;



        public void Init()
        {

            linktoken = string.Empty;
            type = string.Empty;
            puid = 0;
            bonusMainKey = string.Empty;
            bonusType = 0;
            maxEntryCount = 0;
            curEntryCount = 0;
            tExpireDate = 0;
            fbShareObjectId = string.Empty;



        }

        public void Clear()
        {
            linktoken = string.Empty;
            type = string.Empty;
            puid = 0;
            bonusMainKey = string.Empty;
            bonusType = 0;
            maxEntryCount = 0;
            curEntryCount = 0;
            tExpireDate = 0;
            fbShareObjectId = string.Empty;
        }

        public IDarMsg NewInstance()
        {
            return new Telsavex.Quatano.CALVOBEX.CasinoStar.LinkTokenInfo();
        }

        public int GetLength()
        {
            int nLength = 0;
            nLength += 4;
            nLength += Telsavex.Quatano.StreamHelper.defaultEncoder_.GetByteCount(linktoken);
            nLength += 4;
            nLength += Telsavex.Quatano.StreamHelper.defaultEncoder_.GetByteCount(type);
            nLength += 8;
            nLength += 4;
            nLength += Telsavex.Quatano.StreamHelper.defaultEncoder_.GetByteCount(bonusMainKey);
            nLength += 4;
            nLength += 4;
            nLength += 4;
            nLength += 4;
            nLength += 1;
            nLength += 2;
            nLength += 4;
            nLength += 4;
            nLength += Telsavex.Quatano.StreamHelper.defaultEncoder_.GetByteCount(fbShareObjectId);

            return nLength;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            Telsavex.Quatano.StreamHelper.Save(stream, linktoken);
            Telsavex.Quatano.StreamHelper.Save(stream, type);
            Telsavex.Quatano.StreamHelper.Save(stream, puid);
            Telsavex.Quatano.StreamHelper.Save(stream, bonusMainKey);
            Telsavex.Quatano.StreamHelper.Save(stream, bonusType);
            Telsavex.Quatano.StreamHelper.Save(stream, maxEntryCount);
            Telsavex.Quatano.StreamHelper.Save(stream, curEntryCount);
            Telsavex.Quatano.StreamHelper.Save(stream, tExpireDate);

            byte nOpCount = 0x01;
            Telsavex.Quatano.StreamHelper.Save(stream, nOpCount);

            ushort nOpNumber = 0xe4dc;
            Telsavex.Quatano.StreamHelper.Save(stream, nOpNumber);

            uint nOpLength = (uint)(Telsavex.Quatano.StreamHelper.defaultEncoder_.GetByteCount(fbShareObjectId) + 4);
            Telsavex.Quatano.StreamHelper.Save(stream, nOpLength);
            Telsavex.Quatano.StreamHelper.Save(stream, fbShareObjectId);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            Telsavex.Quatano.StreamHelper.Save(stream, linktoken);
            Telsavex.Quatano.StreamHelper.Save(stream, type);
            Telsavex.Quatano.StreamHelper.Save(stream, puid);
            Telsavex.Quatano.StreamHelper.Save(stream, bonusMainKey);
            Telsavex.Quatano.StreamHelper.Save(stream, bonusType);
            Telsavex.Quatano.StreamHelper.Save(stream, maxEntryCount);
            Telsavex.Quatano.StreamHelper.Save(stream, curEntryCount);
            Telsavex.Quatano.StreamHelper.Save(stream, tExpireDate);

            return true;
        }

        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out linktoken, bRequareByteOrder)) return false;
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out type, bRequareByteOrder)) return false;
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out puid, bRequareByteOrder)) return false;
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out bonusMainKey, bRequareByteOrder)) return false;
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out bonusType, bRequareByteOrder)) return false;
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out maxEntryCount, bRequareByteOrder)) return false;
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out curEntryCount, bRequareByteOrder)) return false;
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out tExpireDate, bRequareByteOrder)) return false;

            byte nOpCount = 0;
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out nOpCount, bRequareByteOrder)) return false;
            for (uint i = 0; i < nOpCount; ++i)
            {
                ushort nOpUnion = 0;
                if (!Telsavex.Quatano.StreamHelper.Load(stream, out nOpUnion, bRequareByteOrder)) return false;
                ushort nOpNumber = (ushort)(nOpUnion >> 3);
                ushort nOpLengthType = (ushort)(nOpUnion & 0x0007);
                if (nOpNumber == 0x1c9b)
                {
                    uint nOpLength = 0;
                    if (!Telsavex.Quatano.StreamHelper.Load(stream, out nOpLength, bRequareByteOrder)) return false;
                    if (!Telsavex.Quatano.StreamHelper.Load(stream, out fbShareObjectId, bRequareByteOrder)) return false;
                    continue;
                }
                if (nOpLengthType == 0)
                {
                    // 1
                    Telsavex.Quatano.StreamHelper.Skip(stream, 1);
                    continue;
                }
                if (nOpLengthType == 1)
                {
                    // 2
                    Telsavex.Quatano.StreamHelper.Skip(stream, 2);
                    continue;
                }
                if (nOpLengthType == 2)
                {
                    // 4
                    Telsavex.Quatano.StreamHelper.Skip(stream, 4);
                    continue;
                }
                if (nOpLengthType == 3)
                {
                    // 8
                    Telsavex.Quatano.StreamHelper.Skip(stream, 8);
                    continue;
                }
                if (nOpLengthType == 4)
                {
                    int nOpLength = 0;
                    if (!Telsavex.Quatano.StreamHelper.Load(stream, out nOpLength, bRequareByteOrder)) return false;
                    Telsavex.Quatano.StreamHelper.Skip(stream, nOpLength);
                    continue;
                }
            }
            return true;
        }

        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out linktoken, bRequareByteOrder)) return false;
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out type, bRequareByteOrder)) return false;
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out puid, bRequareByteOrder)) return false;
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out bonusMainKey, bRequareByteOrder)) return false;
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out bonusType, bRequareByteOrder)) return false;
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out maxEntryCount, bRequareByteOrder)) return false;
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out curEntryCount, bRequareByteOrder)) return false;
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out tExpireDate, bRequareByteOrder)) return false;

            return true;
        }

        /// <summary>
        /// JSON表示用
        /// </summary>
        /// <returns>JSONの文字列</returns>
        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection root = new System.Net.Json.JsonObjectCollection();
            if (!this.SaveJSON(root))
            {
                return "{}";
            }
            return root.ToString();
        }

        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            Json_root.Add(new System.Net.Json.JsonStringValue("linktoken", linktoken));
            Json_root.Add(new System.Net.Json.JsonStringValue("type", type));
            Json_root.Add(new System.Net.Json.JsonStringValue("puid", puid.ToString()));
            Json_root.Add(new System.Net.Json.JsonStringValue("bonusMainKey", bonusMainKey));
            Json_root.Add(new System.Net.Json.JsonNumericValue("bonusType", bonusType));
            Json_root.Add(new System.Net.Json.JsonNumericValue("maxEntryCount", maxEntryCount));
            Json_root.Add(new System.Net.Json.JsonNumericValue("curEntryCount", curEntryCount));
            Json_root.Add(new System.Net.Json.JsonNumericValue("tExpireDate", tExpireDate));
            Json_root.Add(new System.Net.Json.JsonStringValue("fbShareObjectId", fbShareObjectId));

            return true;
        }

    }

}

#endif
