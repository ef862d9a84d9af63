/*
 * Carries a result code, player and seat identifiers, a round number, dealer money, the current
 * betting player, two lists and two nested notification objects, and converts them to and from a
 * binary stream and to JSON. Save writes the fields in a fixed order and ends with an
 * optional-parameter count byte that is always zero. Load reads the fields back in the same order,
 * then reads any optional entries it finds and discards them. The WithoutOptional pair leaves out
 * that trailing byte on both sides, so each writer must be read by its matching reader. GetLength
 * adds up a byte count field by field in Save's order, and ToString renders what SaveJSON builds.
 */
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Net.Json;
using System;


// 게임 진행 중 어플리케이션 기능이 램에서 내려갔을 경우를 대비하여 보낼 정보 Nty 
namespace Telsavex.Quatano.Blackjack.Room
{
    public class ApplicationPauseInfo_Ans : IDarMsg 
    {
        /// <summary>
        /// GetMessageId returns this value, and GetMessageName returns msgname_ below. Both are
        /// static, so every instance reports the same identity. Both are also public and writable,
        /// so assigning either one changes what all instances report.
        /// </summary>
        public static uint msgid_ = 1508157362;
        public static string msgname_ = "Blackjack::Room::ApplicationPauseInfo_Ans";
        public Int32 eResult;// EProtocolResult = protocol.EResult.SUCCESS,
        public string strPlayerId;
        public bool isApplicationPause;
        public UInt32 nSeatId;// 내 좌석 번호 
        public UInt32 nRoomId;// 로그인 시킬 방 번호 
        public UInt32 nCurRoundNumber;// 현재 라운드 번호 
        public Int64 llDealerMoney;
        public string strBettingPlayerId;// 현재 배팅 진행 플레이어 아이디 
        /// <summary>
        /// Load appends to this list rather than replacing it, so entries from an earlier Load
        /// remain unless Clear or Init runs first.
        /// </summary>
        public List<string> lstDDownPlayerId = new List<string>(); 
        public List<uint> lstSpecialChangeSeat = new List<uint>(); // 특수카드 출력했을 경우 체인지 여부 자리 
        /// <summary>
        /// Created once per instance and reused. Save, Load, GetLength and SaveJSON delegate to it,
        /// and Clear clears it, but Init leaves it as it is.
        /// </summary>
        public RoomInfo_Noti roomInfoNoti = new RoomInfo_Noti(); // 방 정보 
        public PrizeInfo_Noti prizeInfoNoti = new PrizeInfo_Noti(); // 방 배경화면 관련 정보들 
        public UInt32 nFirstTurnSeatId; 


        /// <summary>
        /// Init runs after the field initializers have created the lists and nested objects, so the
        /// lists it clears are already empty at this point.
        /// </summary>
        public ApplicationPauseInfo_Ans()
        {
            Init();
        }

        public UInt32 GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_ ;
        }

        /// <summary>
        /// Resets the scalars to zero or empty and empties both lists. Unlike Clear, it does not
        /// call Clear on roomInfoNoti or prizeInfoNoti, so their contents survive an Init on a
        /// reused instance.
        /// </summary>
        public void Init()
        {
            eResult = 0;
            strPlayerId = string.Empty;
            isApplicationPause = false;
            nSeatId = 0;// 내 좌석 번호 
            nRoomId = 0;// 로그인 시킬 방 번호 
            nCurRoundNumber = 0;// 현재 라운드 번호 
            llDealerMoney = 0;
            strBettingPlayerId = string.Empty;// 현재 배팅 진행 플레이어 아이디 
            lstDDownPlayerId.Clear();
            lstSpecialChangeSeat.Clear(); // 특수카드 출력했을 경우 체인지 여부 자리 
            nFirstTurnSeatId = 0;
        }

        /// <summary>
        /// Full reset, including the two nested objects. Call it before reusing an instance for
        /// Load, because Load appends to the lists.
        /// </summary>
        public void Clear()
        {
            eResult = 0;
            strPlayerId = string.Empty;
            isApplicationPause = false;
            nSeatId = 0;// 내 좌석 번호 
            nRoomId = 0;// 로그인 시킬 방 번호 
            nCurRoundNumber = 0;// 현재 라운드 번호 
            llDealerMoney = 0;
            strBettingPlayerId = string.Empty;// 현재 배팅 진행 플레이어 아이디 
            lstDDownPlayerId.Clear();
            lstSpecialChangeSeat.Clear(); // 특수카드 출력했을 경우 체인지 여부 자리 
            roomInfoNoti.Clear(); // 방 정보 
            prizeInfoNoti.Clear(); // 방 배경화면 관련 정보들 
            nFirstTurnSeatId = 0;
        }

