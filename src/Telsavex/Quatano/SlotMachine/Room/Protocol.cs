/*
 * Defines two spin-answer messages for a slot machine room, each carrying a result code, a player
 * id, bet settings, reel stop positions, nested spin data and a list of item records. Each class
 * writes itself to a BinaryWriter and reads itself back from a BinaryReader through StreamHelper,
 * field by field in one fixed order, so Save and Load must keep that order in step. GetLength
 * predicts the byte size that Save produces. Save writes a one-byte trailer that counts optional
 * fields, and Load reads that trailer and skips any fields it announces. The WithoutOptional
 * variants leave the trailer out, and SaveJSON builds a readable JSON view that ToString returns.
 */
using System.Collections.Generic;
using System.Net.Json;

namespace Telsavex.Quatano.SlotMachine.Room
{
/// <summary>
/// Spin answer that, besides the common fields, carries jackpot type, jackpot prize, a bell count
/// and a jackpot-mode flag. Its stop positions are single bytes.
/// </summary>
public class StartSpin_Ans_BellClassic : IDarMsg
{
    public int eResult;
    public string strPlayerId;
    /// <summary>
    /// Each stop position is one byte here, so GetLength counts one byte per entry. The BlackPearl
    /// message uses uint entries instead.
    /// </summary>
    public List<byte> lstStopPosition = new List<byte>();
    public ushort nBetLineCount;
    public long llBetPerLine;
    /// <summary>
    /// Nested object that serializes itself. Its own Save, Load, GetLength and SaveJSON are called
    /// at a fixed point in this message's field order.
    /// </summary>
    public _SpinResult clSpinResult = new _SpinResult();
    public List<Telsavex.Quatano.FBCommon.Room._ItemInfo> lstUsingItem = new List<Telsavex.Quatano.FBCommon.Room._ItemInfo>();
    /// <summary>
    /// Written to the stream and to JSON as its int value, and read back by casting the loaded int.
    /// </summary>
    public Telsavex.Quatano.SlotMachine.Jackpot.Type eJackpotType;
    public long llJackpotPrize;
    public ushort nCurBellCount;
    public bool bIsJackpotMode;

    /// <summary>
    /// Init resets only the scalar fields and the stop list. In a newly built object the nested
    /// spin result and the item list are still empty, so nothing more needs resetting here.
    /// </summary>
    public StartSpin_Ans_BellClassic() { Init(); }

    /// <summary>
    /// Public static field rather than a constant. GetMessageId returns whatever value it holds at
    /// call time.
    /// </summary>
    public static uint msgid_ = 310138303;
    public uint GetMessageId() { return msgid_;  }

    static public string msgname_ = "SlotMachine::Room::StartSpin_Ans_BellClassic";
    public string GetMessageName() { return msgname_;  }

    public void Init()
    {
        eResult = 0;
        strPlayerId = string.Empty;
        nBetLineCount = 0;
        llBetPerLine = 0;
        eJackpotType = Telsavex.Quatano.SlotMachine.Jackpot.Type.NONE;
        llJackpotPrize = 0;
        nCurBellCount = 0;
        bIsJackpotMode = false;
        lstStopPosition.Clear();
    }

    /// <summary>
    /// Unlike Init, Clear also empties clSpinResult and lstUsingItem. Call it before reusing an
    /// instance for another Load, because Load appends to both lists instead of replacing them.
    /// </summary>
    public void Clear()
    {
        eResult = 0;
        strPlayerId = string.Empty;
        nBetLineCount = 0;
        llBetPerLine = 0;
        eJackpotType = Telsavex.Quatano.SlotMachine.Jackpot.Type.NONE;
        llJackpotPrize = 0;
        nCurBellCount = 0;
        bIsJackpotMode = false;
        lstStopPosition.Clear();
        clSpinResult.Clear();
        lstUsingItem.Clear();
    }

    /// <summary>
    /// Returns a blank object of the same concrete type, so code holding only an IDarMsg can create
    /// a fresh one to load into.
    /// </summary>
    public IDarMsg NewInstance()
    {
        return new StartSpin_Ans_BellClassic();
    }

