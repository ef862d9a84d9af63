/*
 * Wraps a list of AchievementMasterInfo records as an IDarMsg message and converts it to and from
 * a binary stream and a JSON object. The binary form is a 4-byte element count, each element's own
 * encoding in order, then a one-byte count of optional fields. Save always writes that count as
 * zero, while Load reads and skips any optional fields that follow. The WithoutOptional pair has
 * no trailing byte, so data must be read by the pair that wrote it.
 */
using System;
using System.Net.Json;
using System.Collections.Generic;
using System.IO;

namespace Telsavex.Quatano.Odin
{
  namespace UserManager
  {

    public class AchievementMasterInfoList : IDarMsg
    {
      /// <summary>
      /// Public and mutable; GetLength, Save and SaveJSON all walk it by index, so list order is
      /// the order on the wire and in JSON.
      /// </summary>
      public List<AchievementMasterInfo> achievementMasterList = new List<AchievementMasterInfo>();

      // /
      // / Initialize
      // /
      public AchievementMasterInfoList()
      {	
        Init();
      }

      // /
      // / Get the message ID
      // / @return message ID
      // /
      public uint GetMessageId()
      {
        return msgid_;
      }

      // /
      // / Get the message name
      // / @return message name
      // /
      public string GetMessageName()
      {
        return msgname_;
      }

      // /
      // / Initialize
      // /
      public void Init()
      {
      }

      // /
      // / Clear
      // /
      public void Clear()
      {
      achievementMasterList.Clear();
      }

      // /
      // / Create a new instance
      // / @return new instance
      // /
      public IDarMsg NewInstance()
      {
        return new AchievementMasterInfoList();
      }
      // /
      // / Get the message length
      // / @return message length
      // /
      public int GetLength()
      {
      // Adds 4 for the count, each element's own length, then 1 for the optional-count byte; two
      // elements of 10 bytes give 4 + 20 + 1 = 25. SaveWithoutOptional writes one byte less than
      // this.
      int ret = 0;
      ret += 4;
      for(var i = 0; i < achievementMasterList.Count; ++i)
      {
      ret += achievementMasterList[i].GetLength();
      }
      ret ++;
      return ret;
      }
      // /
      // / Save a message
      // / @param [out] stream target stream
      // /
      public bool Save (BinaryWriter stream)
      {
      int achievementMasterListLength = achievementMasterList.Count;
      StreamHelper.Save(stream, achievementMasterListLength);
      for (int i = 0; i < achievementMasterListLength; ++i)
      {
      // A failing element stops the save and returns false, leaving the bytes already written in
      // the stream.
      if(!achievementMasterList[i].Save(stream))
      return false;
      }
      byte optionalval = 0;
      StreamHelper.Save(stream, optionalval);
      return true;
      }

      public bool SaveWithoutOptional (BinaryWriter stream)
      {
      int achievementMasterListLength = achievementMasterList.Count;
      StreamHelper.Save(stream, achievementMasterListLength);
      for (int i = 0; i < achievementMasterListLength; ++i)
      {
      if(!achievementMasterList[i].Save(stream))
      return false;
      }
      return true;
      }

      // /
      // / Load a message
      // / @param [in] stream target stream
      // /
      public bool Load (BinaryReader stream, bool bRequareByteOrder)
      {
      // Loaded entries are appended to whatever the list already holds, and a negative count makes
      // the loop run zero times.
      int achievementMasterListLength = 0;
      if (!StreamHelper.Load(stream, out achievementMasterListLength, bRequareByteOrder))
      return false;
      for (int i = 0; i < achievementMasterListLength; ++i)
      {
      AchievementMasterInfo _val = new AchievementMasterInfo();
      if(!_val.Load(stream, bRequareByteOrder))
      return false;
      achievementMasterList.Add(_val);
      }
      byte optionalval = 0;
      if (!StreamHelper.Load(stream, out optionalval, bRequareByteOrder))
      return false;
      // Each optional field starts with a ushort whose low three bits choose how many bytes to
      // skip; a header of 0x000B gives 0x000B & 0x7 = 3, so 8 bytes are skipped. Kind 4 carries
      // its own int length before its payload. Kinds 5 to 7 match no branch, so only their header
      // is consumed.
      for (uint i = 0; i < optionalval; ++i)
      { 
      ushort optionalkindlen;
      if (!StreamHelper.Load(stream, out optionalkindlen, bRequareByteOrder))
      return false;
      ushort optionalkind = (ushort)(optionalkindlen & 0x7);
      if( optionalkind == 0 )
      {
      StreamHelper.Skip(stream, 1);
      continue;
      }
      else if( optionalkind == 1 )
      {
      StreamHelper.Skip(stream, 2);
      continue;
      }
      else if( optionalkind == 2 )
      {
      StreamHelper.Skip(stream, 4);
      continue;
      }
      else if( optionalkind == 3 )
      {
      StreamHelper.Skip(stream, 8);
      continue;
      }
      else if( optionalkind == 4 )
      {
      int optionallen;
      if (!StreamHelper.Load(stream, out optionallen, bRequareByteOrder))
      return false;
      StreamHelper.Skip(stream, optionallen);
      continue;
      }
      }
      return true;
      }

      /// <summary>
      /// Reads the layout written by SaveWithoutOptional: the count and the elements, with no
      /// optional byte after them.
      /// </summary>
      public bool LoadWithoutOptional (BinaryReader stream, bool bRequareByteOrder)
      {
      int achievementMasterListLength = 0;
      if (!StreamHelper.Load(stream, out achievementMasterListLength, bRequareByteOrder))
      return false;
      for (int i = 0; i < achievementMasterListLength; ++i)
      {
      AchievementMasterInfo _val = new AchievementMasterInfo();
      if(!_val.Load(stream, bRequareByteOrder))
      return false;
      achievementMasterList.Add(_val);
      }
      return true;
      }

      public override String ToString( )
      {
        JsonObjectCollection collection = new JsonObjectCollection( );
        // If any element fails to serialize, the fixed text {} is returned instead of a partial
        // object.
        if(!SaveJSON(collection))
        {
          return "{}";
        }
        return collection.ToString();
      }

      public bool SaveJSON(JsonObjectCollection Json_root)
      {
        // The array joins the root only after every element succeeds, so on failure the root is
        // left without it.
        JsonArrayCollection _JacachievementMasterList = new JsonArrayCollection( "achievementMasterList" );
        for(int i = 0 ; i < this.achievementMasterList.Count ; i++)
        {
          JsonObjectCollection _JoCachievementMasterList = new JsonObjectCollection();
          if(!this.achievementMasterList[i].SaveJSON(_JoCachievementMasterList))
          {
            return false;
          }
          _JacachievementMasterList.Add( _JoCachievementMasterList );
        }
        Json_root.Add(_JacachievementMasterList);

        return true;
      }

      /// <summary>
      /// Returned by GetMessageId; being public static and not readonly, assigning it changes the
      /// id for every instance.
      /// </summary>
      public static uint msgid_ = 1624527735;
      public static string msgname_ = "Odin::UserManager::AchievementMasterInfoList";
    };

  }  // namespace UserManager
}  // namespace Telsavex.Quatano.Odin
