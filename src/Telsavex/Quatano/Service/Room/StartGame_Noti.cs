/*
 * Defines the start-of-game notice as an IDarMsg that carries a key, the seat that takes the first
 * turn and one _GamePlayerInfo per player, and moves it to and from a binary stream and JSON. Save
 * writes two uints, an int count, each player, then a one-byte optional-field count. Load reads
 * the same order and skips any optional fields it finds. Load only appends to the player list, so
 * a reused instance should be passed through Clear first. GetMessageId and GetMessageName expose
 * the static id and name shared by all instances.
 */
using System.IO;
using System.Collections.Generic;
using System.Net.Json;

namespace Telsavex.Quatano.Service.Room
{
/// <summary>
/// --- 游戏开始
/// </summary>
public class StartGame_Noti : IDarMsg
{
    public uint nKey;

    public uint nFirstTurnSeatId;

    /// <summary>
    /// Written to the stream as an int count followed by each entry's own encoding.
    /// </summary>
    public List<_GamePlayerInfo> lstGamePlayerInfo = new List<_GamePlayerInfo>();

    public StartGame_Noti()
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
    /// Resets only the two scalars and leaves the player list as it is; the constructor relies on
    /// this for defaults.
    /// </summary>
    public void Init()
    {
        nKey = (uint)0;
        nFirstTurnSeatId = (uint)0;
    }

    /// <summary>
    /// Unlike Init, this also empties the player list, which keeps a later Load from adding players
    /// to old entries.
    /// </summary>
    public void Clear()
    {
        nKey = (uint)0;
        nFirstTurnSeatId = (uint)0;
        
        lstGamePlayerInfo.Clear();
    }

    /// <summary>
    /// Lets code that holds only an IDarMsg create a blank message of this same type.
    /// </summary>
    public IDarMsg NewInstance()
    {
        return new StartGame_Noti();
    }

    /// <summary>
    /// Counts the bytes Save writes: with two players of 10 bytes each, 4 + 4 + 4 + 20 + 1 = 33.
    /// The trailing byte is the optional count, so SaveWithoutOptional writes one byte fewer.
    /// </summary>
    public int GetLength()
    {
        int ret = 0;

        ret += sizeof(uint);
        ret += sizeof(uint);
        ret += sizeof(int);
        for (int i = 0; i < lstGamePlayerInfo.Count; ++i)
        {
            ret += lstGamePlayerInfo[i].GetLength();
        }

        ret += sizeof(byte);
        return ret;
    }

    public bool Save(BinaryWriter stream)
    {
        StreamHelper.Save(stream, nKey);
        StreamHelper.Save(stream, nFirstTurnSeatId);
        {
            int nLength = lstGamePlayerInfo.Count;
            StreamHelper.Save(stream, nLength);

            for (int i = 0; i < nLength; ++i)
            {
                // Stops at the first player that fails to save, leaving the stream partly written.
                if (!lstGamePlayerInfo[i].Save(stream)) return false;
            }
        }

        //optional数据保存
        {        
            // No optional fields are ever written, so the count is always zero.
            byte nOptionalCount = 0;
            StreamHelper.Save(stream, nOptionalCount);
        }
        return true;
    }

    public bool SaveWithoutOptional(BinaryWriter stream)
    {
        StreamHelper.Save(stream, nKey);
        StreamHelper.Save(stream, nFirstTurnSeatId);
        {
            int nLength = lstGamePlayerInfo.Count;
            StreamHelper.Save(stream, nLength);

            for (int i = 0; i < nLength; ++i)
            {
                if (!lstGamePlayerInfo[i].Save(stream)) return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Reads in Save's order and returns false at the first failed read; bRequareByteOrder is
    /// passed to every read, including the players'.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
        if (!StreamHelper.Load(stream, out nKey, bRequareByteOrder)) return false;
        if (!StreamHelper.Load(stream, out nFirstTurnSeatId, bRequareByteOrder)) return false;

        {
            int nLength = 0;
            if (!StreamHelper.Load(stream, out nLength, bRequareByteOrder)) return false;

            // A zero or negative count adds no players.
            for (int i = 0; i < nLength; ++i)
            {
                _GamePlayerInfo Value = new _GamePlayerInfo();
                if (!Value.Load(stream, bRequareByteOrder)) return false;
                lstGamePlayerInfo.Add(Value);
            }
        }


        //optional数据加载
        byte nOptionalCount = 0;
        if (!StreamHelper.Load(stream, out nOptionalCount, bRequareByteOrder)) return false;
        // Reads optional fields but keeps none of them, so data from a newer sender can still be
        // loaded.
        for(uint n = 0; n < nOptionalCount; ++n)
        {
            ushort nFieldAndType = 0; 
            if (!StreamHelper.Load(stream, out nFieldAndType, bRequareByteOrder)) return false;
            // The low three bits give the value's type: 0x0012 & 7 = 2, so four bytes are skipped.
            ushort nType = (ushort)(nFieldAndType & 7);

            if (nType == 0)
            {
                StreamHelper.Skip(stream, 1);
            }
            else if (nType == 1)
            {
                StreamHelper.Skip(stream, 2);
            }
            else if (nType == 2)
            {
                StreamHelper.Skip(stream, 4);
            }
            else if (nType == 3)
            {
                StreamHelper.Skip(stream, 8);
            } 
            else if (nType == 4)
            {
                // Type 4 values carry an int length prefix, and that many bytes are skipped after
                // it.
                int nStrLength = 0;
                if (!StreamHelper.Load(stream, out nStrLength, bRequareByteOrder)) return false;
                StreamHelper.Skip(stream, nStrLength);
            }
        }
        return true;
    } 

    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
        if (!StreamHelper.Load(stream, out nKey, bRequareByteOrder)) return false;
        if (!StreamHelper.Load(stream, out nFirstTurnSeatId, bRequareByteOrder)) return false;

        {
            int nLength = 0;
            if (!StreamHelper.Load(stream, out nLength, bRequareByteOrder)) return false;

            for (int i = 0; i < nLength; ++i)
            {
                _GamePlayerInfo Value = new _GamePlayerInfo();
                if (!Value.Load(stream, bRequareByteOrder)) return false;
                lstGamePlayerInfo.Add(Value);
            }
        }

        return true;
    }

    public override string ToString()
    {
        JsonObjectCollection Json_root = new JsonObjectCollection();
        if (!SaveJSON(Json_root))
        {
            // Falls back to an empty object when any player cannot be written as JSON.
            return "{}";
        }
        else
        {
            return Json_root.ToString();
        }
    }
    public bool SaveJSON(JsonObjectCollection Json_root)
    {
        Json_root.Add(new JsonNumericValue("nKey", nKey));
        Json_root.Add(new JsonNumericValue("nFirstTurnSeatId", nFirstTurnSeatId));
        JsonArrayCollection Json_lstGamePlayerInfo = new JsonArrayCollection("lstGamePlayerInfo");
        for (int n = 0; n < lstGamePlayerInfo.Count; ++n)
        {
            JsonObjectCollection Json_lstGamePlayerInfo_ = new JsonObjectCollection();
            // On failure, nKey and nFirstTurnSeatId have already been added to Json_root.
            if (!lstGamePlayerInfo[n].SaveJSON(Json_lstGamePlayerInfo_))
            {
                return false;
            }
            Json_lstGamePlayerInfo.Add(Json_lstGamePlayerInfo_);
        }
        Json_root.Add(Json_lstGamePlayerInfo);
        return true;
    }


    public static uint msgid_ = (uint)0x7b71dd8c;
    public static string msgname_ = "Service::Room::StartGame_Noti";
}
}