    /// <summary>
    /// Sums the byte size of every field in Save order, including the one-byte optional-field
    /// trailer, so it matches Save rather than SaveWithoutOptional. With an empty player id, no
    /// stops and no items it gives 42 bytes plus clSpinResult.GetLength(): 4+4+2+8+4+8+2+1+4+4+1.
    /// </summary>
    public int GetLength()
    {
        int nLength = 0;
        nLength += sizeof(int);            // eResult
        nLength += sizeof(uint);           // strPlayerId length
        // Counts the encoded byte length of the string, not its character count, so a non-ASCII id
        // can add more bytes than it has characters.
        nLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);   // strPlayerId
        nLength += sizeof(ushort);         // nBetLineCount
        nLength += sizeof(long);           // llBetPerLine
        nLength += sizeof(int);            // eJackpotType
        nLength += sizeof(long);           // llJackpotPrize
        nLength += sizeof(ushort);         // nCurBellCount
        nLength += sizeof(bool);           // bIsJackpotMode
        nLength += sizeof(uint);           // lstStopPosition length
        // Each byte entry adds exactly one to the size: five stops add 5.
        nLength += lstStopPosition.Count;  // lstStopPosition
        nLength += clSpinResult.GetLength();  // clSpinResult
        nLength += sizeof(int);              // lstUsingItem length
        for (int i = 0; i < lstUsingItem.Count; i++)
            nLength += lstUsingItem[i].GetLength();   // lstUsingItem
        // Counts the optional-field count byte that Save writes last.
        nLength += sizeof(byte); // element option count
        return nLength;
    }

    /// <summary>
    /// Writes the fields in the same order Load reads them, then appends an optional-field count of
    /// zero. It returns false only when a nested Save fails, and then stops at once, so the stream
    /// is left partly written. The results of the StreamHelper primitive writes are not checked.
    /// </summary>
    public bool Save(System.IO.BinaryWriter stream)
    {
        StreamHelper.Save(stream, eResult);           // eResult
        StreamHelper.Save(stream, strPlayerId);       // strPlayerId
        StreamHelper.Save(stream, nBetLineCount);     // nBetLineCount
        StreamHelper.Save(stream, llBetPerLine);      // llBetPerLine
        // The enum goes through an int local so that exactly one int-sized value reaches the
        // stream, and Load reads it back the same way.
        int iJackpotType = (int)eJackpotType;
        StreamHelper.Save(stream, iJackpotType);      // eJackpotType
        StreamHelper.Save(stream, llJackpotPrize);    // llJackpotPrize
        StreamHelper.Save(stream, nCurBellCount);     // nCurBellCount
        StreamHelper.Save(stream, bIsJackpotMode);    // bIsJackpotMode
        // The count is written as an int before the entries, and Load reads that int to know how
        // many single bytes follow.
        StreamHelper.Save(stream, (int)lstStopPosition.Count); // lstStopPosition length
        for (int i = 0; i < lstStopPosition.Count; i++)
            StreamHelper.Save(stream, lstStopPosition[i]);     // lstStopPosition
        if (!clSpinResult.Save(stream))
            return false;                  // clSpinResult
        int count = lstUsingItem.Count;
        StreamHelper.Save(stream, count);  // lstUsingItem length
        for (int i = 0; i < count; i++)
            if (!lstUsingItem[i].Save(stream))
                return false;
        // No optional fields are ever emitted. Readers using Load still expect this byte, and on
        // reading zero they skip nothing.
        byte count_of_optional_fields = 0;
        StreamHelper.Save(stream, count_of_optional_fields);
        return true;
    }
    /// <summary>
    /// Same layout as Save but without the trailing optional-field count. Its output must be read
    /// with LoadWithoutOptional; Load would try to read one byte beyond it.
    /// </summary>
    public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
    {
        StreamHelper.Save(stream, eResult);           // eResult
        StreamHelper.Save(stream, strPlayerId);       // strPlayerId
        StreamHelper.Save(stream, nBetLineCount);     // nBetLineCount
        StreamHelper.Save(stream, llBetPerLine);      // llBetPerLine
        int iJackpotType = (int)eJackpotType;
        StreamHelper.Save(stream, iJackpotType);      // eJackpotType
        StreamHelper.Save(stream, llJackpotPrize);    // llJackpotPrize
        StreamHelper.Save(stream, nCurBellCount);     // nCurBellCount
        StreamHelper.Save(stream, bIsJackpotMode);    // bIsJackpotMode
        StreamHelper.Save(stream, (int)lstStopPosition.Count); // lstStopPosition length
        for (int i = 0; i < lstStopPosition.Count; i++)
            StreamHelper.Save(stream, lstStopPosition[i]);     // lstStopPosition
        if (!clSpinResult.Save(stream))
            return false;                  // clSpinResult
        int count = lstUsingItem.Count;
        StreamHelper.Save(stream, count);  // lstUsingItem length
        for (int i = 0; i < count; i++)
            if (!lstUsingItem[i].Save(stream))
                return false;

        return true;
    }

