/*
 * Defines binary and JSON message classes for friend deletion, item deletion, user lookup by id
 * and free item purchase, each implementing IDarMsg. Each message carries a seqKey and a UserKey
 * plus call-specific fields, and the responses add an errorCode and sometimes a nested result
 * object. Save writes the fields in a fixed order and then a one-byte count of optional entries,
 * which is always zero. Load reads the same order and then skips any optional entries by their
 * type tag. The WithoutOptional variants omit that count byte, so data must be read with the
 * variant matching how it was written, and GetLength gives the byte size of Save's output.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    using System;
    using System.IO;
    using System.Net.Json;
    using Telsavex.Quatano.Odin.UserManager;
    using Telsavex.Quatano.CALVOBEX.CasinoStar;

    /// <summary>
    /// Response carrying seqKey, errorCode, the requesting userKey, the list of target user keys
    /// and a DeleteFriendsResult. The three nested objects are created by field initializers, so
    /// they are not null on a new instance.
    /// </summary>
    public class DeleteJallezaStarFriends_Res : IDarMsg
    {
        /// <summary>
        /// Field initializers for the nested objects run before this body, so Init only has to set
        /// the scalar defaults.
        /// </summary>
        public DeleteJallezaStarFriends_Res()
        {
            this.Init();
        }

        /// <summary>
        /// Value returned by GetMessageId. It is a public static that is not readonly, so assigning
        /// it changes the id reported by every instance of this class.
        /// </summary>
        public static UInt32 msgid_ = 889774867;
        /// <summary>
        /// Value returned by GetMessageName, written in double-colon namespace form.
        /// </summary>
        public static new String msgname_ = "ESS::CALVOBEX::CasinoStar::DeleteJallezaStarFriends_Res";
        // uint
        public UInt32 seqKey;
        // uint
        public UInt32 errorCode;
        // ::Telsavex::Quatano::Odin::UserManager::UserKey
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        // ::Telsavex::Quatano::Odin::UserManager::UserKeyList
        public Telsavex.Quatano.Odin.UserManager.UserKeyList targetUserKeyList = new Telsavex.Quatano.Odin.UserManager.UserKeyList();
        // ::Telsavex::Quatano::CALVOBEX::CasinoStar::DeleteFriendsResult
        public Telsavex.Quatano.CALVOBEX.CasinoStar.DeleteFriendsResult result = new Telsavex.Quatano.CALVOBEX.CasinoStar.DeleteFriendsResult();

        public UInt32 GetMessageId() { return DeleteJallezaStarFriends_Res.msgid_; }

        public String GetMessageName() { return DeleteJallezaStarFriends_Res.msgname_; }

        /// <summary>
        /// Resets only seqKey and errorCode. userKey, targetUserKeyList and result are left
        /// untouched, so calling Init on a used instance keeps their old contents; Clear is the
        /// full reset.
        /// </summary>
        public void Init()
        {
            this.seqKey = 0;
            this.errorCode = 0;
        }

        /// <summary>
        /// Full reset for reusing an instance: zeroes both scalars and hands each nested object to
        /// its own Clear.
        /// </summary>
        public void Clear()
        {
            this.seqKey = 0;
            this.errorCode = 0;
            this.userKey.Clear();
            this.targetUserKeyList.Clear();
            this.result.Clear();
        }

        /// <summary>
        /// Returns a new default instance of this class; none of this object's field values are
        /// carried over.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new DeleteJallezaStarFriends_Res();
        }

        /// <summary>
        /// Byte size of what Save writes: 4 for seqKey, 4 for errorCode, then each nested length,
        /// then the count byte. Example: nested lengths of 10, 6 and 5 give 4 + 4 + 10 + 6 + 5 + 1
        /// = 30. SaveWithoutOptional writes one byte less than this figure.
        /// </summary>
        public Int32 GetLength()
        {
            Int32 ret = 0;
            // uint.
            ret += sizeof( UInt32 );
            // uint.
            ret += sizeof( UInt32 );
            ret += userKey.GetLength();
            ret += targetUserKeyList.GetLength();
            ret += result.GetLength();
            // Accounts for the optional-entry count byte that Save appends and Load reads.
            ret++;
            return ret;
        }

        /// <summary>
        /// Writes seqKey, errorCode, userKey, targetUserKeyList and result in the order Load
        /// expects. If a nested Save fails it returns false at once, and bytes already written stay
        /// in the stream.
        /// </summary>
        public Boolean Save( BinaryWriter stream )
        {
            // uint.
            StreamHelper.Save( stream, this.seqKey );
            // uint.
            StreamHelper.Save( stream, this.errorCode );
            if( !this.userKey.Save( stream ) ) return false;
            if( !this.targetUserKeyList.Save( stream ) ) return false;
            if( !this.result.Save( stream ) ) return false;

            // No optional entries are defined for this message, so the count is always zero and a
            // reader's skip loop in Load runs zero times.
            Byte iOptional = 0;
            StreamHelper.Save( stream, iOptional );

            return true;
        }

        /// <summary>
        /// Same layout as Save minus the trailing count byte. Data written this way belongs with
        /// LoadWithoutOptional, because Load would try to read one more byte after result.
        /// </summary>
        public Boolean SaveWithoutOptional( BinaryWriter stream )
        {
            // uint.
            StreamHelper.Save( stream, this.seqKey );
            // uint.
            StreamHelper.Save( stream, this.errorCode );
            if( !this.userKey.Save( stream ) ) return false;
            if( !this.targetUserKeyList.Save( stream ) ) return false;
            if( !this.result.Save( stream ) ) return false;

            return true;
        }

        /// <summary>
        /// Reads the fields in Save's order straight into this instance and passes
        /// bRequareByteOrder unchanged to every read. On the first failure it returns false, and
        /// fields read before that point keep their new values.
        /// </summary>
        public Boolean Load( BinaryReader stream, Boolean bRequareByteOrder )
        {
            // uint.
            if( !StreamHelper.Load( stream, out this.seqKey, bRequareByteOrder ) ) return false;
            // uint.
            if( !StreamHelper.Load( stream, out this.errorCode, bRequareByteOrder ) ) return false;
            if( !this.userKey.Load( stream, bRequareByteOrder ) ) return false;
            if( !this.targetUserKeyList.Load( stream, bRequareByteOrder ) ) return false;
            if( !this.result.Load( stream, bRequareByteOrder ) ) return false;

            // A single byte holds the optional-entry count, so at most 255 entries can follow.
            // None are stored; each one is skipped so that a message carrying extra entries still
            // loads.
            Byte iOptional = 0;
            if( !StreamHelper.Load( stream, out iOptional, bRequareByteOrder ) ) return false;
            for( UInt32 iOptLoop = 0; iOptLoop < iOptional; ++iOptLoop )
            {
                UInt16 data = 0;
                if( !StreamHelper.Load( stream, out data, bRequareByteOrder ) ) return false;
                // The low three bits of the 16-bit header choose the skip size: 0 skips 1 byte, 1
                // skips 2, 2 skips 4, 3 skips 8, and 4 reads an Int32 length and then skips that
                // many bytes. For example, header 0x002C masks to 4 and 0x0011 masks to 1. Values
                // 5 to 7 match no branch and consume only the header.
                UInt16 iType = (UInt16)(data & 0x0007);
                if( iType == 0 )
                {
                    StreamHelper.Skip( stream, 1 );
                }
                else if( iType == 1 )
                {
                    StreamHelper.Skip( stream, 2 );
                }
                else if( iType == 2 )
                {
                    StreamHelper.Skip( stream, 4 );
                }
                else if( iType == 3 )
                {
                    StreamHelper.Skip( stream, 8 );
                }
                else if( iType == 4 )
                {
                    // For type 4 the skip size comes from the stream itself, so the next header is
                    // read right after the variable-length payload.
                    Int32 iDataLength;
                    if( !StreamHelper.Load( stream, out iDataLength, bRequareByteOrder ) ) return false;
                    StreamHelper.Skip( stream, iDataLength );
                }
            }

            return true;
        }

        /// <summary>
        /// Counterpart of SaveWithoutOptional: it stops after result and reads no count byte, so
        /// the stream is left just past the last fixed field.
        /// </summary>
        public Boolean LoadWithoutOptional( BinaryReader stream, Boolean bRequareByteOrder )
        {
            // uint.
            if( !StreamHelper.Load( stream, out this.seqKey, bRequareByteOrder ) ) return false;
            // uint.
            if( !StreamHelper.Load( stream, out this.errorCode, bRequareByteOrder ) ) return false;
            if( !this.userKey.Load( stream, bRequareByteOrder ) ) return false;
            if( !this.targetUserKeyList.Load( stream, bRequareByteOrder ) ) return false;
            if( !this.result.Load( stream, bRequareByteOrder ) ) return false;

            return true;
        }

        /// <summary>
        /// Produces JSON text through SaveJSON. If any nested SaveJSON fails, the partly filled
        /// collection is discarded and "{}" is returned.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection json = new JsonObjectCollection();
            if( !this.SaveJSON( json ) ) return "{}";
            return json.ToString();
        }

        /// <summary>
        /// Adds one entry per field. The uint fields become Int64 numbers, and each nested object
        /// becomes a named sub-collection that is filled by its own SaveJSON before being attached.
        /// It returns false on the first nested failure, and entries added before that remain in
        /// Json_root.
        /// </summary>
        public Boolean SaveJSON( JsonObjectCollection Json_root )
        {
            // uint.
            Json_root.Add( new JsonNumericValue( "seqKey", (Int64)this.seqKey ) );
            // uint.
            Json_root.Add( new JsonNumericValue( "errorCode", (Int64)this.errorCode ) );
            {
                JsonObjectCollection Json_userKey = new JsonObjectCollection( "userKey" );
                if( !this.userKey.SaveJSON( Json_userKey ) ) return false;
                Json_root.Add( Json_userKey );
            }
            {
                JsonObjectCollection Json_targetUserKeyList = new JsonObjectCollection( "targetUserKeyList" );
                if( !this.targetUserKeyList.SaveJSON( Json_targetUserKeyList ) ) return false;
                Json_root.Add( Json_targetUserKeyList );
            }
            {
                JsonObjectCollection Json_result = new JsonObjectCollection( "result" );
                if( !this.result.SaveJSON( Json_result ) ) return false;
                Json_root.Add( Json_result );
            }

            return true;
        }
    };

    /// <summary>
    /// Request naming an item by itemUniqueNo for the user in userKey. Unlike the responses it has
    /// no errorCode.
    /// </summary>
    public class DelItem_Req : IDarMsg
    {
        public DelItem_Req()
        {
            this.Init();
        }

        /// <summary>
        /// The id and name differ from DelItem_Res's pair, so request and response can be told
        /// apart by either one.
        /// </summary>
        public static UInt32 msgid_ = 3803539182;
        public static new String msgname_ = "ESS::CALVOBEX::CasinoStar::DelItem_Req";
        // uint
        public UInt32 seqKey;
        // ::Telsavex::Quatano::Odin::UserManager::UserKey
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        // sint64
        public Int64 itemUniqueNo;

        public UInt32 GetMessageId() { return DelItem_Req.msgid_; }

        public String GetMessageName() { return DelItem_Req.msgname_; }

        /// <summary>
        /// Sets seqKey and itemUniqueNo to zero. userKey keeps whatever it holds; only Clear resets
        /// it.
        /// </summary>
        public void Init()
        {
            this.seqKey = 0;
            this.itemUniqueNo = 0;
        }

        public void Clear()
        {
            this.seqKey = 0;
            this.userKey.Clear();
            this.itemUniqueNo = 0;
        }

        public IDarMsg NewInstance()
        {
            return new DelItem_Req();
        }

        /// <summary>
        /// Example: with a userKey length of 12 the size is 4 + 12 + 8 + 1 = 25, where 8 is the
        /// Int64 itemUniqueNo and 1 is the count byte.
        /// </summary>
        public Int32 GetLength()
        {
            Int32 ret = 0;
            // uint.
            ret += sizeof( UInt32 );
            ret += userKey.GetLength();
            // sint64.
            ret += sizeof( Int64 );
            ret++;
            return ret;
        }

        /// <summary>
        /// Writes seqKey, userKey, itemUniqueNo and then a zero count byte. Load and
        /// LoadWithoutOptional depend on this exact order.
        /// </summary>
        public Boolean Save( BinaryWriter stream )
        {
            // uint.
            StreamHelper.Save( stream, this.seqKey );
            if( !this.userKey.Save( stream ) ) return false;
            // sint64.
            StreamHelper.Save( stream, this.itemUniqueNo );

            Byte iOptional = 0;
            StreamHelper.Save( stream, iOptional );

            return true;
        }

        public Boolean SaveWithoutOptional( BinaryWriter stream )
        {
            // uint.
            StreamHelper.Save( stream, this.seqKey );
            if( !this.userKey.Save( stream ) ) return false;
            // sint64.
            StreamHelper.Save( stream, this.itemUniqueNo );

            return true;
        }

        /// <summary>
        /// Reads seqKey, userKey and itemUniqueNo, then the count byte. Example: a count of 2 makes
        /// the loop read two headers and skip each payload by its type before returning true.
        /// </summary>
        public Boolean Load( BinaryReader stream, Boolean bRequareByteOrder )
        {
            // uint.
            if( !StreamHelper.Load( stream, out this.seqKey, bRequareByteOrder ) ) return false;
            if( !this.userKey.Load( stream, bRequareByteOrder ) ) return false;
            // sint64.
            if( !StreamHelper.Load( stream, out this.itemUniqueNo, bRequareByteOrder ) ) return false;

            Byte iOptional = 0;
            if( !StreamHelper.Load( stream, out iOptional, bRequareByteOrder ) ) return false;
            for( UInt32 iOptLoop = 0; iOptLoop < iOptional; ++iOptLoop )
            {
                UInt16 data = 0;
                if( !StreamHelper.Load( stream, out data, bRequareByteOrder ) ) return false;
                UInt16 iType = (UInt16)(data & 0x0007);
                if( iType == 0 )
                {
                    StreamHelper.Skip( stream, 1 );
                }
                else if( iType == 1 )
                {
                    StreamHelper.Skip( stream, 2 );
                }
                else if( iType == 2 )
                {
                    StreamHelper.Skip( stream, 4 );
                }
                else if( iType == 3 )
                {
                    StreamHelper.Skip( stream, 8 );
                }
                else if( iType == 4 )
                {
                    Int32 iDataLength;
                    if( !StreamHelper.Load( stream, out iDataLength, bRequareByteOrder ) ) return false;
                    StreamHelper.Skip( stream, iDataLength );
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the three fixed fields only; use it for bytes produced by SaveWithoutOptional.
        /// </summary>
        public Boolean LoadWithoutOptional( BinaryReader stream, Boolean bRequareByteOrder )
        {
            // uint.
            if( !StreamHelper.Load( stream, out this.seqKey, bRequareByteOrder ) ) return false;
            if( !this.userKey.Load( stream, bRequareByteOrder ) ) return false;
            // sint64.
            if( !StreamHelper.Load( stream, out this.itemUniqueNo, bRequareByteOrder ) ) return false;

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection json = new JsonObjectCollection();
            if( !this.SaveJSON( json ) ) return "{}";
            return json.ToString();
        }

        /// <summary>
        /// seqKey is written as a JSON number and userKey as a nested collection.
        /// </summary>
        public Boolean SaveJSON( JsonObjectCollection Json_root )
        {
            // uint.
            Json_root.Add( new JsonNumericValue( "seqKey", (Int64)this.seqKey ) );
            {
                JsonObjectCollection Json_userKey = new JsonObjectCollection( "userKey" );
                if( !this.userKey.SaveJSON( Json_userKey ) ) return false;
                Json_root.Add( Json_userKey );
            }
            // sint64.
            Json_root.Add( new JsonStringValue( "itemUniqueNo", this.itemUniqueNo.ToString() ) );

            return true;
        }
    };

    /// <summary>
    /// Response to item deletion that echoes seqKey, userKey and itemUniqueNo alongside an
    /// errorCode. It has no nested result object.
    /// </summary>
    public class DelItem_Res : IDarMsg
    {
        public DelItem_Res()
        {
            this.Init();
        }

        public static UInt32 msgid_ = 1460873782;
        public static new String msgname_ = "ESS::CALVOBEX::CasinoStar::DelItem_Res";
        // uint
        public UInt32 seqKey;
        // uint
        public UInt32 errorCode;
        // ::Telsavex::Quatano::Odin::UserManager::UserKey
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        // sint64
        public Int64 itemUniqueNo;

        public UInt32 GetMessageId() { return DelItem_Res.msgid_; }

        public String GetMessageName() { return DelItem_Res.msgname_; }

        /// <summary>
        /// Zeroes the three scalars; userKey is reset only by Clear.
        /// </summary>
        public void Init()
        {
            this.seqKey = 0;
            this.errorCode = 0;
            this.itemUniqueNo = 0;
        }

        public void Clear()
        {
            this.seqKey = 0;
            this.errorCode = 0;
            this.userKey.Clear();
            this.itemUniqueNo = 0;
        }

        public IDarMsg NewInstance()
        {
            return new DelItem_Res();
        }

        /// <summary>
        /// Example: with a userKey length of 12 the size is 4 + 4 + 12 + 8 + 1 = 29.
        /// </summary>
        public Int32 GetLength()
        {
            Int32 ret = 0;
            // uint.
            ret += sizeof( UInt32 );
            // uint.
            ret += sizeof( UInt32 );
            ret += userKey.GetLength();
            // sint64.
            ret += sizeof( Int64 );
            ret++;
            return ret;
        }

        /// <summary>
        /// errorCode is written directly after seqKey, ahead of userKey, so these bytes do not
        /// follow DelItem_Req's field order.
        /// </summary>
        public Boolean Save( BinaryWriter stream )
        {
            // uint.
            StreamHelper.Save( stream, this.seqKey );
            // uint.
            StreamHelper.Save( stream, this.errorCode );
            if( !this.userKey.Save( stream ) ) return false;
            // sint64.
            StreamHelper.Save( stream, this.itemUniqueNo );

            Byte iOptional = 0;
            StreamHelper.Save( stream, iOptional );

            return true;
        }

        /// <summary>
        /// Same as Save without the count byte; pair it with LoadWithoutOptional.
        /// </summary>
        public Boolean SaveWithoutOptional( BinaryWriter stream )
        {
            // uint.
            StreamHelper.Save( stream, this.seqKey );
            // uint.
            StreamHelper.Save( stream, this.errorCode );
            if( !this.userKey.Save( stream ) ) return false;
            // sint64.
            StreamHelper.Save( stream, this.itemUniqueNo );

            return true;
        }

        /// <summary>
        /// Reads the fields in Save's order and then skips optional entries. A false return leaves
        /// the fields read so far overwritten.
        /// </summary>
        public Boolean Load( BinaryReader stream, Boolean bRequareByteOrder )
        {
            // uint.
            if( !StreamHelper.Load( stream, out this.seqKey, bRequareByteOrder ) ) return false;
            // uint.
            if( !StreamHelper.Load( stream, out this.errorCode, bRequareByteOrder ) ) return false;
            if( !this.userKey.Load( stream, bRequareByteOrder ) ) return false;
            // sint64.
            if( !StreamHelper.Load( stream, out this.itemUniqueNo, bRequareByteOrder ) ) return false;

            Byte iOptional = 0;
            if( !StreamHelper.Load( stream, out iOptional, bRequareByteOrder ) ) return false;
            for( UInt32 iOptLoop = 0; iOptLoop < iOptional; ++iOptLoop )
            {
                UInt16 data = 0;
                if( !StreamHelper.Load( stream, out data, bRequareByteOrder ) ) return false;
                UInt16 iType = (UInt16)(data & 0x0007);
                if( iType == 0 )
                {
                    StreamHelper.Skip( stream, 1 );
                }
                else if( iType == 1 )
                {
                    StreamHelper.Skip( stream, 2 );
                }
                else if( iType == 2 )
                {
                    StreamHelper.Skip( stream, 4 );
                }
                else if( iType == 3 )
                {
                    StreamHelper.Skip( stream, 8 );
                }
                else if( iType == 4 )
                {
                    Int32 iDataLength;
                    if( !StreamHelper.Load( stream, out iDataLength, bRequareByteOrder ) ) return false;
                    StreamHelper.Skip( stream, iDataLength );
                }
            }

            return true;
        }

        /// <summary>
        /// Stops after itemUniqueNo without reading a count byte.
        /// </summary>
        public Boolean LoadWithoutOptional( BinaryReader stream, Boolean bRequareByteOrder )
        {
            // uint.
            if( !StreamHelper.Load( stream, out this.seqKey, bRequareByteOrder ) ) return false;
            // uint.
            if( !StreamHelper.Load( stream, out this.errorCode, bRequareByteOrder ) ) return false;
            if( !this.userKey.Load( stream, bRequareByteOrder ) ) return false;
            // sint64.
            if( !StreamHelper.Load( stream, out this.itemUniqueNo, bRequareByteOrder ) ) return false;

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection json = new JsonObjectCollection();
            if( !this.SaveJSON( json ) ) return "{}";
            return json.ToString();
        }

        /// <summary>
        /// Numbers for seqKey and errorCode, a sub-collection for userKey, and text for
        /// itemUniqueNo, the same as in DelItem_Req.
        /// </summary>
        public Boolean SaveJSON( JsonObjectCollection Json_root )
        {
            // uint.
            Json_root.Add( new JsonNumericValue( "seqKey", (Int64)this.seqKey ) );
            // uint.
            Json_root.Add( new JsonNumericValue( "errorCode", (Int64)this.errorCode ) );
            {
                JsonObjectCollection Json_userKey = new JsonObjectCollection( "userKey" );
                if( !this.userKey.SaveJSON( Json_userKey ) ) return false;
                Json_root.Add( Json_userKey );
            }
            // sint64.
            Json_root.Add( new JsonStringValue( "itemUniqueNo", this.itemUniqueNo.ToString() ) );

            return true;
        }
    };

    /// <summary>
    /// Request to look up a user by the text targetUserId on behalf of userKey.
    /// </summary>
    public class FindUserByUserId_Req : IDarMsg
    {
        public FindUserByUserId_Req()
        {
            this.Init();
        }

        public static UInt32 msgid_ = 2035379139;
        public static new String msgname_ = "ESS::CALVOBEX::CasinoStar::FindUserByUserId_Req";
        // uint
        public UInt32 seqKey;
        // ::Telsavex::Quatano::Odin::UserManager::UserKey
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        // string
        public String targetUserId;

        public UInt32 GetMessageId() { return FindUserByUserId_Req.msgid_; }

        public String GetMessageName() { return FindUserByUserId_Req.msgname_; }

        /// <summary>
        /// targetUserId starts as String.Empty rather than null, so GetLength, Save and SaveJSON
        /// have a string to work on from construction onward.
        /// </summary>
        public void Init()
        {
            this.seqKey = 0;
            this.targetUserId = String.Empty;
        }

        public void Clear()
        {
            this.seqKey = 0;
            this.userKey.Clear();
            this.targetUserId = String.Empty;
        }

        public IDarMsg NewInstance()
        {
            return new FindUserByUserId_Req();
        }

        /// <summary>
        /// A string costs a 4-byte Int32 length prefix plus the byte count reported by
        /// StreamHelper.defaultEncoder_. Example: if the encoder reports 3 bytes for targetUserId,
        /// that part adds 4 + 3 = 7, for a total of 4 + userKey length + 7 + 1.
        /// </summary>
        public Int32 GetLength()
        {
            Int32 ret = 0;
            // uint.
            ret += sizeof( UInt32 );
            ret += userKey.GetLength();
            // string.
            ret += sizeof( Int32 );
            // Adds the encoded byte count, not the character count; the two differ whenever the
            // encoder uses more than one byte per character.
            ret += StreamHelper.defaultEncoder_.GetByteCount( this.targetUserId );
            ret++;
            return ret;
        }

        /// <summary>
        /// Writes seqKey, userKey and targetUserId, then a zero count byte.
        /// </summary>
        public Boolean Save( BinaryWriter stream )
        {
            // uint.
            StreamHelper.Save( stream, this.seqKey );
            if( !this.userKey.Save( stream ) ) return false;
            // string.
            StreamHelper.Save( stream, this.targetUserId );

            Byte iOptional = 0;
            StreamHelper.Save( stream, iOptional );

            return true;
        }

        public Boolean SaveWithoutOptional( BinaryWriter stream )
        {
            // uint.
            StreamHelper.Save( stream, this.seqKey );
            if( !this.userKey.Save( stream ) ) return false;
            // string.
            StreamHelper.Save( stream, this.targetUserId );

            return true;
        }

        /// <summary>
        /// Replaces targetUserId with the string read from the stream before the optional entries
        /// are skipped.
        /// </summary>
        public Boolean Load( BinaryReader stream, Boolean bRequareByteOrder )
        {
            // uint.
            if( !StreamHelper.Load( stream, out this.seqKey, bRequareByteOrder ) ) return false;
            if( !this.userKey.Load( stream, bRequareByteOrder ) ) return false;
            // string.
            if( !StreamHelper.Load( stream, out this.targetUserId, bRequareByteOrder ) ) return false;

            Byte iOptional = 0;
            if( !StreamHelper.Load( stream, out iOptional, bRequareByteOrder ) ) return false;
            for( UInt32 iOptLoop = 0; iOptLoop < iOptional; ++iOptLoop )
            {
                UInt16 data = 0;
                if( !StreamHelper.Load( stream, out data, bRequareByteOrder ) ) return false;
                UInt16 iType = (UInt16)(data & 0x0007);
                if( iType == 0 )
                {
                    StreamHelper.Skip( stream, 1 );
                }
                else if( iType == 1 )
                {
                    StreamHelper.Skip( stream, 2 );
                }
                else if( iType == 2 )
                {
                    StreamHelper.Skip( stream, 4 );
                }
                else if( iType == 3 )
                {
                    StreamHelper.Skip( stream, 8 );
                }
                else if( iType == 4 )
                {
                    Int32 iDataLength;
                    if( !StreamHelper.Load( stream, out iDataLength, bRequareByteOrder ) ) return false;
                    StreamHelper.Skip( stream, iDataLength );
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the three fixed fields only, matching SaveWithoutOptional.
        /// </summary>
        public Boolean LoadWithoutOptional( BinaryReader stream, Boolean bRequareByteOrder )
        {
            // uint.
            if( !StreamHelper.Load( stream, out this.seqKey, bRequareByteOrder ) ) return false;
            if( !this.userKey.Load( stream, bRequareByteOrder ) ) return false;
            // string.
            if( !StreamHelper.Load( stream, out this.targetUserId, bRequareByteOrder ) ) return false;

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection json = new JsonObjectCollection();
            if( !this.SaveJSON( json ) ) return "{}";
            return json.ToString();
        }

        /// <summary>
        /// targetUserId goes into the JSON as a string value without conversion.
        /// </summary>
        public Boolean SaveJSON( JsonObjectCollection Json_root )
        {
            // uint.
            Json_root.Add( new JsonNumericValue( "seqKey", (Int64)this.seqKey ) );
            {
                JsonObjectCollection Json_userKey = new JsonObjectCollection( "userKey" );
                if( !this.userKey.SaveJSON( Json_userKey ) ) return false;
                Json_root.Add( Json_userKey );
            }
            // string.
            Json_root.Add( new JsonStringValue( "targetUserId", this.targetUserId ) );

            return true;
        }
    };

    /// <summary>
    /// Response to the lookup that echoes seqKey, userKey and targetUserId with an errorCode and a
    /// nested FindUserByUserIdResult.
    /// </summary>
    public class FindUserByUserId_Res : IDarMsg
    {
        public FindUserByUserId_Res()
        {
            this.Init();
        }

        public static UInt32 msgid_ = 2049247930;
        public static new String msgname_ = "ESS::CALVOBEX::CasinoStar::FindUserByUserId_Res";
        // uint
        public UInt32 seqKey;
        // uint
        public UInt32 errorCode;
        // ::Telsavex::Quatano::Odin::UserManager::UserKey
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        // string
        public String targetUserId;
        // ::Telsavex::Quatano::CALVOBEX::CasinoStar::FindUserByUserIdResult
        public Telsavex.Quatano.CALVOBEX.CasinoStar.FindUserByUserIdResult result = new Telsavex.Quatano.CALVOBEX.CasinoStar.FindUserByUserIdResult();

        public UInt32 GetMessageId() { return FindUserByUserId_Res.msgid_; }

        public String GetMessageName() { return FindUserByUserId_Res.msgname_; }

        /// <summary>
        /// Zeroes the numbers and sets targetUserId to String.Empty. userKey and result are reset
        /// only by Clear.
        /// </summary>
        public void Init()
        {
            this.seqKey = 0;
            this.errorCode = 0;
            this.targetUserId = String.Empty;
        }

        public void Clear()
        {
            this.seqKey = 0;
            this.errorCode = 0;
            this.userKey.Clear();
            this.targetUserId = String.Empty;
            this.result.Clear();
        }

        public IDarMsg NewInstance()
        {
            return new FindUserByUserId_Res();
        }

        /// <summary>
        /// Summed in write order: seqKey, errorCode, userKey, the length-prefixed targetUserId,
        /// result, then the count byte.
        /// </summary>
        public Int32 GetLength()
        {
            Int32 ret = 0;
            // uint.
            ret += sizeof( UInt32 );
            // uint.
            ret += sizeof( UInt32 );
            ret += userKey.GetLength();
            // string.
            ret += sizeof( Int32 );
            ret += StreamHelper.defaultEncoder_.GetByteCount( this.targetUserId );
            ret += result.GetLength();
            ret++;
            return ret;
        }

        /// <summary>
        /// result is written after the variable-length targetUserId, so the string's length prefix
        /// decides where result begins in the stream.
        /// </summary>
        public Boolean Save( BinaryWriter stream )
        {
            // uint.
            StreamHelper.Save( stream, this.seqKey );
            // uint.
            StreamHelper.Save( stream, this.errorCode );
            if( !this.userKey.Save( stream ) ) return false;
            // string.
            StreamHelper.Save( stream, this.targetUserId );
            if( !this.result.Save( stream ) ) return false;

            Byte iOptional = 0;
            StreamHelper.Save( stream, iOptional );

            return true;
        }

        /// <summary>
        /// Same as Save without the trailing count byte.
        /// </summary>
        public Boolean SaveWithoutOptional( BinaryWriter stream )
        {
            // uint.
            StreamHelper.Save( stream, this.seqKey );
            // uint.
            StreamHelper.Save( stream, this.errorCode );
            if( !this.userKey.Save( stream ) ) return false;
            // string.
            StreamHelper.Save( stream, this.targetUserId );
            if( !this.result.Save( stream ) ) return false;

            return true;
        }

        /// <summary>
        /// Reads the string before result, so the length read for targetUserId fixes the position
        /// from which result.Load starts.
        /// </summary>
        public Boolean Load( BinaryReader stream, Boolean bRequareByteOrder )
        {
            // uint.
            if( !StreamHelper.Load( stream, out this.seqKey, bRequareByteOrder ) ) return false;
            // uint.
            if( !StreamHelper.Load( stream, out this.errorCode, bRequareByteOrder ) ) return false;
            if( !this.userKey.Load( stream, bRequareByteOrder ) ) return false;
            // string.
            if( !StreamHelper.Load( stream, out this.targetUserId, bRequareByteOrder ) ) return false;
            if( !this.result.Load( stream, bRequareByteOrder ) ) return false;

            Byte iOptional = 0;
            if( !StreamHelper.Load( stream, out iOptional, bRequareByteOrder ) ) return false;
            for( UInt32 iOptLoop = 0; iOptLoop < iOptional; ++iOptLoop )
            {
                UInt16 data = 0;
                if( !StreamHelper.Load( stream, out data, bRequareByteOrder ) ) return false;
                UInt16 iType = (UInt16)(data & 0x0007);
                if( iType == 0 )
                {
                    StreamHelper.Skip( stream, 1 );
                }
                else if( iType == 1 )
                {
                    StreamHelper.Skip( stream, 2 );
                }
                else if( iType == 2 )
                {
                    StreamHelper.Skip( stream, 4 );
                }
                else if( iType == 3 )
                {
                    StreamHelper.Skip( stream, 8 );
                }
                else if( iType == 4 )
                {
                    Int32 iDataLength;
                    if( !StreamHelper.Load( stream, out iDataLength, bRequareByteOrder ) ) return false;
                    StreamHelper.Skip( stream, iDataLength );
                }
            }

            return true;
        }

        /// <summary>
        /// Stops after result and reads no count byte.
        /// </summary>
        public Boolean LoadWithoutOptional( BinaryReader stream, Boolean bRequareByteOrder )
        {
            // uint.
            if( !StreamHelper.Load( stream, out this.seqKey, bRequareByteOrder ) ) return false;
            // uint.
            if( !StreamHelper.Load( stream, out this.errorCode, bRequareByteOrder ) ) return false;
            if( !this.userKey.Load( stream, bRequareByteOrder ) ) return false;
            // string.
            if( !StreamHelper.Load( stream, out this.targetUserId, bRequareByteOrder ) ) return false;
            if( !this.result.Load( stream, bRequareByteOrder ) ) return false;

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection json = new JsonObjectCollection();
            if( !this.SaveJSON( json ) ) return "{}";
            return json.ToString();
        }

        /// <summary>
        /// Builds numbers for seqKey and errorCode, sub-collections for userKey and result, and a
        /// string for targetUserId. It returns false if either nested SaveJSON fails.
        /// </summary>
        public Boolean SaveJSON( JsonObjectCollection Json_root )
        {
            // uint.
            Json_root.Add( new JsonNumericValue( "seqKey", (Int64)this.seqKey ) );
            // uint.
            Json_root.Add( new JsonNumericValue( "errorCode", (Int64)this.errorCode ) );
            {
                JsonObjectCollection Json_userKey = new JsonObjectCollection( "userKey" );
                if( !this.userKey.SaveJSON( Json_userKey ) ) return false;
                Json_root.Add( Json_userKey );
            }
            // string.
            Json_root.Add( new JsonStringValue( "targetUserId", this.targetUserId ) );
            {
                JsonObjectCollection Json_result = new JsonObjectCollection( "result" );
                if( !this.result.SaveJSON( Json_result ) ) return false;
                Json_root.Add( Json_result );
            }

            return true;
        }
    };

    /// <summary>
    /// Request carrying seqKey, userKey and a productId string. Its byte layout matches
    /// FindUserByUserId_Req field for field, with productId in targetUserId's place, but its
    /// message id and name differ.
    /// </summary>
    public class Free_PurchaseItem_Req : IDarMsg
    {
        public Free_PurchaseItem_Req()
        {
            this.Init();
        }

        public static UInt32 msgid_ = 405599010;
        public static new String msgname_ = "ESS::CALVOBEX::CasinoStar::Free_PurchaseItem_Req";
        // uint
        public UInt32 seqKey;
        // ::Telsavex::Quatano::Odin::UserManager::UserKey
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        // string
        public String productId;

        public UInt32 GetMessageId() { return Free_PurchaseItem_Req.msgid_; }

        public String GetMessageName() { return Free_PurchaseItem_Req.msgname_; }

        /// <summary>
        /// productId starts as String.Empty, and userKey is left to its field initializer.
        /// </summary>
        public void Init()
        {
            this.seqKey = 0;
            this.productId = String.Empty;
        }

        public void Clear()
        {
            this.seqKey = 0;
            this.userKey.Clear();
            this.productId = String.Empty;
        }

        public IDarMsg NewInstance()
        {
            return new Free_PurchaseItem_Req();
        }

        /// <summary>
        /// Example: if the encoder reports 0 bytes for an empty productId, the size is 4 + userKey
        /// length + 4 + 0 + 1, so the string still costs its 4-byte prefix.
        /// </summary>
        public Int32 GetLength()
        {
            Int32 ret = 0;
            // uint.
            ret += sizeof( UInt32 );
            ret += userKey.GetLength();
            // string.
            ret += sizeof( Int32 );
            ret += StreamHelper.defaultEncoder_.GetByteCount( this.productId );
            ret++;
            return ret;
        }

        /// <summary>
        /// Writes seqKey, userKey and productId, then a zero count byte.
        /// </summary>
        public Boolean Save( BinaryWriter stream )
        {
            // uint.
            StreamHelper.Save( stream, this.seqKey );
            if( !this.userKey.Save( stream ) ) return false;
            // string.
            StreamHelper.Save( stream, this.productId );

            Byte iOptional = 0;
            StreamHelper.Save( stream, iOptional );

            return true;
        }

        public Boolean SaveWithoutOptional( BinaryWriter stream )
        {
            // uint.
            StreamHelper.Save( stream, this.seqKey );
            if( !this.userKey.Save( stream ) ) return false;
            // string.
            StreamHelper.Save( stream, this.productId );

            return true;
        }

        /// <summary>
        /// Reads the three fixed fields in Save's order and then skips any optional entries by
        /// type. It returns false on the first read that fails.
        /// </summary>
        public Boolean Load( BinaryReader stream, Boolean bRequareByteOrder )
        {
            // uint.
            if( !StreamHelper.Load( stream, out this.seqKey, bRequareByteOrder ) ) return false;
            if( !this.userKey.Load( stream, bRequareByteOrder ) ) return false;
            // string.
            if( !StreamHelper.Load( stream, out this.productId, bRequareByteOrder ) ) return false;

            Byte iOptional = 0;
            if( !StreamHelper.Load( stream, out iOptional, bRequareByteOrder ) ) return false;
            for( UInt32 iOptLoop = 0; iOptLoop < iOptional; ++iOptLoop )
            {
                UInt16 data = 0;
                if( !StreamHelper.Load( stream, out data, bRequareByteOrder ) ) return false;
                UInt16 iType = (UInt16)(data & 0x0007);
                if( iType == 0 )
                {
                    StreamHelper.Skip( stream, 1 );
                }
                else if( iType == 1 )
                {
                    StreamHelper.Skip( stream, 2 );
                }
                else if( iType == 2 )
                {
                    StreamHelper.Skip( stream, 4 );
                }
                else if( iType == 3 )
                {
                    StreamHelper.Skip( stream, 8 );
                }
                else if( iType == 4 )
                {
                    Int32 iDataLength;
                    if( !StreamHelper.Load( stream, out iDataLength, bRequareByteOrder ) ) return false;
                    StreamHelper.Skip( stream, iDataLength );
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the fixed fields only, matching SaveWithoutOptional.
        /// </summary>
        public Boolean LoadWithoutOptional( BinaryReader stream, Boolean bRequareByteOrder )
        {
            // uint.
            if( !StreamHelper.Load( stream, out this.seqKey, bRequareByteOrder ) ) return false;
            if( !this.userKey.Load( stream, bRequareByteOrder ) ) return false;
            // string.
            if( !StreamHelper.Load( stream, out this.productId, bRequareByteOrder ) ) return false;

            return true;
        }

        /// <summary>
        /// Returns "{}" when SaveJSON fails; otherwise returns the collection's JSON text.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection json = new JsonObjectCollection();
            if( !this.SaveJSON( json ) ) return "{}";
            return json.ToString();
        }

        /// <summary>
        /// productId is added as a plain JSON string, and userKey is added as a nested collection.
        /// </summary>
        public Boolean SaveJSON( JsonObjectCollection Json_root )
        {
            // uint.
            Json_root.Add( new JsonNumericValue( "seqKey", (Int64)this.seqKey ) );
            {
                JsonObjectCollection Json_userKey = new JsonObjectCollection( "userKey" );
                if( !this.userKey.SaveJSON( Json_userKey ) ) return false;
                Json_root.Add( Json_userKey );
            }
            // string.
            Json_root.Add( new JsonStringValue( "productId", this.productId ) );

            return true;
        }
    };

}
