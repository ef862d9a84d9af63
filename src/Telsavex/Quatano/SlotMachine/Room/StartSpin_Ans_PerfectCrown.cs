/*
 * Carries the server's answer to a spin request for a jackpot slot game: a result code, the
 * player, the bet, a jackpot prize and flag, then three lists of nested objects for stop
 * positions, spin results and items used. Save, Load and GetLength walk these fields in one fixed
 * order, each list as an int count followed by elements handled by their own Save, Load and
 * GetLength. Save closes with a zero optional-field count byte that Load reads to skip unknown
 * trailing fields; the WithoutOptional pair reads and writes everything except that byte. SaveJSON
 * mirrors the same fields as a JSON tree used by ToString.
 */
using System;
using System.Collections.Generic;
using System.Net.Json;
using System.IO;

using Telsavex.Quatano.SlotMachine;
using Telsavex.Quatano.FBCommon.Room;

namespace Telsavex.Quatano.SlotMachine.Room
{
    /// <summary>
    /// Implements IDarMsg; GetMessageId and GetMessageName return the two statics below, and
    /// NewInstance gives a blank object to load into.
    /// </summary>
    public class StartSpin_Ans_PerfectCrown : IDarMsg
    {
        public int eResult; //OPMessage::EN_OP_RESULT 배팅 결과
        public string strPlayerId = string.Empty;
        public UInt16 nBetLineCount; //백그라운드쪽에서 가지고 있는 플레이어 정보에 있는 배팅라인 갯수
        public Int64 llBetPerLine; //총 배팅금액
        /// <summary>
        /// Written as a raw Int64 right after the bet, and as a decimal string in SaveJSON.
        /// </summary>
        public Int64 llJackpotPrize; //잭팟 상금, 잭팟이 5660으로 존재하고 잭팟 발생 시 상금이 꽉 차는 형식이 아니라 이미 정해진 상금을 지급.
        /// <summary>
        /// Serialized after the prize and before the three lists; in JSON it is a boolean value.
        /// </summary>
        public bool bIsJackpotMode; //잭팟 발생 여부
        /// <summary>
        /// Each element is a nested object serialized after an int count, through its own Save,
        /// Load, GetLength and SaveJSON.
        /// </summary>
        public List<_StopPositionEx> lstStopPositionList = new List<_StopPositionEx>();
        /// <summary>
        /// Elements are written and read in list order, so the index of each result is kept across
        /// Save and Load.
        /// </summary>
        public List<_PerfectCrownSpinResult> lstSpinResult = new List<_PerfectCrownSpinResult>(); //[현재 스핀결과, 좌우반전 스핀결과, 보너스 결과]
        public List<_ItemInfo> lstUsingItem = new List<_ItemInfo>(); //인벤토리에 아이템 사용 갱신

        /// <summary>
        /// Public static and not readonly, so one assignment changes the id and name that every
        /// instance reports.
        /// </summary>
        public static UInt32 msgid_ = 211626247;
        public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_PerfectCrown";

        /// <summary>
        /// 생성자
        /// </summary>
        public StartSpin_Ans_PerfectCrown()
        {
            // Sets scalars to defaults; the three lists are already empty from their field
            // initializers.
            Init();
        }

        /// <summary>
        /// Message Id를 리턴한다.
        /// </summary>
        /// <returns>Message Id</returns>
        public UInt32 GetMessageId()
        {
            return msgid_;
        }

        /// <summary>
        /// Message name을 리턴한다.
        /// </summary>
        /// <returns>Message Name</returns>
        public string GetMessageName()
        {
            return msgname_;
        }

        /// <summary>
        /// 기본값으로 초기화한다.
        /// </summary>
        public void Init()
        {
            // Resets the scalar fields only; the three lists keep their contents, and Clear
            // empties them.
            eResult = 0;
            strPlayerId = string.Empty;
            nBetLineCount = 0;
            llBetPerLine = 0;
            llJackpotPrize = 0;
            bIsJackpotMode = false;
        }

        /// <summary>
        /// 메모리를 해제한다.
        /// </summary>
        public void Clear()
        {
            // Full reset of scalars and all three lists; call it before reusing an instance for
            // Load, because Load appends to the lists.
            eResult = 0;
            strPlayerId = string.Empty;
            nBetLineCount = 0;
            llBetPerLine = 0;
            llJackpotPrize = 0;
            bIsJackpotMode = false;
            lstStopPositionList.Clear();
            lstSpinResult.Clear();
            lstUsingItem.Clear();
        }

        /// <summary>
        /// 인스턴스를 생성한다.
        /// </summary>
        public IDarMsg NewInstance()
        {
            // Returns a new default object, not a copy of this one's data.
            var obj = new StartSpin_Ans_PerfectCrown();
            return obj;
        }

