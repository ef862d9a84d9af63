/*
 * Six room-related messages follow one pattern: each holds public fields, writes them to a
 * BinaryWriter through StreamHelper in a fixed order, reads them back from a BinaryReader in that
 * same order, and renders them as a JSON object for ToString. Save adds one zero byte after the
 * fields that counts trailing optional entries. Load reads that count and skips each entry by its
 * type tag, so a message carrying entries with no matching fields can still be read through to its
 * end. The WithoutOptional pair writes and reads only the fields, so a stream must be read with
 * the variant that wrote it. GetLength predicts the size of the Save form, count byte included,
 * and message identity comes from two static fields returned through the IDarMsg methods.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Service.Room
{
	/// <summary>
	/// Room description message: room id, title, host, lock flag, player and viewer limits, an int
	/// play state and the current seat id, serialized in exactly the order these fields are
	/// declared.
	/// </summary>
	public class _RoomInfo : IDarMsg
    {
        public UInt32 nRoomId;
        public string strRoomTitle;
        public string strRoomHost;
        public bool bIsLockRoom;
        public UInt32 nMaxPlayerCount;
        public UInt32 nMaxViewerCount;
        /// <summary>
        /// Signed int, unlike its UInt32 neighbours, so it goes through StreamHelper's int
        /// overloads and can carry negative values into the JSON output.
        /// </summary>
        public int nPlayState;
        public UInt32 nCurPlayerSeatId;

        /// <summary>
        /// Delegates to Init so every string field starts as string.Empty rather than null before
        /// any Save, GetLength or SaveJSON call.
        /// </summary>
        public _RoomInfo()
        {
            Init();
        }
        
        public UInt32 GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_;
        }
        
        public void Init()
        {
		    nRoomId = 0;
		    strRoomTitle = string.Empty;
		    strRoomHost = string.Empty;
		    bIsLockRoom = false;
		    nMaxPlayerCount = 0;
		    nMaxViewerCount = 0;
		    nPlayState = 0;
		    nCurPlayerSeatId = 0;
        }
        
        /// <summary>
        /// Sets the same values as Init, so a cleared instance serializes exactly like a new one;
        /// with both strings empty, GetLength reports 30.
        /// </summary>
        public void Clear()
        {
		    nRoomId = 0;
            strRoomTitle = string.Empty;
            strRoomHost = string.Empty;
            bIsLockRoom = false;
		    nMaxPlayerCount = 0;
		    nMaxViewerCount = 0;
		    nPlayState = 0;
		    nCurPlayerSeatId = 0;
        }
        
        /// <summary>
        /// Returns a new default instance of the same concrete type, letting code that holds only
        /// an IDarMsg create a blank message of this kind, for example to Load into.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new _RoomInfo();
        }
        
        /// <summary>
        /// Adds 4 for each UInt32 or int field, 4 plus the encoder's byte count for each string, 1
        /// for the bool and 1 for the count byte. With both strings empty that is 4+4+4+1+4+4+4+4+1
        /// = 30, and a title the encoder turns into 5 bytes makes it 35. SaveWithoutOptional writes
        /// no count byte, so its output is one byte shorter than this total.
        /// </summary>
        public int GetLength()
        {
            int nLength = 0;

            // Define nRoomId
            nLength += 4;

            // Define strRoomTitle
            nLength += 4;
            // Reads the string at call time, so call GetLength after the fields are set; the count
            // is in encoded bytes, not characters.
            nLength += StreamHelper.defaultEncoder_.GetByteCount( strRoomTitle );

            // Define strRoomHost
            nLength += 4;
            nLength += StreamHelper.defaultEncoder_.GetByteCount( strRoomHost );

            // Define bIsLockRoom
            ++nLength;

            // Define nMaxPlayerCount
            nLength += 4;

            // Define nMaxViewerCount
            nLength += 4;

            // Define nPlayState
            nLength += 4;

            // Define nCurPlayerSeatId
            nLength += 4;

            
            // optional 空间占位
            ++nLength;
            

            return nLength;
        }
        
        /// <summary>
        /// Writes the eight fields in declaration order, then a zero optional count. Load reads by
        /// position with no field tags, so this order must match Load's order and GetLength's sum.
        /// The return value is always true.
        /// </summary>
        public bool Save( BinaryWriter stream )
        {
            StreamHelper.Save( stream, nRoomId );
            StreamHelper.Save( stream, strRoomTitle );
            StreamHelper.Save( stream, strRoomHost );
            StreamHelper.Save( stream, bIsLockRoom );
            StreamHelper.Save( stream, nMaxPlayerCount );
            StreamHelper.Save( stream, nMaxViewerCount );
            StreamHelper.Save( stream, nPlayState );
            StreamHelper.Save( stream, nCurPlayerSeatId );

            
            // Save optional
            byte optionalCount = 0;
            // A count of zero tells Load that no optional entries follow, so its skip loop runs
            // zero times.
            StreamHelper.Save(stream, optionalCount);
            

            return true;
        }
        
        /// <summary>
        /// Writes the same field sequence as Save without the trailing count byte. Only
        /// LoadWithoutOptional reads this form back; Load would take whatever byte comes next in
        /// the stream as the count.
        /// </summary>
        public bool SaveWithoutOptional( BinaryWriter stream )
        {
            StreamHelper.Save( stream, nRoomId );
            StreamHelper.Save( stream, strRoomTitle );
            StreamHelper.Save( stream, strRoomHost );
            StreamHelper.Save( stream, bIsLockRoom );
            StreamHelper.Save( stream, nMaxPlayerCount );
            StreamHelper.Save( stream, nMaxViewerCount );
            StreamHelper.Save( stream, nPlayState );
            StreamHelper.Save( stream, nCurPlayerSeatId );

            return true;
        }
        

        /// <summary>
        /// Fills the fields in place from the stream in Save's order, passing bRequareByteOrder
        /// unchanged to every read. It returns false at the first failed read. Fields read before
        /// that point keep their new values and later ones keep their old values, so after a false
        /// return the object may hold a mix of both.
        /// </summary>
        public bool Load( BinaryReader stream, bool bRequareByteOrder )
        {
            if (!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out strRoomTitle, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out strRoomHost, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out bIsLockRoom, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out nMaxPlayerCount, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out nMaxViewerCount, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out nPlayState, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out nCurPlayerSeatId, bRequareByteOrder))
            {
                return false;
            }


            // Skip optional
            byte optionalCount = 0;
            // The optional section starts with one byte giving how many entries follow, from 0 to
            // 255.
            if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
            {
                return false;
            }

            // Each entry is a UInt16 header followed by a payload whose size depends on the
            // header's low three bits. Entries are skipped and never stored, so their content
            // never reaches the fields.
            for( UInt32 i=0; i<optionalCount; i++ )
            {
                UInt16 individual = 0;
                if (!StreamHelper.Load(stream, out individual, bRequareByteOrder))
                {
                    return false;
                }

                // Keeps only the low three bits as the type tag and ignores the rest of the
                // header. For example, a header of 0x0012 (18) gives 18 & 7 = 2, an int32, so 4
                // bytes are skipped.
                UInt16 type = (UInt16)(individual & 7);

                // Tags 0 to 3 have fixed payloads of 1, 2, 4 and 8 bytes. Tags 5, 6 and 7 match no
                // branch, so nothing is skipped and the next bytes are read as the following
                // entry's header.
                if (type == 0)
                {
                    // bool
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == 1)
                {
                    // int16
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == 2)
                {
                    // int32
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == 3)
                {
                    // int64
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == 4)
                {
                    // string
                    int nLength = 0;
                    // A string entry carries its own int byte length first. Only the header and
                    // length reads can make Load return false; the Skip calls do not affect the
                    // return value.
                    if (!StreamHelper.Load(stream, out nLength, bRequareByteOrder))
                    {
                        return false;

                    }
                    // Skips exactly the byte count just read; a length of 12 moves past 12 payload
                    // bytes and leaves the stream at the next header.
                    StreamHelper.Skip(stream, nLength);
                }
            }
            // True means every field, each optional header and each string length were read.
            return true;
        }
        
        /// <summary>
        /// Counterpart of SaveWithoutOptional: reads only the eight fields, returns false at the
        /// first failed read, and leaves the stream right after nCurPlayerSeatId without consuming
        /// any count byte.
        /// </summary>
        public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
        {
            if (!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out strRoomTitle, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out strRoomHost, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out bIsLockRoom, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out nMaxPlayerCount, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out nMaxViewerCount, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out nPlayState, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out nCurPlayerSeatId, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds a new JSON object on each call through SaveJSON and returns its text. SaveJSON
        /// here always returns true, so the result is the collection's text rather than the "{}"
        /// fallback.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if (!SaveJSON(root))
            {
                return "{}";
            }

            return root.ToString();
        }
        
        /// <summary>
        /// Adds one value per field to the caller's collection, keyed by the field name, in
        /// declaration order. Because the collection is passed in, a caller can embed these pairs
        /// in a larger JSON object.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("nRoomId", nRoomId));
            Json_root.Add(new JsonStringValue("strRoomTitle", strRoomTitle));
            Json_root.Add(new JsonStringValue("strRoomHost", strRoomHost));
            Json_root.Add(new JsonBooleanValue("bIsLockRoom", bIsLockRoom));
            Json_root.Add(new JsonNumericValue("nMaxPlayerCount", nMaxPlayerCount));
            Json_root.Add(new JsonNumericValue("nMaxViewerCount", nMaxViewerCount));
            Json_root.Add(new JsonNumericValue("nPlayState", nPlayState));
            Json_root.Add(new JsonNumericValue("nCurPlayerSeatId", nCurPlayerSeatId));
            return true;
        }

        
        /// <summary>
        /// These statics are shared by every instance and returned by GetMessageId and
        /// GetMessageName, so they name the message kind, not a single message. They are not
        /// readonly, so assigning one changes it for all instances.
        /// </summary>
        public static UInt32 msgid_ = 376413502;        
        public static string msgname_ = "Service::Room::_RoomInfo";        
    }
	
	/// <summary>
	/// Reply message with an int result code, a player id and a room id, sent on the wire in that
	/// order.
	/// </summary>
	public class ChangeRoomInfo_Ans : IDarMsg
    {
        public int eResult;
        public string strPlayerId;
        public UInt32 nRoomId;

        public ChangeRoomInfo_Ans()
        {
            Init();
        }
        
        public UInt32 GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_;
        }
        
        public void Init()
        {
		    eResult = 0;
		    strPlayerId = string.Empty;
		    nRoomId = 0;
        }
        
        public void Clear()
        {
		    eResult = 0;
            strPlayerId = string.Empty;
		    nRoomId = 0;
        }
        
        public IDarMsg NewInstance()
        {
            return new ChangeRoomInfo_Ans();
        }
        
        /// <summary>
        /// 4 for eResult, 4 plus the encoded length of strPlayerId, 4 for nRoomId, and 1 for the
        /// count byte. An empty player id gives 13; one that encodes to 8 bytes gives 21.
        /// </summary>
        public int GetLength()
        {
            int nLength = 0;

            // Define eResult
            nLength += 4;

            // Define strPlayerId
            nLength += 4;
            nLength += StreamHelper.defaultEncoder_.GetByteCount( strPlayerId );

            // Define nRoomId
            nLength += 4;

            
            // optional 空间占位
            ++nLength;
            

            return nLength;
        }
        
        /// <summary>
        /// eResult goes first, so a reader takes the int result before the player id string, then
        /// the room id, then the zero count byte.
        /// </summary>
        public bool Save( BinaryWriter stream )
        {
            StreamHelper.Save( stream, eResult );
            StreamHelper.Save( stream, strPlayerId );
            StreamHelper.Save( stream, nRoomId );

            
            // Save optional
            byte optionalCount = 0;
            StreamHelper.Save(stream, optionalCount);
            

            return true;
        }
        
        public bool SaveWithoutOptional( BinaryWriter stream )
        {
            StreamHelper.Save( stream, eResult );
            StreamHelper.Save( stream, strPlayerId );
            StreamHelper.Save( stream, nRoomId );

            return true;
        }
        

        /// <summary>
        /// Makes the same three reads in Save's order, then runs the optional-skip loop. A false
        /// return can leave eResult updated while strPlayerId or nRoomId keep their earlier values.
        /// </summary>
        public bool Load( BinaryReader stream, bool bRequareByteOrder )
        {
            if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
            {
                return false;
            }


            // Skip optional
            byte optionalCount = 0;
            if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
            {
                return false;
            }

            for( UInt32 i=0; i<optionalCount; i++ )
            {
                UInt16 individual = 0;
                if (!StreamHelper.Load(stream, out individual, bRequareByteOrder))
                {
                    return false;
                }

                // The low three bits pick the payload size; for example, header 0x0009 gives 9 & 7
                // = 1, an int16, so 2 bytes are skipped.
                UInt16 type = (UInt16)(individual & 7);

                if (type == 0)
                {
                    // bool
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == 1)
                {
                    // int16
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == 2)
                {
                    // int32
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == 3)
                {
                    // int64
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == 4)
                {
                    // string
                    int nLength = 0;
                    if (!StreamHelper.Load(stream, out nLength, bRequareByteOrder))
                    {
                        return false;

                    }
                    StreamHelper.Skip(stream, nLength);
                }
            }
            return true;
        }
        
        /// <summary>
        /// Reads exactly the three fields and nothing after them; use it only on data written by
        /// SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
        {
            if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a JSON object with the keys eResult, strPlayerId and nRoomId, built on each
        /// call.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if (!SaveJSON(root))
            {
                return "{}";
            }

            return root.ToString();
        }
        
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("eResult", eResult));
            Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
            Json_root.Add(new JsonNumericValue("nRoomId", nRoomId));
            return true;
        }
        
        public static UInt32 msgid_ = 2174722866;        
        public static string msgname_ = "Service::Room::ChangeRoomInfo_Ans";        
    }
	
	/// <summary>
	/// Notification carrying a room id, the room title and the lock flag, in that wire order.
	/// </summary>
	public class ChangeRoomInfo_Noti : IDarMsg
    {
        public UInt32 nRoomId;
        public string strRoomTitle;
        public bool bIsLockRoom;

        public ChangeRoomInfo_Noti()
        {
            Init();
        }
        
        public UInt32 GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_;
        }
        
        /// <summary>
        /// Gives the title string.Empty so GetLength and SaveJSON never see a null string on a new
        /// instance.
        /// </summary>
        public void Init()
        {
		    nRoomId = 0;
		    strRoomTitle = string.Empty;
		    bIsLockRoom = false;
        }
        
        public void Clear()
        {
		    nRoomId = 0;
            strRoomTitle = string.Empty;
            bIsLockRoom = false;
        }
        
        public IDarMsg NewInstance()
        {
            return new ChangeRoomInfo_Noti();
        }
        
        /// <summary>
        /// 4 for the id, 4 plus the title's encoded bytes, 1 for the bool and 1 for the count byte.
        /// An empty title gives 10; a title of 7 encoded bytes gives 17.
        /// </summary>
        public int GetLength()
        {
            int nLength = 0;

            // Define nRoomId
            nLength += 4;

            // Define strRoomTitle
            nLength += 4;
            nLength += StreamHelper.defaultEncoder_.GetByteCount( strRoomTitle );

            // Define bIsLockRoom
            ++nLength;

            
            // optional 空间占位
            ++nLength;
            

            return nLength;
        }
        
        /// <summary>
        /// The bool is the last field, directly before the zero count byte; Load reads the bool and
        /// then takes the next byte as the count.
        /// </summary>
        public bool Save( BinaryWriter stream )
        {
            StreamHelper.Save( stream, nRoomId );
            StreamHelper.Save( stream, strRoomTitle );
            StreamHelper.Save( stream, bIsLockRoom );

            
            // Save optional
            byte optionalCount = 0;
            StreamHelper.Save(stream, optionalCount);
            

            return true;
        }
        
        public bool SaveWithoutOptional( BinaryWriter stream )
        {
            StreamHelper.Save( stream, nRoomId );
            StreamHelper.Save( stream, strRoomTitle );
            StreamHelper.Save( stream, bIsLockRoom );

            return true;
        }
        

        /// <summary>
        /// Reads nRoomId, strRoomTitle and bIsLockRoom, then the optional count. Any failed read
        /// returns false at once, and the fields after it are left untouched.
        /// </summary>
        public bool Load( BinaryReader stream, bool bRequareByteOrder )
        {
            if (!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out strRoomTitle, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out bIsLockRoom, bRequareByteOrder))
            {
                return false;
            }


            // Skip optional
            byte optionalCount = 0;
            if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
            {
                return false;
            }

            // Runs once per declared entry, at most 255 times because the count is a byte.
            for( UInt32 i=0; i<optionalCount; i++ )
            {
                UInt16 individual = 0;
                if (!StreamHelper.Load(stream, out individual, bRequareByteOrder))
                {
                    return false;
                }

                // For example, header 0x0004 gives tag 4, a string, so an int length and that many
                // bytes follow the header.
                UInt16 type = (UInt16)(individual & 7);

                if (type == 0)
                {
                    // bool
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == 1)
                {
                    // int16
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == 2)
                {
                    // int32
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == 3)
                {
                    // int64
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == 4)
                {
                    // string
                    int nLength = 0;
                    if (!StreamHelper.Load(stream, out nLength, bRequareByteOrder))
                    {
                        return false;

                    }
                    StreamHelper.Skip(stream, nLength);
                }
            }
            return true;
        }
        
        /// <summary>
        /// Reads only the three fields; the stream is left just past the bool, with no count byte
        /// consumed.
        /// </summary>
        public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
        {
            if (!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out strRoomTitle, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out bIsLockRoom, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if (!SaveJSON(root))
            {
                return "{}";
            }

            return root.ToString();
        }
        
        /// <summary>
        /// Keys match the field names, and the bool is written as a JSON boolean rather than a
        /// number.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("nRoomId", nRoomId));
            Json_root.Add(new JsonStringValue("strRoomTitle", strRoomTitle));
            Json_root.Add(new JsonBooleanValue("bIsLockRoom", bIsLockRoom));
            return true;
        }
        
        public static UInt32 msgid_ = 867739787;        
        public static string msgname_ = "Service::Room::ChangeRoomInfo_Noti";        
    }
	
	/// <summary>
	/// Request to change a room: player id, game id, room id, new title and password, written in
	/// that order. Four of the five fields are strings, so its size depends mostly on their encoded
	/// lengths.
	/// </summary>
	public class ChangeRoomInfo_Req : IDarMsg
    {
        public string strPlayerId;
        public string strGameId;
        public UInt32 nRoomId;
        public string strRoomTitle;
        public string strRoomPwd;

        public ChangeRoomInfo_Req()
        {
            Init();
        }
        
        public UInt32 GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_;
        }
        
        public void Init()
        {
		    strPlayerId = string.Empty;
		    strGameId = string.Empty;
		    nRoomId = 0;
		    strRoomTitle = string.Empty;
		    strRoomPwd = string.Empty;
        }
        
        public void Clear()
        {
            strPlayerId = string.Empty;
            strGameId = string.Empty;
		    nRoomId = 0;
            strRoomTitle = string.Empty;
            strRoomPwd = string.Empty;
        }
        
        public IDarMsg NewInstance()
        {
            return new ChangeRoomInfo_Req();
        }
        
        /// <summary>
        /// Four strings at 4 plus their encoded bytes each, the UInt32 room id at 4, and the count
        /// byte. That gives 4*5+1 = 21 with every string empty; a 6-byte title and a 4-byte
        /// password raise it to 31.
        /// </summary>
        public int GetLength()
        {
            int nLength = 0;

            // Define strPlayerId
            nLength += 4;
            nLength += StreamHelper.defaultEncoder_.GetByteCount( strPlayerId );

            // Define strGameId
            nLength += 4;
            nLength += StreamHelper.defaultEncoder_.GetByteCount( strGameId );

            // Define nRoomId
            nLength += 4;

            // Define strRoomTitle
            nLength += 4;
            nLength += StreamHelper.defaultEncoder_.GetByteCount( strRoomTitle );

            // Define strRoomPwd
            nLength += 4;
            nLength += StreamHelper.defaultEncoder_.GetByteCount( strRoomPwd );

            
            // optional 空间占位
            ++nLength;
            

            return nLength;
        }
        
        /// <summary>
        /// The room id sits between the game id and the title; moving it would shift every later
        /// string on the wire and break Load's positional reads.
        /// </summary>
        public bool Save( BinaryWriter stream )
        {
            StreamHelper.Save( stream, strPlayerId );
            StreamHelper.Save( stream, strGameId );
            StreamHelper.Save( stream, nRoomId );
            StreamHelper.Save( stream, strRoomTitle );
            StreamHelper.Save( stream, strRoomPwd );

            
            // Save optional
            byte optionalCount = 0;
            StreamHelper.Save(stream, optionalCount);
            

            return true;
        }
        
        public bool SaveWithoutOptional( BinaryWriter stream )
        {
            StreamHelper.Save( stream, strPlayerId );
            StreamHelper.Save( stream, strGameId );
            StreamHelper.Save( stream, nRoomId );
            StreamHelper.Save( stream, strRoomTitle );
            StreamHelper.Save( stream, strRoomPwd );

            return true;
        }
        

        /// <summary>
        /// Reads the five fields in Save's order and then skips any optional entries. A failure on,
        /// say, strRoomTitle returns false with both ids already updated and strRoomPwd unchanged.
        /// </summary>
        public bool Load( BinaryReader stream, bool bRequareByteOrder )
        {
            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out strGameId, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out strRoomTitle, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out strRoomPwd, bRequareByteOrder))
            {
                return false;
            }


            // Skip optional
            byte optionalCount = 0;
            if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
            {
                return false;
            }

            for( UInt32 i=0; i<optionalCount; i++ )
            {
                UInt16 individual = 0;
                if (!StreamHelper.Load(stream, out individual, bRequareByteOrder))
                {
                    return false;
                }

                // For example, header 0x000B gives 11 & 7 = 3, an int64, so 8 bytes are skipped.
                UInt16 type = (UInt16)(individual & 7);

                if (type == 0)
                {
                    // bool
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == 1)
                {
                    // int16
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == 2)
                {
                    // int32
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == 3)
                {
                    // int64
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == 4)
                {
                    // string
                    int nLength = 0;
                    // The string length is read as an int with the same byte-order flag as the
                    // fields.
                    if (!StreamHelper.Load(stream, out nLength, bRequareByteOrder))
                    {
                        return false;

                    }
                    StreamHelper.Skip(stream, nLength);
                }
            }
            return true;
        }
        
        /// <summary>
        /// Reads the five fields and stops, consuming no count byte; it pairs only with
        /// SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
        {
            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out strGameId, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out strRoomTitle, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out strRoomPwd, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The JSON text includes every field, strRoomPwd among them, as a plain string value.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if (!SaveJSON(root))
            {
                return "{}";
            }

            return root.ToString();
        }
        
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
            Json_root.Add(new JsonStringValue("strGameId", strGameId));
            Json_root.Add(new JsonNumericValue("nRoomId", nRoomId));
            Json_root.Add(new JsonStringValue("strRoomTitle", strRoomTitle));
            Json_root.Add(new JsonStringValue("strRoomPwd", strRoomPwd));
            return true;
        }
        
        public static UInt32 msgid_ = 1679257658;        
        public static string msgname_ = "Service::Room::ChangeRoomInfo_Req";        
    }
	
	/// <summary>
	/// Chat reply holding an int result code, a player id and the message text, in that order.
	/// </summary>
	public class ChatMsg_Ans : IDarMsg
    {
        public int eResult;
        public string strPlayerId;
        public string strMsg;

        public ChatMsg_Ans()
        {
            Init();
        }
        
        public UInt32 GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_;
        }
        
        public void Init()
        {
		    eResult = 0;
		    strPlayerId = string.Empty;
		    strMsg = string.Empty;
        }
        
        public void Clear()
        {
		    eResult = 0;
            strPlayerId = string.Empty;
            strMsg = string.Empty;
        }
        
        public IDarMsg NewInstance()
        {
            return new ChatMsg_Ans();
        }
        
        /// <summary>
        /// eResult 4, strPlayerId 4 plus its bytes, strMsg 4 plus its bytes, and 1 for the count
        /// byte. That is 13 when both strings are empty; a 20-byte message with a 6-byte player id
        /// gives 39.
        /// </summary>
        public int GetLength()
        {
            int nLength = 0;

            // Define eResult
            nLength += 4;

            // Define strPlayerId
            nLength += 4;
            nLength += StreamHelper.defaultEncoder_.GetByteCount( strPlayerId );

            // Define strMsg
            nLength += 4;
            nLength += StreamHelper.defaultEncoder_.GetByteCount( strMsg );

            
            // optional 空间占位
            ++nLength;
            

            return nLength;
        }
        
        /// <summary>
        /// The int result comes first, then the two strings, then the zero count byte that
        /// GetLength includes.
        /// </summary>
        public bool Save( BinaryWriter stream )
        {
            StreamHelper.Save( stream, eResult );
            StreamHelper.Save( stream, strPlayerId );
            StreamHelper.Save( stream, strMsg );

            
            // Save optional
            byte optionalCount = 0;
            StreamHelper.Save(stream, optionalCount);
            

            return true;
        }
        
        public bool SaveWithoutOptional( BinaryWriter stream )
        {
            StreamHelper.Save( stream, eResult );
            StreamHelper.Save( stream, strPlayerId );
            StreamHelper.Save( stream, strMsg );

            return true;
        }
        

        /// <summary>
        /// Reads the result and both strings in Save's order, then consumes the count byte and
        /// skips that many optional entries.
        /// </summary>
        public bool Load( BinaryReader stream, bool bRequareByteOrder )
        {
            if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out strMsg, bRequareByteOrder))
            {
                return false;
            }


            // Skip optional
            byte optionalCount = 0;
            if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
            {
                return false;
            }

            for( UInt32 i=0; i<optionalCount; i++ )
            {
                UInt16 individual = 0;
                if (!StreamHelper.Load(stream, out individual, bRequareByteOrder))
                {
                    return false;
                }

                UInt16 type = (UInt16)(individual & 7);

                // Fixed-size tags 0 to 3 skip 1, 2, 4 or 8 bytes; tag 4 reads a length first; tags
                // 5 to 7 skip nothing.
                if (type == 0)
                {
                    // bool
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == 1)
                {
                    // int16
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == 2)
                {
                    // int32
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == 3)
                {
                    // int64
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == 4)
                {
                    // string
                    int nLength = 0;
                    if (!StreamHelper.Load(stream, out nLength, bRequareByteOrder))
                    {
                        return false;

                    }
                    StreamHelper.Skip(stream, nLength);
                }
            }
            return true;
        }
        
        /// <summary>
        /// Reads the three fields only and returns false at the first failed read, leaving later
        /// fields unchanged.
        /// </summary>
        public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
        {
            if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out strMsg, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if (!SaveJSON(root))
            {
                return "{}";
            }

            return root.ToString();
        }
        
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("eResult", eResult));
            Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
            Json_root.Add(new JsonStringValue("strMsg", strMsg));
            return true;
        }
        
        public static UInt32 msgid_ = 1718878372;        
        public static string msgname_ = "Service::Room::ChatMsg_Ans";        
    }
	
	/// <summary>
	/// Chat request carrying a player id, a game id and the message text, all strings, in that
	/// order.
	/// </summary>
	public class ChatMsg_Req : IDarMsg
    {
        public string strPlayerId;
        public string strGameId;
        public string strMsg;

        public ChatMsg_Req()
        {
            Init();
        }
        
        public UInt32 GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_;
        }
        
        /// <summary>
        /// All three fields are strings and start empty, so a new instance serializes as three
        /// zero-length strings plus the count byte.
        /// </summary>
        public void Init()
        {
		    strPlayerId = string.Empty;
		    strGameId = string.Empty;
		    strMsg = string.Empty;
        }
        
        public void Clear()
        {
            strPlayerId = string.Empty;
            strGameId = string.Empty;
            strMsg = string.Empty;
        }
        
        public IDarMsg NewInstance()
        {
            return new ChatMsg_Req();
        }
        
        /// <summary>
        /// Three strings at 4 plus their encoded bytes each, plus the count byte: 13 when all are
        /// empty. A 6-byte player id, a 3-byte game id and a 10-byte message give 13 + 19 = 32.
        /// </summary>
        public int GetLength()
        {
            int nLength = 0;

            // Define strPlayerId
            nLength += 4;
            nLength += StreamHelper.defaultEncoder_.GetByteCount( strPlayerId );

            // Define strGameId
            nLength += 4;
            nLength += StreamHelper.defaultEncoder_.GetByteCount( strGameId );

            // Define strMsg
            nLength += 4;
            nLength += StreamHelper.defaultEncoder_.GetByteCount( strMsg );

            
            // optional 空间占位
            ++nLength;
            

            return nLength;
        }
        
        /// <summary>
        /// Field order here, player id, game id, message, must match Load and LoadWithoutOptional
        /// exactly, since the three strings carry no tags to tell them apart.
        /// </summary>
        public bool Save( BinaryWriter stream )
        {
            StreamHelper.Save( stream, strPlayerId );
            StreamHelper.Save( stream, strGameId );
            StreamHelper.Save( stream, strMsg );

            
            // Save optional
            byte optionalCount = 0;
            StreamHelper.Save(stream, optionalCount);
            

            return true;
        }
        
        public bool SaveWithoutOptional( BinaryWriter stream )
        {
            StreamHelper.Save( stream, strPlayerId );
            StreamHelper.Save( stream, strGameId );
            StreamHelper.Save( stream, strMsg );

            return true;
        }
        

        /// <summary>
        /// Reads the three strings, then the optional count and entries. Swapping two reads would
        /// not fail; it would silently load the values into the wrong fields.
        /// </summary>
        public bool Load( BinaryReader stream, bool bRequareByteOrder )
        {
            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out strGameId, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out strMsg, bRequareByteOrder))
            {
                return false;
            }


            // Skip optional
            byte optionalCount = 0;
            if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
            {
                return false;
            }

            // Each pass reads one header and skips its payload; an entry with tag 5, 6 or 7 moves
            // the stream only by its two header bytes.
            for( UInt32 i=0; i<optionalCount; i++ )
            {
                UInt16 individual = 0;
                if (!StreamHelper.Load(stream, out individual, bRequareByteOrder))
                {
                    return false;
                }

                UInt16 type = (UInt16)(individual & 7);

                if (type == 0)
                {
                    // bool
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == 1)
                {
                    // int16
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == 2)
                {
                    // int32
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == 3)
                {
                    // int64
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == 4)
                {
                    // string
                    int nLength = 0;
                    if (!StreamHelper.Load(stream, out nLength, bRequareByteOrder))
                    {
                        return false;

                    }
                    StreamHelper.Skip(stream, nLength);
                }
            }
            return true;
        }
        
        /// <summary>
        /// Reads only the three strings; use it on data written by SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
        {
            if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out strGameId, bRequareByteOrder))
            {
                return false;
            }

            if (!StreamHelper.Load(stream, out strMsg, bRequareByteOrder))
            {
                return false;
            }

            return true;
        }

        public override string ToString()
        {
            JsonObjectCollection root = new JsonObjectCollection();
            if (!SaveJSON(root))
            {
                return "{}";
            }

            return root.ToString();
        }
        
        /// <summary>
        /// Writes three string pairs keyed strPlayerId, strGameId and strMsg into the caller's
        /// collection.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
            Json_root.Add(new JsonStringValue("strGameId", strGameId));
            Json_root.Add(new JsonStringValue("strMsg", strMsg));
            return true;
        }
        
        public static UInt32 msgid_ = 2737022317;        
        public static string msgname_ = "Service::Room::ChatMsg_Req";        
    }


}