        public IDarMsg NewInstance()
        {
            return new ApplicationPauseInfo_Ans();
        }

        /// <summary>
        /// Adds sizes in the order Save writes them: 4 for eResult, 4 plus the encoder's byte count
        /// for each string, 1 for the bool, 4 for each UInt32 and 8 for llDealerMoney. With empty
        /// strings and lists: 4+4+1+4+4+4+8+4+4+4+4+1 = 46 bytes, plus the two nested GetLength
        /// values.
        /// </summary>
        public Int32 GetLength()
        {
            Int32 nLength = 0;

            nLength += 4;
            nLength += 4;
            // Counts encoded bytes, not characters, so a character the encoder turns into several
            // bytes adds more than 1.
            nLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            nLength += 1;
            nLength += 4;
            nLength += 4;
            nLength += 4;
            nLength += 8;
            nLength += 4;
            nLength += StreamHelper.defaultEncoder_.GetByteCount(strBettingPlayerId);
            nLength += 4;
            // Each id adds 4 plus its byte count. With the count field before them, two 3-byte ids
            // add 4 + (4+3) + (4+3) = 18.
            for (int i = 0; i < lstDDownPlayerId.Count; i++)
            {
                nLength += 4;
                nLength += StreamHelper.defaultEncoder_.GetByteCount(lstDDownPlayerId[i]);
            }

            nLength += 4;
            // Seat entries are fixed 4-byte uints, so this list needs no loop.
            nLength += lstSpecialChangeSeat.Count * 4;

            nLength += roomInfoNoti.GetLength();
            nLength += prizeInfoNoti.GetLength();
            nLength += 4;
            // This trailing 1 is the optional-count byte that Save writes, so
            // SaveWithoutOptional's output is one byte shorter than this total.
            nLength += 1;



            return nLength;
        }

        /// <summary>
        /// Returns false only when a nested Save fails. Bytes already written before that failure
        /// stay in the stream.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, isApplicationPause);
            StreamHelper.Save(stream, nSeatId);
            StreamHelper.Save(stream, nRoomId);
            StreamHelper.Save(stream, nCurRoundNumber);
            StreamHelper.Save(stream, llDealerMoney);
            StreamHelper.Save(stream, strBettingPlayerId);
            // The count is written as the int from List.Count, which matches the int that Load
            // reads back before the entries.
            StreamHelper.Save(stream, lstDDownPlayerId.Count);
            for (int i = 0; i < lstDDownPlayerId.Count; i++)
            {
                StreamHelper.Save(stream, lstDDownPlayerId[i]);
            }
            StreamHelper.Save(stream, lstSpecialChangeSeat.Count);
            for (int i = 0; i < lstSpecialChangeSeat.Count; i++)
            {
                StreamHelper.Save(stream, lstSpecialChangeSeat[i]);
            }
            // The nested objects go after both lists and before nFirstTurnSeatId, and Load reads
            // them at the same point. Moving any one of these calls on one side only breaks
            // decoding.
            if (!roomInfoNoti.Save(stream))
            {
                return false;
            }
            if (!prizeInfoNoti.Save(stream))
            {
                return false;
            }
            StreamHelper.Save(stream, nFirstTurnSeatId);

            // optional param start
            byte nOptionalCount = 0;
            // Always writes a count of zero, so this type emits no optional entries. Load still
            // consumes any entries that another sender appends.
            StreamHelper.Save(stream, nOptionalCount);
            // optional param end

