using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.UserManager
{
/// <summary>
/// Wire layout: Int32 count, that many GameUserEx records, then one byte counting optional fields;
/// GetLength, Save and Load must agree on this order.
/// </summary>
public class GameUserExList : IDarMsg
{
    public List<GameUserEx> gameUserExs = new List<GameUserEx>();
    public GameUserExList()
    {
        Init();
    }
    public static uint msgid_ = 648291592u;
    public static string msgname_ = "Odin::UserManager::GameUserExList";
    public UInt32 GetMessageId()
    {
        return msgid_;
    }
    public String GetMessageName()
    {
        return msgname_;
    }
    public void Init()
    {
    }
    public void Clear()
    {
        gameUserExs.Clear();
    }
    public IDarMsg NewInstance()
    {
        return new GameUserExList();
    }
    public Int32 GetLength()
    {
        Int32 length = 0;
        // Four bytes for the Int32 element count; the trailing 1 is the optional-field count byte,
        // so an empty list is 5 bytes.
        length += 4;
        for (int j = 0; j < gameUserExs.Count; j++)
        {
            length += gameUserExs[j].GetLength();
        }
        length += 1;
        return length;
    }
    public bool Save(BinaryWriter stream)
    {
        int count_gameUserExs = gameUserExs.Count;
        StreamHelper.Save(stream, count_gameUserExs);
        for (int j = 0; j < count_gameUserExs; j++)
        {
            // Stops at the first record that fails, leaving a partly written stream and no
            // optional byte.
            if (!gameUserExs[j].Save(stream)) return false;
        }
        // This type writes no optional fields, so the count is always 0.
        byte id_optional = 0;
        StreamHelper.Save(stream, id_optional);
        return true;
    }
    /// <summary>
    /// Omits the optional-count byte, so the output is one byte shorter than GetLength reports and
    /// must be read with LoadWithoutOptional.
    /// </summary>
    public bool SaveWithoutOptional(BinaryWriter stream)
    {
        int count_gameUserExs = gameUserExs.Count;
        StreamHelper.Save(stream, count_gameUserExs);
        for (int j = 0; j < count_gameUserExs; j++)
        {
            if (!gameUserExs[j].Save(stream)) return false;
        }
        return true;
    }
    /// <summary>
    /// Appends to gameUserExs without clearing it first; call Clear before reusing an instance.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
        Int32 count_gameUserExs;
        if (!StreamHelper.Load(stream, out count_gameUserExs, bRequareByteOrder)) return false;
        for (int j = 0; j < count_gameUserExs; j++)
        {
            GameUserEx item_gameUserExs = new GameUserEx();
            if (!item_gameUserExs.Load(stream, bRequareByteOrder)) return false;
            gameUserExs.Add(item_gameUserExs);
        }
        byte count_optional;
        if (!StreamHelper.Load(stream, out count_optional, bRequareByteOrder)) return false;
        for (uint j = 0; j < count_optional; j++)
        {
            UInt16 signed_bit;
            if (!StreamHelper.Load(stream, out signed_bit, bRequareByteOrder)) return false;
            // The low three bits of each optional field's header give its container type, which
            // fixes how many bytes to skip.
            UInt16 containterType = (UInt16)((UInt16)signed_bit & 0x7);
            if (containterType == (UInt16)TYPE.BYTE)
            {
                StreamHelper.Skip(stream, 1);
            }
            else if (containterType == (UInt16)TYPE.WORD)
            {
                StreamHelper.Skip(stream, 2);
            }
            else if (containterType == (UInt16)TYPE.DWORD)
            {
                StreamHelper.Skip(stream, 4);
            }
            else if (containterType == (UInt16)TYPE.QWORD)
            {
                StreamHelper.Skip(stream, 8);
            }
            else if (containterType == (UInt16)TYPE.BINARY)
            {
                // Binary fields carry an Int32 length prefix before their payload.
                Int32 len;
                if (!StreamHelper.Load(stream, out len, bRequareByteOrder)) return false;
                StreamHelper.Skip(stream, len);
            }
        }
        return true;
    }
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
        Int32 count_gameUserExs;
        if (!StreamHelper.Load(stream, out count_gameUserExs, bRequareByteOrder)) return false;
        for (int j = 0; j < count_gameUserExs; j++)
        {
            GameUserEx item_gameUserExs = new GameUserEx();
            if (!item_gameUserExs.Load(stream, bRequareByteOrder)) return false;
            gameUserExs.Add(item_gameUserExs);
        }
        return true;
    }
    public override string ToString()
    {
        JsonObjectCollection Json_root = new JsonObjectCollection();
        // Any element that fails to serialise turns the whole message into an empty object.
        if (!SaveJSON(Json_root)) return "{}";
        return Json_root.ToString();
    }
    public bool SaveJSON(JsonObjectCollection Json_root)
    {

        JsonArrayCollection Json_gameUserExs = new JsonArrayCollection("gameUserExs");
        for (int j = 0; j < gameUserExs.Count; j++)
        {
        JsonObjectCollection Json_item_gameUserExs = new JsonObjectCollection();
            if (!gameUserExs[j].SaveJSON(Json_item_gameUserExs)) return false;
            Json_gameUserExs.Add(Json_item_gameUserExs);
        }
        Json_root.Add(Json_gameUserExs);
        return true;
    }
}
}