        /// <summary>
        /// 객체의 스트림 출력 길이를 얻어 온다.
        /// </summary>
        /// <returns>스트림 출력 길이</returns>
        public int GetLength()
        {
            // Sums the bytes Save writes, in the same order. Example with the id encoding to 3
            // bytes and all lists empty: 4 result + 4 prefix + 3 id + 2 line count + 8 bet + 8
            // prize + 1 flag + 4 + 4 + 4 list counts + 1 trailer = 43; each list element adds its
            // own GetLength.
            int nTotalLen = 0;
            // 4 bytes for eResult; the sizeof(int) after it is the length prefix counted along
            // with the encoded bytes of strPlayerId.
            nTotalLen += sizeof(uint);
            nTotalLen += sizeof(int);
            nTotalLen += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            nTotalLen += sizeof(UInt16);
            nTotalLen += sizeof(Int64);
            nTotalLen += sizeof(Int64);
            nTotalLen += sizeof(bool);
            // Every list costs a 4-byte count even when empty, then the sum of its elements'
            // lengths.
            nTotalLen += sizeof(int); //vector: lstStopPositionList의 갯수
            for (int i = 0; i < lstStopPositionList.Count; ++i)
            {
                nTotalLen += lstStopPositionList[i].GetLength();
            }
            nTotalLen += sizeof(int); //vector: lstSpinResult의 갯수
            for (int i = 0; i < lstSpinResult.Count; ++i)
            {
                nTotalLen += lstSpinResult[i].GetLength();
            }
            nTotalLen += sizeof(int); //vector: lstUsingItem의 갯수
            for (int i = 0; i < lstUsingItem.Count; ++i)
            {
                nTotalLen += lstUsingItem[i].GetLength(); //인벤토리에 아이템 사용 갱신
            }
            // Counts the trailer byte that Save writes; SaveWithoutOptional output is one byte
            // shorter than this total.
            nTotalLen += sizeof(byte); //OPTIONAL_FIELD_EOF
            return nTotalLen;
        }

        /// <summary>
        /// 객체를 output stream으로 출력한다.
        /// </summary>
        /// <param name="stream">output stream</param>
        /// <returns>성공하면 true</returns>
        public bool Save(BinaryWriter stream)
        {
            // The write order must match Load and GetLength exactly; changing it shifts every
            // later read on the other side.
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, nBetLineCount);
            StreamHelper.Save(stream, llBetPerLine);
            StreamHelper.Save(stream, llJackpotPrize);
            StreamHelper.Save(stream, bIsJackpotMode);
            // The count is written first, so the reader knows how many elements to load before
            // reading any.
            int nStopPositionListCount = lstStopPositionList.Count;
            StreamHelper.Save(stream, nStopPositionListCount); //vector: lstStopPositionList의 갯수
            for (int i = 0; i < nStopPositionListCount; ++i)
            {
                // A failed element save returns false at once; the count and earlier elements are
                // already in the stream.
                if (lstStopPositionList[i].Save(stream) == false) return false;
            }
            int nSpinResultCount = lstSpinResult.Count;
            StreamHelper.Save(stream, nSpinResultCount); //vector: lstSpinResult의 갯수
            for (int i = 0; i < nSpinResultCount; ++i)
            {
                if (lstSpinResult[i].Save(stream) == false) return false;
            }
            int nUsingItemCount = lstUsingItem.Count;
            StreamHelper.Save(stream, nUsingItemCount); //vector: lstUsingItem의 갯수
            for (int i = 0; i < nUsingItemCount; ++i)
            {
                if (lstUsingItem[i].Save(stream) == false) return false; //인벤토리에 아이템 사용 갱신
            }
            // A zero count of optional fields; Load reads it and its skip loop runs zero times.
            byte OPTIONAL_FIELD_eof = (byte)0;
            StreamHelper.Save(stream, OPTIONAL_FIELD_eof);
            return true;
        }

