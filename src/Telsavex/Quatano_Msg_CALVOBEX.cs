/*
 * Defines four message types that each implement IDarMsg by holding a few public fields and
 * turning them into a binary stream, back again, or into JSON. Fields are written in declaration
 * order, either through StreamHelper or through the nested UserKey, UserKeyList and GameUserList
 * objects, and each Load reads them back in exactly that order, so the write and read sides must
 * change together. Save adds one trailing byte, always zero, that Load reads as a count of
 * optional entries to skip. SaveWithoutOptional and LoadWithoutOptional drop that byte, so output
 * from one pair cannot be read by the other. GetLength predicts the size of Save's output,
 * trailing byte included, and ToString goes through SaveJSON.
 */
using System.Net.Json;
using System.IO;

namespace Telsavex
{
    namespace Quatano
    {
        namespace CALVOBEX
        {
            namespace CasinoStar
            {
                /// <summary>
                /// This is the response carrying the user key that matches a jallezaSUID, together
                /// with the echoed seqKey and an errorcode.
                /// </summary>
                public class GetGameUserKeyByJallezaSUID_Res : IDarMsg
                {
                    /// <summary>
                    /// Static id that GetMessageId returns for every instance; it is a public
                    /// non-readonly field, so assigning it changes the id reported by all instances
                    /// of this class.
                    /// </summary>
                    public static uint msgid_ = 1664627001;
                    /// <summary>
                    /// Name returned by GetMessageName; it spells the namespace path with ::
                    /// separators instead of the C# dots.
                    /// </summary>
                    public static string msgname_ = "CALVOBEX::CasinoStar::GetGameUserKeyByJallezaSUID_Res";
                    public uint seqKey;
                    public uint errorcode;
                    public string jallezaSUID;
                    /// <summary>
                    /// Built by the field initializer before the constructor body runs, so it is
                    /// never null on a new instance; Init leaves it alone, while Clear resets it
                    /// through its own Clear.
                    /// </summary>
                    public Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();


                    /// <summary>
                    /// Field initializers have already built userKey by this point, so Init only
                    /// has to set the scalar and string fields.
                    /// </summary>
                    public GetGameUserKeyByJallezaSUID_Res()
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
                    /// Sets jallezaSUID to string.Empty so a freshly built message never holds null
                    /// there; userKey is not touched here.
                    /// </summary>
                    public void Init()
                    {
                        this.seqKey = (uint)0;
                        this.errorcode = (uint)0;
                        this.jallezaSUID = string.Empty;
                    }

                
                    
                    /// <summary>
                    /// Unlike Init, this also resets the nested userKey, so a reused instance has
                    /// both its scalars and its nested key reset before it is filled or loaded
                    /// again.
                    /// </summary>
                    public void Clear()
                    {
                        this.seqKey = (uint)0;
                        this.errorcode = (uint)0;
                        this.jallezaSUID = string.Empty;
                        this.userKey.Clear();
                    }

                
                    
                    /// <summary>
                    /// Returns a new blank object, not a copy; none of this instance's field values
                    /// carry over.
                    /// </summary>
                    public IDarMsg NewInstance()
                    {
                        return new GetGameUserKeyByJallezaSUID_Res();
                    }

                
                    
                    /// <summary>
                    /// The result must match the bytes Save writes. The three 4s are seqKey,
                    /// errorcode and the length prefix of jallezaSUID, followed by the string's
                    /// encoded bytes. The final 1 is the optional-count byte. For example, an empty
                    /// jallezaSUID gives 12 + userKey length + 1.
                    /// </summary>
                    public int GetLength()
                    {
                        int len = 0;
                        len += 4;
                        len += 4;
                        len += 4;
                        len += StreamHelper.defaultEncoder_.GetByteCount(this.jallezaSUID);
                        // userKey's size comes from its own GetLength, so a change in UserKey's
                        // layout flows into this total without edits here.
                        len += this.userKey.GetLength();
                        len += 1;
                        return len;
                    }