    /// <summary>
    /// Reads the fields in Save order and returns false at the first read that fails. Fields and
    /// list entries read before the failure stay assigned, so the object can be left half filled.
    /// bRequareByteOrder is passed unchanged to every read, including the nested Loads.
    /// </summary>
    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        if (!StreamHelper.Load(stream, out this.eResult, bRequareByteOrder)) // eResult
            return false;
        if (!StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder)) // strPlayerId
            return false;
        if (!StreamHelper.Load(stream, out this.nBetLineCount, bRequareByteOrder)) // nBetLineCount
            return false;
        if (!StreamHelper.Load(stream, out this.llBetPerLine, bRequareByteOrder)) // llBetPerLine
            return false;

        int iJackpotType;
        if (!StreamHelper.Load(stream, out iJackpotType, bRequareByteOrder))// eJackpotType
            return false;
        // The cast accepts any int read from the stream, including values with no named member in
        // Jackpot.Type.
        this.eJackpotType = (Telsavex.Quatano.SlotMachine.Jackpot.Type)iJackpotType;

        if (!StreamHelper.Load(stream, out this.llJackpotPrize, bRequareByteOrder)) // llJackpotPrize
            return false;
        if (!StreamHelper.Load(stream, out this.nCurBellCount, bRequareByteOrder)) // nCurBellCount
            return false;
        if (!StreamHelper.Load(stream, out this.bIsJackpotMode, bRequareByteOrder)) // bIsJackpotMode
            return false;
        // This count decides how many single-byte reads follow. If the count read is zero or
        // negative, the loop does not run.
        int nStopPositionCount;
        if (!StreamHelper.Load(stream, out nStopPositionCount, bRequareByteOrder)) // lstStopPosition length
            return false;
        for (int i = 0; i < nStopPositionCount; i++)
        {
            byte clStopPosition;
            if (!StreamHelper.Load(stream, out clStopPosition, bRequareByteOrder)) // lstStopPosition
                return false;
            // Appends to the list without clearing it first, so loading into a used instance adds
            // to the entries already there.
            this.lstStopPosition.Add(clStopPosition);
        }
        // The nested object consumes its own bytes, and the reading below continues right after
        // them.
        if (!this.clSpinResult.Load(stream, bRequareByteOrder)) // clSpinResult
            return false;
        int count;
        if (!StreamHelper.Load(stream, out count, bRequareByteOrder)) // lstUsingItem length
            return false;
        for (int i = 0; i < count; i++)
        {
            Telsavex.Quatano.FBCommon.Room._ItemInfo elem2 = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
            if (!elem2.Load(stream, bRequareByteOrder))
                return false;
            lstUsingItem.Add(elem2);
        }
        // Reads the trailer that Save writes. Data produced by SaveWithoutOptional lacks this
        // byte, so reading it there would run past the message.
        byte nOptionalFieldCount;
        if (!StreamHelper.Load(stream, out nOptionalFieldCount, bRequareByteOrder)) // element option count
            return false;
        // Each announced optional field is skipped, not stored. Its header and payload are
        // consumed so that the stream stays aligned for whatever follows.
        for (uint i = 0; i < nOptionalFieldCount; i++)
        {
            ushort nHeader;
            if (!StreamHelper.Load(stream, out nHeader, bRequareByteOrder)) // element id/type
                return false;
            // The low three bits of the header choose the payload size. For example, a header of
            // 0x13 gives type 3, and 8 bytes are skipped.
            ushort nType = (ushort)(nHeader & (uint)0x7);
            // Types 0 to 3 skip fixed sizes of 1, 2, 4 and 8 bytes. Type 4 reads an int length and
            // skips that many bytes. Types 5 to 7 skip no payload bytes.
            if (nType == 0) { StreamHelper.Skip(stream, 1); }
            else if (nType == 1) { StreamHelper.Skip(stream, 2); }
            else if (nType == 2) { StreamHelper.Skip(stream, 4); }
            else if (nType == 3) { StreamHelper.Skip(stream, 8); }
            else if (nType == 4)
            {
                // For type 4 the payload length comes from the stream itself, so the prefix must
                // be read before skipping.
                int length;
                if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
                    return false;
                StreamHelper.Skip(stream, length);
            }
        }
        // Reaching this point means every required field and every announced optional field has
        // been consumed.
        return true;
    }
    /// <summary>
    /// Counterpart of SaveWithoutOptional: the same reads as Load, stopping after the item list and
    /// reading no trailer byte.
    /// </summary>
    public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        if (!StreamHelper.Load(stream, out this.eResult, bRequareByteOrder)) // eResult
            return false;
        if (!StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder)) // strPlayerId
            return false;
        if (!StreamHelper.Load(stream, out this.nBetLineCount, bRequareByteOrder)) // nBetLineCount
            return false;
        if (!StreamHelper.Load(stream, out this.llBetPerLine, bRequareByteOrder)) // llBetPerLine
            return false;

        int iJackpotType;
        if (!StreamHelper.Load(stream, out iJackpotType, bRequareByteOrder))// eJackpotType
            return false;
        this.eJackpotType = (Telsavex.Quatano.SlotMachine.Jackpot.Type)iJackpotType;

        if (!StreamHelper.Load(stream, out this.llJackpotPrize, bRequareByteOrder)) // llJackpotPrize
            return false;
        if (!StreamHelper.Load(stream, out this.nCurBellCount, bRequareByteOrder)) // nCurBellCount
            return false;
        if (!StreamHelper.Load(stream, out this.bIsJackpotMode, bRequareByteOrder)) // bIsJackpotMode
            return false;
        int nStopPositionCount;
        if (!StreamHelper.Load(stream, out nStopPositionCount, bRequareByteOrder)) // lstStopPosition length
            return false;
        for (int i = 0; i < nStopPositionCount; i++)
        {
            byte clStopPosition;
            if (!StreamHelper.Load(stream, out clStopPosition, bRequareByteOrder)) // lstStopPosition
                return false;
            this.lstStopPosition.Add(clStopPosition);
        }
        if (!this.clSpinResult.Load(stream, bRequareByteOrder)) // clSpinResult
            return false;
        int count;
        if (!StreamHelper.Load(stream, out count, bRequareByteOrder)) // lstUsingItem length
            return false;
        for (int i = 0; i < count; i++)
        {
            Telsavex.Quatano.FBCommon.Room._ItemInfo elem2 = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
            if (!elem2.Load(stream, bRequareByteOrder))
                return false;
            lstUsingItem.Add(elem2);
        }
        return true;
    }
    /// <summary>
    /// Returns the JSON text, or "{}" when any nested SaveJSON reports failure. In that case the
    /// partly built collection is discarded.
    /// </summary>
    public override string ToString()
    {
        JsonObjectCollection Json_root = new JsonObjectCollection();
        if (!SaveJSON(Json_root))
            return "{}";
        return Json_root.ToString();
    }

    /// <summary>
    /// Adds each field under its own name to the given collection. Nested objects are filled into
    /// their own named collections first and attached only after their SaveJSON succeeds, so a
    /// failure returns false before that entry is added.
    /// </summary>
    public bool SaveJSON(JsonObjectCollection Json_root)
    {
        Json_root.Add(new JsonNumericValue("eResult", eResult));
        Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
        Json_root.Add(new JsonNumericValue("nBetLineCount", nBetLineCount));
        // The 64-bit bet and prize values are written as decimal strings, not JSON numbers.
        Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString()));
        Json_root.Add(new JsonNumericValue("eJackpotType", (int)eJackpotType));
        Json_root.Add(new JsonStringValue("llJackpotPrize", llJackpotPrize.ToString()));
        Json_root.Add(new JsonNumericValue("nCurBellCount", nCurBellCount));
        Json_root.Add(new JsonBooleanValue("bIsJackpotMode", bIsJackpotMode));

        {
            JsonArrayCollection Json_lstStopPosition = new JsonArrayCollection("lstStopPosition");
            for (int i = 0; i < lstStopPosition.Count; i++)
            {
                // Stop positions appear here as strings, for example "7", while the BlackPearl
                // message writes numbers.
                Json_lstStopPosition.Add(new JsonStringValue(lstStopPosition[i].ToString()));
            }
            Json_root.Add(Json_lstStopPosition);
        }
        {
            JsonObjectCollection Json_clSpinResult = new JsonObjectCollection("clSpinResult");
            // The nested object writes its fields into its own named collection, which then
            // becomes one entry of the root.
            if (!clSpinResult.SaveJSON(Json_clSpinResult))
                return false;
            Json_root.Add(Json_clSpinResult);
        }
        {
            JsonArrayCollection Json_lstUsingItem = new JsonArrayCollection("lstUsingItem");
            for (int i = 0; i < lstUsingItem.Count; i++)
            {
                // Each item gets an unnamed object inside the lstUsingItem array.
                JsonObjectCollection Json_lstUsingItem_elem = new JsonObjectCollection();
                if (!lstUsingItem[i].SaveJSON(Json_lstUsingItem_elem))
                    return false;
                Json_lstUsingItem.Add(Json_lstUsingItem_elem);
            }
            Json_root.Add(Json_lstUsingItem);
        }
        return true;
    }
};