        /// <summary>
        /// 옵션 필드는 보내지 않는다.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            // Same sequence as Save without the trailer byte; pair it with LoadWithoutOptional,
            // because Load expects a count byte after the item list.
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, nBetLineCount);
            StreamHelper.Save(stream, llBetPerLine);
            StreamHelper.Save(stream, llJackpotPrize);
            StreamHelper.Save(stream, bIsJackpotMode);
            int nStopPositionListCount = lstStopPositionList.Count;
            StreamHelper.Save(stream, nStopPositionListCount); //vector: lstStopPositionList의 갯수
            for (int i = 0; i < nStopPositionListCount; ++i)
            {
                if (lstStopPositionList[i].Save(stream) == false) return false;
            }
            int nSpinResultCount = lstSpinResult.Count;
            StreamHelper.Save(stream, nSpinResultCount); //vector: lstSpinResult의 갯수
            for (int i = 0; i < nSpinResultCount; ++i)
            {
                if (lstSpinResult[i].Save(stream) == false) return false;
            }
            int nUsingItemCount = lstUsingItem.Count;
            StreamHelper.Save(stream, nUsingItemCount); //vector: lstUsingItem의 갯수
            for (int i = 0; i < nUsingItemCount; ++i)
            {
                if (lstUsingItem[i].Save(stream) == false) return false; //인벤토리에 아이템 사용 갱신
            }
            return true;
        }

        /// <summary>
        /// 객체를 stream으로 부터 읽어 들인다.
        /// </summary>
        /// <param name="stream">input stream</param>
        /// <param name="bRequareByteOrder">바이트 오더 변환 여부</param>
        /// <returns>성공하면 true</returns>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // Each read returns false on failure and stops at once, leaving fields and list
            // entries read so far in place. bRequareByteOrder is passed down to every nested Load.
            if (StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out llJackpotPrize, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out bIsJackpotMode, bRequareByteOrder) == false) return false;
            int nStopPositionListCount = 0;
            if (StreamHelper.Load(stream, out nStopPositionListCount, bRequareByteOrder) == false) return false; //vector: lstStopPositionList의 갯수
            for (int i = 0; i < nStopPositionListCount; ++i)
            {
                // A fresh element is created for each entry, so list items never share one object;
                // zero or a negative count adds none.
                _StopPositionEx temp_lstStopPositionList = new _StopPositionEx();
                if (temp_lstStopPositionList.Load(stream, bRequareByteOrder) == false) return false;
                lstStopPositionList.Add(temp_lstStopPositionList);
            }
            int nSpinResultCount = 0;
            if (StreamHelper.Load(stream, out nSpinResultCount, bRequareByteOrder) == false) return false; //vector: lstSpinResult의 갯수
            for (int i = 0; i < nSpinResultCount; ++i)
            {
                _PerfectCrownSpinResult temp_lstSpinResult = new _PerfectCrownSpinResult();
                if (temp_lstSpinResult.Load(stream, bRequareByteOrder) == false) return false;
                lstSpinResult.Add(temp_lstSpinResult);
            }
            int nUsingItemCount = 0;
            if (StreamHelper.Load(stream, out nUsingItemCount, bRequareByteOrder) == false) return false; //vector: lstUsingItem의 갯수
            for (int i = 0; i < nUsingItemCount; ++i)
            {
                _ItemInfo temp_lstUsingItem = new _ItemInfo();
                if (temp_lstUsingItem.Load(stream, bRequareByteOrder) == false) return false; //인벤토리에 아이템 사용 갱신
                lstUsingItem.Add(temp_lstUsingItem);
            }

            // Reads how many optional fields the sender appended and skips each one, so data
            // carrying extra fields still loads. Each starts with a UInt16 header whose low three
            // bits give its kind.
            byte byOptional = 0;
            if (StreamHelper.Load(stream, out byOptional, bRequareByteOrder) == false) return false;
            for (uint i = 0; i < byOptional; i++)
            {
                UInt16 wData;
                UInt16 wType;
                if (StreamHelper.Load(stream, out wData, bRequareByteOrder) == false) return false;
                // Example: header 0x0019 gives 0x0019 & 7 = 1, a short, so 2 bytes are skipped.
                wType = (UInt16)(wData & 0x0007);
                switch (wType)
                {
                    case 0: //byte
                        StreamHelper.Skip(stream, 1);
                        break;
                    case 1: //short
                        StreamHelper.Skip(stream, 2);
                        break;
                    case 2: //int
                        StreamHelper.Skip(stream, 4);
                        break;
                    case 3: //long
                        StreamHelper.Skip(stream, 8);
                        break;
                    case 4: //string
                        int sizeStr = 0;
                        // A string is an int length followed by that many bytes, so the length is
                        // read and then that many bytes are skipped.
                        if (StreamHelper.Load(stream, out sizeStr, bRequareByteOrder) == false) return false;
                        StreamHelper.Skip(stream, sizeStr);
                        break;
                    // Kinds 5 to 7 skip nothing, so the next header is read right after this one.
                    default:
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// OPTIONAL FIELD을 읽지 않는다.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            // Reads the same fields as Load but stops after the item list without reading the
            // optional-field count; use it on data from SaveWithoutOptional, or the trailer byte
            // stays unread.
            if (StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out llJackpotPrize, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out bIsJackpotMode, bRequareByteOrder) == false) return false;
            int nStopPositionListCount = 0;
            if (StreamHelper.Load(stream, out nStopPositionListCount, bRequareByteOrder) == false) return false; //vector: lstStopPositionList의 갯수
            for (int i = 0; i < nStopPositionListCount; ++i)
            {
                _StopPositionEx temp_lstStopPositionList = new _StopPositionEx();
                if (temp_lstStopPositionList.Load(stream, bRequareByteOrder) == false) return false;
                lstStopPositionList.Add(temp_lstStopPositionList);
            }
            int nSpinResultCount = 0;
            if (StreamHelper.Load(stream, out nSpinResultCount, bRequareByteOrder) == false) return false; //vector: lstSpinResult의 갯수
            for (int i = 0; i < nSpinResultCount; ++i)
            {
                _PerfectCrownSpinResult temp_lstSpinResult = new _PerfectCrownSpinResult();
                if (temp_lstSpinResult.Load(stream, bRequareByteOrder) == false) return false;
                lstSpinResult.Add(temp_lstSpinResult);
            }
            int nUsingItemCount = 0;
            if (StreamHelper.Load(stream, out nUsingItemCount, bRequareByteOrder) == false) return false; //vector: lstUsingItem의 갯수
            for (int i = 0; i < nUsingItemCount; ++i)
            {
                _ItemInfo temp_lstUsingItem = new _ItemInfo();
                if (temp_lstUsingItem.Load(stream, bRequareByteOrder) == false) return false; //인벤토리에 아이템 사용 갱신
                lstUsingItem.Add(temp_lstUsingItem);
            }

            return true;
        }

        /// <summary>
        /// 객체를 string으로 바꾼다.
        /// </summary>
        /// <returns>문자열로 표시된 객체</returns>
        public override string ToString()
        {
            // Any false from SaveJSON, including one from a nested element, discards the partial
            // tree and yields "{}".
            var Json_root = new JsonObjectCollection();
            if (SaveJSON(Json_root) == false) return "{}";
            return Json_root.ToString();
        }

        /// <summary>
        /// 객체를 JSON으로 바꾼다.
        /// </summary>
        /// <returns>성공하면 true</returns>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("eResult", eResult)); //OPMessage::EN_OP_RESULT 배팅 결과
            Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
            Json_root.Add(new JsonNumericValue("nBetLineCount", nBetLineCount)); //백그라운드쪽에서 가지고 있는 플레이어 정보에 있는 배팅라인 갯수
            // Both 64-bit values are written as decimal strings rather than JSON numbers, so the
            // full value is kept as text.
            Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString())); //총 배팅금액
            Json_root.Add(new JsonStringValue("llJackpotPrize", llJackpotPrize.ToString())); //잭팟 상금, 잭팟이 5660으로 존재하고 잭팟 발생 시 상금이 꽉 차는 형식이 아니라 이미 정해진 상금을 지급.
            Json_root.Add(new JsonBooleanValue("bIsJackpotMode", bIsJackpotMode)); //잭팟 발생 여부
            // Each list becomes a named array of unnamed objects, one per element, filled by that
            // element's SaveJSON; the first failure returns false before the array is added to the
            // root.
            JsonArrayCollection Json_lstStopPositionList = new JsonArrayCollection("lstStopPositionList");
            for (int i = 0; i < lstStopPositionList.Count; ++i)
            {
                JsonObjectCollection Json_objlstStopPositionList = new JsonObjectCollection();
                if (lstStopPositionList[i].SaveJSON(Json_objlstStopPositionList) == false) return false;
                Json_lstStopPositionList.Add(Json_objlstStopPositionList);
            }
            Json_root.Add(Json_lstStopPositionList);
            JsonArrayCollection Json_lstSpinResult = new JsonArrayCollection("lstSpinResult"); //[현재 스핀결과, 좌우반전 스핀결과, 보너스 결과]
            for (int i = 0; i < lstSpinResult.Count; ++i)
            {
                JsonObjectCollection Json_objlstSpinResult = new JsonObjectCollection();
                if (lstSpinResult[i].SaveJSON(Json_objlstSpinResult) == false) return false;
                Json_lstSpinResult.Add(Json_objlstSpinResult);
            }
            Json_root.Add(Json_lstSpinResult);
            JsonArrayCollection Json_lstUsingItem = new JsonArrayCollection("lstUsingItem"); //인벤토리에 아이템 사용 갱신
            for (int i = 0; i < lstUsingItem.Count; ++i)
            {
                JsonObjectCollection Json_objlstUsingItem = new JsonObjectCollection();
                if (lstUsingItem[i].SaveJSON(Json_objlstUsingItem) == false) return false; //인벤토리에 아이템 사용 갱신
                Json_lstUsingItem.Add(Json_objlstUsingItem);
            }
            Json_root.Add(Json_lstUsingItem);

            return true;
        }

    }
}
