#if UNITY_STANDALONE_WIN || UNITY_EDITOR || UNITY_STANDALONE || UNITY_WP8 || UNITY_IPHONE || UNITY_IOS || UNITY_WIIU

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{

    /// <summary>
    /// ルーレットで係数抽選した結果
    /// </summary>
    public class LotteryItemSpin : IDarMsg
    {


        public LotteryItemSpin()
        {
            Init();
        }

        public uint GetMessageId() { return msgid_; }
        public string GetMessageName() { return msgname_; }


        public static uint msgid_ = 3265864834;

        public static string msgname_ = "CALVOBEX::CasinoStar::LotteryItemSpin";


        public int bonusMoney;
        public int multiple;
        public long money;



        public void Init()
        {

            bonusMoney = 0;
            multiple = 0;
            money = 0;



        }

        public void Clear()
        {
            bonusMoney = 0;
            multiple = 0;
            money = 0;
        }

        public IDarMsg NewInstance()
        {
            return new Telsavex.Quatano.CALVOBEX.CasinoStar.LotteryItemSpin();
        }

        public int GetLength()
        {
            int nLength = 0;
            nLength += 4;
            nLength += 4;
            nLength += 8;
            nLength += 1;

            return nLength;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            Telsavex.Quatano.StreamHelper.Save(stream, bonusMoney);
            Telsavex.Quatano.StreamHelper.Save(stream, multiple);
            Telsavex.Quatano.StreamHelper.Save(stream, money);

            byte nOpCount = 0x00;
            Telsavex.Quatano.StreamHelper.Save(stream, nOpCount);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            Telsavex.Quatano.StreamHelper.Save(stream, bonusMoney);
            Telsavex.Quatano.StreamHelper.Save(stream, multiple);
            Telsavex.Quatano.StreamHelper.Save(stream, money);


            return true;
        }

        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out bonusMoney, bRequareByteOrder)) return false;
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out multiple, bRequareByteOrder)) return false;
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out money, bRequareByteOrder)) return false;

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
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out bonusMoney, bRequareByteOrder)) return false;
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out multiple, bRequareByteOrder)) return false;
            if (!Telsavex.Quatano.StreamHelper.Load(stream, out money, bRequareByteOrder)) return false;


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
            Json_root.Add(new System.Net.Json.JsonNumericValue("bonusMoney", bonusMoney));
            Json_root.Add(new System.Net.Json.JsonNumericValue("multiple", multiple));
            Json_root.Add(new System.Net.Json.JsonStringValue("money", money.ToString()));

            return true;
        }

    }

}

#endif
