/*
 * Three binary message types for in-app purchases: a purchase-item request, a purchase-item
 * response and a purchase-check response. Each class writes its fixed fields in one set order
 * through StreamHelper and the nested objects' own Save methods, then one count byte for optional
 * units. It reads those fields back in the same order and skips any optional units it finds.
 * GetLength predicts the size of the Save output, and ToString renders the same fields as JSON
 * through SaveJSON. The two response classes share one field layout and differ only in their
 * message id and name.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
/// <summary>
/// Holds a purchase-check reply: sequence key, error code, user key, receipt info and item result,
/// in that wire order.
/// </summary>
public class IOS_PurchaseCheck_Res : Telsavex.Quatano.IDarMsg
{
    public IOS_PurchaseCheck_Res()
    {
        // Field initializers have already built userKey, receiptInfo and result before this runs,
        // so Init only needs to zero the two integers.
        Init();
    }

    // Methods

    public uint GetMessageId()
    {
        // Returns the static id shared by every instance, so a dispatcher can map an id to this
        // type without an instance.
        return msgid_;
    }

    public string GetMessageName()
    {
        return msgname_;
    }

    // Methods

    public void Init()
    {
        // Resets only the scalar fields; unlike Clear, it leaves the nested objects' contents as
        // they are.
        this.seqKey = 0;
        this.errorcode = 0;
    }

    public void Clear()
    {
        // Use this rather than Init to recycle an instance, because it also empties the three
        // nested objects.
        this.seqKey = 0;
        this.errorcode = 0;
        this.userKey.Clear();
        this.receiptInfo.Clear();
        this.result.Clear();
    }

    public Telsavex.Quatano.IDarMsg NewInstance()
    {
        // Returns a fresh, empty object of the same type, so a registry holding one prototype can
        // create a new message for each incoming id.
        return new IOS_PurchaseCheck_Res();
    }

    public int GetLength()
    {
        int ret = 0;

        // Each uint counts 4 bytes, and the nested objects report their own sizes.
        ret = ret + 4; // seqKey

        ret = ret + 4; // errorcode

        ret += this.userKey.GetLength(); // userKey

        ret += this.receiptInfo.GetLength(); // receiptInfo

        ret += this.result.GetLength(); // result

        // Counts the optional-unit count byte that Save appends, so the total matches Save's
        // output but is one byte more than SaveWithoutOptional writes.
        ret++;
        return ret;
    }

    public bool Save( System.IO.BinaryWriter stream )
    {
        // The write order here must match the read order in Load and LoadWithoutOptional field for
        // field, or every later field is misread.
        StreamHelper.Save( stream, this.seqKey );

        StreamHelper.Save( stream, this.errorcode );

        // If a nested Save fails, the method returns false, and the bytes already written stay in
        // the stream.
        if (!this.userKey.Save( stream )) return false;

        if (!this.receiptInfo.Save( stream )) return false;

        if (!this.result.Save( stream )) return false;

        // A count of zero means no optional units follow, because this type defines none; Load on
        // the other side then runs its skip loop zero times.
        byte optunit_flag = 0;
        StreamHelper.Save( stream, optunit_flag );
        return true;
    }

    public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
    {
        // Writes the same bytes as Save but without the trailing count byte; only
        // LoadWithoutOptional reads this form back correctly.
        StreamHelper.Save( stream, this.seqKey );

        StreamHelper.Save( stream, this.errorcode );

        if (!this.userKey.Save( stream)) return false;

        if (!this.receiptInfo.Save( stream)) return false;

        if (!this.result.Save( stream)) return false;

        return true;
    }

    public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder )
    {
        // Stops at the first failed read and returns false, so fields read before the failure keep
        // their new values and the rest keep their old ones.
        if(!StreamHelper.Load( stream, out this.seqKey, bRequareByteOrder )) return false;

        if(!StreamHelper.Load( stream, out this.errorcode, bRequareByteOrder )) return false;

        // The byte-order flag goes unchanged to every nested Load, so all parts of the message
        // decode with the same setting.
        if(!this.userKey.Load( stream, bRequareByteOrder )) return false;

        if(!this.receiptInfo.Load( stream, bRequareByteOrder )) return false;

        if(!this.result.Load( stream, bRequareByteOrder )) return false;

        // A sender with optional units this type does not know may put a nonzero count here; each
        // of those units is read past and discarded.
        byte count = 0;
        if(!StreamHelper.Load( stream, out count, bRequareByteOrder )) return false;

        for (uint n = 0; n < count; n++)
        {
            ushort flagBuf = 0;
            if(!StreamHelper.Load( stream, out flagBuf, bRequareByteOrder )) return false;
            // The low three bits of each unit's flag give its size class, for example 0x000A & 7 =
            // 2, which skips 4 bytes; the higher bits are ignored.
            ushort ProperType = (ushort)(flagBuf & 7);
            if (ProperType == 0)
            {
                // Classes 0 to 3 are fixed-width values of 1, 2, 4 and 8 bytes.
                StreamHelper.Skip(stream, 1);
            }
            else if (ProperType == 1)
            {
                StreamHelper.Skip(stream, 2);
            }
            else if (ProperType == 2)
            {
                StreamHelper.Skip(stream, 4);
            }
            else if (ProperType == 3)
            {
                StreamHelper.Skip(stream, 8);
            }
            else if (ProperType == 4)
            {
                // Class 4 carries its own int length first, so a flag of 0x000C followed by a
                // length of 10 skips the 10 bytes after that length.
                int bufSize = 0;
                if(!StreamHelper.Load( stream, out bufSize, bRequareByteOrder )) return false;
                StreamHelper.Skip(stream, bufSize);
            }
        }

        return true;
    }

    public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder )
    {
        // Reads the fields only, leaving the stream just after result; it is the counterpart of
        // SaveWithoutOptional.
        if(!StreamHelper.Load( stream, out this.seqKey, bRequareByteOrder )) return false;

        if(!StreamHelper.Load( stream, out this.errorcode, bRequareByteOrder )) return false;

        if(!this.userKey.Load( stream, bRequareByteOrder )) return false;

        if(!this.receiptInfo.Load( stream, bRequareByteOrder )) return false;

        if(!this.result.Load( stream, bRequareByteOrder )) return false;

        return true;
    }

    public override string ToString() {
        // If any nested SaveJSON fails, the partly filled root is thrown away and an empty JSON
        // object is returned instead.
        JsonObjectCollection root = new JsonObjectCollection();
        if (!this.SaveJSON( root ))
        {
            return "{}";
        }
        return root.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root)
    {
        // The uint values are widened to long for JsonNumericValue, so the full unsigned range
        // appears without sign loss.
        Json_root.Add(new JsonNumericValue("seqKey", (long)this.seqKey));
        Json_root.Add(new JsonNumericValue("errorcode", (long)this.errorcode));
        {
            // Each nested object is written into its own named collection, which becomes one JSON
            // member of the root, for example "userKey": {...}.
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if (!this.userKey.SaveJSON(Json_userKey)) return false;
            Json_root.Add(Json_userKey);
        }

        {
            JsonObjectCollection Json_receiptInfo = new JsonObjectCollection("receiptInfo");
            if (!this.receiptInfo.SaveJSON(Json_receiptInfo)) return false;
            Json_root.Add(Json_receiptInfo);
        }

        {
            JsonObjectCollection Json_result = new JsonObjectCollection("result");
            if (!this.result.SaveJSON(Json_result)) return false;
            Json_root.Add(Json_result);
        }

        return true;
    }

    // Constants

    public static uint msgid_ = 3806418724;

    /// <summary>
    /// Matches the text GetMessageName reports for this type.
    /// </summary>
    public static string msgname_ = "CALVOBEX::CasinoStar::IOS_PurchaseCheck_Res";

    // Fields

    public uint seqKey;

    /// <summary>
    /// Written and read as a 4-byte field right after seqKey, as GetLength counts it.
    /// </summary>
    public uint errorcode;

    /// <summary>
    /// Nested objects are created at construction and never replaced here, so Clear, Save and Load
    /// can call them without null checks.
    /// </summary>
    public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

    public IOS_ReceiptInfo receiptInfo = new IOS_ReceiptInfo();

    public IOS_PurchaseItemResult result = new IOS_PurchaseItemResult();
}

/// <summary>
/// Holds the purchase request: sequence key, user key and receipt info, with no error code or
/// result.
/// </summary>
public class IOS_PurchaseItem_Req : Telsavex.Quatano.IDarMsg
{
    public IOS_PurchaseItem_Req()
    {
        Init();
    }

    // Methods

    public uint GetMessageId()
    {
        return msgid_;
    }

    public string GetMessageName()
    {
        return msgname_;
    }

    // Methods

    public void Init()
    {
        // Only seqKey is scalar here, so it is the only field zeroed.
        this.seqKey = 0;
    }

    public void Clear()
    {
        this.seqKey = 0;
        this.userKey.Clear();
        this.receiptInfo.Clear();
    }

    public Telsavex.Quatano.IDarMsg NewInstance()
    {
        return new IOS_PurchaseItem_Req();
    }

    public int GetLength()
    {
        // The total is 4 plus the two nested lengths plus 1; with a 20-byte user key and a 50-byte
        // receipt that gives 75.
        int ret = 0;

        ret = ret + 4; // seqKey

        ret += this.userKey.GetLength(); // userKey

        ret += this.receiptInfo.GetLength(); // receiptInfo

        ret++;
        return ret;
    }

    public bool Save( System.IO.BinaryWriter stream )
    {
        StreamHelper.Save( stream, this.seqKey );

        if (!this.userKey.Save( stream )) return false;

        if (!this.receiptInfo.Save( stream )) return false;

        // The zero count keeps this request's wire form in the same shape as the responses, with
        // the optional section present but empty.
        byte optunit_flag = 0;
        StreamHelper.Save( stream, optunit_flag );
        return true;
    }

    public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
    {
        StreamHelper.Save( stream, this.seqKey );

        if (!this.userKey.Save( stream)) return false;

        if (!this.receiptInfo.Save( stream)) return false;

        return true;
    }

    public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder )
    {
        // Reads seqKey, userKey and receiptInfo in Save's order, then the optional count.
        if(!StreamHelper.Load( stream, out this.seqKey, bRequareByteOrder )) return false;

        if(!this.userKey.Load( stream, bRequareByteOrder )) return false;

        if(!this.receiptInfo.Load( stream, bRequareByteOrder )) return false;

        byte count = 0;
        if(!StreamHelper.Load( stream, out count, bRequareByteOrder )) return false;

        for (uint n = 0; n < count; n++)
        {
            ushort flagBuf = 0;
            if(!StreamHelper.Load( stream, out flagBuf, bRequareByteOrder )) return false;
            // Uses the same size classes as the response loaders: 1, 2, 4 or 8 bytes, or a
            // length-prefixed block for class 4.
            ushort ProperType = (ushort)(flagBuf & 7);
            if (ProperType == 0)
            {
                StreamHelper.Skip(stream, 1);
            }
            else if (ProperType == 1)
            {
                StreamHelper.Skip(stream, 2);
            }
            else if (ProperType == 2)
            {
                StreamHelper.Skip(stream, 4);
            }
            else if (ProperType == 3)
            {
                StreamHelper.Skip(stream, 8);
            }
            else if (ProperType == 4)
            {
                // The length is read with the same byte-order flag as the other fields before the
                // block is skipped.
                int bufSize = 0;
                if(!StreamHelper.Load( stream, out bufSize, bRequareByteOrder )) return false;
                StreamHelper.Skip(stream, bufSize);
            }
        }

        return true;
    }

    public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder )
    {
        // Expects the bytes of SaveWithoutOptional; reading a full Save output this way leaves its
        // count byte unread in the stream.
        if(!StreamHelper.Load( stream, out this.seqKey, bRequareByteOrder )) return false;

        if(!this.userKey.Load( stream, bRequareByteOrder )) return false;

        if(!this.receiptInfo.Load( stream, bRequareByteOrder )) return false;

        return true;
    }

    public override string ToString() {
        JsonObjectCollection root = new JsonObjectCollection();
        if (!this.SaveJSON( root ))
        {
            return "{}";
        }
        return root.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root)
    {
        // The request has no errorcode member, so the JSON carries seqKey, userKey and receiptInfo
        // only.
        Json_root.Add(new JsonNumericValue("seqKey", (long)this.seqKey));
        {
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if (!this.userKey.SaveJSON(Json_userKey)) return false;
            Json_root.Add(Json_userKey);
        }

        {
            JsonObjectCollection Json_receiptInfo = new JsonObjectCollection("receiptInfo");
            if (!this.receiptInfo.SaveJSON(Json_receiptInfo)) return false;
            Json_root.Add(Json_receiptInfo);
        }

        return true;
    }

    // Constants

    public static uint msgid_ = 2677570618;

    /// <summary>
    /// Matches the text GetMessageName reports for this type.
    /// </summary>
    public static string msgname_ = "CALVOBEX::CasinoStar::IOS_PurchaseItem_Req";

    // Fields

    public uint seqKey;

    public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

    public IOS_ReceiptInfo receiptInfo = new IOS_ReceiptInfo();
}

/// <summary>
/// Holds the purchase-item reply; its wire layout is field for field the same as the purchase-check
/// reply, so only the message id tells them apart.
/// </summary>
public class IOS_PurchaseItem_Res : Telsavex.Quatano.IDarMsg
{
    public IOS_PurchaseItem_Res()
    {
        Init();
    }

    // Methods

    public uint GetMessageId()
    {
        return msgid_;
    }

    public string GetMessageName()
    {
        return msgname_;
    }

    // Methods

    public void Init()
    {
        this.seqKey = 0;
        this.errorcode = 0;
    }

    public void Clear()
    {
        this.seqKey = 0;
        this.errorcode = 0;
        this.userKey.Clear();
        this.receiptInfo.Clear();
        this.result.Clear();
    }

    public Telsavex.Quatano.IDarMsg NewInstance()
    {
        return new IOS_PurchaseItem_Res();
    }

    public int GetLength()
    {
        int ret = 0;

        // Two 4-byte integers come first, for example 8 bytes, followed by the three nested
        // lengths and 1 count byte.
        ret = ret + 4; // seqKey

        ret = ret + 4; // errorcode

        ret += this.userKey.GetLength(); // userKey

        ret += this.receiptInfo.GetLength(); // receiptInfo

        ret += this.result.GetLength(); // result

        ret++;
        return ret;
    }

    public bool Save( System.IO.BinaryWriter stream )
    {
        StreamHelper.Save( stream, this.seqKey );

        StreamHelper.Save( stream, this.errorcode );

        if (!this.userKey.Save( stream )) return false;

        if (!this.receiptInfo.Save( stream )) return false;

        if (!this.result.Save( stream )) return false;

        // As in the other types, the count is always zero because no optional units are defined.
        byte optunit_flag = 0;
        StreamHelper.Save( stream, optunit_flag );
        return true;
    }

    public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
    {
        StreamHelper.Save( stream, this.seqKey );

        StreamHelper.Save( stream, this.errorcode );

        if (!this.userKey.Save( stream)) return false;

        if (!this.receiptInfo.Save( stream)) return false;

        if (!this.result.Save( stream)) return false;

        return true;
    }

    public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder )
    {
        // Fields are read in the order Save writes them; a short stream makes the matching
        // StreamHelper or nested Load return false.
        if(!StreamHelper.Load( stream, out this.seqKey, bRequareByteOrder )) return false;

        if(!StreamHelper.Load( stream, out this.errorcode, bRequareByteOrder )) return false;

        if(!this.userKey.Load( stream, bRequareByteOrder )) return false;

        if(!this.receiptInfo.Load( stream, bRequareByteOrder )) return false;

        if(!this.result.Load( stream, bRequareByteOrder )) return false;

        byte count = 0;
        if(!StreamHelper.Load( stream, out count, bRequareByteOrder )) return false;

        for (uint n = 0; n < count; n++)
        {
            ushort flagBuf = 0;
            if(!StreamHelper.Load( stream, out flagBuf, bRequareByteOrder )) return false;
            // Masking with 7 keeps a value from 0 to 7 whatever the higher flag bits hold.
            ushort ProperType = (ushort)(flagBuf & 7);
            if (ProperType == 0)
            {
                StreamHelper.Skip(stream, 1);
            }
            else if (ProperType == 1)
            {
                StreamHelper.Skip(stream, 2);
            }
            else if (ProperType == 2)
            {
                StreamHelper.Skip(stream, 4);
            }
            else if (ProperType == 3)
            {
                StreamHelper.Skip(stream, 8);
            }
            else if (ProperType == 4)
            {
                // The block length comes from the sender, and Skip moves past that many bytes.
                int bufSize = 0;
                if(!StreamHelper.Load( stream, out bufSize, bRequareByteOrder )) return false;
                StreamHelper.Skip(stream, bufSize);
            }
        }

        return true;
    }

    public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder )
    {
        if(!StreamHelper.Load( stream, out this.seqKey, bRequareByteOrder )) return false;

        if(!StreamHelper.Load( stream, out this.errorcode, bRequareByteOrder )) return false;

        if(!this.userKey.Load( stream, bRequareByteOrder )) return false;

        if(!this.receiptInfo.Load( stream, bRequareByteOrder )) return false;

        if(!this.result.Load( stream, bRequareByteOrder )) return false;

        return true;
    }

    public override string ToString() {
        JsonObjectCollection root = new JsonObjectCollection();
        if (!this.SaveJSON( root ))
        {
            return "{}";
        }
        return root.ToString();
    }

    public bool SaveJSON(JsonObjectCollection Json_root)
    {
        // Field order in the JSON follows the wire order: seqKey, errorcode, then the nested
        // objects.
        Json_root.Add(new JsonNumericValue("seqKey", (long)this.seqKey));
        Json_root.Add(new JsonNumericValue("errorcode", (long)this.errorcode));
        {
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if (!this.userKey.SaveJSON(Json_userKey)) return false;
            Json_root.Add(Json_userKey);
        }

        {
            JsonObjectCollection Json_receiptInfo = new JsonObjectCollection("receiptInfo");
            if (!this.receiptInfo.SaveJSON(Json_receiptInfo)) return false;
            Json_root.Add(Json_receiptInfo);
        }

        {
            JsonObjectCollection Json_result = new JsonObjectCollection("result");
            if (!this.result.SaveJSON(Json_result)) return false;
            Json_root.Add(Json_result);
        }

        return true;
    }

    // Constants

    public static uint msgid_ = 2783201973;

    /// <summary>
    /// Matches the text GetMessageName reports for this type.
    /// </summary>
    public static string msgname_ = "CALVOBEX::CasinoStar::IOS_PurchaseItem_Res";

    // Fields

    public uint seqKey;

    public uint errorcode;

    public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

    public IOS_ReceiptInfo receiptInfo = new IOS_ReceiptInfo();

    /// <summary>
    /// Goes last in the wire layout, just before the optional count byte that Save writes.
    /// </summary>
    public IOS_PurchaseItemResult result = new IOS_PurchaseItemResult();
}
} // namespace Telsavex.Quatano.CALVOBEX.CasinoStar
