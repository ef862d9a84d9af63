/*
 * Carries the server's answer to a spin request for one slot game: a result code, the player, the
 * bet, a bonus flag, card choices, reel stop bytes, a nested spin result and the items used. Save
 * and Load handle the fields in one fixed order, each list as an int count followed by its
 * elements, and nested objects through their own Save and Load. GetLength sums the same sizes so a
 * buffer can be sized before Save. Save ends with a one-byte optional-field count of zero, which
 * Load reads to skip fields it does not know; the WithoutOptional pair leaves that byte out, and
 * SaveJSON builds the same data as a JSON tree for ToString.
 */
using System;
using System.Collections.Generic;
using System.Net.Json;
using System.IO;

using Telsavex.Quatano.SlotMachine.Magnacarta;
using Telsavex.Quatano.FBCommon.Room;

namespace Telsavex.Quatano.SlotMachine.Room
{
    /// <summary>
    /// Implements IDarMsg; GetMessageId and GetMessageName return the two statics below, and
    /// NewInstance gives a blank object of this type to load into.
    /// </summary>
    public class StartSpin_Ans_Magnacarta : IDarMsg
    {
        public int eResult; //OPMessage::EN_OP_RESULT 배팅 결과
        public string strPlayerId = string.Empty;
        public UInt16 nBetLineCount; //백그라운드쪽에서 가지고 있는 플레이어 정보에 있는 배팅라인 갯수
        public Int64 llBetPerLine; //총 배팅금액
        public bool bIsBonusGameTriggered; //보너스 게임 트리거
        /// <summary>
        /// Serialized as an int count, then each name as a length-prefixed string; GetLength counts
        /// 4 bytes plus the encoded bytes for each name.
        /// </summary>
        public List<string> lstSelectableCardName = new List<string>(); //추가 선택 카드
        /// <summary>
        /// Nested object handled by its own Save, Load, GetLength and SaveJSON; on the wire it sits
        /// between the card names and the stop positions.
        /// </summary>
        public CardInfo clSelectedCard = new CardInfo(); //추가 이득 카드
        /// <summary>
        /// One byte per entry; on the wire an int count followed by one byte each, so GetLength
        /// adds Count directly.
        /// </summary>
        public List<byte> lstStopPosition = new List<byte>(); //5개의 릴 위치
        /// <summary>
        /// Written after the stop positions; a false from its Save, Load or SaveJSON ends the
        /// enclosing call with false.
        /// </summary>
        public _SpinResult clSpinResult = new _SpinResult();
        public List<_ItemInfo> lstUsingItem = new List<_ItemInfo>(); //인벤토리에 아이템 사용 갱신

        /// <summary>
        /// Public static and not readonly, so one assignment changes the id and name that every
        /// instance reports.
        /// </summary>
        public static UInt32 msgid_ = 2676708769;
        public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_Magnacarta";

        /// <summary>
        /// 생성자
        /// </summary>
        public StartSpin_Ans_Magnacarta()
        {
            // Sets scalars to defaults; the lists and nested objects are already new from the
            // field initializers.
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
            // Resets the scalar fields and the two lists of primitives; the selected card, spin
            // result and item list keep their contents here, and Clear resets them.
            eResult = 0;
            strPlayerId = string.Empty;
            nBetLineCount = 0;
            llBetPerLine = 0;
            bIsBonusGameTriggered = false;
            lstSelectableCardName.Clear();
            lstStopPosition.Clear();
        }

        /// <summary>
        /// 메모리를 해제한다.
        /// </summary>
        public void Clear()
        {
            // Full reset of every field, nested object and list; call it before reusing an
            // instance for Load, since Load appends to the lists instead of replacing them.
            eResult = 0;
            strPlayerId = string.Empty;
            nBetLineCount = 0;
            llBetPerLine = 0;
            bIsBonusGameTriggered = false;
            lstSelectableCardName.Clear();
            clSelectedCard.Clear();
            lstStopPosition.Clear();
            clSpinResult.Clear();
            lstUsingItem.Clear();
        }