/// <summary>
/// Spin answer that adds a multiplier payout object and bonus game data to the common fields and
/// uses uint stop positions. It has no jackpot fields.
/// </summary>
public class StartSpin_Ans_BlackPearl : IDarMsg
{
    public int eResult;
    public string strPlayerId;
    /// <summary>
    /// Each stop is a uint, so GetLength adds four bytes per entry.
    /// </summary>
    public List<uint> lstStopPosition = new List<uint>();
    public ushort nBetLineCount;
    public long llBetPerLine;
    public _BlackPearlMultiplierTotalPayoutInfo clMultiplierPayoutInfo = new _BlackPearlMultiplierTotalPayoutInfo();
    public _SpinResult clSpinResult = new _SpinResult();
    public _BonusGameInfo clBonusGameInfo = new _BonusGameInfo();
    public List<Telsavex.Quatano.FBCommon.Room._ItemInfo> lstUsingItem = new List<Telsavex.Quatano.FBCommon.Room._ItemInfo>();

    /// <summary>
    /// Init resets only the scalars and the stop list. Clear also empties the three nested objects
    /// and the item list.
    /// </summary>
    public StartSpin_Ans_BlackPearl() { Init(); }

    public static uint msgid_ = 1621723274;
    public uint GetMessageId() { return msgid_;  }

