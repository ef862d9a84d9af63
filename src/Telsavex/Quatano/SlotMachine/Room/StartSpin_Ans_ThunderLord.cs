namespace Telsavex.Quatano.SlotMachine.Room
{
    public class StartSpin_Ans_ThunderLord : IDarMsg
    {
        public int eResult;
        public string strPlayerId;
        public ushort nBetLineCount;
        public long llBetPerLine;
        public int nFreeSpinMultiplier;
        public System.Collections.Generic.List<byte> lstWildReel = new System.Collections.Generic.List<byte>();
        public System.Collections.Generic.List<uint> lstStopPosition = new System.Collections.Generic.List<uint>();
        public _SpinResult clSpinResult = new _SpinResult();
        public System.Collections.Generic.List<FBCommon.Room._ItemInfo> lstUsingItem = new System.Collections.Generic.List<FBCommon.Room._ItemInfo>();

        public StartSpin_Ans_ThunderLord()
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
            eResult = 0;
            strPlayerId = string.Empty;
            nBetLineCount = 0;
            llBetPerLine = 0;
            nFreeSpinMultiplier = 0;
            lstWildReel.Clear();
            lstStopPosition.Clear();
        }

        public void Clear()
        {
            eResult = 0;
            strPlayerId = string.Empty;
            nBetLineCount = 0;
            llBetPerLine = 0;
            nFreeSpinMultiplier = 0;
            lstWildReel.Clear();
            lstStopPosition.Clear();
            clSpinResult.Clear();
            lstUsingItem.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new StartSpin_Ans_ThunderLord();
        }

        public int GetLength()
        {
            int nLength = 0;
            nLength += sizeof(int); // eResult
            nLength += sizeof(int); // strPlayerId.Length
            nLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId); // strPlayerId
            nLength += sizeof(ushort); // nBetLineCount
            nLength += sizeof(long); // llBetPerLine
            nLength += sizeof(int); // nFreeSpinMultiplier
            nLength += sizeof(int); // lstWildReel.Count
            nLength += lstWildReel.Count; // lstWildReel
            nLength += sizeof(int); // lstStopPosition.Count
            nLength += lstStopPosition.Count * sizeof(uint);
            nLength += clSpinResult.GetLength(); // _SpinResult
            nLength += sizeof(int); // lstUsingItem.Count
            for (int i = 0; i < lstUsingItem.Count; i++)
            {
                nLength += lstUsingItem[i].GetLength(); // lstUsingItem.Get()
            }
            nLength += sizeof(byte); // Optional value end marker
            return nLength;
        }

        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, nBetLineCount);
            StreamHelper.Save(stream, llBetPerLine);
            StreamHelper.Save(stream, nFreeSpinMultiplier);
            StreamHelper.Save(stream, lstWildReel.Count);
            for (int i = 0; i < lstWildReel.Count; i++)
            {
                StreamHelper.Save(stream, lstWildReel[i]);
            }
            StreamHelper.Save(stream, lstStopPosition.Count);
            for (int i = 0; i < lstStopPosition.Count; i++)
            {
                StreamHelper.Save(stream, lstStopPosition[i]);
            }
            if(false == clSpinResult.Save(stream))
            {
                return false;
            }
            int lstUsingItem_nCount = lstUsingItem.Count;
            StreamHelper.Save(stream, lstUsingItem_nCount);
            for (int i = 0; i < lstUsingItem_nCount; i++)
            {
                if(false == lstUsingItem[i].Save(stream))
                {
                    return false;
                }
            }
            byte nOptionalEndMarker = 0;
            StreamHelper.Save(stream, nOptionalEndMarker);
            return true;
        }

        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, nBetLineCount);
            StreamHelper.Save(stream, llBetPerLine);
            StreamHelper.Save(stream, nFreeSpinMultiplier);
            StreamHelper.Save(stream, lstWildReel.Count);
            for (int i = 0; i < lstWildReel.Count; i++)
            {
                StreamHelper.Save(stream, lstWildReel[i]);
            }
            StreamHelper.Save(stream, lstStopPosition.Count);
            for (int i = 0; i < lstStopPosition.Count; i++)
            {
                StreamHelper.Save(stream, lstStopPosition[i]);
            }
            if(false == clSpinResult.Save(stream))
            {
                return false;
            }
            int lstUsingItem_nCount = lstUsingItem.Count;
            StreamHelper.Save(stream, lstUsingItem_nCount);
            for (int i = 0; i < lstUsingItem_nCount; i++)
            {
                if(false == lstUsingItem[i].Save(stream))
                {
                    return false;
                }
            }
            return true;
        }

        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if(false == StreamHelper.Load(stream, out eResult, bRequareByteOrder))
            {
                return false;
            }
            if(false == StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
            {
                return false;
            }
            if(false == StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder))
            {
                return false;
            }
            if(false == StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder))
            {
                return false;
            }
            if(false == StreamHelper.Load(stream, out nFreeSpinMultiplier, bRequareByteOrder))
            {
                return false;
            }
            int lstWildReel_Count = 0;
            if(false == StreamHelper.Load(stream, out lstWildReel_Count, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < lstWildReel_Count; i++)
            {
                byte value = 0;
                if(false == StreamHelper.Load(stream, out value, bRequareByteOrder))
                {
                    return false;
                }
                lstWildReel.Add(value);
            }
            int lstStopPosition_Count = 0;
            if(false == StreamHelper.Load(stream, out lstStopPosition_Count, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < lstStopPosition_Count; i++)
            {
                uint value = 0;
                if(false == StreamHelper.Load(stream, out value, bRequareByteOrder))
                {
                    return false;
                }
                lstStopPosition.Add(value);
            }
            if(false == clSpinResult.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            int lstUsingItem_nCount = 0;
            if(false == StreamHelper.Load(stream, out lstUsingItem_nCount, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < lstUsingItem_nCount; i++)
            {
                var _item_ = new FBCommon.Room._ItemInfo();
                if(false == _item_.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                lstUsingItem.Add(_item_);
            }
            // Optional
            byte nOptionalEnd = 0;
            if(false == StreamHelper.Load(stream, out nOptionalEnd, bRequareByteOrder))
            {
                return false;
            }
            for(uint i=0; i<nOptionalEnd; i++)
            {
                ushort nCommandWord = 0;
                if(false == StreamHelper.Load(stream, out nCommandWord, bRequareByteOrder))
                {
                    return false;
                }
                ushort nDataType = (ushort)(nCommandWord & 7);
                if (0 == nDataType)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (1 == nDataType)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (2 == nDataType)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (3 == nDataType)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (4 == nDataType)
                {
                    int nVarSize = 0;
                    if(false == StreamHelper.Load(stream, out nVarSize, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, nVarSize);
                }
            }
            return true;
        }

        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if(false == StreamHelper.Load(stream, out eResult, bRequareByteOrder))
            {
                return false;
            }
            if(false == StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
            {
                return false;
            }
            if(false == StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder))
            {
                return false;
            }
            if(false == StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder))
            {
                return false;
            }
            if(false == StreamHelper.Load(stream, out nFreeSpinMultiplier, bRequareByteOrder))
            {
                return false;
            }
            int lstWildReel_Count = 0;
            if(false == StreamHelper.Load(stream, out lstWildReel_Count, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < lstWildReel_Count; i++)
            {
                byte value = 0;
                if(false == StreamHelper.Load(stream, out value, bRequareByteOrder))
                {
                    return false;
                }
                lstWildReel.Add(value);
            }
            int lstStopPosition_Count = 0;
            if(false == StreamHelper.Load(stream, out lstStopPosition_Count, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < lstStopPosition_Count; i++)
            {
                uint value = 0;
                if(false == StreamHelper.Load(stream, out value, bRequareByteOrder))
                {
                    return false;
                }
                lstStopPosition.Add(value);
            }
            if(false == clSpinResult.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            int lstUsingItem_nCount = 0;
            if(false == StreamHelper.Load(stream, out lstUsingItem_nCount, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < lstUsingItem_nCount; i++)
            {
                var _item_ = new FBCommon.Room._ItemInfo();
                if(false == _item_.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                lstUsingItem.Add(_item_);
            }
            return true;
        }

        public override string ToString()
        {
            var Json_root = new System.Net.Json.JsonObjectCollection();
            if(false == SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
#if NET_4_6
            Json_root.Add(new System.Net.Json.JsonNumericValue(name : "eResult", eResult));
#else
            Json_root.Add(new System.Net.Json.JsonNumericValue(name : "eResult", (int)eResult));
#endif
            Json_root.Add(new System.Net.Json.JsonStringValue(name : "strPlayerId", strPlayerId));
#if NET_4_6
            Json_root.Add(new System.Net.Json.JsonNumericValue(name : "nBetLineCount", nBetLineCount));
#else
            Json_root.Add(new System.Net.Json.JsonNumericValue(name : "nBetLineCount", nBetLineCount));
#endif
            Json_root.Add(new System.Net.Json.JsonStringValue(name : "llBetPerLine", value : llBetPerLine.ToString()));
#if NET_4_6
            Json_root.Add(new System.Net.Json.JsonNumericValue(name : "nFreeSpinMultiplier", nFreeSpinMultiplier));
#else
            Json_root.Add(new System.Net.Json.JsonNumericValue(name : "nFreeSpinMultiplier", nFreeSpinMultiplier));
#endif
            var lstWildReel_root = new System.Net.Json.JsonArrayCollection(name : "lstWildReel");
            for (int i = 0; i < lstWildReel.Count; i++)
            {
                lstWildReel_root.Add(new System.Net.Json.JsonStringValue(lstWildReel[i].ToString()));
            }
            Json_root.Add(lstWildReel_root);
            var lstStopPosition_root = new System.Net.Json.JsonArrayCollection(name : "lstStopPosition");
            for (int i = 0; i < lstStopPosition.Count; i++)
            {
#if NET_4_6
                lstStopPosition_root.Add(new System.Net.Json.JsonNumericValue(lstStopPosition[i]));
#else
                lstStopPosition_root.Add(new System.Net.Json.JsonNumericValue(lstStopPosition[i]));
#endif
            }
            Json_root.Add(lstStopPosition_root);
            var clSpinResult_root = new System.Net.Json.JsonObjectCollection(name : "clSpinResult");
            if(false == clSpinResult.SaveJSON(clSpinResult_root))
            {
                return false;
            }
            Json_root.Add(clSpinResult_root);
            var lstUsingItem_root = new System.Net.Json.JsonArrayCollection(name : "lstUsingItem");
            for (int i = 0; i < lstUsingItem.Count; i++)
            {
                var lstUsingItem_item_root = new System.Net.Json.JsonObjectCollection();
                if(false == lstUsingItem[i].SaveJSON(lstUsingItem_item_root))
                {
                    return false;
                }
                lstUsingItem_root.Add(lstUsingItem_item_root);
            }
            Json_root.Add(lstUsingItem_root);
            return true;
        }

        public static uint msgid_ = 845584152u;
        public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_ThunderLord";
    }
}