        /// <summary>
        /// 인스턴스를 생성한다.
        /// </summary>
        public IDarMsg NewInstance()
        {
            // Returns a new default object, not a copy of this one's data.
            var obj = new StartSpin_Ans_Magnacarta();
            return obj;
        }

        /// <summary>
        /// 객체의 스트림 출력 길이를 얻어 온다.
        /// </summary>
        /// <returns>스트림 출력 길이</returns>
        public int GetLength()
        {
            // Sums the bytes Save writes, field by field in the same order. Example with the id
            // encoding to 2 bytes, no card names, five stop positions and no items: 4 result + 4
            // prefix + 2 id + 2 line count + 8 bet + 1 flag + 4 name count + 4 stop count + 5
            // stops + 4 item count + 1 trailer = 39, plus the card and spin result lengths.
            int nTotalLen = 0;
            // 4 bytes for eResult; the sizeof(int) after it is the length prefix counted for
            // strPlayerId, the same pattern used for each card name below.
            nTotalLen += sizeof(uint);
            nTotalLen += sizeof(int);
            nTotalLen += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            nTotalLen += sizeof(UInt16);
            nTotalLen += sizeof(Int64);
            nTotalLen += sizeof(bool);
            nTotalLen += sizeof(int);
            for (int i = 0; i < lstSelectableCardName.Count; ++i)
            {
                nTotalLen += sizeof(int);
                nTotalLen += StreamHelper.defaultEncoder_.GetByteCount(lstSelectableCardName[i]);
            }
            nTotalLen += clSelectedCard.GetLength(); //CEtcProtocol::Game::MagnaCarta::CardInfo
            nTotalLen += sizeof(int);
            nTotalLen += lstStopPosition.Count; //byte
            nTotalLen += clSpinResult.GetLength();
            nTotalLen += sizeof(int); //vector: lstUsingItem 의 갯수
            for (int i = 0; i < lstUsingItem.Count; ++i)
            {
                nTotalLen += lstUsingItem[i].GetLength();
            }
            // Counts the trailer byte that Save writes; SaveWithoutOptional omits it, so its
            // output is one byte shorter than this total.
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
            // The write order here must match Load and GetLength exactly; inserting or reordering
            // a field shifts every later read on the other side.
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, nBetLineCount);
            StreamHelper.Save(stream, llBetPerLine);
            StreamHelper.Save(stream, bIsBonusGameTriggered);
            StreamHelper.Save(stream, lstSelectableCardName.Count);
            for (int i = 0; i < lstSelectableCardName.Count; ++i)
            {
                StreamHelper.Save(stream, lstSelectableCardName[i]);
            }
            // A failed nested save returns false at once, but the bytes already written stay in
            // the stream.
            if (clSelectedCard.Save(stream) == false) return false; //CEtcProtocol::Game::MagnaCarta::CardInfo
            StreamHelper.Save(stream, lstStopPosition.Count);
            for (int i = 0; i < lstStopPosition.Count; ++i)
            {
                StreamHelper.Save(stream, lstStopPosition[i]);
            }
            if (clSpinResult.Save(stream) == false) return false;
            int nUsingItemCount = lstUsingItem.Count;
            StreamHelper.Save(stream, nUsingItemCount); //vector: lstUsingItem 의 갯수
            for (int i = 0; i < nUsingItemCount; ++i)
            {
                if (lstUsingItem[i].Save(stream) == false) return false;
            }
            // A zero count of optional fields; Load reads this byte, and its skip loop then runs
            // zero times.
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
            StreamHelper.Save(stream, bIsBonusGameTriggered);
            StreamHelper.Save(stream, lstSelectableCardName.Count);
            for (int i = 0; i < lstSelectableCardName.Count; ++i)
            {
                StreamHelper.Save(stream, lstSelectableCardName[i]);
            }
            if (clSelectedCard.Save(stream) == false) return false; //CEtcProtocol::Game::MagnaCarta::CardInfo
            StreamHelper.Save(stream, lstStopPosition.Count);
            for (int i = 0; i < lstStopPosition.Count; ++i)
            {
                StreamHelper.Save(stream, lstStopPosition[i]);
            }
            if (clSpinResult.Save(stream) == false) return false;
            int nUsingItemCount = lstUsingItem.Count;
            StreamHelper.Save(stream, nUsingItemCount); //vector: lstUsingItem 의 갯수
            for (int i = 0; i < nUsingItemCount; ++i)
            {
                if (lstUsingItem[i].Save(stream) == false) return false;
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
            // Each read returns false on failure and stops at once; fields and list entries read
            // so far stay set. bRequareByteOrder is passed down unchanged to every nested Load.
            if (StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out bIsBonusGameTriggered, bRequareByteOrder) == false) return false;
            int nSelectableCardNameCount = 0;
            // The count drives the loop; zero or a negative value adds no names.
            if (StreamHelper.Load(stream, out nSelectableCardNameCount, bRequareByteOrder) == false) return false;
            for (int i = 0; i < nSelectableCardNameCount; ++i)
            {
                string temp_lstSelectableCardName = string.Empty;
                if (StreamHelper.Load(stream, out temp_lstSelectableCardName, bRequareByteOrder) == false) return false;
                lstSelectableCardName.Add(temp_lstSelectableCardName);
            }
            if (clSelectedCard.Load(stream, bRequareByteOrder) == false) return false; //CEtcProtocol::Game::MagnaCarta::CardInfo
            int nStopPositionCount = 0;
            if (StreamHelper.Load(stream, out nStopPositionCount, bRequareByteOrder) == false) return false;
            for (int i = 0; i < nStopPositionCount; ++i)
            {
                byte temp_lstStopPosition = 0;
                if (StreamHelper.Load(stream, out temp_lstStopPosition, bRequareByteOrder) == false) return false;
                lstStopPosition.Add(temp_lstStopPosition);
            }
            if (clSpinResult.Load(stream, bRequareByteOrder) == false) return false;
            int nUsingItemCount = 0;
            if (StreamHelper.Load(stream, out nUsingItemCount, bRequareByteOrder) == false) return false;
            for (int i = 0; i < nUsingItemCount; ++i)
            {
                _ItemInfo temp_lstUsingItem = new _ItemInfo();
                if (temp_lstUsingItem.Load(stream, bRequareByteOrder) == false) return false;
                lstUsingItem.Add(temp_lstUsingItem);
            }