            return true;
        }

        /// <summary>
        /// Same layout as Save without the trailing count byte, and it pairs with
        /// LoadWithoutOptional. Load would try to read a count byte that this output does not
        /// contain.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);
            StreamHelper.Save(stream, isApplicationPause);
            StreamHelper.Save(stream, nSeatId);
            StreamHelper.Save(stream, nRoomId);
            StreamHelper.Save(stream, nCurRoundNumber);
            StreamHelper.Save(stream, llDealerMoney);
            StreamHelper.Save(stream, strBettingPlayerId);
            StreamHelper.Save(stream, lstDDownPlayerId.Count);
            for (int i = 0; i < lstDDownPlayerId.Count; i++)
            {
                StreamHelper.Save(stream, lstDDownPlayerId[i]);
            }
            StreamHelper.Save(stream, lstSpecialChangeSeat.Count);
            for (int i = 0; i < lstSpecialChangeSeat.Count; i++)
            {
                StreamHelper.Save(stream, lstSpecialChangeSeat[i]);
            }
            if (!roomInfoNoti.Save(stream))
            {
                return false;
            }
            if (!prizeInfoNoti.Save(stream))
            {
                return false;
            }
            StreamHelper.Save(stream, nFirstTurnSeatId);


            return true;
        }

        /// <summary>
        /// Reads the fields in Save's order and returns false at the first failed read. Fields read
        /// before the failure keep their new values. bRequareByteOrder is passed to every read,
        /// including the nested Load calls.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out isApplicationPause, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nSeatId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nCurRoundNumber, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out llDealerMoney, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out strBettingPlayerId, bRequareByteOrder))
            {
                return false;
            }

            int nCount_lstDDownPlayerId = 0;
            if (!StreamHelper.Load(stream, out nCount_lstDDownPlayerId, bRequareByteOrder))
            {
                return false;
            }

            // A count of zero, or a negative count read from the stream, skips this loop and
            // leaves the list unchanged.
            for (int i = 0; i < nCount_lstDDownPlayerId; i++)
            {
                string tempValue = string.Empty;
                if (!StreamHelper.Load(stream, out tempValue, bRequareByteOrder))
                {
                    return false;
                }
                // Entries are appended to whatever the list already holds.
                lstDDownPlayerId.Add(tempValue);
            }
            int nCount_lstSpecialChangeSeat = 0;
            if (!StreamHelper.Load(stream, out nCount_lstSpecialChangeSeat, bRequareByteOrder))
            {
                return false;
            }

            for (int i = 0; i < nCount_lstSpecialChangeSeat; i++)
            {
                uint tempValue = 0;
                if (!StreamHelper.Load(stream, out tempValue, bRequareByteOrder))
                {
                    return false;
                }
                lstSpecialChangeSeat.Add(tempValue);
            }
            if (!roomInfoNoti.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!prizeInfoNoti.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nFirstTurnSeatId, bRequareByteOrder))
            {
                return false;
            }

            // options param start
            byte nOptionalCount = 0;
            // Reads the optional count, which Save writes as zero. Entries from a sender that
            // writes some are read and discarded here rather than stored.
            if (!StreamHelper.Load(stream, out nOptionalCount, bRequareByteOrder))
            {
                return false;
            }

            for (uint i = 0; i < nOptionalCount; i++)
            {
                ushort stID = 0;
                if (!StreamHelper.Load(stream, out stID, bRequareByteOrder))
                {
                    return false;
                }
                // Only the low three bits of each ID decide how many bytes follow, and the upper
                // bits are ignored. For example, 0x002B & 0x0007 = 3.
                ushort stIndex = (ushort)(stID & 0x0007);

                // The four fixed-size cases skip 1, 2, 4 or 8 bytes. An index that matches none of
                // the five strctType values skips nothing, and the loop moves on to the next ID.
                if (stIndex == (ushort)strctType.STRUCT_1BYTE)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (stIndex == (ushort)strctType.STRUCT_2BYTE)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (stIndex == (ushort)strctType.STRUCT_4BYTE)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (stIndex == (ushort)strctType.STRUCT_8BYTE)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (stIndex == (ushort)strctType.STRUCT_LENGTH_TYPE)
                {
                    // A variable-length entry carries its own int length first, and that many
                    // bytes are then skipped.
                    int nLength = 0;
                    if (!StreamHelper.Load(stream, out nLength, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, nLength);
                }
            }
            // options param end

            return true;
        }


        /// <summary>
        /// Mirrors Load but stops after nFirstTurnSeatId without reading the optional count,
        /// matching the output of SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out isApplicationPause, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nSeatId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nCurRoundNumber, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out llDealerMoney, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out strBettingPlayerId, bRequareByteOrder))
            {
                return false;
            }

            int nCount_lstDDownPlayerId = 0;
            if (!StreamHelper.Load(stream, out nCount_lstDDownPlayerId, bRequareByteOrder))
            {
                return false;
            }

            for (int i = 0; i < nCount_lstDDownPlayerId; i++)
            {
                string tempValue = string.Empty;
                if (!StreamHelper.Load(stream, out tempValue, bRequareByteOrder))
                {
                    return false;
                }
                lstDDownPlayerId.Add(tempValue);
            }
            int nCount_lstSpecialChangeSeat = 0;
            if (!StreamHelper.Load(stream, out nCount_lstSpecialChangeSeat, bRequareByteOrder))
            {
                return false;
            }

            for (int i = 0; i < nCount_lstSpecialChangeSeat; i++)
            {
                uint tempValue = 0;
                if (!StreamHelper.Load(stream, out tempValue, bRequareByteOrder))
                {
                    return false;
                }
                lstSpecialChangeSeat.Add(tempValue);
            }
            if (!roomInfoNoti.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!prizeInfoNoti.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out nFirstTurnSeatId, bRequareByteOrder))
            {
                return false;
            }



            return true;
        }

        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection json_root = new System.Net.Json.JsonObjectCollection();
            // If SaveJSON fails partway through, the half-filled collection is dropped and "{}" is
            // returned instead.
            if (!SaveJSON(json_root)) return "{}";

            return json_root.ToString();
        }
        /// <summary>
        /// Adds each field as a named JSON value in declaration order. Returns false only when a
        /// nested SaveJSON fails, and by then the earlier fields are already in Json_root.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("eResult", eResult));
            Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
            Json_root.Add(new JsonBooleanValue("isApplicationPause", isApplicationPause));
            Json_root.Add(new JsonNumericValue("nSeatId", nSeatId));
            Json_root.Add(new JsonNumericValue("nRoomId", nRoomId));
            Json_root.Add(new JsonNumericValue("nCurRoundNumber", nCurRoundNumber));
            // The Int64 is written as text rather than as a number, so its full value survives
            // JSON readers that hold numbers as doubles.
            Json_root.Add(new JsonStringValue("llDealerMoney", llDealerMoney.ToString()));
            Json_root.Add(new JsonStringValue("strBettingPlayerId", strBettingPlayerId));
            // The array is attached to the root before it is filled. Entries added afterwards
            // still appear, because the root holds this same collection object.
            JsonArrayCollection jsonArrLstDDownPlayerId = new JsonArrayCollection("lstDDownPlayerId");
            Json_root.Add(jsonArrLstDDownPlayerId);
            for (int i = 0; i < lstDDownPlayerId.Count; i++)
            {
                jsonArrLstDDownPlayerId.Add(new JsonStringValue("lstDDownPlayerId", lstDDownPlayerId[i]));
            }
            JsonArrayCollection jsonArrLstSpecialChangeSeat = new JsonArrayCollection("lstSpecialChangeSeat");
            Json_root.Add(jsonArrLstSpecialChangeSeat);
            for (int i = 0; i < lstSpecialChangeSeat.Count; i++)
            {
                // Seat numbers are added without a name, unlike the id entries above, which each
                // repeat the list name.
                jsonArrLstSpecialChangeSeat.Add(new JsonNumericValue(lstSpecialChangeSeat[i]));
            }
            // Each nested object fills its own named collection, which is attached to the root
            // only after its SaveJSON succeeds.
            JsonObjectCollection jsonObj_roomInfoNoti = new JsonObjectCollection("roomInfoNoti");
            if (!roomInfoNoti.SaveJSON(jsonObj_roomInfoNoti)) 
            {
                return false;
            }
            Json_root.Add(jsonObj_roomInfoNoti);
            JsonObjectCollection jsonObj_prizeInfoNoti = new JsonObjectCollection("prizeInfoNoti");
            if (!prizeInfoNoti.SaveJSON(jsonObj_prizeInfoNoti)) 
            {
                return false;
            }
            Json_root.Add(jsonObj_prizeInfoNoti);
            Json_root.Add(new JsonNumericValue("nFirstTurnSeatId", nFirstTurnSeatId));
            return true;
        }
    }
}
