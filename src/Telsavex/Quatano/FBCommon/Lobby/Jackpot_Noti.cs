/*
 * Defines the lobby jackpot notification message: game, channel, room, player, prize, table and
 * server fields plus a list of card ids, which it writes to and reads from a binary stream and
 * renders as JSON. Save and Load handle the fields in one fixed order. Save ends with a zero
 * marker byte for optional entries, which Load reads and then skips past. The WithoutOptional pair
 * leaves that byte out. GetLength predicts the size of Save's output, and Init or Clear reset an
 * instance for reuse.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Collections.Generic;
using System.Net.Json;

//Message FBCommon::Lobby::Jackpot_Noti. Lobby eb 소속.



namespace Telsavex.Quatano.FBCommon.Lobby
{
public class Jackpot_Noti : IDarMsg
{
    /// <summary>
    /// Public fields are the message body; their declaration order is the order that Save, Load and
    /// SaveJSON use.
    /// </summary>
    public string strGameId;
    public uint nChannelCode;
    public uint nRoomId;
    public int nType;
    public string strPlayerId;
    public string strNickname;
    public string strPrizeMoney;
    /// <summary>
    /// Created at declaration so Init, Clear and Load can call Clear and Add on it without a null
    /// check; this class never replaces it.
    /// </summary>
    public List<uint> lstCardId = new List<uint>();
    public string strTableId;
    public string strServerIp;
    public ushort sServerPort;

    /// <summary>
    /// Starts every field at its empty value through Init.
    /// </summary>
    public Jackpot_Noti()
    {
        Init();
    }

    /// <summary>
    /// Fixed id and name returned by GetMessageId and GetMessageName; both are static, so every
    /// instance shares them.
    /// </summary>
    public static uint msgid_ = 3767388542;
    public static string msgname_ = "FBCommon::Lobby::Jackpot_Noti";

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
        strGameId = string.Empty;
        nChannelCode = 0;
        nRoomId = 0;
        nType = 0;
        strPlayerId = string.Empty;
        strNickname = string.Empty;
        strPrizeMoney = string.Empty;
        lstCardId.Clear();
        strTableId = string.Empty;
        strServerIp = string.Empty;
        sServerPort = 0;
    }

    /// <summary>
    /// Resets the same fields to the same values as Init.
    /// </summary>
    public void Clear()
    {
        strGameId = string.Empty;
        nChannelCode = 0;
        nRoomId = 0;
        nType = 0;
        strPlayerId = string.Empty;
        strNickname = string.Empty;
        strPrizeMoney = string.Empty;
        lstCardId.Clear();
        strTableId = string.Empty;
        strServerIp = string.Empty;
        sServerPort = 0;
    }

    /// <summary>
    /// Returns a new empty message, not a copy of this one's fields.
    /// </summary>
    public IDarMsg NewInstance()
    {
        return new Jackpot_Noti();
    }

    /// <summary>
    /// Adds up the bytes Save writes, field by field in the same order: 4 per int or uint, 2 for
    /// the port, each string's encoded size on top of its 4-byte prefix, 4 for the card count plus
    /// 4 per card, and 1 for the marker. With all strings empty and no cards this gives 43; three
    /// cards make it 55. Because of the marker byte, the result is one more than
    /// SaveWithoutOptional writes.
    /// </summary>
    public int GetLength()
    {
        int iLen = 0;

        iLen += 4;	// string length
        iLen += StreamHelper.defaultEncoder_.GetByteCount(strGameId) + 0;
        iLen += 4;
        iLen += 4;
        iLen += 4;
        iLen += 4;	// string length
        iLen += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId) + 0;
        iLen += 4;	// string length
        iLen += StreamHelper.defaultEncoder_.GetByteCount(strNickname) + 0;
        iLen += 4;	// string length
        iLen += StreamHelper.defaultEncoder_.GetByteCount(strPrizeMoney) + 0;
        iLen += 4;
        iLen += lstCardId.Count * 4;
        iLen += 4;	// string length
        iLen += StreamHelper.defaultEncoder_.GetByteCount(strTableId) + 0;
        iLen += 4;	// string length
        iLen += StreamHelper.defaultEncoder_.GetByteCount(strServerIp) + 0;
        iLen += 2;
        iLen += 1;	// optional marker 2

        return iLen;
    }

    /// <summary>
    /// Writes each field in declaration order, the card list as its count followed by each id, and
    /// ends with a zero marker. Returns true whenever it finishes.
    /// </summary>
    public bool Save(BinaryWriter stream)
    {
        StreamHelper.Save(stream, strGameId);
        StreamHelper.Save(stream, nChannelCode);
        StreamHelper.Save(stream, nRoomId);
        StreamHelper.Save(stream, nType);
        StreamHelper.Save(stream, strPlayerId);
        StreamHelper.Save(stream, strNickname);
        StreamHelper.Save(stream, strPrizeMoney);
        // The count goes out as an int ahead of the ids so Load knows how many uint values to read
        // back.
        StreamHelper.Save(stream, lstCardId.Count);
        for (int i = 0; i < lstCardId.Count; ++i)
        {
            StreamHelper.Save(stream, lstCardId[i]);
        }
        StreamHelper.Save(stream, strTableId);
        StreamHelper.Save(stream, strServerIp);
        StreamHelper.Save(stream, sServerPort);

        // Zero makes Load's optional loop run no iterations.
        byte mark = 0;
        StreamHelper.Save(stream, mark);

        return true;
    }

    /// <summary>
    /// Same layout as Save without the trailing marker byte. Pair it with LoadWithoutOptional,
    /// because Load would read whatever follows as the marker.
    /// </summary>
    public bool SaveWithoutOptional(BinaryWriter stream)
    {
        StreamHelper.Save(stream, strGameId);
        StreamHelper.Save(stream, nChannelCode);
        StreamHelper.Save(stream, nRoomId);
        StreamHelper.Save(stream, nType);
        StreamHelper.Save(stream, strPlayerId);
        StreamHelper.Save(stream, strNickname);
        StreamHelper.Save(stream, strPrizeMoney);
        StreamHelper.Save(stream, lstCardId.Count);
        for (int i = 0; i < lstCardId.Count; ++i)
        {
            StreamHelper.Save(stream, lstCardId[i]);
        }
        StreamHelper.Save(stream, strTableId);
        StreamHelper.Save(stream, strServerIp);
        StreamHelper.Save(stream, sServerPort);

        return true;
    }

    /// <summary>
    /// Reads the fields in the order Save wrote them and returns false at the first one that cannot
    /// be read, leaving earlier fields already set. Card ids are appended to lstCardId, so clear a
    /// reused instance first or it keeps the previous cards.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
        if (!StreamHelper.Load(stream, out strGameId, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out nChannelCode, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out nType, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out strNickname, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out strPrizeMoney, bRequareByteOrder))
            return false;
        int collection_lstCardId_count = 0;
        if (!StreamHelper.Load(stream, out collection_lstCardId_count, bRequareByteOrder))
            return false;
		// A count of zero or less reads no ids.
		for (int i=0; i<collection_lstCardId_count; ++i)
        {
            uint data_lstCardId;
            if (!StreamHelper.Load(stream, out data_lstCardId, bRequareByteOrder))
                return false;
            lstCardId.Add(data_lstCardId);
        }
        if (!StreamHelper.Load(stream, out strTableId, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out strServerIp, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out sServerPort, bRequareByteOrder))
            return false;

        // optional parts except 2
        byte mark;
        // The marker counts the optional entries that follow; this message defines none, so each
        // entry is read only to be skipped.
        if (!StreamHelper.Load(stream, out mark, bRequareByteOrder))
            return false;
        // A tag whose wire type matches none of the branches below consumes only the tag itself.
        for (uint i = 0; i < mark; ++i)
        {
            ushort tag;
            if (!StreamHelper.Load(stream, out tag, bRequareByteOrder))
                return false;
            // The low three bits of the tag select the wire type, for example tag 0x002A gives 2;
            // the rest of the tag is not used here.
            ushort wireType = (ushort)(tag & 0x0007);
            // non primitive type
            if (wireType == ((int)WireType.WT_VARINT))
            {
                StreamHelper.Skip(stream, 1);
            }
            else if (wireType == ((int)WireType.WT_FIXED16))
            {
                StreamHelper.Skip(stream, 2);
            }
            else if (wireType == ((int)WireType.WT_FIXED32))
            {
                StreamHelper.Skip(stream, 4);
            }
            else if (wireType == ((int)WireType.WT_FIXED64))
            {
                StreamHelper.Skip(stream, 8);
            }
            else if (wireType == ((int)WireType.WT_LENGTH_DELIMITED))
            {
                // Length-delimited entries carry an int length ahead of their payload, and that
                // many bytes are skipped.
                int length;
                if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
                    return false;
                StreamHelper.Skip(stream, length);
            }
        }
        return true;
    }

    /// <summary>
    /// Mirror of Load for streams written by SaveWithoutOptional. It stops after the port and reads
    /// no marker, so given Save output it leaves the marker byte unread.
    /// </summary>
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
    {
        if (!StreamHelper.Load(stream, out strGameId, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out nChannelCode, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out nType, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out strNickname, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out strPrizeMoney, bRequareByteOrder))
            return false;
        int collection_lstCardId_count = 0;
        if (!StreamHelper.Load(stream, out collection_lstCardId_count, bRequareByteOrder))
            return false;
		for (int i=0; i<collection_lstCardId_count; ++i)
        {
            uint data_lstCardId;
            if (!StreamHelper.Load(stream, out data_lstCardId, bRequareByteOrder))
                return false;
            lstCardId.Add(data_lstCardId);
        }
        if (!StreamHelper.Load(stream, out strTableId, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out strServerIp, bRequareByteOrder))
            return false;
        if (!StreamHelper.Load(stream, out sServerPort, bRequareByteOrder))
            return false;
        return true;
    }

    /// <summary>
    /// Builds a JSON object through SaveJSON. The "{}" fallback applies only if SaveJSON returns
    /// false, which it never does here.
    /// </summary>
    public override string ToString()
    {
        JsonObjectCollection Json_root = new JsonObjectCollection();
        if (!SaveJSON(Json_root)) { return "{}"; }
        return Json_root.ToString();
    }

    /// <summary>
    /// Adds one named value per field, keyed by the field name, and writes the cards as a JSON
    /// array named lstCardId. strPrizeMoney stays a string value.
    /// </summary>
    public bool SaveJSON(JsonObjectCollection Json_root)
    {
        Json_root.Add(new JsonStringValue("strGameId", strGameId));
        Json_root.Add(new JsonNumericValue("nChannelCode", nChannelCode));
        Json_root.Add(new JsonNumericValue("nRoomId", nRoomId));
        Json_root.Add(new JsonNumericValue("nType", nType));
        Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
        Json_root.Add(new JsonStringValue("strNickname", strNickname));
        Json_root.Add(new JsonStringValue("strPrizeMoney", strPrizeMoney));
        JsonArrayCollection collection_lstCardId = new JsonArrayCollection("lstCardId");
        for (int i = 0; i < lstCardId.Count; ++i)
        {
            collection_lstCardId.Add(new JsonNumericValue(lstCardId[i]));
        }
        Json_root.Add(collection_lstCardId);
        Json_root.Add(new JsonStringValue("strTableId", strTableId));
        Json_root.Add(new JsonStringValue("strServerIp", strServerIp));
        Json_root.Add(new JsonNumericValue("sServerPort", sServerPort));
        return true;
    }
}


} // namespace Telsavex.Quatano.FBCommon.Lobby