            // Reads how many optional fields the sender appended and skips each one, so data
            // carrying extra fields still loads. Each field starts with a UInt16 header whose low
            // three bits give its kind and how many bytes to skip.
            byte byOptional = 0;
            if (StreamHelper.Load(stream, out byOptional, bRequareByteOrder) == false) return false;
            for (uint i = 0; i < byOptional; i++)
            {
                UInt16 wData;
                UInt16 wType;
                if (StreamHelper.Load(stream, out wData, bRequareByteOrder) == false) return false;
                // Example: header 0x000A gives 0x000A & 7 = 2, an int, so 4 bytes are skipped.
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
            // stays unread in the stream.
            if (StreamHelper.Load(stream, out eResult, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder) == false) return false;
            if (StreamHelper.Load(stream, out bIsBonusGameTriggered, bRequareByteOrder) == false) return false;
            int nSelectableCardNameCount = 0;
            if (StreamHelper.Load(stream, out nSelectableCardNameCount, bRequareByteOrder) == false) return false;
            for (int i = 0; i < nSelectableCardNameCount; ++i)
            {
                string temp_lstSelectableCardName = string.Empty;
                if (StreamHelper.Load(stream, out temp_lstSelectableCardName, bRequareByteOrder) == false) return false;
                lstSelectableCardName.Add(temp_lstSelectableCardName);
            }
            if (clSelectedCard.Load(stream, bRequareByteOrder) == false) return false; //CEtcProtocol::Game::MagnaCarta::CardInfo
            int nStopPositionCount = 0;
            if (StreamHelper.Load(stream, out nStopPositionCount, bRequareByteOrder) == false) return false;
            for (int i = 0; i < nStopPositionCount; ++i)
            {
                byte temp_lstStopPosition = 0;
                if (StreamHelper.Load(stream, out temp_lstStopPosition, bRequareByteOrder) == false) return false;
                lstStopPosition.Add(temp_lstStopPosition);
            }
            if (clSpinResult.Load(stream, bRequareByteOrder) == false) return false;
            int nUsingItemCount = 0;
            if (StreamHelper.Load(stream, out nUsingItemCount, bRequareByteOrder) == false) return false;
            for (int i = 0; i < nUsingItemCount; ++i)
            {
                _ItemInfo temp_lstUsingItem = new _ItemInfo();
                if (temp_lstUsingItem.Load(stream, bRequareByteOrder) == false) return false;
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
            // Any false from SaveJSON, including one from a nested object, discards the partial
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
            // Written as a decimal string rather than a JSON number, so the full 64-bit value is
            // kept as text.
            Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString())); //총 배팅금액
            Json_root.Add(new JsonBooleanValue("bIsBonusGameTriggered", bIsBonusGameTriggered)); //보너스 게임 트리거
            JsonArrayCollection Json_lstSelectableCardName = new JsonArrayCollection("lstSelectableCardName"); //추가 선택 카드
            for (int i = 0; i < lstSelectableCardName.Count; ++i)
            {
                Json_lstSelectableCardName.Add(new JsonStringValue("lstSelectableCardName", lstSelectableCardName[i])); //추가 선택 카드
            }
            Json_root.Add(Json_lstSelectableCardName);
            // Each nested object gets its own named collection, filled by its SaveJSON and then
            // added to the root.
            JsonObjectCollection Json_clSelectedCard = new JsonObjectCollection("clSelectedCard"); //CEtcProtocol::Game::MagnaCarta::CardInfo
            if (clSelectedCard.SaveJSON(Json_clSelectedCard) == false) return false; //CEtcProtocol::Game::MagnaCarta::CardInfo
            Json_root.Add(Json_clSelectedCard);
            JsonArrayCollection Json_lstStopPosition = new JsonArrayCollection("lstStopPosition"); //5개의 릴 위치
            for (int i = 0; i < lstStopPosition.Count; ++i)
            {
                // Each byte becomes an unnamed string element, so a stop position of 7 appears as
                // "7" rather than the number 7.
                Json_lstStopPosition.Add(new JsonStringValue(lstStopPosition[i].ToString())); //5개의 릴 위치
            }
            Json_root.Add(Json_lstStopPosition);
            JsonObjectCollection Json_clSpinResult = new JsonObjectCollection("clSpinResult");
            if (clSpinResult.SaveJSON(Json_clSpinResult) == false) return false;
            Json_root.Add(Json_clSpinResult);
            JsonArrayCollection Json_lstUsingItem = new JsonArrayCollection("lstUsingItem"); //인벤토리에 아이템 사용 갱신
            for (int i = 0; i < lstUsingItem.Count; ++i)
            {
                // Array elements are unnamed objects, one per item, each filled by that item's
                // SaveJSON; the first failure returns false before the array is added.
                JsonObjectCollection Json_objlstUsingItem = new JsonObjectCollection();
                if (lstUsingItem[i].SaveJSON(Json_objlstUsingItem) == false) return false;
                Json_lstUsingItem.Add(Json_objlstUsingItem);
            }
            Json_root.Add(Json_lstUsingItem);

            return true;
        }

    }
}
