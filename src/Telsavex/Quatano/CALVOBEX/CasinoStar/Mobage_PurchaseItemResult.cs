#if UNITY_STANDALONE_WIN || UNITY_EDITOR || UNITY_STANDALONE || UNITY_WP8 || UNITY_IPHONE || UNITY_IOS || UNITY_WIIU

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{

    public class Mobage_PurchaseItemResult : IDarMsg
    {


        public Mobage_PurchaseItemResult()
        {
            Init();
        }

        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }


        public static uint msgid_ = 3539068301;

        public static string msgname_ = "CALVOBEX::CasinoStar::Mobage_PurchaseItemResult";



        public void Init()
        {




        }

        public void Clear()
        {
        }

        public IDarMsg NewInstance()
        {
            return new Telsavex.Quatano.CALVOBEX.CasinoStar.Mobage_PurchaseItemResult();
        }

        public int GetLength()
        {
            int nLength = 0;
            nLength += 1;

            return nLength;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {

            byte nOpCount = 0x00;
            Telsavex.Quatano.StreamHelper.Save(stream, nOpCount);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {



            return true;
        }

        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {

            byte nOpCount = 0;
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out nOpCount, bRequareByteOrder)) return false;
            for (uint i = 0; i < nOpCount; ++i)
            {
                ushort nOpUnion = 0;
                if (!Telsavex.Quatano.StreamHelper.Load(stream, out nOpUnion, bRequareByteOrder)) return false;
                ushort nOpLengthType = (ushort)(nOpUnion & 0x0007);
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

            return true;
        }

    }

}

#endif
