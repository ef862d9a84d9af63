/*
 * Defines message classes that turn tournament game-history and game-info queries and replies into
 * a fixed binary layout, read them back, predict their encoded size and render them as JSON text.
 * Each class writes its fields in declaration order through StreamHelper, and nested objects write
 * themselves in turn, so Save, Load and GetLength must keep the same field order. Save appends a
 * one-byte optional-field count, always zero here. Load reads that count and skips any optional
 * values a sender adds. Load appends to existing lists, so a reused instance should be cleared
 * first. Init resets only scalar fields, while Clear also empties nested objects and lists.
 */
using Telsavex.Quatano.Odin.UserManager;
using System.Collections.Generic;
using System;
using System.IO;
using System.Security.Cryptography;
using Telsavex.Quatano.CALVOBEX.CasinoStar;

    namespace Telsavex.Quatano.CALVOBEX.CasinoStar
    {
        /// <summary>
        /// Response message with a sequence key, an error code, a user key, two paging integers and
        /// a nested GetSlotTournamentUserGameHistListResult. It is laid out on the wire in that
        /// order, followed by the optional-field block.
        /// </summary>
        public class GetSlotTournamentUserGameHistList_Res : IDarMsg
        {
            public uint seqKey;
            public uint errorcode;
            /// <summary>
            /// Created together with the instance, so Save, Load, Clear and SaveJSON can call into
            /// it without a null check. Init leaves its contents alone; only Clear resets it.
            /// </summary>
            public global::Telsavex.Quatano.Odin.UserManager.UserKey userKey = new global::Telsavex.Quatano.Odin.UserManager.UserKey();
            public int startIndex;
            public int getCnt;
            public GetSlotTournamentUserGameHistListResult result = new GetSlotTournamentUserGameHistListResult();
            /// <summary>
            /// A public static field that is not readonly, so assigning it changes the id that
            /// GetMessageId reports for every instance of this class.
            /// </summary>
            public static uint msgid_ = 2340469369;
            public static string msgname_ = "CALVOBEX::CasinoStar::GetSlotTournamentUserGameHistList_Res";
        
            /// <summary>
            /// Nested objects already exist from their field initializers by the time Init runs, so
            /// the constructor only needs to zero the scalar fields.
            /// </summary>
            public GetSlotTournamentUserGameHistList_Res()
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
            /// Touches only the four value fields. userKey and result keep whatever they held, so a
            /// reused instance needs Clear rather than Init to drop a previous reply.
            /// </summary>
            public void Init()
            {
                seqKey=0;
                errorcode=0;
                startIndex=0;
                getCnt=0;            
            }
            public void Clear()
            {
                seqKey=0;
                errorcode=0;
                userKey.Clear();
                startIndex=0;
                getCnt=0;
                result.Clear();
            }
            /// <summary>
            /// Gives code that holds only an IDarMsg a way to make an empty message of the same
            /// concrete type, for example before calling Load on it. None of this instance's values
            /// are copied.
            /// </summary>
            public IDarMsg NewInstance()
    		{
                return new GetSlotTournamentUserGameHistList_Res();
    		}
            /// <summary>
            /// Adds up the bytes that Save writes: two uints (8), userKey's own length, two ints
            /// (8), result's length, and one byte for the optional count. With a user key of k
            /// bytes and an empty result of 17 bytes, the total is 8 + k + 8 + 17 + 1 = k + 34.
            /// </summary>
            public int GetLength()
            {
                int length = 0;
                length += sizeof(uint);
                length += sizeof(uint);
                length += userKey.GetLength();
                length += sizeof(int);
                length += sizeof(int);
                length += result.GetLength();
                
                // optionalById_item_total_count
                length++;
                return length;
            }
            // return true : 성공
            // return flase : 실패
            public bool Save(System.IO.BinaryWriter stream)
            {
                // This write order is the wire contract: Load and LoadWithoutOptional read the
                // fields back in exactly this sequence, so moving or inserting a field here
                // requires the same change in both loaders and in GetLength.
                StreamHelper.Save(stream, seqKey);            
                StreamHelper.Save(stream, errorcode);            
                // A failed nested write stops the method at once, and bytes already written stay
                // in the stream. Only the nested objects' Save results decide the return value.
                if( false == userKey.Save(stream) )
                    return false;
                StreamHelper.Save(stream, startIndex);            
                StreamHelper.Save(stream, getCnt);            
                if( false == result.Save(stream) )
                    return false;

                // optionalById_item_total_count
                byte byOptionalTotal = 0;
                // The count byte is written as zero, so this class never emits optional values. It
                // must still be present, because Load always reads one byte here.
                StreamHelper.Save(stream, byOptionalTotal);
                return true;
            }
            // return true : 성공
            // return flase : 실패
            public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
            {
                // Same layout as Save without the trailing count byte, so its output is one byte
                // shorter than GetLength reports. It pairs with LoadWithoutOptional. result.Save
                // is still used for the nested object, so that object keeps its own optional byte.
                StreamHelper.Save(stream, seqKey);            
                StreamHelper.Save(stream, errorcode);            
                if( false == userKey.Save(stream) )
                    return false;
                StreamHelper.Save(stream, startIndex);            
                StreamHelper.Save(stream, getCnt);            
                if( false == result.Save(stream) )
                    return false;
                
                return true;
            }
            // return true : 성공
            // return flase : 실패
            public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
            {
                // Reads fields in Save's order and returns false at the first failure. Fields read
                // before the failure keep their new values, so a false result can leave the object
                // partly overwritten. bRequareByteOrder is passed unchanged to every nested load.
                if( false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder) )
                    return false;
                if( false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder) )
                    return false;
                if( false == userKey.Load(stream, bRequareByteOrder) )
                    return false;
                if( false == StreamHelper.Load(stream, out startIndex, bRequareByteOrder) )
                    return false;
                if( false == StreamHelper.Load(stream, out getCnt, bRequareByteOrder) )
                    return false;
                if( false == result.Load(stream, bRequareByteOrder) )
                    return false;

                // optionalById_item_total_count
                byte byOptionalTotal = 0;
                // Reads the optional-field count that Save writes. A stream produced by
                // SaveWithoutOptional lacks this byte and would be misread here.
                if(false == StreamHelper.Load(stream, out byOptionalTotal, bRequareByteOrder))
                    return false;
                // Runs once for each optional value announced by the sender. No optional fields
                // are declared on this class, so every entry is skipped rather than stored.
                for(uint optionalOrder=0; optionalOrder<byOptionalTotal; optionalOrder++)
                {
                    ushort type_and_id = 0;
                    // Each optional entry starts with a two-byte header. Only its low three bits,
                    // the value kind, are used below; the remaining bits are not examined.
                    if(false == StreamHelper.Load(stream, out type_and_id, bRequareByteOrder))
                        return false;
                
                    // 0x7. type_mask
                    ushort type = (ushort)((type_and_id & (0x7)));

                    // 수신부에 해당 옵셔널값이 존재하지 않을경우, 발신부에서 보낸 옵셔널 값을 스킵한다
                    if(type == 0)
                        StreamHelper.Skip(stream, sizeof(byte));
                    else
                    if(type == 1)
                        StreamHelper.Skip(stream, sizeof(ushort));
                    else
                    if(type == 2)
                        StreamHelper.Skip(stream, sizeof(uint));
                    else
                    if(type == 3)
                        StreamHelper.Skip(stream, sizeof(ulong));
                    else
                    if(type == 4)
                    {
                        // Kind 4 carries a variable-length payload with an int length prefix. For
                        // a header of 0x0014 (low bits 4) and a length of 10, this reads 4 bytes
                        // and then skips 10.
                        int length=0;
                        if(false == StreamHelper.Load(stream, out length, bRequareByteOrder))
                            return false;
                        // The result of Skip is not checked, so a length larger than the rest of
                        // the stream does not by itself make Load return false.
                        StreamHelper.Skip(stream, length);
                    }
                }
                // Kinds 5 to 7 match none of the branches and consume only their two-byte header.
                // For example, header 0x0013 gives kind 3 and skips 8 bytes, while 0x0015 gives
                // kind 5 and skips nothing more.
                return true;
            }
            // return true : 성공
            // return flase : 실패
            public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
            {
                // Reads Save's field layout with no optional block, matching SaveWithoutOptional.
                // result.Load is still the full loader, matching the nested result.Save used on
                // that path.
                if( false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder) )
                    return false;
                if( false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder) )
                    return false;
                if( false == userKey.Load(stream, bRequareByteOrder) )
                    return false;
                if( false == StreamHelper.Load(stream, out startIndex, bRequareByteOrder) )
                    return false;
                if( false == StreamHelper.Load(stream, out getCnt, bRequareByteOrder) )
                    return false;
                if( false == result.Load(stream, bRequareByteOrder) )
                    return false;
                return true;
            }
            /// <summary>
            /// Builds the JSON object through SaveJSON. If any nested object fails to serialize,
            /// the text is the literal "{}" instead of a partial object.
            /// </summary>
            public override string ToString()
            {
                System.Net.Json.JsonObjectCollection root = new System.Net.Json.JsonObjectCollection();
                if(false == this.SaveJSON(root))
                    return "{}";
                return root.ToString();
            }
        /// <summary>
        /// Adds members in wire order, with each nested object placed as a named sub-object. A
        /// false from userKey or result returns at once, leaving the members added so far in
        /// Json_root.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new System.Net.Json.JsonNumericValue("errorcode", errorcode));
        {
            System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
            if(false == userKey.SaveJSON(Json_userKey) )
                return false;
            Json_root.Add(Json_userKey);
        }
            Json_root.Add(new System.Net.Json.JsonNumericValue("startIndex", startIndex));
            Json_root.Add(new System.Net.Json.JsonNumericValue("getCnt", getCnt));
        {
            System.Net.Json.JsonObjectCollection Json_result = new System.Net.Json.JsonObjectCollection("result");
            if(false == result.SaveJSON(Json_result) )
                return false;
            Json_root.Add(Json_result);
        }
            return true;
        }
        }
        /// <summary>
        /// Paging result that holds a start index, a requested count, a total count and a
        /// length-prefixed list of history entries. Like the message classes, it is followed by its
        /// own optional-field block.
        /// </summary>
        public class GetSlotTournamentUserGameHistListResult : IDarMsg
        {
            public int startIndex;
            public int getCnt;
            public int totCnt;
            /// <summary>
            /// Holds the decoded entries in stream order. Load appends to it without clearing, so
            /// entries from an earlier load remain unless Clear is called first.
            /// </summary>
            public List<SlotTournamentUserGameHist> infoList = new List<SlotTournamentUserGameHist>();
            public static uint msgid_ = 3863195673;
            public static string msgname_ = "CALVOBEX::CasinoStar::GetSlotTournamentUserGameHistListResult";
        
            public GetSlotTournamentUserGameHistListResult()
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
            /// Leaves infoList untouched; Clear is the method that empties it.
            /// </summary>
            public void Init()
            {
                startIndex=0;
                getCnt=0;
                totCnt=0;            
            }
            public void Clear()
            {
                startIndex=0;
                getCnt=0;
                totCnt=0;
                
                infoList.Clear();
            }
            public IDarMsg NewInstance()
    		{
                return new GetSlotTournamentUserGameHistListResult();
    		}
            /// <summary>
            /// Adds three ints (12), a 4-byte list count, each entry's own length and one
            /// optional-count byte. An empty list gives 12 + 4 + 0 + 1 = 17; two entries of e bytes
            /// each give 17 + 2e.
            /// </summary>
            public int GetLength()
            {
                int length = 0;
                length += sizeof(int);
                length += sizeof(int);
                length += sizeof(int);
                
                // Accounts for the int element count that Save writes before the entries.
                length += sizeof(int);
                for(int i=0;i<infoList.Count;i++)
                {
                    length += infoList[i].GetLength();
                }
                // optionalById_item_total_count
                length++;
                return length;
            }
            // return true : 성공
            // return flase : 실패
            public bool Save(System.IO.BinaryWriter stream)
            {
                StreamHelper.Save(stream, startIndex);            
                StreamHelper.Save(stream, getCnt);            
                StreamHelper.Save(stream, totCnt);
                // The count is captured once, and that same value is both written and used as the
                // loop bound, so the prefix always matches the number of entries written.
                int infoListCount = infoList.Count;            
                StreamHelper.Save(stream, infoListCount);            
                for(int i=0;i<infoListCount;i++)
                {
                    // Stops at the first entry that fails to save, leaving a count prefix in the
                    // stream that announces more entries than were written.
                    if(false == infoList[i].Save(stream) )
                        return false;
                }

                // optionalById_item_total_count
                byte byOptionalTotal = 0;
                // Zero optional values are written, matching the single byte counted in GetLength.
                StreamHelper.Save(stream, byOptionalTotal);
                return true;
            }
            // return true : 성공
            // return flase : 실패
            public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
            {
                // Same as Save but without the trailing count byte. Nested entries still use their
                // full Save, so each keeps its own optional byte.
                StreamHelper.Save(stream, startIndex);            
                StreamHelper.Save(stream, getCnt);            
                StreamHelper.Save(stream, totCnt);
                int infoListCount = infoList.Count;            
                StreamHelper.Save(stream, infoListCount);            
                for(int i=0;i<infoListCount;i++)
                {
                    if(false == infoList[i].Save(stream) )
                        return false;
                }
                
                return true;
            }
            // return true : 성공
            // return flase : 실패
            public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
            {
                // Reads the three paging ints in Save's order. A false from any read leaves the
                // earlier fields already updated.
                if( false == StreamHelper.Load(stream, out startIndex, bRequareByteOrder) )
                    return false;
                if( false == StreamHelper.Load(stream, out getCnt, bRequareByteOrder) )
                    return false;
                if( false == StreamHelper.Load(stream, out totCnt, bRequareByteOrder) )
                    return false;
                {
                    // The element count read next decides how many entries are decoded. A zero or
                    // negative count reads none and leaves infoList as it was.
                    int infoListCount = 0;            
                    if( false == StreamHelper.Load(stream, out infoListCount, bRequareByteOrder) )
                        return false;
                    for(int i=0;i<infoListCount;i++)
                    {
                        // Each entry is decoded into a fresh object, so entries never share state.
                        // An entry that fails to load is dropped, and the method returns false
                        // with the earlier entries already added.
                        SlotTournamentUserGameHist _infoList = new SlotTournamentUserGameHist();
                        if( false == _infoList.Load(stream, bRequareByteOrder) )
                            return false;
                        infoList.Add(_infoList);
                    }
                }

                // optionalById_item_total_count
                byte byOptionalTotal = 0;
                // Reads the optional count and skips each announced value by its kind, exactly as
                // in the response class above.
                if(false == StreamHelper.Load(stream, out byOptionalTotal, bRequareByteOrder))
                    return false;
                for(uint optionalOrder=0; optionalOrder<byOptionalTotal; optionalOrder++)
                {
                    ushort type_and_id = 0;
                    if(false == StreamHelper.Load(stream, out type_and_id, bRequareByteOrder))
                        return false;
                
                    // 0x7. type_mask
                    ushort type = (ushort)((type_and_id & (0x7)));

                    // 수신부에 해당 옵셔널값이 존재하지 않을경우, 발신부에서 보낸 옵셔널 값을 스킵한다
                    if(type == 0)
                        StreamHelper.Skip(stream, sizeof(byte));
                    else
                    if(type == 1)
                        StreamHelper.Skip(stream, sizeof(ushort));
                    else
                    if(type == 2)
                        StreamHelper.Skip(stream, sizeof(uint));
                    else
                    if(type == 3)
                        StreamHelper.Skip(stream, sizeof(ulong));
                    else
                    if(type == 4)
                    {
                        // Length-prefixed optional value: reads a 4-byte length and then skips
                        // that many bytes.
                        int length=0;
                        if(false == StreamHelper.Load(stream, out length, bRequareByteOrder))
                            return false;
                        StreamHelper.Skip(stream, length);
                    }
                }
                // Returns true only when every field, every entry and every optional header was
                // read. Kinds above 4 consume only their header.
                return true;
            }
            // return true : 성공
            // return flase : 실패
            public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
            {
                // Mirror of SaveWithoutOptional: it reads the fields and entries but not the
                // trailing optional block.
                if( false == StreamHelper.Load(stream, out startIndex, bRequareByteOrder) )
                    return false;
                if( false == StreamHelper.Load(stream, out getCnt, bRequareByteOrder) )
                    return false;
                if( false == StreamHelper.Load(stream, out totCnt, bRequareByteOrder) )
                    return false;
                {
                    int infoListCount = 0;            
                    if( false == StreamHelper.Load(stream, out infoListCount, bRequareByteOrder) )
                        return false;
                    // Appends like Load does. A count of 3 reads three entries through their full
                    // Load, optional blocks included.
                    for(int i=0;i<infoListCount;i++)
                    {
                        SlotTournamentUserGameHist _infoList = new SlotTournamentUserGameHist();
                        if( false == _infoList.Load(stream, bRequareByteOrder) )
                            return false;
                        infoList.Add(_infoList);
                    }
                }
                return true;
            }
            /// <summary>
            /// Returns "{}" when any entry fails to serialize to JSON.
            /// </summary>
            public override string ToString()
            {
                System.Net.Json.JsonObjectCollection root = new System.Net.Json.JsonObjectCollection();
                if(false == this.SaveJSON(root))
                    return "{}";
                return root.ToString();
            }
        /// <summary>
        /// Writes the scalar fields and then infoList as a JSON array. Each element is an unnamed
        /// object filled by that entry's SaveJSON.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            Json_root.Add(new System.Net.Json.JsonNumericValue("startIndex", startIndex));
            Json_root.Add(new System.Net.Json.JsonNumericValue("getCnt", getCnt));
            Json_root.Add(new System.Net.Json.JsonNumericValue("totCnt", totCnt));
        {
            System.Net.Json.JsonArrayCollection Json_infoList = new System.Net.Json.JsonArrayCollection("infoList");
            for(int i=0;i<infoList.Count;i++)
            {
                System.Net.Json.JsonObjectCollection Json_infoList_i = new System.Net.Json.JsonObjectCollection();
                // A failing entry ends the whole method, and the partly built array is never added
                // to Json_root.
                if(false == infoList[i].SaveJSON(Json_infoList_i) )
                    return false;
                Json_infoList.Add(Json_infoList_i);
            }
            Json_root.Add(Json_infoList);
        }
            return true;
        }
        }
        /// <summary>
        /// Request message that identifies one game of one user. On the wire it is a sequence key,
        /// a user key, a 64-bit game id and the optional-field block.
        /// </summary>
        public class GetSlotTournamentUserGameInfo_Req : IDarMsg
        {
            public uint seqKey;
            public global::Telsavex.Quatano.Odin.UserManager.UserKey userKey = new global::Telsavex.Quatano.Odin.UserManager.UserKey();
            /// <summary>
            /// A signed 64-bit id, written as 8 bytes in binary and as decimal text in JSON.
            /// </summary>
            public long gameUid;
            public static uint msgid_ = 362515692;
            public static string msgname_ = "CALVOBEX::CasinoStar::GetSlotTournamentUserGameInfo_Req";
        
            public GetSlotTournamentUserGameInfo_Req()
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
            /// Zeros seqKey and gameUid only; userKey is reset by Clear.
            /// </summary>
            public void Init()
            {
                seqKey=0;
                gameUid=0;            
            }
            public void Clear()
            {
                seqKey=0;
                userKey.Clear();
                gameUid=0;
            }
            public IDarMsg NewInstance()
    		{
                return new GetSlotTournamentUserGameInfo_Req();
    		}
            /// <summary>
            /// Adds 4 bytes for seqKey, userKey's length, 8 for gameUid and 1 for the optional
            /// count. With a 12-byte user key the total is 25.
            /// </summary>
            public int GetLength()
            {
                int length = 0;
                length += sizeof(uint);
                length += userKey.GetLength();
                length += sizeof(long);
                
                // optionalById_item_total_count
                length++;
                return length;
            }
            // return true : 성공
            // return flase : 실패
            public bool Save(System.IO.BinaryWriter stream)
            {
                // Field order here is the order Load expects: seqKey, userKey, then gameUid.
                StreamHelper.Save(stream, seqKey);            
                if( false == userKey.Save(stream) )
                    return false;
                StreamHelper.Save(stream, gameUid);

                // optionalById_item_total_count
                byte byOptionalTotal = 0;
                // Always writes a zero count, so the encoded size matches GetLength.
                StreamHelper.Save(stream, byOptionalTotal);
                return true;
            }
            // return true : 성공
            // return flase : 실패
            public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
            {
                // Omits the optional count byte. Read such output with LoadWithoutOptional.
                StreamHelper.Save(stream, seqKey);            
                if( false == userKey.Save(stream) )
                    return false;
                StreamHelper.Save(stream, gameUid);
                
                return true;
            }
            // return true : 성공
            // return flase : 실패
            public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
            {
                // Stops at the first field that fails to read. Earlier fields stay overwritten.
                if( false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder) )
                    return false;
                if( false == userKey.Load(stream, bRequareByteOrder) )
                    return false;
                if( false == StreamHelper.Load(stream, out gameUid, bRequareByteOrder) )
                    return false;

                // optionalById_item_total_count
                byte byOptionalTotal = 0;
                // Optional values sent by a peer are skipped by kind. None are kept on this class.
                if(false == StreamHelper.Load(stream, out byOptionalTotal, bRequareByteOrder))
                    return false;
                for(uint optionalOrder=0; optionalOrder<byOptionalTotal; optionalOrder++)
                {
                    ushort type_and_id = 0;
                    if(false == StreamHelper.Load(stream, out type_and_id, bRequareByteOrder))
                        return false;
                
                    // 0x7. type_mask
                    ushort type = (ushort)((type_and_id & (0x7)));

                    // 수신부에 해당 옵셔널값이 존재하지 않을경우, 발신부에서 보낸 옵셔널 값을 스킵한다
                    if(type == 0)
                        StreamHelper.Skip(stream, sizeof(byte));
                    else
                    if(type == 1)
                        StreamHelper.Skip(stream, sizeof(ushort));
                    else
                    if(type == 2)
                        StreamHelper.Skip(stream, sizeof(uint));
                    else
                    if(type == 3)
                        StreamHelper.Skip(stream, sizeof(ulong));
                    else
                    if(type == 4)
                    {
                        // Kind 4 reads an int length and skips that many payload bytes.
                        int length=0;
                        if(false == StreamHelper.Load(stream, out length, bRequareByteOrder))
                            return false;
                        StreamHelper.Skip(stream, length);
                    }
                }
                // Reaching here means every announced optional entry was consumed, with kinds 5 to
                // 7 taking only their header.
                return true;
            }
            // return true : 성공
            // return flase : 실패
            public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
            {
                // Reads the three fields without the trailing optional block.
                if( false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder) )
                    return false;
                if( false == userKey.Load(stream, bRequareByteOrder) )
                    return false;
                if( false == StreamHelper.Load(stream, out gameUid, bRequareByteOrder) )
                    return false;
                return true;
            }
            /// <summary>
            /// Falls back to "{}" if userKey cannot produce its JSON.
            /// </summary>
            public override string ToString()
            {
                System.Net.Json.JsonObjectCollection root = new System.Net.Json.JsonObjectCollection();
                if(false == this.SaveJSON(root))
                    return "{}";
                return root.ToString();
            }
        /// <summary>
        /// Emits seqKey as a number, userKey as a named sub-object and gameUid as text.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
        {
            System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
            if(false == userKey.SaveJSON(Json_userKey) )
                return false;
            Json_root.Add(Json_userKey);
        }
            // gameUid is added as a string holding its decimal digits, not as a JSON number, so
            // all 64 bits appear exactly in the text.
            Json_root.Add(new System.Net.Json.JsonStringValue("gameUid", gameUid.ToString()));
            return true;
        }
        }
        /// <summary>
        /// Response carrying a sequence key, an error code, the user key, the game id and a nested
        /// game-user record. Fields are written in that order before the optional block.
        /// </summary>
        public class GetSlotTournamentUserGameInfo_Res : IDarMsg
        {
            public uint seqKey;
            public uint errorcode;
            public global::Telsavex.Quatano.Odin.UserManager.UserKey userKey = new global::Telsavex.Quatano.Odin.UserManager.UserKey();
            public long gameUid;
            /// <summary>
            /// A nested record from another namespace. It is built with the instance and serialized
            /// through its own Save, Load, GetLength and SaveJSON.
            /// </summary>
            public global::Telsavex.Quatano.Odin.SlotTournament.GameUserInfo result = new global::Telsavex.Quatano.Odin.SlotTournament.GameUserInfo();
            public static uint msgid_ = 1706620802;
            public static string msgname_ = "CALVOBEX::CasinoStar::GetSlotTournamentUserGameInfo_Res";
        
            public GetSlotTournamentUserGameInfo_Res()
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
            /// Resets the scalars only. Neither userKey nor result is cleared here.
            /// </summary>
            public void Init()
            {
                seqKey=0;
                errorcode=0;
                gameUid=0;            
            }
            /// <summary>
            /// Clears the scalars and both nested objects, making the instance ready to load a new
            /// reply.
            /// </summary>
            public void Clear()
            {
                seqKey=0;
                errorcode=0;
                userKey.Clear();
                gameUid=0;
                result.Clear();
            }
            public IDarMsg NewInstance()
    		{
                return new GetSlotTournamentUserGameInfo_Res();
    		}
            /// <summary>
            /// Sums 4 + 4 for seqKey and errorcode, userKey's length, 8 for gameUid, result's
            /// length and 1 optional-count byte. With a 12-byte key and a 30-byte result, that
            /// gives 4 + 4 + 12 + 8 + 30 + 1 = 59.
            /// </summary>
            public int GetLength()
            {
                int length = 0;
                length += sizeof(uint);
                length += sizeof(uint);
                length += userKey.GetLength();
                length += sizeof(long);
                length += result.GetLength();
                
                // optionalById_item_total_count
                length++;
                return length;
            }
            // return true : 성공
            // return flase : 실패
            public bool Save(System.IO.BinaryWriter stream)
            {
                // The write order must stay in step with both loaders and with GetLength.
                StreamHelper.Save(stream, seqKey);            
                StreamHelper.Save(stream, errorcode);            
                if( false == userKey.Save(stream) )
                    return false;
                StreamHelper.Save(stream, gameUid);            
                // A failure inside result leaves the earlier fields already written to the stream.
                if( false == result.Save(stream) )
                    return false;

                // optionalById_item_total_count
                byte byOptionalTotal = 0;
                // A zero optional count is written, so Load on the receiving side skips nothing.
                StreamHelper.Save(stream, byOptionalTotal);
                return true;
            }
            // return true : 성공
            // return flase : 실패
            public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
            {
                // Identical to Save except that the trailing optional count byte is not written.
                StreamHelper.Save(stream, seqKey);            
                StreamHelper.Save(stream, errorcode);            
                if( false == userKey.Save(stream) )
                    return false;
                StreamHelper.Save(stream, gameUid);            
                if( false == result.Save(stream) )
                    return false;
                
                return true;
            }
            // return true : 성공
            // return flase : 실패
            public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
            {
                // Reads in Save's order. On any failure it returns false with the fields read so
                // far kept.
                if( false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder) )
                    return false;
                if( false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder) )
                    return false;
                if( false == userKey.Load(stream, bRequareByteOrder) )
                    return false;
                if( false == StreamHelper.Load(stream, out gameUid, bRequareByteOrder) )
                    return false;
                if( false == result.Load(stream, bRequareByteOrder) )
                    return false;

                // optionalById_item_total_count
                byte byOptionalTotal = 0;
                // Reads the optional count and then skips each entry, since this class declares no
                // optional fields.
                if(false == StreamHelper.Load(stream, out byOptionalTotal, bRequareByteOrder))
                    return false;
                for(uint optionalOrder=0; optionalOrder<byOptionalTotal; optionalOrder++)
                {
                    ushort type_and_id = 0;
                    if(false == StreamHelper.Load(stream, out type_and_id, bRequareByteOrder))
                        return false;
                
                    // 0x7. type_mask
                    ushort type = (ushort)((type_and_id & (0x7)));

                    // 수신부에 해당 옵셔널값이 존재하지 않을경우, 발신부에서 보낸 옵셔널 값을 스킵한다
                    if(type == 0)
                        StreamHelper.Skip(stream, sizeof(byte));
                    else
                    if(type == 1)
                        StreamHelper.Skip(stream, sizeof(ushort));
                    else
                    if(type == 2)
                        StreamHelper.Skip(stream, sizeof(uint));
                    else
                    if(type == 3)
                        StreamHelper.Skip(stream, sizeof(ulong));
                    else
                    if(type == 4)
                    {
                        // Reads the int length of a kind-4 entry before skipping its payload.
                        int length=0;
                        if(false == StreamHelper.Load(stream, out length, bRequareByteOrder))
                            return false;
                        StreamHelper.Skip(stream, length);
                    }
                }
                // Returns true after every announced optional entry has been passed over.
                return true;
            }
            // return true : 성공
            // return flase : 실패
            public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
            {
                // Counterpart of SaveWithoutOptional. It expects no optional block after result.
                if( false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder) )
                    return false;
                if( false == StreamHelper.Load(stream, out errorcode, bRequareByteOrder) )
                    return false;
                if( false == userKey.Load(stream, bRequareByteOrder) )
                    return false;
                if( false == StreamHelper.Load(stream, out gameUid, bRequareByteOrder) )
                    return false;
                if( false == result.Load(stream, bRequareByteOrder) )
                    return false;
                return true;
            }
            /// <summary>
            /// Produces "{}" when userKey or result fails its JSON conversion.
            /// </summary>
            public override string ToString()
            {
                System.Net.Json.JsonObjectCollection root = new System.Net.Json.JsonObjectCollection();
                if(false == this.SaveJSON(root))
                    return "{}";
                return root.ToString();
            }
        /// <summary>
        /// Writes the members in wire order. gameUid is decimal text, and the nested objects are
        /// named sub-objects.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new System.Net.Json.JsonNumericValue("errorcode", errorcode));
        {
            System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
            if(false == userKey.SaveJSON(Json_userKey) )
                return false;
            Json_root.Add(Json_userKey);
        }
            // Like the request, gameUid goes out as a string of its digits.
            Json_root.Add(new System.Net.Json.JsonStringValue("gameUid", gameUid.ToString()));
        {
            System.Net.Json.JsonObjectCollection Json_result = new System.Net.Json.JsonObjectCollection("result");
            if(false == result.SaveJSON(Json_result) )
                return false;
            Json_root.Add(Json_result);
        }
            return true;
        }
        }
        /// <summary>
        /// Request carrying a sequence key, a user key and any number of 64-bit game ids. The list
        /// is prefixed by an int count on the wire, and the optional-field block follows it.
        /// </summary>
        public class GetSlotTournamentUserGameInfoList_Req : IDarMsg
        {
            public uint seqKey;
            public global::Telsavex.Quatano.Odin.UserManager.UserKey userKey = new global::Telsavex.Quatano.Odin.UserManager.UserKey();
            /// <summary>
            /// Load appends decoded ids here without clearing first, so earlier ids stay unless
            /// Init or Clear runs.
            /// </summary>
            public List<long> gameUidList = new List<long>();
            public static uint msgid_ = 4225600763;
            public static string msgname_ = "CALVOBEX::CasinoStar::GetSlotTournamentUserGameInfoList_Req";
        
            public GetSlotTournamentUserGameInfoList_Req()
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
            /// Unlike the other classes' Init, this one also empties the list, but userKey is left
            /// as it was.
            /// </summary>
            public void Init()
            {
                seqKey=0;
        gameUidList.Clear();            
            }
            public void Clear()
            {
                seqKey=0;
                userKey.Clear();
                gameUidList.Clear();
            }
            public IDarMsg NewInstance()
    		{
                return new GetSlotTournamentUserGameInfoList_Req();
    		}
            /// <summary>
            /// Adds 4 for seqKey, userKey's length, a 4-byte count, 8 per id and 1 optional-count
            /// byte. Three ids with a 12-byte key give 4 + 12 + 4 + 24 + 1 = 45.
            /// </summary>
            public int GetLength()
            {
                int length = 0;
                length += sizeof(uint);
                length += userKey.GetLength();
                length += sizeof(int);
                length += gameUidList.Count * sizeof(long);
                
                // optionalById_item_total_count
                length++;
                return length;
            }
            // return true : 성공
            // return flase : 실패
            public bool Save(System.IO.BinaryWriter stream)
            {
                StreamHelper.Save(stream, seqKey);            
                if( false == userKey.Save(stream) )
                    return false;
                // The count is written as an int, matching the sizeof(int) in GetLength and the
                // int read by Load.
                StreamHelper.Save(stream, gameUidList.Count);            
                // The bound is cached in end, so the loop writes exactly the number of ids that
                // the prefix announced.
                for(int i=0, end=gameUidList.Count;i<end;i++)
                {
                    StreamHelper.Save(stream, gameUidList[i]);
                }

                // optionalById_item_total_count
                byte byOptionalTotal = 0;
                // A zero optional count closes the message.
                StreamHelper.Save(stream, byOptionalTotal);
                return true;
            }
            // return true : 성공
            // return flase : 실패
            public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
            {
                // Same layout as Save without the final count byte.
                StreamHelper.Save(stream, seqKey);            
                if( false == userKey.Save(stream) )
                    return false;
                // The count prefix is still written on this path, because LoadWithoutOptional
                // reads it.
                StreamHelper.Save(stream, gameUidList.Count);            
                for(int i=0, end=gameUidList.Count;i<end;i++)
                {
                    StreamHelper.Save(stream, gameUidList[i]);
                }
                
                return true;
            }
            // return true : 성공
            // return flase : 실패
            public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
            {
                if( false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder) )
                    return false;
                if( false == userKey.Load(stream, bRequareByteOrder) )
                    return false;
                {
                    // The count decides how many 8-byte ids follow. Zero or a negative count reads
                    // none.
                    int gameUidListCount2 = 0;
                    if( false == StreamHelper.Load(stream, out gameUidListCount2, bRequareByteOrder) )
                        return false;
                    for(int i=0;i<gameUidListCount2;i++)
                    {
                        // Each id is read into a local and then appended, so a failed read adds
                        // nothing for that position.
                        long _gameUidList = 0;
                        if( false == StreamHelper.Load(stream, out _gameUidList, bRequareByteOrder) )
                            return false;
                        gameUidList.Add(_gameUidList);
                    }
                }

                // optionalById_item_total_count
                byte byOptionalTotal = 0;
                // Reads and skips optional entries, just as the other classes do.
                if(false == StreamHelper.Load(stream, out byOptionalTotal, bRequareByteOrder))
                    return false;
                for(uint optionalOrder=0; optionalOrder<byOptionalTotal; optionalOrder++)
                {
                    ushort type_and_id = 0;
                    if(false == StreamHelper.Load(stream, out type_and_id, bRequareByteOrder))
                        return false;
                
                    // 0x7. type_mask
                    ushort type = (ushort)((type_and_id & (0x7)));

                    // 수신부에 해당 옵셔널값이 존재하지 않을경우, 발신부에서 보낸 옵셔널 값을 스킵한다
                    if(type == 0)
                        StreamHelper.Skip(stream, sizeof(byte));
                    else
                    if(type == 1)
                        StreamHelper.Skip(stream, sizeof(ushort));
                    else
                    if(type == 2)
                        StreamHelper.Skip(stream, sizeof(uint));
                    else
                    if(type == 3)
                        StreamHelper.Skip(stream, sizeof(ulong));
                    else
                    if(type == 4)
                    {
                        // Reads the length of a kind-4 entry and then skips that many bytes.
                        int length=0;
                        if(false == StreamHelper.Load(stream, out length, bRequareByteOrder))
                            return false;
                        StreamHelper.Skip(stream, length);
                    }
                }
                // Kinds 5 to 7 consume only their two-byte header before the loop moves on.
                return true;
            }
            // return true : 성공
            // return flase : 실패
            public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
            {
                // Reads seqKey, userKey and the id list, with no optional block after them.
                if( false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder) )
                    return false;
                if( false == userKey.Load(stream, bRequareByteOrder) )
                    return false;
                {
                    int gameUidListCount2 = 0;
                    if( false == StreamHelper.Load(stream, out gameUidListCount2, bRequareByteOrder) )
                        return false;
                    for(int i=0;i<gameUidListCount2;i++)
                    {
                        long _gameUidList = 0;
                        if( false == StreamHelper.Load(stream, out _gameUidList, bRequareByteOrder) )
                            return false;
                        gameUidList.Add(_gameUidList);
                    }
                }
                return true;
            }
            /// <summary>
            /// Returns "{}" only when userKey fails to convert, because the id list cannot fail.
            /// </summary>
            public override string ToString()
            {
                System.Net.Json.JsonObjectCollection root = new System.Net.Json.JsonObjectCollection();
                if(false == this.SaveJSON(root))
                    return "{}";
                return root.ToString();
            }
        /// <summary>
        /// Writes seqKey as a number and userKey as a sub-object, then the ids as a JSON array.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
        {
            System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
            if(false == userKey.SaveJSON(Json_userKey) )
                return false;
            Json_root.Add(Json_userKey);
        }
        {
            // Each id becomes a string element of its decimal digits, keeping all 64 bits in the
            // text, the same way gameUid is handled in the single-game messages.
            System.Net.Json.JsonArrayCollection Json_gameUidList = new System.Net.Json.JsonArrayCollection("gameUidList");
            for(int i=0;i<gameUidList.Count;i++)
            {
                Json_gameUidList.Add(new System.Net.Json.JsonStringValue(gameUidList[i].ToString()));
            }
            Json_root.Add(Json_gameUidList);
        }
            return true;
        }
        }
    }