                    /// <summary>
                    /// Writes seqKey, errorcode, jallezaSUID and then userKey, the order Load
                    /// expects. It returns false only if userKey.Save fails, and in that case the
                    /// bytes already written stay in the stream.
                    /// </summary>
                    public bool Save( System.IO.BinaryWriter stream )
                    {
                        StreamHelper.Save(stream, this.seqKey);
                        StreamHelper.Save(stream, this.errorcode);
                        StreamHelper.Save(stream, this.jallezaSUID);
                        if(!this.userKey.Save(stream))
                            return false;
                        // Always zero because this message writes no optional entries, but Load
                        // still expects this count byte, which is why GetLength adds 1.
                        byte membercount = (byte)0;
                        StreamHelper.Save( stream, membercount );

                        return true;
                    }

                
                    
                    /// <summary>
                    /// Same bytes as Save minus the trailing count byte, so its output is one byte
                    /// shorter; read it only with LoadWithoutOptional.
                    /// </summary>
                    public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
                    {
                        StreamHelper.Save(stream, this.seqKey);
                        StreamHelper.Save(stream, this.errorcode);
                        StreamHelper.Save(stream, this.jallezaSUID);
                        if(!this.userKey.Save(stream))
                            return false;
                        return true;
                    }

                
                    
                    /// <summary>
                    /// Reads fields in Save's order and stops at the first failed read, returning
                    /// false. Fields read before the failure keep their new values, so the object
                    /// may be half filled. bRequareByteOrder is passed unchanged to every read,
                    /// nested ones included.
                    /// </summary>
                    public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder  )
                    {
                        if( !StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder ) )
                            return false;
                        if( !StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder ) )
                            return false;
                        if( !StreamHelper.Load(stream, out this.jallezaSUID, bRequareByteOrder ) )
                            return false;
                        if(!this.userKey.Load(stream, bRequareByteOrder))
                            return false;
                        // Count of optional entries that follow; Save always writes 0 here, so for
                        // data it produced the loop below does not run.
                        byte optionalcount;
                        if( !StreamHelper.Load( stream, out optionalcount , bRequareByteOrder) )
                            return false;

                        // Each optional entry is skipped, not stored. This type has no optional
                        // fields, so entries present in the stream are stepped over to keep the
                        // reader aligned with whatever follows.
                        for (uint i = 0; i < optionalcount; i++)
                        {
                            ushort optionalmembercount;
                            if( !StreamHelper.Load( stream, out optionalmembercount , bRequareByteOrder) )
                                return false;
                            // The low three bits of the ushort header choose how many bytes to
                            // skip: 0 gives 1 byte, 1 gives 2, 2 gives 4 and 3 gives 8. For
                            // example, a header of 0x000A has low bits 2 and skips 4 bytes.
                            ushort size = (ushort)( optionalmembercount & (ushort)0x07 );
                            if( size == 0 )
                                StreamHelper.Skip( stream, 1 );
                            else if( size == 1 )
                                StreamHelper.Skip( stream, 2 );
                            else if( size == 2 )
                                StreamHelper.Skip( stream, 4 );
                            else if( size == 3 )
                                StreamHelper.Skip( stream, 8 );
                            else if( size == 4 )
                            {
                                // Width 4 means variable length: the int read next gives the byte
                                // count to skip, so a length of 10 skips the 10 bytes after that
                                // int.
                                int RemainLength = 0;
                                if( !StreamHelper.Load( stream, out RemainLength, bRequareByteOrder ) )
                                    return false;
                                StreamHelper.Skip( stream, RemainLength );
                            }
                        }
                        return true;
                    }

                
                    