    static public string msgname_ = "SlotMachine::Room::StartSpin_Ans_BlackPearl";
    public string GetMessageName() { return msgname_;  }

    /// <summary>
    /// Sets scalars to zero or empty and clears the stop list. The nested objects keep the state
    /// they were built with.
    /// </summary>
    public void Init()
    {
        eResult = 0;
        strPlayerId = string.Empty;
        nBetLineCount = 0;
        llBetPerLine = 0;
        lstStopPosition.Clear();
    }

    /// <summary>
    /// Resets every field, including the nested objects and the item list. Use it before reusing an
    /// instance for Load, because Load appends to both lists.
    /// </summary>
    public void Clear()
    {
        eResult = 0;
        strPlayerId = string.Empty;
        nBetLineCount = 0;
        llBetPerLine = 0;
        lstStopPosition.Clear();
        clMultiplierPayoutInfo.Clear();
        clSpinResult.Clear();
        clBonusGameInfo.Clear();
        lstUsingItem.Clear();
    }

    public IDarMsg NewInstance()
    {
        return new StartSpin_Ans_BlackPearl();
    }

    /// <summary>
    /// Mirrors Save's layout, including the trailer byte. With an empty player id, no stops and no
    /// items it gives 27 bytes plus the three nested lengths: 4+4+2+8+4+4+1.
    /// </summary>
    public int GetLength()
    {
        int nLength = 0;
        nLength += sizeof(int);                                                 // eResult
        nLength += sizeof(uint);                                                // strPlayerId length
        nLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);       // strPlayerId
        nLength += sizeof(ushort);                                              // nBetLineCount
        nLength += sizeof(long);                                                // llBetPerLine
        nLength += sizeof(int);                                                 // lstStopPosition length
        // Four bytes per uint entry, so five stops add 20 bytes.
        nLength += lstStopPosition.Count * sizeof(uint);                        // lstStopPosition
        nLength += clMultiplierPayoutInfo.GetLength();                          // clMultiplierPayoutInfo
        nLength += clSpinResult.GetLength();                                    // clSpinResult
        nLength += clBonusGameInfo.GetLength();                                 // clBonusGameInfo
        nLength += sizeof(int);                                                 // lstUsingItem length
        for (int i = 0; i < lstUsingItem.Count; i++)
            nLength += lstUsingItem[i].GetLength();    // lstUsingItem
        // Counts the optional-field count byte written at the end of Save.
        nLength += sizeof(byte);   // element option count
        return nLength;
    }

    /// <summary>
    /// Field order is eResult, player id, line count, bet per line, stops, multiplier info, spin
    /// result, bonus info, items, then a zero trailer. Load depends on exactly this order, and any
    /// nested Save failure returns false right away.
    /// </summary>
    public bool Save(System.IO.BinaryWriter stream)
    {
        StreamHelper.Save(stream, eResult);           // eResult
        StreamHelper.Save(stream, strPlayerId);       // strPlayerId
        StreamHelper.Save(stream, nBetLineCount);     // nBetLineCount
        StreamHelper.Save(stream, llBetPerLine);      // llBetPerLine
        // The stop count is written as an int before the uint entries, and Load reads it back as
        // an int.
        StreamHelper.Save(stream, (int)lstStopPosition.Count);  // lstStopPosition length
        for (int i = 0; i < lstStopPosition.Count; i++)
            StreamHelper.Save(stream, lstStopPosition[i]);     // lstStopPosition
        // The three nested objects are written in this order, multiplier info, spin result, bonus
        // info, and Load reads them in the same order.
        if (!clMultiplierPayoutInfo.Save(stream))
            return false;                  // clMultiplierPayoutInfo
        if (!clSpinResult.Save(stream))
            return false;                  // clSpinResult
        if (!clBonusGameInfo.Save(stream))
            return false;                  // clBonusGameInfo
        int count = lstUsingItem.Count;
        StreamHelper.Save(stream, count);  // lstUsingItem length
        for(int i = 0; i < count; i++)
            if (!lstUsingItem[i].Save(stream))
                return false;                 

        // A zero count tells Load there are no optional fields to skip.
        byte count_of_optional_fields = 0;
        StreamHelper.Save(stream, count_of_optional_fields);
        return true;
    }
    /// <summary>
    /// Omits the trailer byte and is meant to be paired with LoadWithoutOptional.
    /// </summary>
    public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
    {
        StreamHelper.Save(stream, eResult);           // eResult
        StreamHelper.Save(stream, strPlayerId);       // strPlayerId
        StreamHelper.Save(stream, nBetLineCount);     // nBetLineCount
        StreamHelper.Save(stream, llBetPerLine);      // llBetPerLine
        StreamHelper.Save(stream, (int)lstStopPosition.Count);  // lstStopPosition length
        for (int i = 0; i < lstStopPosition.Count; i++)
            StreamHelper.Save(stream, lstStopPosition[i]);     // lstStopPosition
        if (!clMultiplierPayoutInfo.Save(stream))
            return false;                  // clMultiplierPayoutInfo
        if (!clSpinResult.Save(stream))
            return false;                  // clSpinResult
        if (!clBonusGameInfo.Save(stream))
            return false;                  // clBonusGameInfo
        int count = lstUsingItem.Count;
        StreamHelper.Save(stream, count);  // lstUsingItem length
        for (int i = 0; i < count; i++)
            if (!lstUsingItem[i].Save(stream))
                return false;                 

        return true;
    }

    /// <summary>
    /// Same read-and-stop-on-failure pattern as the BellClassic Load, with uint stops and three
    /// nested loads. Values read before a failure remain in the object.
    /// </summary>
    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        if (!StreamHelper.Load(stream, out this.eResult, bRequareByteOrder)) // eResult
            return false;
        if (!StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder)) // strPlayerId
            return false;
        if (!StreamHelper.Load(stream, out this.nBetLineCount, bRequareByteOrder)) // nBetLineCount
            return false;
        if (!StreamHelper.Load(stream, out this.llBetPerLine, bRequareByteOrder)) // llBetPerLine
            return false;
        // Count of uint entries that follow. Zero or negative means no entries are read.
        int nStopPositionCount;
        if (!StreamHelper.Load(stream, out nStopPositionCount, bRequareByteOrder)) // lstStopPosition length
            return false;
        for (int i = 0; i < nStopPositionCount; i++)
        {
            uint clStopPosition;
            if (!StreamHelper.Load(stream, out clStopPosition, bRequareByteOrder)) // lstStopPosition
                return false;
            this.lstStopPosition.Add(clStopPosition);
        }
        // Each nested object reads its own bytes and returns false on failure, which ends this
        // Load at that point.
        if (!this.clMultiplierPayoutInfo.Load(stream, bRequareByteOrder)) // clMultiplierPayoutInfo
            return false;
        if (!this.clSpinResult.Load(stream, bRequareByteOrder)) // clSpinResult
            return false;
        if (!this.clBonusGameInfo.Load(stream, bRequareByteOrder)) // clBonusGameInfo
            return false;
        int count;
        if (!StreamHelper.Load(stream, out count, bRequareByteOrder)) // lstUsingItem length
            return false;
        for (int i = 0; i < count; i++)
        {
            Telsavex.Quatano.FBCommon.Room._ItemInfo elem2 = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
            if (!elem2.Load(stream, bRequareByteOrder))
                return false;
            lstUsingItem.Add(elem2);
        }
        // The optional-field trailer is read and skipped with the same three-bit type rule as in
        // BellClassic.
        byte nOptionalFieldCount;
        if (!StreamHelper.Load(stream, out nOptionalFieldCount, bRequareByteOrder)) // element option count
            return false;
        for (uint i = 0; i < nOptionalFieldCount; i++)
        {
            ushort nHeader;
            if (!StreamHelper.Load(stream, out nHeader, bRequareByteOrder)) // element id/type
                return false;
            // Low three bits select the payload size, for example a header of 0x0A gives type 2
            // and skips 4 bytes.
            ushort nType = (ushort)(nHeader & (uint)0x7);
            if (nType == 0) { StreamHelper.Skip(stream, 1); }
            else if (nType == 1) { StreamHelper.Skip(stream, 2); }
            else if (nType == 2) { StreamHelper.Skip(stream, 4); }
            else if (nType == 3) { StreamHelper.Skip(stream, 8); }
            else if (nType == 4)
            {
                int length;
                if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
                    return false;
                StreamHelper.Skip(stream, length);
            }
        }
        return true;
    }
    /// <summary>
    /// Reads everything Load does except the trailer, matching output from SaveWithoutOptional.
    /// </summary>
    public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
    {
        if (!StreamHelper.Load(stream, out this.eResult, bRequareByteOrder)) // eResult
            return false;
        if (!StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder)) // strPlayerId
            return false;
        if (!StreamHelper.Load(stream, out this.nBetLineCount, bRequareByteOrder)) // nBetLineCount
            return false;
        if (!StreamHelper.Load(stream, out this.llBetPerLine, bRequareByteOrder)) // llBetPerLine
            return false;
        int nStopPositionCount;
        if (!StreamHelper.Load(stream, out nStopPositionCount, bRequareByteOrder)) // lstStopPosition length
            return false;
        for (int i = 0; i < nStopPositionCount; i++)
        {
            uint clStopPosition;
            if (!StreamHelper.Load(stream, out clStopPosition, bRequareByteOrder)) // lstStopPosition
                return false;
            this.lstStopPosition.Add(clStopPosition);
        }
        if (!this.clMultiplierPayoutInfo.Load(stream, bRequareByteOrder)) // clMultiplierPayoutInfo
            return false;
        if (!this.clSpinResult.Load(stream, bRequareByteOrder)) // clSpinResult
            return false;
        if (!this.clBonusGameInfo.Load(stream, bRequareByteOrder)) // clBonusGameInfo
            return false;
        int count;
        if (!StreamHelper.Load(stream, out count, bRequareByteOrder)) // lstUsingItem length
            return false;
        for (int i = 0; i < count; i++)
        {
            Telsavex.Quatano.FBCommon.Room._ItemInfo elem2 = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
            if (!elem2.Load(stream, bRequareByteOrder))
                return false;
            lstUsingItem.Add(elem2);
        }
        return true;
    }
    /// <summary>
    /// Returns "{}" if any nested SaveJSON fails, otherwise the full JSON text.
    /// </summary>
    public override string ToString()
    {
        JsonObjectCollection Json_root = new JsonObjectCollection();
        if (!SaveJSON(Json_root))
            return "{}";
        return Json_root.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root)
    {
        Json_root.Add(new JsonNumericValue("eResult", eResult));
        Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
        Json_root.Add(new JsonNumericValue("nBetLineCount", nBetLineCount));
        // The 64-bit bet is written as a decimal string.
        Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString()));
        {
            JsonArrayCollection Json_lstStopPosition = new JsonArrayCollection("lstStopPosition");
            for (int i = 0; i < lstStopPosition.Count; i++)
            {
                // Each uint stop is widened to long and written as a JSON number, unlike the
                // string entries in BellClassic.
                Json_lstStopPosition.Add(new JsonNumericValue((long)lstStopPosition[i]));
            }
            Json_root.Add(Json_lstStopPosition);
        }
        {
            JsonObjectCollection Json_clMultiplierPayoutInfo = new JsonObjectCollection("clMultiplierPayoutInfo");
            if (!clMultiplierPayoutInfo.SaveJSON(Json_clMultiplierPayoutInfo))
                return false;
            Json_root.Add(Json_clMultiplierPayoutInfo);
        }
        {
            JsonObjectCollection Json_clSpinResult = new JsonObjectCollection("clSpinResult");
            if (!clSpinResult.SaveJSON(Json_clSpinResult))
                return false;
            Json_root.Add(Json_clSpinResult);
        }
        {
            // Bonus data is attached only after its SaveJSON succeeds, and a failure stops the
            // whole method with false.
            JsonObjectCollection Json_clBonusGameInfo = new JsonObjectCollection("clBonusGameInfo");
            if (!clBonusGameInfo.SaveJSON(Json_clBonusGameInfo))
                return false;
            Json_root.Add(Json_clBonusGameInfo);
        }
        {
            // Each item is written as an unnamed object inside the lstUsingItem array, in list
            // order.
            JsonArrayCollection Json_lstUsingItem = new JsonArrayCollection("lstUsingItem");
            for (int i = 0; i < lstUsingItem.Count; i++)
            {
                JsonObjectCollection Json_lstUsingItem_elem = new JsonObjectCollection();
                if (!lstUsingItem[i].SaveJSON(Json_lstUsingItem_elem))
                    return false;
                Json_lstUsingItem.Add(Json_lstUsingItem_elem);
            }
            Json_root.Add(Json_lstUsingItem);
        }
        return true;
    }
};

}
