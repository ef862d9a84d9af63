/*
 * Holds an end-of-game notification message and converts it to and from a binary stream and to
 * JSON. The binary order is eResult, the two flags, a count-prefixed list of winner strings, and
 * then two count-prefixed lists of player records, one from the Poker.Room namespace and one from
 * FBCommon.Room, with each record writing and reading itself. Save and Load add a trailing
 * optional-field section that Load can step over. The WithoutOptional pair leave that section out,
 * so data must be read back with the reader that matches its writer. GetLength sizes the Save
 * form, and ToString renders through SaveJSON.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UJson = System.Net.Json;
using PR = Telsavex.Quatano.Poker.Room;


namespace Telsavex.Quatano.FBCommon.Room
{
    // FBCommon::Room::EndGame_Noti
    public class EndGame_Noti : IDarMsg
    {
        /// <summary>
        /// Result code, written and read as a 4-byte integer; Init and Clear reset it to 0.
        /// </summary>
        public int eResult;
        public bool bIsAbstentionWin;
        public bool bIsLastResult;
        /// <summary>
        /// Winner identifiers in wire order; Load appends to this list and the two below rather
        /// than replacing them, so a reused instance needs Clear first.
        /// </summary>
        public List<String> lstWinners = new List<String>();
        /// <summary>
        /// Player records of the Poker.Room type (through the PR alias), serialized before
        /// lstEndGameFBInfo.
        /// </summary>
        public List<PR._EndGamePlayerInfo> lstEndGameInfo = new List<Poker.Room._EndGamePlayerInfo>();
        /// <summary>
        /// Player records of this namespace's _EndGamePlayerInfo, serialized after lstEndGameInfo.
        /// </summary>
        public List<_EndGamePlayerInfo> lstEndGameFBInfo = new List<_EndGamePlayerInfo>();

        public EndGame_Noti()
        {
            this.Init();
        }

        /// <summary>
        /// Message identifier returned by GetMessageId, shared by every instance.
        /// </summary>
        public static uint msgid_ = 2887769607;
        public static string msgname_ = "FBCommon::Room::EndGame_Noti";

        public uint GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_;
        }

        /// <summary>
        /// Resets the scalars and lstWinners only; unlike Clear it leaves both player-record lists
        /// as they are, though on a new object they are already empty from their initializers.
        /// </summary>
        public void Init()
        {

            eResult = 0;
            bIsAbstentionWin = false;
            bIsLastResult = false;
            lstWinners.Clear();
        }

        public void Clear()
        {

            eResult = 0;
            bIsAbstentionWin = false;
            bIsLastResult = false;
            lstWinners.Clear();
            lstEndGameInfo.Clear();
            lstEndGameFBInfo.Clear();
        }

        /// <summary>
        /// Creates a separate, freshly initialised instance through the IDarMsg interface; no field
        /// of this object is copied into it.
        /// </summary>
        public IDarMsg NewInstance()
        {
            EndGame_Noti newObj = new EndGame_Noti();

            return newObj;
        }

    /// <summary>
    /// Counts the bytes Save writes, including its trailing optional-count byte, so it is one more
    /// than SaveWithoutOptional produces. For example, one winner whose text encodes to 3 bytes and
    /// both record lists empty gives 4+1+1+4+(4+3)+4+4+1 = 26.
    /// </summary>
    public int GetLength()
    {
        int length = 0;

        length += sizeof(UInt32);
        length += sizeof(Boolean);
        length += sizeof(Boolean);
        length += sizeof(Int32);
        // Each string is sized as a 4-byte length prefix plus its bytes under
        // StreamHelper.defaultEncoder_.
        for (int i = 0; i < this.lstWinners.Count; ++i)
        {
            length += sizeof(UInt32);
            length += StreamHelper.defaultEncoder_.GetByteCount(this.lstWinners[i]);
        }
        length += sizeof(Int32);

        for (int i = 0; i < lstEndGameInfo.Count; ++i)
        {
            length += lstEndGameInfo[i].GetLength();
        }

        length += sizeof(Int32);

        for (int i = 0; i < lstEndGameFBInfo.Count; ++i)
        {
            length += lstEndGameFBInfo[i].GetLength();
        }

        // The one-byte optional-field count that Save always writes as 0.
        length += sizeof(byte);

        return length;
    }

    /// <summary>
    /// Writes the fields in the fixed wire order and returns false as soon as a nested record
    /// fails; bytes already written stay in the stream, so a false result leaves a partial message
    /// behind.
    /// </summary>
    public bool Save(BinaryWriter stream)
    {
        StreamHelper.Save(stream, this.eResult);
        StreamHelper.Save(stream, this.bIsAbstentionWin);
        StreamHelper.Save(stream, this.bIsLastResult);
        // Every list is preceded by its Int32 count so the reader knows how many items follow.
        StreamHelper.Save(stream, this.lstWinners.Count);

        for (int i = 0; i < this.lstWinners.Count; ++i )
        {
            StreamHelper.Save(stream, this.lstWinners[i]);
        }

        int iLstLen = lstEndGameInfo.Count;
        // write length of list
        StreamHelper.Save(stream, iLstLen);

        for (int i = 0; i < iLstLen; ++i)
        {
            PR._EndGamePlayerInfo oo = lstEndGameInfo[i];
            if (oo.Save(stream) == false)
            {
                return false;
            }
        }

        int iLstLenfb = lstEndGameFBInfo.Count;

        // write length of list
        StreamHelper.Save(stream, iLstLenfb);

        for (int i = 0; i < iLstLenfb; ++i)
        {
            _EndGamePlayerInfo oofb = lstEndGameFBInfo[i];
            if (oofb.Save(stream) == false)
            {
                return false;
            }
        }

        // write skip data
        byte noSkipData = 0;
        // A zero count tells Load there are no optional fields to skip.
        StreamHelper.Save(stream, noSkipData);

        return true;
    }

    /// <summary>
    /// Produces the same bytes as Save minus the final optional-count byte; read it only with
    /// LoadWithoutOptional, because Load would expect that extra byte.
    /// </summary>
    public bool SaveWithoutOptional(BinaryWriter stream)
    {
        StreamHelper.Save(stream, this.eResult);
        StreamHelper.Save(stream, this.bIsAbstentionWin);
        StreamHelper.Save(stream, this.bIsLastResult);
        StreamHelper.Save(stream, this.lstWinners.Count);

        for (int i = 0; i < this.lstWinners.Count; ++i)
        {
            StreamHelper.Save(stream, this.lstWinners[i]);
        }

        int iLstLen = lstEndGameInfo.Count;
        // write length of list
        StreamHelper.Save(stream, iLstLen);

        for (int i = 0; i < iLstLen; ++i)
        {
            PR._EndGamePlayerInfo oo = lstEndGameInfo[i];
            if (oo.Save(stream) == false)
            {
                return false;
            }
        }

        int iLstLenfb = lstEndGameFBInfo.Count;

        // write length of list
        StreamHelper.Save(stream, iLstLenfb);

        for (int i = 0; i < iLstLenfb; ++i)
        {
            _EndGamePlayerInfo oofb = lstEndGameFBInfo[i];
            if (oofb.Save(stream) == false)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Reads the fields in the order Save writes them and passes bRequareByteOrder unchanged to
    /// StreamHelper and to every nested record's Load. It returns false on the first failed read,
    /// leaving the fields read so far set and any items already appended in the lists.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
        // load eResult
        if(false == StreamHelper.Load(stream, out this.eResult, bRequareByteOrder))
        {
            return false;
        }

        // load bIsAbstentionWin
        if (false == StreamHelper.Load(stream, out this.bIsAbstentionWin, bRequareByteOrder))
        {
            return false;
        }

        // load bIsLastResult
        if (false == StreamHelper.Load(stream, out this.bIsLastResult, bRequareByteOrder))
        {
            return false;
        }

        int itemCount = 0;

        if (false == StreamHelper.Load(stream, out itemCount, bRequareByteOrder))
        {
            return false;
        }

        // A zero or negative count reads no strings.
        for (int i = 0; i < itemCount; ++i)
        {
            String user_id = String.Empty;
            if (false == StreamHelper.Load(stream, out user_id, bRequareByteOrder))
            {
                return false;
            }
            lstWinners.Add(user_id);

        }


        int iLstLen = 0;

        if (false == StreamHelper.Load(stream, out iLstLen, bRequareByteOrder))
        {
            return false;
        }

        for (int i = 0; i < iLstLen; ++i)
        {
            PR._EndGamePlayerInfo tt = new PR._EndGamePlayerInfo();
            if (false == tt.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            lstEndGameInfo.Add(tt);
        }

        int iLstLenfb = 0;

        if (false == StreamHelper.Load(stream, out iLstLenfb, bRequareByteOrder))
        {
            return false;
        }

        for (int i = 0; i < iLstLenfb; ++i)
        {
            _EndGamePlayerInfo ttfb = new _EndGamePlayerInfo();
            if (false == ttfb.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            lstEndGameFBInfo.Add(ttfb);
        }

        // Number of optional fields that follow; the loop steps over each one so the stream ends
        // up positioned after this message even when it carries fields this type does not read.
        byte skipHeaderSize = 0;

        if (false == StreamHelper.Load(stream, out skipHeaderSize, bRequareByteOrder))
        {
            return false;
        }

        for (UInt32 j = 0; j < skipHeaderSize; ++j)
        {
            UInt16 optHeader = 0;

            if (false == StreamHelper.Load(stream, out optHeader, bRequareByteOrder))
            {
                return false;
            }

            // The low three bits of each UInt16 header give the field size: 0, 1, 2 and 3 skip 1,
            // 2, 4 and 8 bytes, and 4 reads an Int32 length and skips that many bytes. For
            // example, a header of 0x0012 masks to 2 and skips 4 bytes; masked values 5 to 7 match
            // no case and skip nothing after the header.
            UInt16 objectSize = (UInt16)(optHeader & 0x07);

            switch (objectSize)
            {
                case 0:
                    {
                        StreamHelper.Skip(stream, 1);
                    }
                    break;
                case 1:
                    {
                        StreamHelper.Skip(stream, 2);
                    }
                    break;
                case 2:
                    {
                        StreamHelper.Skip(stream, 4);
                    }
                    break;
                case 3:
                    {
                        StreamHelper.Skip(stream, 8);
                    }
                    break;
                case 4:
                    {
                        int varLen = 0;

                        if (false == StreamHelper.Load(stream, out varLen, bRequareByteOrder))
                        {
                            return false;
                        }

                        StreamHelper.Skip(stream, varLen);
                    }
                    break;
            }
        }

        return true;
    }

    /// <summary>
    /// Counterpart of SaveWithoutOptional: it makes the same reads as Load but stops after
    /// lstEndGameFBInfo, without expecting the optional section.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
        // load eResult
        if (false == StreamHelper.Load(stream, out this.eResult, bRequareByteOrder))
        {
            return false;
        }

        // load bIsAbstentionWin
        if (false == StreamHelper.Load(stream, out this.bIsAbstentionWin, bRequareByteOrder))
        {
            return false;
        }

        // load bIsLastResult
        if (false == StreamHelper.Load(stream, out this.bIsLastResult, bRequareByteOrder))
        {
            return false;
        }

        int itemCount = 0;

        if (false == StreamHelper.Load(stream, out itemCount, bRequareByteOrder))
        {
            return false;
        }

        for (int i = 0; i < itemCount; ++i)
        {
            String user_id = String.Empty;
            if (false == StreamHelper.Load(stream, out user_id, bRequareByteOrder))
            {
                return false;
            }
            lstWinners.Add(user_id);

        }

        int iLstLen = 0;

        if (false == StreamHelper.Load(stream, out iLstLen, bRequareByteOrder))
        {
            return false;
        }

        for (int i = 0; i < iLstLen; ++i)
        {
            PR._EndGamePlayerInfo tt = new PR._EndGamePlayerInfo();
            if (false == tt.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            lstEndGameInfo.Add(tt);
        }

        int iLstLenfb = 0;

        if (false == StreamHelper.Load(stream, out iLstLenfb, bRequareByteOrder))
        {
            return false;
        }

        for (int i = 0; i < iLstLenfb; ++i)
        {
            _EndGamePlayerInfo ttfb = new _EndGamePlayerInfo();
            if (false == ttfb.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            lstEndGameFBInfo.Add(ttfb);
        }


        return true;
    }
        /// <summary>
        /// Returns the JSON text built by SaveJSON, or "{}" if any nested record fails to
        /// serialize.
        /// </summary>
        public override string ToString()
        {

            UJson.JsonObjectCollection json_root = new UJson.JsonObjectCollection();

            if (false == this.SaveJSON(json_root))
            {
                return "{}";
            }

            return json_root.ToString();
        }

        /// <summary>
        /// Adds each field as a named JSON value, with lstWinners as an array of strings and the
        /// record lists as arrays of nested objects. On a nested failure it returns false, and the
        /// entries added so far stay in Json_root.
        /// </summary>
        public bool SaveJSON(UJson.JsonObjectCollection Json_root)
        {

            Json_root.Add(new UJson.JsonNumericValue("eResult", this.eResult));
            Json_root.Add(new UJson.JsonBooleanValue("bIsAbstentionWin", this.bIsAbstentionWin));
            Json_root.Add(new UJson.JsonBooleanValue("bIsLastResult", this.bIsLastResult));
            UJson.JsonArrayCollection JsonArr_lstWinners = new UJson.JsonArrayCollection("lstWinners");

            for (int i = 0; i < this.lstWinners.Count; ++i)
            {
                JsonArr_lstWinners.Add(new UJson.JsonStringValue("lstWinners", this.lstWinners[i]));
            }

            Json_root.Add(JsonArr_lstWinners);

            UJson.JsonArrayCollection JsonArr_lstEndGameInfo = new UJson.JsonArrayCollection("lstEndGameInfo");

            for (int i = 0; i < this.lstEndGameInfo.Count; ++i)
            {
                UJson.JsonObjectCollection JsonArr_lstEndGameInfo_item = new UJson.JsonObjectCollection();

                if (!this.lstEndGameInfo[i].SaveJSON(JsonArr_lstEndGameInfo_item))
                {
                    return false;
                }

                JsonArr_lstEndGameInfo.Add(JsonArr_lstEndGameInfo_item);
            }

            Json_root.Add(JsonArr_lstEndGameInfo);

            UJson.JsonArrayCollection JsonArr_lstEndGameFBInfo = new UJson.JsonArrayCollection("lstEndGameFBInfo");

            for (int i = 0; i < this.lstEndGameFBInfo.Count; ++i)
            {
                UJson.JsonObjectCollection JsonArr_lstEndGameFBInfo_item = new UJson.JsonObjectCollection();

                if (!this.lstEndGameFBInfo[i].SaveJSON(JsonArr_lstEndGameFBInfo_item))
                {
                    return false;
                }

                JsonArr_lstEndGameFBInfo.Add(JsonArr_lstEndGameFBInfo_item);
            }

            Json_root.Add(JsonArr_lstEndGameFBInfo);

            return true;
        }

    }
}
