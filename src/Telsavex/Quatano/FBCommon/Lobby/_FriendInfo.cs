/*
 * Holds one friend's profile, current room and game state, money, likes, replies, last play time,
 * team flag and a list of _FriendRecordInfo entries, as a message that can be written to and read
 * from a binary stream and rendered as JSON. Save and Load read and write the fields in one fixed
 * order, and the nested records are handled by each record's own Save, Load, GetLength and
 * SaveJSON. GetLength predicts the byte size Save produces, including one trailing byte that
 * counts optional fields. The WithoutOptional pair uses the same layout without that trailing
 * byte, so each writer must be read back by its matching reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Service.Common;
using Telsavex.Quatano;

namespace Telsavex.Quatano.FBCommon.Lobby
{
public class _FriendInfo : IDarMsg
{
   /// <summary>
   /// Returned by GetMessageId together with msgname_ from GetMessageName, so a caller can tell
   /// this message type apart without inspecting its fields.
   /// </summary>
   public static uint msgid_ = 4169030511;
   public static string msgname_ = "FBCommon::Lobby::_FriendInfo";

   public String strId; // 친구 ID
   public String strFBId; // Facebook ID
   public String strNickname; // 닉네임
   public int nLevelId; // 레벨
   public Telsavex.Quatano.Service.Common.Location.Type eLocation; // 접속 타입
   public int nPlayingRoomId; // 플레이 룸아이디
   public String strPlayingGameId; // 게임아이디
   public long llPlayingRoomMinBetMoney; // bet 금액
   public long llTotalMoney; // 유저 총 머니
   /// <summary>
   /// Created once with the object; Init leaves it untouched, only Clear empties it, and both Load
   /// methods append to it.
   /// </summary>
   public List<_FriendRecordInfo> lstRecordInfo = new List<_FriendRecordInfo>(); // 유저 전적 리스트
   public int nLikeCount; // 좋아요
   public int nFeedReplyCount; // 답글
   public long tLastGameTime; // 마지막 플레이 시간
   public bool bIsTeamMember; // 팀으로 들어가 있는 지

   public _FriendInfo()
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
         
   /// <summary>
   /// Called by the constructor, so every field starts with an empty string, zero, false or
   /// Location.Type.None instead of null. The record list is not reset here.
   /// </summary>
   public void Init()
   {
      strId = String.Empty;
      strFBId = String.Empty;
      strNickname = String.Empty;
      nLevelId = 0;
      eLocation = Service.Common.Location.Type.None;
      nPlayingRoomId = 0;
      strPlayingGameId = String.Empty;
      llPlayingRoomMinBetMoney = 0;
      llTotalMoney = 0;
      nLikeCount = 0;
      nFeedReplyCount = 0; 
      tLastGameTime = 0;
      bIsTeamMember = false;
   }

   /// <summary>
   /// Same reset as Init, but it also empties lstRecordInfo. Use it before loading into a reused
   /// instance, otherwise old records stay ahead of the new ones.
   /// </summary>
   public void Clear()
   {
      strId = String.Empty;
      strFBId = String.Empty;
      strNickname = String.Empty;
      nLevelId = 0;      
      eLocation = Service.Common.Location.Type.None;
      nPlayingRoomId = 0;
      strPlayingGameId = String.Empty;
      llPlayingRoomMinBetMoney = 0;
      llTotalMoney = 0;
      lstRecordInfo.Clear();
      nLikeCount = 0;
      nFeedReplyCount = 0; 
      tLastGameTime = 0;
      bIsTeamMember = false;
   }

   public IDarMsg NewInstance()
   {
      return new _FriendInfo();
   }

   /// <summary>
   /// Each string is counted as a 4-byte prefix plus its byte count under
   /// StreamHelper.defaultEncoder_. With all strings empty and no records the total is 10 four-byte
   /// fields, 3 eight-byte fields and 2 single bytes, so 40 + 24 + 2 = 66 bytes.
   /// </summary>
   public int GetLength()
   {
      int _nLength = 0;

      _nLength += 4; // size of hsize_
      _nLength += StreamHelper.defaultEncoder_.GetByteCount(strId);
      _nLength += 4; // size of hsize_
      _nLength += StreamHelper.defaultEncoder_.GetByteCount(strFBId);
      _nLength += 4; // size of hsize_
      _nLength += StreamHelper.defaultEncoder_.GetByteCount(strNickname);
      _nLength += 4; // size of nLevelId
      _nLength += 4; // size of eLocation
      _nLength += 4; // size of nPlayingRoomId
      _nLength += 4; // size of hsize_
      _nLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayingGameId);
      _nLength += 8; // size of llPlayingRoomMinBetMoney
      _nLength += 8; // size of llTotalMoney
      
      _nLength += 4; // size of hsize_
      // Each record adds its own GetLength on top of the 4-byte count written before the list.
      for( int i = 0; i < lstRecordInfo.Count; ++i )
      {
         _nLength += lstRecordInfo[i].GetLength();
      }

      _nLength += 4; // size of nLikeCount
      _nLength += 4; // size of nFeedReplyCount
      _nLength += 8; // size of tLastGameTime

      _nLength += 1;    // size of bIsTeamMember
      // Matches the zero optional-count byte that Save writes last. SaveWithoutOptional's output
      // is therefore one byte shorter than this value.
      _nLength += 1;    // Optional data byte

      return _nLength;
   }

   public bool Save(BinaryWriter stream)
   {
      StreamHelper.Save(stream, strId);
      StreamHelper.Save(stream, strFBId);
      StreamHelper.Save(stream, strNickname);
      StreamHelper.Save(stream, nLevelId);
      // The enum goes on the wire as its int value, which Load casts back without checking it
      // against the defined members.
      int eLocationTemp = (int)eLocation;
      StreamHelper.Save(stream, eLocationTemp);
      StreamHelper.Save(stream, nPlayingRoomId);
      StreamHelper.Save(stream, strPlayingGameId);
      StreamHelper.Save(stream, llPlayingRoomMinBetMoney);
      StreamHelper.Save(stream, llTotalMoney);

      // The count is written before the records so Load knows how many to read. If one record
      // fails, Save returns false and leaves the bytes already written in the stream.
      int lstRecordInfoSize = lstRecordInfo.Count;
      StreamHelper.Save(stream, lstRecordInfoSize);
      for (int i = 0; i < lstRecordInfoSize; ++i)
      {
         if( false == lstRecordInfo[i].Save(stream) ) {
            return false;
         }
      }

      StreamHelper.Save(stream, nLikeCount);
      StreamHelper.Save(stream, nFeedReplyCount);
      StreamHelper.Save(stream, tLastGameTime);
      StreamHelper.Save(stream, bIsTeamMember);

      // Save always declares zero optional fields. The skip loop in Load lets it read data that
      // carries optional fields anyway.
      byte nOptionalCount = 0;  // 옵션 필드
      StreamHelper.Save(stream, nOptionalCount);

      return true;
   }

   /// <summary>
   /// Identical to Save up to bIsTeamMember, with no optional-count byte. Only LoadWithoutOptional
   /// reads this layout back.
   /// </summary>
   public bool SaveWithoutOptional(BinaryWriter stream)
   {
      StreamHelper.Save(stream, strId);
      StreamHelper.Save(stream, strFBId);
      StreamHelper.Save(stream, strNickname);
      StreamHelper.Save(stream, nLevelId);
      int eLocationTemp = (int)eLocation;
      StreamHelper.Save(stream, eLocationTemp);
      StreamHelper.Save(stream, nPlayingRoomId);
      StreamHelper.Save(stream, strPlayingGameId);
      StreamHelper.Save(stream, llPlayingRoomMinBetMoney);
      StreamHelper.Save(stream, llTotalMoney);

      int lstRecordInfoSize = lstRecordInfo.Count;
      StreamHelper.Save(stream, lstRecordInfoSize);
      for (int i = 0; i < lstRecordInfoSize; ++i)
      {
         if( false == lstRecordInfo[i].Save(stream) ) {
            return false;
         }
      }

      StreamHelper.Save(stream, nLikeCount);
      StreamHelper.Save(stream, nFeedReplyCount);
      StreamHelper.Save(stream, tLastGameTime);
      StreamHelper.Save(stream, bIsTeamMember);      

      return true;
   }

   /// <summary>
   /// Reads in exactly the order Save writes and returns false at the first helper call that fails.
   /// Fields read before that point keep their new values. bRequareByteOrder is passed unchanged to
   /// every helper call and to each nested record's Load.
   /// </summary>
   public bool Load(BinaryReader stream, bool bRequareByteOrder)
   {
      if( false == StreamHelper.Load(stream, out strId, bRequareByteOrder) )
      {
         return false;
      }
      if( false == StreamHelper.Load(stream, out strFBId, bRequareByteOrder) )
      {
         return false;
      }
      if( false == StreamHelper.Load(stream, out strNickname, bRequareByteOrder) )
      {
         return false;
      }
      if( false == StreamHelper.Load(stream, out nLevelId, bRequareByteOrder) )
      {
         return false;
      }
      int eLocationTemp = 0;
      if( false == StreamHelper.Load(stream, out eLocationTemp, bRequareByteOrder) )
      {
         return false;
      }
      eLocation = (Service.Common.Location.Type)eLocationTemp;
      if( false == StreamHelper.Load(stream, out nPlayingRoomId, bRequareByteOrder) )
      {
         return false;
      }
      if( false == StreamHelper.Load(stream, out strPlayingGameId, bRequareByteOrder) )
      {
         return false;
      }
      if( false == StreamHelper.Load(stream, out llPlayingRoomMinBetMoney, bRequareByteOrder) )
      {
         return false;
      }
      if( false == StreamHelper.Load(stream, out llTotalMoney, bRequareByteOrder) )
      {
         return false;
      }
      
      int lstRecordInfoSize = 0;
      if( false == StreamHelper.Load(stream, out lstRecordInfoSize, bRequareByteOrder) )
      {
         return false;
      }
      // A negative count skips the loop. Each record that loads is appended after any records the
      // list already holds.
      for( int i = 0; i < lstRecordInfoSize; ++i )
      {
         _FriendRecordInfo templstRecordInfo = new _FriendRecordInfo();
         if( false == templstRecordInfo.Load(stream, bRequareByteOrder) )
         {
            return false;
         }
         lstRecordInfo.Add(templstRecordInfo);
      }
      if( false == StreamHelper.Load(stream, out nLikeCount, bRequareByteOrder) )
      {
         return false;
      }
      if( false == StreamHelper.Load(stream, out nFeedReplyCount, bRequareByteOrder) )
      {
         return false;
      }
      if( false == StreamHelper.Load(stream, out tLastGameTime, bRequareByteOrder) )
      {
         return false;
      }
      if( false == StreamHelper.Load(stream, out bIsTeamMember, bRequareByteOrder) )
      {
         return false;
      }

      // Number of optional fields that follow. Each one starts with a 16-bit header and is
      // skipped, not stored.
      byte optional = 0;  // 옵션 필드
      if( false == StreamHelper.Load(stream, out optional, bRequareByteOrder) )
      {
         return false;
      }

      for ( uint i = 0; i < optional ; i++) {
         ushort restField;
         if( false == StreamHelper.Load(stream, out restField, bRequareByteOrder) )
         {
            return false;
         }

         // The low three bits of the header choose how many bytes to skip, and the other bits are
         // not examined here. For example, a header of 0x0012 gives type 2, so 4 bytes are
         // skipped. Type 4 means a 32-bit length comes next, followed by that many bytes.
         ushort type = (ushort)(restField & 0x0007);
         if ( type == 0x0000 ) { // 1 byte
            // skip 1 byte
            StreamHelper.Skip(stream, 1);
         }
         else if ( type == 0x0001 ) {
            // skip 2 bytes
            StreamHelper.Skip(stream, 2);
         }
         else if ( type == 0x0002 ) {
            // skip 4 bytes
            StreamHelper.Skip(stream, 4);
         } else if ( type == 0x0003 ) {
            // skip 8 bytes
            StreamHelper.Skip(stream, 8);
         } else if ( type == 0x0004 ) {
            // length prefixed data
            int restLength;
            if( false == StreamHelper.Load(stream, out restLength, bRequareByteOrder) )
            {
               return false;
            }

            StreamHelper.Skip(stream, restLength);
         }
      }

      return true;
   }

   /// <summary>
   /// Reads the layout written by SaveWithoutOptional. It stops after bIsTeamMember and does not
   /// look for an optional-count byte, so on Save output that byte stays unread in the stream.
   /// </summary>
   public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
   {
      if( false == StreamHelper.Load(stream, out strId, bRequareByteOrder) )
      {
         return false;
      }
      if( false == StreamHelper.Load(stream, out strFBId, bRequareByteOrder) )
      {
         return false;
      }
      if( false == StreamHelper.Load(stream, out strNickname, bRequareByteOrder) )
      {
         return false;
      }
      if( false == StreamHelper.Load(stream, out nLevelId, bRequareByteOrder) )
      {
         return false;
      }
      int eLocationTemp = 0;
      if( false == StreamHelper.Load(stream, out eLocationTemp, bRequareByteOrder) )
      {
         return false;
      }
      eLocation = (Service.Common.Location.Type)eLocationTemp;
      if( false == StreamHelper.Load(stream, out nPlayingRoomId, bRequareByteOrder) )
      {
         return false;
      }
      if( false == StreamHelper.Load(stream, out strPlayingGameId, bRequareByteOrder) )
      {
         return false;
      }
      if( false == StreamHelper.Load(stream, out llPlayingRoomMinBetMoney, bRequareByteOrder) )
      {
         return false;
      }
      if( false == StreamHelper.Load(stream, out llTotalMoney, bRequareByteOrder) )
      {
         return false;
      }
      
      int lstRecordInfoSize = 0;
      if( false == StreamHelper.Load(stream, out lstRecordInfoSize, bRequareByteOrder) )
      {
         return false;
      }
      for( int i = 0; i < lstRecordInfoSize; ++i )
      {
         _FriendRecordInfo templstRecordInfo = new _FriendRecordInfo();
         if( false == templstRecordInfo.Load(stream, bRequareByteOrder) )
         {
            return false;
         }
         lstRecordInfo.Add(templstRecordInfo);
      }
      if( false == StreamHelper.Load(stream, out nLikeCount, bRequareByteOrder) )
      {
         return false;
      }
      if( false == StreamHelper.Load(stream, out nFeedReplyCount, bRequareByteOrder) )
      {
         return false;
      }
      if( false == StreamHelper.Load(stream, out tLastGameTime, bRequareByteOrder) )
      {
         return false;
      }
      if( false == StreamHelper.Load(stream, out bIsTeamMember, bRequareByteOrder) )
      {
         return false;
      }      

      return true;
   }
   
   /// <summary>
   /// SaveJSON may already have added some fields to Json_root before a record fails; that partial
   /// object is dropped here, and the caller gets "{}".
   /// </summary>
   public override string ToString()   
   {   		
      JsonObjectCollection Json_root = new JsonObjectCollection();
      if ( false == SaveJSON(Json_root) ) {
        return "{}";
      }
      return Json_root.ToString();
   }

   /// <summary>
   /// Adds every field under its own name. The 32-bit values, the bool and the enum's int value go
   /// in as JSON numbers or booleans. The two money fields and tLastGameTime are written as decimal
   /// strings.
   /// </summary>
   public bool SaveJSON(JsonObjectCollection Json_root)   
   {
      Json_root.Add(new JsonStringValue("strId", strId));          
      Json_root.Add(new JsonStringValue("strFBId", strFBId));          
      Json_root.Add(new JsonStringValue("strNickname", strNickname));          
      Json_root.Add(new JsonNumericValue("nLevelId", nLevelId));          
      Json_root.Add(new JsonNumericValue("eLocation", (int)eLocation));          
      Json_root.Add(new JsonNumericValue("nPlayingRoomId", nPlayingRoomId));          
      Json_root.Add(new JsonStringValue("strPlayingGameId", strPlayingGameId));          
      Json_root.Add(new JsonStringValue("llPlayingRoomMinBetMoney", llPlayingRoomMinBetMoney.ToString()));          
      Json_root.Add(new JsonStringValue("llTotalMoney", llTotalMoney.ToString()));                    
      // Each record fills its own object, which is then placed in an array named lstRecordInfo.
      // The first record that fails makes the whole method return false before the array is
      // attached.
      JsonArrayCollection jsonArray_lstRecordInfo = new JsonArrayCollection("lstRecordInfo");
      for( int i = 0; i < lstRecordInfo.Count; ++i )
      {
         JsonObjectCollection Json_lstRecordInfo = new JsonObjectCollection();
         if ( false == lstRecordInfo[i].SaveJSON(Json_lstRecordInfo) ) {
            return false;
         }
         jsonArray_lstRecordInfo.Add(Json_lstRecordInfo);
      }
      Json_root.Add(jsonArray_lstRecordInfo);

      Json_root.Add(new JsonNumericValue("nLikeCount", nLikeCount));
      Json_root.Add(new JsonNumericValue("nFeedReplyCount", nFeedReplyCount)); 
      Json_root.Add(new JsonStringValue("tLastGameTime", tLastGameTime.ToString())); 
      Json_root.Add(new JsonBooleanValue("bIsTeamMember", bIsTeamMember));

      return true;
   }
};

}