                    /// <summary>
                    /// Mirror of SaveWithoutOptional: it stops after userKey and reads no count
                    /// byte, leaving the stream right after the last field.
                    /// </summary>
                    public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder  )
                    {
                        if( !StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder ) )
                            return false;
                        if( !StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder ) )
                            return false;
                        if( !StreamHelper.Load(stream, out this.jallezaSUID, bRequareByteOrder ) )
                            return false;
                        if(!this.userKey.Load(stream, bRequareByteOrder))
                            return false;
                        return true;
                    }

                    /// <summary>
                    /// Renders SaveJSON's output; if SaveJSON fails part way, the partly filled
                    /// collection is dropped and "{}" is returned instead.
                    /// </summary>
                    public override string ToString()
                    {
                        JsonObjectCollection json = new JsonObjectCollection();
                        if( false == this.SaveJSON(json) )
                            return "{}";
                        return json.ToString();
                    }

                    /// <summary>
                    /// Adds entries to the caller's collection in field order. If userKey.SaveJSON
                    /// fails it returns false, but seqKey, errorcode and jallezaSUID have already
                    /// been added to Json_root by then.
                    /// </summary>
                    public bool SaveJSON( System.Net.Json.JsonObjectCollection Json_root )
                    {
                        // The cast from uint to long is exact for every uint value, so 4294967295
                        // is written as 4294967295.
                        JsonNumericValue var_0 = new JsonNumericValue("seqKey", (long)this.seqKey);
                        Json_root.Add(var_0);
                        JsonNumericValue var_1 = new JsonNumericValue("errorcode", (long)this.errorcode);
                        Json_root.Add(var_1);
                        JsonStringValue var_2 = new JsonStringValue("jallezaSUID", this.jallezaSUID);
                        Json_root.Add(var_2);
                        {
                            // userKey becomes a nested object named "userKey", and it is attached
                            // to Json_root only after its own SaveJSON succeeds.
                            JsonObjectCollection var_3  = new JsonObjectCollection("userKey");
                            if( false == this.userKey.SaveJSON(var_3) )
                                return false;
                            Json_root.Add(var_3);
                        }
                        return true;
                    }
                }
                
                /// <summary>
                /// Request carrying a seqKey and a list of target user keys; on the wire seqKey
                /// comes first, then the list, then the optional-count byte.
                /// </summary>
                public class GetGameUserList_Req : IDarMsg
                {
                    /// <summary>
                    /// Static id reported by every instance through GetMessageId; Init and Clear do
                    /// not touch it.
                    /// </summary>
                    public static uint msgid_ = 3843233225;
                    public static string msgname_ = "CALVOBEX::CasinoStar::GetGameUserList_Req";
                    public uint seqKey;
                    /// <summary>
                    /// Built by the field initializer, so it exists before the constructor calls
                    /// Init; Init leaves it as is, and only Clear empties it.
                    /// </summary>
                    public Odin.UserManager.UserKeyList targetUserKeyList = new Telsavex.Quatano.Odin.UserManager.UserKeyList();


                    public GetGameUserList_Req()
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
                    /// Only seqKey is reset here, so a list filled by an earlier Load survives a
                    /// call to Init; reuse of an instance goes through Clear instead.
                    /// </summary>
                    public void Init()
                    {
                        this.seqKey = (uint)0;
                    }

                
                    
                    /// <summary>
                    /// Resets seqKey and empties targetUserKeyList through the list's own Clear.
                    /// </summary>
                    public void Clear()
                    {
                        this.seqKey = (uint)0;
                        this.targetUserKeyList.Clear();
                    }

                
                    
                    public IDarMsg NewInstance()
                    {
                        return new GetGameUserList_Req();
                    }

                
                    
                    /// <summary>
                    /// Mirrors Save: 4 for seqKey, the list's own length, and 1 for the count byte,
                    /// so a list that reports 8 bytes gives 13.
                    /// </summary>
                    public int GetLength()
                    {
                        int len = 0;
                        len += 4;
                        len += this.targetUserKeyList.GetLength();
                        len += 1;
                        return len;
                    }

                    /// <summary>
                    /// Returns false only when targetUserKeyList.Save fails, and by then seqKey has
                    /// already been written.
                    /// </summary>
                    public bool Save( System.IO.BinaryWriter stream )
                    {
                        StreamHelper.Save(stream, this.seqKey);
                        if(!this.targetUserKeyList.Save(stream))
                            return false;
                        // Zero count byte written after the list, matching the 1 in GetLength.
                        byte membercount = (byte)0;
                        StreamHelper.Save( stream, membercount );

                        return true;
                    }

                
                    
                    /// <summary>
                    /// Leaves out the trailing count byte, so its output is one byte shorter than
                    /// Save's; pair it with LoadWithoutOptional.
                    /// </summary>
                    public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
                    {
                        StreamHelper.Save(stream, this.seqKey);
                        if(!this.targetUserKeyList.Save(stream))
                            return false;
                        return true;
                    }

                
                    
                    /// <summary>
                    /// Reads seqKey, the list and then the count byte; a false return may leave
                    /// seqKey already overwritten.
                    /// </summary>
                    public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder  )
                    {
                        if( !StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder ) )
                            return false;
                        if(!this.targetUserKeyList.Load(stream, bRequareByteOrder))
                            return false;
                        byte optionalcount;
                        if( !StreamHelper.Load( stream, out optionalcount , bRequareByteOrder) )
                            return false;

                        // Steps over optional entries by their header width and stores nothing,
                        // which keeps the reader aligned with whatever follows.
                        for (uint i = 0; i < optionalcount; i++)
                        {
                            ushort optionalmembercount;
                            if( !StreamHelper.Load( stream, out optionalmembercount , bRequareByteOrder) )
                                return false;
                            // Only the low three bits matter; a header of 0x0103 has low bits 3
                            // and skips 8 bytes.
                            ushort size = (ushort)( optionalmembercount & (ushort)0x07 );
                            if( size == 0 )
                                StreamHelper.Skip( stream, 1 );
                            else if( size == 1 )
                                StreamHelper.Skip( stream, 2 );
                            else if( size == 2 )
                                StreamHelper.Skip( stream, 4 );
                            else if( size == 3 )
                                StreamHelper.Skip( stream, 8 );
                            else if( size == 4 )
                            {
                                // For width 4 the next int is a byte count, so a count of 0 skips
                                // nothing beyond that int.
                                int RemainLength = 0;
                                if( !StreamHelper.Load( stream, out RemainLength, bRequareByteOrder ) )
                                    return false;
                                StreamHelper.Skip( stream, RemainLength );
                            }
                        }
                        return true;
                    }

                
                    
                    /// <summary>
                    /// Reads seqKey and the list only, leaving the stream right after the list.
                    /// </summary>
                    public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder  )
                    {
                        if( !StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder ) )
                            return false;
                        if(!this.targetUserKeyList.Load(stream, bRequareByteOrder))
                            return false;
                        return true;
                    }

                    /// <summary>
                    /// Returns "{}" when SaveJSON reports a failure from the nested list.
                    /// </summary>
                    public override string ToString()
                    {
                        JsonObjectCollection json = new JsonObjectCollection();
                        if( false == this.SaveJSON(json) )
                            return "{}";
                        return json.ToString();
                    }

                    /// <summary>
                    /// Adds seqKey, then nests the list under "targetUserKeyList"; if the list
                    /// fails, seqKey is already in Json_root.
                    /// </summary>
                    public bool SaveJSON( System.Net.Json.JsonObjectCollection Json_root )
                    {
                        JsonNumericValue var_0 = new JsonNumericValue("seqKey", (long)this.seqKey);
                        Json_root.Add(var_0);
                        {
                            JsonObjectCollection var_1  = new JsonObjectCollection("targetUserKeyList");
                            if( false == this.targetUserKeyList.SaveJSON(var_1) )
                                return false;
                            Json_root.Add(var_1);
                        }
                        return true;
                    }
                }
                
                /// <summary>
                /// Response that carries seqKey and targetUserKeyList and adds errorcode and a
                /// GameUserList; both nested objects are written after the two uints, with the key
                /// list first.
                /// </summary>
                public class GetGameUserList_Res : IDarMsg
                {
                    public static uint msgid_ = 866580508;
                    public static string msgname_ = "CALVOBEX::CasinoStar::GetGameUserList_Res";
                    public uint seqKey;
                    public uint errorcode;
                    public Odin.UserManager.UserKeyList targetUserKeyList = new Telsavex.Quatano.Odin.UserManager.UserKeyList();
                    /// <summary>
                    /// Like targetUserKeyList, this is created by its initializer and emptied only
                    /// by Clear, never by Init.
                    /// </summary>
                    public Odin.UserManager.GameUserList gameUserList = new Telsavex.Quatano.Odin.UserManager.GameUserList();


                    public GetGameUserList_Res()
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
                    /// Resets the two uints only; both nested lists keep any content until Clear is
                    /// called.
                    /// </summary>
                    public void Init()
                    {
                        this.seqKey = (uint)0;
                        this.errorcode = (uint)0;
                    }

                
                    
                    public void Clear()
                    {
                        this.seqKey = (uint)0;
                        this.errorcode = (uint)0;
                        this.targetUserKeyList.Clear();
                        this.gameUserList.Clear();
                    }

                
                    
                    public IDarMsg NewInstance()
                    {
                        return new GetGameUserList_Res();
                    }

                
                    
                    /// <summary>
                    /// Adds 8 for the two uints, each nested object's own length and 1 for the
                    /// count byte; with nested lengths of 8 and 20 the total is 37.
                    /// </summary>
                    public int GetLength()
                    {
                        int len = 0;
                        len += 4;
                        len += 4;
                        len += this.targetUserKeyList.GetLength();
                        len += this.gameUserList.GetLength();
                        len += 1;
                        return len;
                    }

                    /// <summary>
                    /// Writes seqKey, errorcode, targetUserKeyList, gameUserList and the count
                    /// byte. A failure in targetUserKeyList returns before gameUserList is written.
                    /// </summary>
                    public bool Save( System.IO.BinaryWriter stream )
                    {
                        StreamHelper.Save(stream, this.seqKey);
                        StreamHelper.Save(stream, this.errorcode);
                        if(!this.targetUserKeyList.Save(stream))
                            return false;
                        if(!this.gameUserList.Save(stream))
                            return false;
                        byte membercount = (byte)0;
                        StreamHelper.Save( stream, membercount );

                        return true;
                    }

                
                    
                    /// <summary>
                    /// Same order as Save without the final count byte; only LoadWithoutOptional
                    /// reads this layout.
                    /// </summary>
                    public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
                    {
                        StreamHelper.Save(stream, this.seqKey);
                        StreamHelper.Save(stream, this.errorcode);
                        if(!this.targetUserKeyList.Save(stream))
                            return false;
                        if(!this.gameUserList.Save(stream))
                            return false;
                        return true;
                    }

                
                    
                    /// <summary>
                    /// Loads in Save's order; if gameUserList fails to load, targetUserKeyList
                    /// already holds the newly read keys.
                    /// </summary>
                    public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder  )
                    {
                        if( !StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder ) )
                            return false;
                        if( !StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder ) )
                            return false;
                        if(!this.targetUserKeyList.Load(stream, bRequareByteOrder))
                            return false;
                        if(!this.gameUserList.Load(stream, bRequareByteOrder))
                            return false;
                        byte optionalcount;
                        if( !StreamHelper.Load( stream, out optionalcount , bRequareByteOrder) )
                            return false;

                        // Optional entries are skipped by their header width, so a stream that
                        // carries extra optional data still loads with the known fields intact.
                        for (uint i = 0; i < optionalcount; i++)
                        {
                            ushort optionalmembercount;
                            if( !StreamHelper.Load( stream, out optionalmembercount , bRequareByteOrder) )
                                return false;
                            // Bits above the low three are ignored, so headers 0x00F9 and 0x0001
                            // both mean a 2-byte skip.
                            ushort size = (ushort)( optionalmembercount & (ushort)0x07 );
                            if( size == 0 )
                                StreamHelper.Skip( stream, 1 );
                            else if( size == 1 )
                                StreamHelper.Skip( stream, 2 );
                            else if( size == 2 )
                                StreamHelper.Skip( stream, 4 );
                            else if( size == 3 )
                                StreamHelper.Skip( stream, 8 );
                            else if( size == 4 )
                            {
                                // A length-prefixed entry: the int read next, not the header, sets
                                // how many bytes are skipped.
                                int RemainLength = 0;
                                if( !StreamHelper.Load( stream, out RemainLength, bRequareByteOrder ) )
                                    return false;
                                StreamHelper.Skip( stream, RemainLength );
                            }
                        }
                        return true;
                    }

                
                    
                    /// <summary>
                    /// Reads the four fields and stops, leaving the stream right after
                    /// gameUserList.
                    /// </summary>
                    public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder  )
                    {
                        if( !StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder ) )
                            return false;
                        if( !StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder ) )
                            return false;
                        if(!this.targetUserKeyList.Load(stream, bRequareByteOrder))
                            return false;
                        if(!this.gameUserList.Load(stream, bRequareByteOrder))
                            return false;
                        return true;
                    }

                    /// <summary>
                    /// Returns "{}" if either nested object fails to render.
                    /// </summary>
                    public override string ToString()
                    {
                        JsonObjectCollection json = new JsonObjectCollection();
                        if( false == this.SaveJSON(json) )
                            return "{}";
                        return json.ToString();
                    }

                    /// <summary>
                    /// Adds the two uints first, then the two nested objects under their field
                    /// names; if gameUserList fails, the three earlier entries remain in Json_root.
                    /// </summary>
                    public bool SaveJSON( System.Net.Json.JsonObjectCollection Json_root )
                    {
                        JsonNumericValue var_0 = new JsonNumericValue("seqKey", (long)this.seqKey);
                        Json_root.Add(var_0);
                        JsonNumericValue var_1 = new JsonNumericValue("errorcode", (long)this.errorcode);
                        Json_root.Add(var_1);
                        {
                            JsonObjectCollection var_2  = new JsonObjectCollection("targetUserKeyList");
                            if( false == this.targetUserKeyList.SaveJSON(var_2) )
                                return false;
                            Json_root.Add(var_2);
                        }
                        {
                            JsonObjectCollection var_3  = new JsonObjectCollection("gameUserList");
                            if( false == this.gameUserList.SaveJSON(var_3) )
                                return false;
                            Json_root.Add(var_3);
                        }
                        return true;
                    }
                }
                
                /// <summary>
                /// Request that carries, besides seqKey, a userKey, three strings, three ints and a
                /// list of target keys, all written in declaration order.
                /// </summary>
                public class GetGameUserListByRanking_Req : IDarMsg
                {
                    public static uint msgid_ = 1073502439;
                    public static string msgname_ = "CALVOBEX::CasinoStar::GetGameUserListByRanking_Req";
                    public uint seqKey;
                    /// <summary>
                    /// Written right after seqKey and before the strings, which is why its length
                    /// sits between them in GetLength.
                    /// </summary>
                    public Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
                    public string category;
                    public string period;
                    public string type;
                    public int requestType;
                    public int startRankIndex;
                    public int getCnt;
                    /// <summary>
                    /// Last field on the wire, just before the count byte; Init does not reset it,
                    /// but Clear does.
                    /// </summary>
                    public Odin.UserManager.UserKeyList targetUserKeyList = new Telsavex.Quatano.Odin.UserManager.UserKeyList();


                    public GetGameUserListByRanking_Req()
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
                    /// Sets the three strings to string.Empty and the ints to 0; userKey and
                    /// targetUserKeyList are left untouched.
                    /// </summary>
                    public void Init()
                    {
                        this.seqKey = (uint)0;
                        this.category = string.Empty;
                        this.period = string.Empty;
                        this.type = string.Empty;
                        this.requestType = (int)0;
                        this.startRankIndex = (int)0;
                        this.getCnt = (int)0;
                    }

                
                    
                    /// <summary>
                    /// Resets every field in declaration order, including both nested objects
                    /// through their own Clear.
                    /// </summary>
                    public void Clear()
                    {
                        this.seqKey = (uint)0;
                        this.userKey.Clear();
                        this.category = string.Empty;
                        this.period = string.Empty;
                        this.type = string.Empty;
                        this.requestType = (int)0;
                        this.startRankIndex = (int)0;
                        this.getCnt = (int)0;
                        this.targetUserKeyList.Clear();
                    }

                
                    
                    public IDarMsg NewInstance()
                    {
                        return new GetGameUserListByRanking_Req();
                    }

                
                    
                    /// <summary>
                    /// Fixed bytes total 29: 4 for seqKey, 4 for each of the three strings on top
                    /// of their encoded bytes, 4 for each of the three ints, and 1 for the count
                    /// byte. With all strings empty, the result is 29 plus the lengths of userKey
                    /// and targetUserKeyList.
                    /// </summary>
                    public int GetLength()
                    {
                        int len = 0;
                        len += 4;
                        len += this.userKey.GetLength();
                        len += 4;
                        // A string's size is its encoded byte count from
                        // StreamHelper.defaultEncoder_, not its character count.
                        len += StreamHelper.defaultEncoder_.GetByteCount(this.category);
                        len += 4;
                        len += StreamHelper.defaultEncoder_.GetByteCount(this.period);
                        len += 4;
                        len += StreamHelper.defaultEncoder_.GetByteCount(this.type);
                        len += 4;
                        len += 4;
                        len += 4;
                        len += this.targetUserKeyList.GetLength();
                        len += 1;
                        return len;
                    }

                    /// <summary>
                    /// Writes every field in declaration order. It returns false if either nested
                    /// Save fails, with the earlier fields already in the stream.
                    /// </summary>
                    public bool Save( System.IO.BinaryWriter stream )
                    {
                        StreamHelper.Save(stream, this.seqKey);
                        if(!this.userKey.Save(stream))
                            return false;
                        StreamHelper.Save(stream, this.category);
                        StreamHelper.Save(stream, this.period);
                        StreamHelper.Save(stream, this.type);
                        // The three ints follow the strings directly, and Load reads them back by
                        // position, so reordering these lines without the same change in Load
                        // swaps their values.
                        StreamHelper.Save(stream, this.requestType);
                        StreamHelper.Save(stream, this.startRankIndex);
                        StreamHelper.Save(stream, this.getCnt);
                        if(!this.targetUserKeyList.Save(stream))
                            return false;
                        // Zero optional entries, matching the final 1 counted by GetLength.
                        byte membercount = (byte)0;
                        StreamHelper.Save( stream, membercount );

                        return true;
                    }

                
                    
                    /// <summary>
                    /// Same field order as Save without the count byte; read its output with
                    /// LoadWithoutOptional.
                    /// </summary>
                    public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
                    {
                        StreamHelper.Save(stream, this.seqKey);
                        if(!this.userKey.Save(stream))
                            return false;
                        StreamHelper.Save(stream, this.category);
                        StreamHelper.Save(stream, this.period);
                        StreamHelper.Save(stream, this.type);
                        StreamHelper.Save(stream, this.requestType);
                        StreamHelper.Save(stream, this.startRankIndex);
                        StreamHelper.Save(stream, this.getCnt);
                        if(!this.targetUserKeyList.Save(stream))
                            return false;
                        return true;
                    }

                
                    
                    /// <summary>
                    /// Reads the nine fields and then the count byte; a failure stops at that field
                    /// and leaves the earlier fields set.
                    /// </summary>
                    public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder  )
                    {
                        if( !StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder ) )
                            return false;
                        if(!this.userKey.Load(stream, bRequareByteOrder))
                            return false;
                        if( !StreamHelper.Load(stream, out this.category, bRequareByteOrder ) )
                            return false;
                        if( !StreamHelper.Load(stream, out this.period, bRequareByteOrder ) )
                            return false;
                        if( !StreamHelper.Load(stream, out this.type, bRequareByteOrder ) )
                            return false;
                        if( !StreamHelper.Load(stream, out this.requestType, bRequareByteOrder ) )
                            return false;
                        if( !StreamHelper.Load(stream, out this.startRankIndex, bRequareByteOrder ) )
                            return false;
                        if( !StreamHelper.Load(stream, out this.getCnt, bRequareByteOrder ) )
                            return false;
                        if(!this.targetUserKeyList.Load(stream, bRequareByteOrder))
                            return false;
                        byte optionalcount;
                        if( !StreamHelper.Load( stream, out optionalcount , bRequareByteOrder) )
                            return false;

                        // Skips each optional entry by its header width; this type keeps none of
                        // them.
                        for (uint i = 0; i < optionalcount; i++)
                        {
                            ushort optionalmembercount;
                            if( !StreamHelper.Load( stream, out optionalmembercount , bRequareByteOrder) )
                                return false;
                            ushort size = (ushort)( optionalmembercount & (ushort)0x07 );
                            if( size == 0 )
                                StreamHelper.Skip( stream, 1 );
                            else if( size == 1 )
                                StreamHelper.Skip( stream, 2 );
                            else if( size == 2 )
                                StreamHelper.Skip( stream, 4 );
                            else if( size == 3 )
                                StreamHelper.Skip( stream, 8 );
                            else if( size == 4 )
                            {
                                // Variable-length entry: the following int gives the number of
                                // bytes to skip.
                                int RemainLength = 0;
                                if( !StreamHelper.Load( stream, out RemainLength, bRequareByteOrder ) )
                                    return false;
                                StreamHelper.Skip( stream, RemainLength );
                            }
                        }
                        return true;
                    }

                
                    
                    /// <summary>
                    /// Reads the nine fields only, with no count byte, matching
                    /// SaveWithoutOptional.
                    /// </summary>
                    public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder  )
                    {
                        if( !StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder ) )
                            return false;
                        if(!this.userKey.Load(stream, bRequareByteOrder))
                            return false;
                        if( !StreamHelper.Load(stream, out this.category, bRequareByteOrder ) )
                            return false;
                        if( !StreamHelper.Load(stream, out this.period, bRequareByteOrder ) )
                            return false;
                        if( !StreamHelper.Load(stream, out this.type, bRequareByteOrder ) )
                            return false;
                        if( !StreamHelper.Load(stream, out this.requestType, bRequareByteOrder ) )
                            return false;
                        if( !StreamHelper.Load(stream, out this.startRankIndex, bRequareByteOrder ) )
                            return false;
                        if( !StreamHelper.Load(stream, out this.getCnt, bRequareByteOrder ) )
                            return false;
                        if(!this.targetUserKeyList.Load(stream, bRequareByteOrder))
                            return false;
                        return true;
                    }

                    /// <summary>
                    /// Returns "{}" if either nested object fails to render.
                    /// </summary>
                    public override string ToString()
                    {
                        JsonObjectCollection json = new JsonObjectCollection();
                        if( false == this.SaveJSON(json) )
                            return "{}";
                        return json.ToString();
                    }

                    /// <summary>
                    /// Adds fields in declaration order, with userKey and targetUserKeyList as
                    /// nested objects. A failure in userKey returns before the strings and ints are
                    /// added, while a failure in targetUserKeyList leaves all earlier entries in
                    /// Json_root.
                    /// </summary>
                    public bool SaveJSON( System.Net.Json.JsonObjectCollection Json_root )
                    {
                        JsonNumericValue var_0 = new JsonNumericValue("seqKey", (long)this.seqKey);
                        Json_root.Add(var_0);
                        {
                            JsonObjectCollection var_1  = new JsonObjectCollection("userKey");
                            if( false == this.userKey.SaveJSON(var_1) )
                                return false;
                            Json_root.Add(var_1);
                        }
                        JsonStringValue var_2 = new JsonStringValue("category", this.category);
                        Json_root.Add(var_2);
                        JsonStringValue var_3 = new JsonStringValue("period", this.period);
                        Json_root.Add(var_3);
                        JsonStringValue var_4 = new JsonStringValue("type", this.type);
                        Json_root.Add(var_4);
                        JsonNumericValue var_5 = new JsonNumericValue("requestType", this.requestType);
                        Json_root.Add(var_5);
                        JsonNumericValue var_6 = new JsonNumericValue("startRankIndex", this.startRankIndex);
                        Json_root.Add(var_6);
                        JsonNumericValue var_7 = new JsonNumericValue("getCnt", this.getCnt);
                        Json_root.Add(var_7);
                        {
                            JsonObjectCollection var_8  = new JsonObjectCollection("targetUserKeyList");
                            if( false == this.targetUserKeyList.SaveJSON(var_8) )
                                return false;
                            Json_root.Add(var_8);
                        }
                        return true;
                    }
                }
            }
        }
    }
}
