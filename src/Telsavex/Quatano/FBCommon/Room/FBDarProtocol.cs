/*
 * Two binary messages that write their fields in a fixed order to a BinaryWriter and read them
 * back in the same order from a BinaryReader, with a JSON text form for display. Each message
 * writes its required fields first, then a one-byte count of optional entries. Each optional entry
 * is a ushort header that packs a tag and a wire type, followed by its value. A reader skips any
 * entry whose tag it does not know, so a sender can add optional fields without breaking the other
 * side. GetLength must stay in step with Save, because it counts the same bytes field by field.
 */
namespace Telsavex.Quatano.FBCommon.Room
{ 
    /// <summary>
    /// End-of-game figures for one player: money totals, room win and game counts, and level and
    /// experience values. It also holds a nested list of _LevelExpInfo and one optional field,
    /// nStarLevel, that is sent under tag 1909.
    /// </summary>
    public class _GameResult : IDarMsg
    {
        /// <summary>
        /// GetMessageId returns this value and GetMessageName returns msgname_, so the two together
        /// identify this message type.
        /// </summary>
        public static uint msgid_ = 3714296113 ;
        public static string msgname_ = "FBCommon::Room::_GameResult" ;
        public string strPlayerId;    // core
        public long llTotalMoney;    // core
        public long llBuyinMoney;    // core
        public long llTotalMoneyInRoom;    // core
        public long llNetProfitInRoom;    // core
        public uint nGameCountInRoom;    // core
        public uint nWinCountInRoom;    // core
        public long llLevelExp;    // core
        public long llMinLevelExp;    // core
        public long llMaxLevelExp;    // core
        public uint nLevelId;    // core
        public long llLevelUpBonusMoney;    // core
        /// <summary>
        /// The field initializer creates this list once. Init leaves it untouched, so it is only
        /// emptied by Clear.
        /// </summary>
        public System.Collections.Generic.List<_LevelExpInfo> lstLevelExpInfo = new System.Collections.Generic.List<_LevelExpInfo>();    // core
        /// <summary>
        /// Marked ext.1, this is the only field in this type that travels in the optional section
        /// rather than the required sequence.
        /// </summary>
        public int nStarLevel;    // ext.1
    
        public _GameResult ()
        {
            Init();
        }
    
        public uint GetMessageId()
        {
            return msgid_ ;
        }
    
        public string GetMessageName()
        {
            return msgname_ ;
        }
    
        /// <summary>
        /// Resets every scalar field to zero or the empty string, but not lstLevelExpInfo. This is
        /// harmless in the constructor, where the list is still new and empty.
        /// </summary>
        public void Init()
        {
            strPlayerId = string . Empty ;
            llTotalMoney = 0 ;
            llBuyinMoney = 0 ;
            llTotalMoneyInRoom = 0 ;
            llNetProfitInRoom = 0 ;
            nGameCountInRoom = 0 ;
            nWinCountInRoom = 0 ;
            llLevelExp = 0 ;
            llMinLevelExp = 0 ;
            llMaxLevelExp = 0 ;
            nLevelId = 0 ;
            llLevelUpBonusMoney = 0 ;
            nStarLevel = 0 ;
        }
    
        /// <summary>
        /// Same resets as Init, and it also empties lstLevelExpInfo. Call this before reusing an
        /// instance for Load, since Load appends to the list.
        /// </summary>
        public void Clear()
        {
            strPlayerId = string . Empty ;
            llTotalMoney = 0 ;
            llBuyinMoney = 0 ;
            llTotalMoneyInRoom = 0 ;
            llNetProfitInRoom = 0 ;
            nGameCountInRoom = 0 ;
            nWinCountInRoom = 0 ;
            llLevelExp = 0 ;
            llMinLevelExp = 0 ;
            llMaxLevelExp = 0 ;
            nLevelId = 0 ;
            llLevelUpBonusMoney = 0 ;
            lstLevelExpInfo.Clear();
            nStarLevel = 0 ;
        }
    
        /// <summary>
        /// Gives a fresh default instance of the same type through IDarMsg, so code that holds only
        /// the interface can create a receiver.
        /// </summary>
        public IDarMsg NewInstance()
        {
            return new _GameResult() ;
        }
    
        /// <summary>
        /// Adds up the exact byte count that Save produces. Worked example: an empty player id and
        /// an empty list give 4+0+32+8+24+4+8+4+1+2+4 = 91 bytes.
        /// </summary>
        public int GetLength()
        {
            int length = 0 ;
            // Length prefix of strPlayerId; the encoded bytes of the string are added on the next
            // line, so multibyte characters count by their encoded size.
            length += sizeof( int ) ;
            length += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
            length += sizeof( long ) ;
            length += sizeof( long ) ;
            length += sizeof( long ) ;
            length += sizeof( long ) ;
            length += sizeof( uint ) ;
            length += sizeof( uint ) ;
            length += sizeof( long ) ;
            length += sizeof( long ) ;
            length += sizeof( long ) ;
            length += sizeof( uint ) ;
            length += sizeof( long ) ;
            // The int element count that Save writes before the _LevelExpInfo items.
            length += sizeof( int ) ;
            for(int i=0 ; i < lstLevelExpInfo.Count ; i++)
            {
                length += lstLevelExpInfo[i].GetLength();
            }
            // One byte for the optional-entry count that Save writes.
            ++length ;
            // Two more bytes for the ushort tag and wire header of the nStarLevel entry.
            ++length;
            ++length;
            // The four bytes of nStarLevel itself, which match wire type 2, the type the reader
            // skips as 4 bytes.
            length += sizeof( int ) ;
            return length ;
        }
    
        /// <summary>
        /// Writes the required fields in declaration order, then the list, then the optional
        /// section. It returns false only if a nested _LevelExpInfo.Save fails, and in that case
        /// the stream already holds a partial message.
        /// </summary>
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save( stream , strPlayerId );
            StreamHelper.Save( stream , llTotalMoney );
            StreamHelper.Save( stream , llBuyinMoney );
            StreamHelper.Save( stream , llTotalMoneyInRoom );
            StreamHelper.Save( stream , llNetProfitInRoom );
            StreamHelper.Save( stream , nGameCountInRoom );
            StreamHelper.Save( stream , nWinCountInRoom );
            StreamHelper.Save( stream , llLevelExp );
            StreamHelper.Save( stream , llMinLevelExp );
            StreamHelper.Save( stream , llMaxLevelExp );
            StreamHelper.Save( stream , nLevelId );
            StreamHelper.Save( stream , llLevelUpBonusMoney );
            // The count is written before the items so that Load knows how many _LevelExpInfo
            // records to read.
            int nLevelExpInfoCount = lstLevelExpInfo.Count;
            StreamHelper.Save( stream , nLevelExpInfoCount );
            for(int i=0 ; i < nLevelExpInfoCount ; i++)
            {
                if( !lstLevelExpInfo[i].Save(stream) )
                    return false;
            }
            // Exactly one optional entry follows. This number must match the number of header and
            // value pairs written below, or the reader will lose its place.
            byte cnt = 1 ;
            StreamHelper.Save(stream, cnt);
            // The header puts the tag in the upper 13 bits and the wire type in the low 3 bits:
            // 1909<<3 = 15272, OR 2 gives 15274. Load reverses this with >>3 and &7.
            ushort start = (1909 << 3) | (int)2;
            StreamHelper.Save(stream, start);
            StreamHelper.Save( stream , nStarLevel );
            return true;
        }
    
        /// <summary>
        /// The same bytes as Save, but without the optional count byte and the nStarLevel entry.
        /// Only LoadWithoutOptional can read this output, because Load would expect a count byte
        /// next.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save( stream , strPlayerId );
            StreamHelper.Save( stream , llTotalMoney );
            StreamHelper.Save( stream , llBuyinMoney );
            StreamHelper.Save( stream , llTotalMoneyInRoom );
            StreamHelper.Save( stream , llNetProfitInRoom );
            StreamHelper.Save( stream , nGameCountInRoom );
            StreamHelper.Save( stream , nWinCountInRoom );
            StreamHelper.Save( stream , llLevelExp );
            StreamHelper.Save( stream , llMinLevelExp );
            StreamHelper.Save( stream , llMaxLevelExp );
            StreamHelper.Save( stream , nLevelId );
            StreamHelper.Save( stream , llLevelUpBonusMoney );
            int nLevelExpInfoCount = lstLevelExpInfo.Count;
            StreamHelper.Save( stream , nLevelExpInfoCount );
            for(int i=0 ; i < nLevelExpInfoCount ; i++)
            {
                if( !lstLevelExpInfo[i].Save(stream) )
                    return false;
            }
            return true;
        }
    
        /// <summary>
        /// Reads fields in exactly the order Save wrote them and returns false at the first failed
        /// read. Fields read before the failure keep their new values. The flag bRequareByteOrder
        /// is passed unchanged to every StreamHelper.Load call and nested Load call.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if( !StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) )
            {
                return false;
            } 
            if( !StreamHelper.Load(stream, out llTotalMoney, bRequareByteOrder) )
            {
                return false;
            } 
            if( !StreamHelper.Load(stream, out llBuyinMoney, bRequareByteOrder) )
            {
                return false;
            } 
            if( !StreamHelper.Load(stream, out llTotalMoneyInRoom, bRequareByteOrder) )
            {
                return false;
            } 
            if( !StreamHelper.Load(stream, out llNetProfitInRoom, bRequareByteOrder) )
            {
                return false;
            } 
            if( !StreamHelper.Load(stream, out nGameCountInRoom, bRequareByteOrder) )
            {
                return false;
            } 
            if( !StreamHelper.Load(stream, out nWinCountInRoom, bRequareByteOrder) )
            {
                return false;
            } 
            if( !StreamHelper.Load(stream, out llLevelExp, bRequareByteOrder) )
            {
                return false;
            } 
            if( !StreamHelper.Load(stream, out llMinLevelExp, bRequareByteOrder) )
            {
                return false;
            } 
            if( !StreamHelper.Load(stream, out llMaxLevelExp, bRequareByteOrder) )
            {
                return false;
            } 
            if( !StreamHelper.Load(stream, out nLevelId, bRequareByteOrder) )
            {
                return false;
            } 
            if( !StreamHelper.Load(stream, out llLevelUpBonusMoney, bRequareByteOrder) )
            {
                return false;
            } 
            // Element count for the nested list. A zero or negative value adds no items.
            int i_lstLevelExpInfo = 0 ;
            if( !StreamHelper.Load(stream, out i_lstLevelExpInfo, bRequareByteOrder) )
            {
                return false;
            }
            for(int i=0 ; i < i_lstLevelExpInfo ; i++)
            {
                _LevelExpInfo _lstLevelExpInfoparam = new _LevelExpInfo ();
                if( !_lstLevelExpInfoparam.Load(stream, bRequareByteOrder) )
                {
                    return false ;
                }
                // Each decoded item is appended, so items already in the list stay in front of the
                // new ones.
                lstLevelExpInfo.Add(_lstLevelExpInfoparam) ;
            }
            // Number of optional entries that follow. Zero means the message carries no
            // nStarLevel, and nStarLevel keeps its current value.
            byte nOptionalCount = 0 ;
            if( !StreamHelper.Load(stream, out nOptionalCount, bRequareByteOrder) )
            {
                return false ;
            }
            for(uint i = 0 ; i < nOptionalCount ; ++i)
            {
                ushort start = 0;
                if( !StreamHelper.Load(stream, out start, bRequareByteOrder) )
                {
                    return false ;
                }
                // Splits the header back into tag and wire type. For example, 15274 gives tag 1909
                // and wire 2.
                ushort nTag = (ushort)(start >> 3);
                ushort nWire = (ushort)(start & 0x7);
                // Known tags are decoded into their fields. The continue skips the wire-based
                // skipping below, because the value has already been consumed.
                switch(nTag)
                {
                case 1909:
                    {
                        if( !StreamHelper.Load(stream, out nStarLevel, bRequareByteOrder) )
                        {
                            return false ;
                        }
                    }
                    continue;
                }
                // An unknown tag reaches this point. Its value is skipped by its size class, so
                // the next header is read at the correct offset: wire 0 to 3 means 1, 2, 4 or 8
                // bytes.
                switch(nWire)
                {
                case 0:
                    {
                        StreamHelper.Skip(stream, 1);
                    break;
                    }
                case 1:
                    {
                        StreamHelper.Skip(stream, 2);
                    break;
                    }
                case 2:
                    {
                        StreamHelper.Skip(stream, 4);
                    break;
                    }
                case 3:
                    {
                        StreamHelper.Skip(stream, 8);
                    break;
                    }
                // Wire 4 carries its own int length before the payload. For example, a length of
                // 10 skips the next 10 bytes.
                case 4:
                    {
                        int cnt = 0;
                        if( !StreamHelper.Load(stream, out cnt, bRequareByteOrder) )
                        {
                            return false ;
                        }
                        StreamHelper.Skip(stream, cnt);
                    break;
                    }
                }
            }
            return true;
        }
    
        /// <summary>
        /// Reads only the required fields and the list, mirroring SaveWithoutOptional. It does not
        /// read the optional count byte, so it fits only data written without the optional section,
        /// and nStarLevel is left unchanged.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if( !StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) )
            {
                return false;
            } 
            if( !StreamHelper.Load(stream, out llTotalMoney, bRequareByteOrder) )
            {
                return false;
            } 
            if( !StreamHelper.Load(stream, out llBuyinMoney, bRequareByteOrder) )
            {
                return false;
            } 
            if( !StreamHelper.Load(stream, out llTotalMoneyInRoom, bRequareByteOrder) )
            {
                return false;
            } 
            if( !StreamHelper.Load(stream, out llNetProfitInRoom, bRequareByteOrder) )
            {
                return false;
            } 
            if( !StreamHelper.Load(stream, out nGameCountInRoom, bRequareByteOrder) )
            {
                return false;
            } 
            if( !StreamHelper.Load(stream, out nWinCountInRoom, bRequareByteOrder) )
            {
                return false;
            } 
            if( !StreamHelper.Load(stream, out llLevelExp, bRequareByteOrder) )
            {
                return false;
            } 
            if( !StreamHelper.Load(stream, out llMinLevelExp, bRequareByteOrder) )
            {
                return false;
            } 
            if( !StreamHelper.Load(stream, out llMaxLevelExp, bRequareByteOrder) )
            {
                return false;
            } 
            if( !StreamHelper.Load(stream, out nLevelId, bRequareByteOrder) )
            {
                return false;
            } 
            if( !StreamHelper.Load(stream, out llLevelUpBonusMoney, bRequareByteOrder) )
            {
                return false;
            } 
            int i_lstLevelExpInfo = 0 ;
            if( !StreamHelper.Load(stream, out i_lstLevelExpInfo, bRequareByteOrder) )
            {
                return false;
            }
            for(int i=0 ; i < i_lstLevelExpInfo ; i++)
            {
                _LevelExpInfo _lstLevelExpInfoparam = new _LevelExpInfo ();
                if( !_lstLevelExpInfoparam.Load(stream, bRequareByteOrder) )
                {
                    return false ;
                }
                lstLevelExpInfo.Add(_lstLevelExpInfoparam) ;
            }
            return true;
        }
    
        /// <summary>
        /// Text form for display or logging. It builds a JSON object through SaveJSON and falls
        /// back to "{}" if a nested item cannot be written.
        /// </summary>
        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
            if ( !SaveJSON(Json_root) )
                return "{}";
            else
                return Json_root.ToString();
        }
    
        /// <summary>
        /// Adds every field under its own name. The long values are added as JSON strings from
        /// ToString(), while the uint and int values are added as numbers.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            Json_root.Add(new System.Net.Json.JsonStringValue("strPlayerId", strPlayerId));
            Json_root.Add(new System.Net.Json.JsonStringValue("llTotalMoney", llTotalMoney.ToString()));
            Json_root.Add(new System.Net.Json.JsonStringValue("llBuyinMoney", llBuyinMoney.ToString()));
            Json_root.Add(new System.Net.Json.JsonStringValue("llTotalMoneyInRoom", llTotalMoneyInRoom.ToString()));
            Json_root.Add(new System.Net.Json.JsonStringValue("llNetProfitInRoom", llNetProfitInRoom.ToString()));
            Json_root.Add(new System.Net.Json.JsonNumericValue("nGameCountInRoom", nGameCountInRoom));
            Json_root.Add(new System.Net.Json.JsonNumericValue("nWinCountInRoom", nWinCountInRoom));
            Json_root.Add(new System.Net.Json.JsonStringValue("llLevelExp", llLevelExp.ToString()));
            Json_root.Add(new System.Net.Json.JsonStringValue("llMinLevelExp", llMinLevelExp.ToString()));
            Json_root.Add(new System.Net.Json.JsonStringValue("llMaxLevelExp", llMaxLevelExp.ToString()));
            Json_root.Add(new System.Net.Json.JsonNumericValue("nLevelId", nLevelId));
            Json_root.Add(new System.Net.Json.JsonStringValue("llLevelUpBonusMoney", llLevelUpBonusMoney.ToString()));
            // Each _LevelExpInfo writes itself into its own object, and the objects are gathered
            // into a named array. A failure in any element stops the whole method with false.
            System.Net.Json.JsonArrayCollection lstLevelExpInfo_arr = new System.Net.Json.JsonArrayCollection("lstLevelExpInfo");
            for( int lstLevelExpInfo_i=0 ; lstLevelExpInfo_i < lstLevelExpInfo.Count ; ++lstLevelExpInfo_i)
            {
                System.Net.Json.JsonObjectCollection lstLevelExpInfo_obj = new System.Net.Json.JsonObjectCollection();
                if( !lstLevelExpInfo[lstLevelExpInfo_i].SaveJSON(lstLevelExpInfo_obj) )
                    return false;
                lstLevelExpInfo_arr.Add(lstLevelExpInfo_obj);
            }
            Json_root.Add(lstLevelExpInfo_arr);
            // nStarLevel is always included here, even though on the wire it is optional.
            Json_root.Add(new System.Net.Json.JsonNumericValue("nStarLevel", nStarLevel));
            return true;
        }
    }

    /// <summary>
    /// A channel code paired with a list of 64-bit bonus values. It uses the same framing as
    /// _GameResult, but defines no optional fields of its own.
    /// </summary>
    public class _MatchCountBonusInfo : IDarMsg
    {
        public static uint msgid_ = 2069618249 ;
        public static string msgname_ = "FBCommon::Room::_MatchCountBonusInfo" ;
        public uint nChannelCode;    // core
        /// <summary>
        /// Save writes the int count first and then each value as 8 bytes.
        /// </summary>
        public System.Collections.Generic.List<long> lstBonus = new System.Collections.Generic.List<long>();    // core
    
        public _MatchCountBonusInfo ()
        {
            Init();
        }
    
        public uint GetMessageId()
        {
            return msgid_ ;
        }
    
        public string GetMessageName()
        {
            return msgname_ ;
        }
    
        /// <summary>
        /// Unlike _GameResult.Init, this also empties the list, so Init and Clear have the same
        /// effect here.
        /// </summary>
        public void Init()
        {
            nChannelCode = 0 ;
            lstBonus.Clear();
        }
    
        public void Clear()
        {
            nChannelCode = 0 ;
            lstBonus.Clear();
        }
    
        public IDarMsg NewInstance()
        {
            return new _MatchCountBonusInfo() ;
        }
    
        /// <summary>
        /// Four bytes for nChannelCode, four for the count, eight for each bonus, and one for the
        /// optional count byte. Three bonuses give 4+4+24+1 = 33 bytes.
        /// </summary>
        public int GetLength()
        {
            int length = 0 ;
            length += sizeof( uint ) ;
            length += sizeof( int ) ;
            length += lstBonus.Count * 8;
            ++length ;
            return length ;
        }
    
        public bool Save(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save( stream , nChannelCode );
            StreamHelper.Save( stream , lstBonus.Count );
            for(int i=0 ; i < lstBonus.Count ; i++)
            {
                StreamHelper.Save( stream , lstBonus[i] );
            }
            // A count of zero tells the reader that no optional entries follow.
            byte cnt = 0 ;
            StreamHelper.Save(stream, cnt);
            return true;
        }
    
        /// <summary>
        /// Leaves out the zero count byte, so its output is one byte shorter than Save's. It is
        /// read by LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
        {
            StreamHelper.Save( stream , nChannelCode );
            StreamHelper.Save( stream , lstBonus.Count );
            for(int i=0 ; i < lstBonus.Count ; i++)
            {
                StreamHelper.Save( stream , lstBonus[i] );
            }
            return true;
        }
    
        /// <summary>
        /// Reads the channel code and the bonus list in the order they were saved, appending to
        /// lstBonus, then works through the optional section. Every optional entry is unknown to
        /// this type and is skipped.
        /// </summary>
        public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if( !StreamHelper.Load(stream, out nChannelCode, bRequareByteOrder) )
            {
                return false;
            } 
            int i_lstBonus = 0 ;
            if( !StreamHelper.Load(stream, out i_lstBonus, bRequareByteOrder) )
            {
                return false;
            }
            for(int i=0 ; i < i_lstBonus ; i++)
            {
                long _lstBonusparam = 0;
                if( !StreamHelper.Load(stream, out _lstBonusparam, bRequareByteOrder) )
                {
                    return false;
                }
                lstBonus.Add(_lstBonusparam) ;
            }
            byte nOptionalCount = 0 ;
            if( !StreamHelper.Load(stream, out nOptionalCount, bRequareByteOrder) )
            {
                return false ;
            }
            // There are no known tags, so each entry's value is skipped purely by its wire type.
            // This keeps newer senders with added fields readable.
            for(uint i = 0 ; i < nOptionalCount ; ++i)
            {
                ushort start = 0;
                if( !StreamHelper.Load(stream, out start, bRequareByteOrder) )
                {
                    return false ;
                }
                ushort nWire = (ushort)(start & 0x7);
                switch(nWire)
                {
                    case 0:
                        {
                            StreamHelper.Skip(stream, 1);
                        break;
                        }
                    case 1:
                        {
                            StreamHelper.Skip(stream, 2);
                        break;
                        }
                    case 2:
                        {
                            StreamHelper.Skip(stream, 4);
                        break;
                        }
                    case 3:
                        {
                            StreamHelper.Skip(stream, 8);
                        break;
                        }
                    case 4:
                        {
                            int cnt = 0;
                            if( !StreamHelper.Load(stream, out cnt, bRequareByteOrder) )
                            {
                                return false ;
                            }
                            StreamHelper.Skip(stream, cnt);
                        break;
                        }
                }
            }
            return true;
        }
    
        /// <summary>
        /// Stops after the bonus list and never reads the optional count byte. It pairs with
        /// SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
        {
            if( !StreamHelper.Load(stream, out nChannelCode, bRequareByteOrder) )
            {
                return false;
            } 
            int i_lstBonus = 0 ;
            if( !StreamHelper.Load(stream, out i_lstBonus, bRequareByteOrder) )
            {
                return false;
            }
            for(int i=0 ; i < i_lstBonus ; i++)
            {
                long _lstBonusparam = 0;
                if( !StreamHelper.Load(stream, out _lstBonusparam, bRequareByteOrder) )
                {
                    return false;
                }
                lstBonus.Add(_lstBonusparam) ;
            }
            return true;
        }
    
        public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
            if ( !SaveJSON(Json_root) )
                return "{}";
            else
                return Json_root.ToString();
        }
    
        /// <summary>
        /// nChannelCode is added as a number, and each bonus is added to a JSON array as a string
        /// made from its long value.
        /// </summary>
        public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
        {
            Json_root.Add(new System.Net.Json.JsonNumericValue("nChannelCode", nChannelCode));
            System.Net.Json.JsonArrayCollection lstBonus_arr = new System.Net.Json.JsonArrayCollection("lstBonus");
            for( int lstBonus_i=0 ; lstBonus_i < lstBonus.Count ; ++lstBonus_i)
            {
                lstBonus_arr.Add(new System.Net.Json.JsonStringValue(lstBonus[lstBonus_i].ToString()));
            }
            Json_root.Add(lstBonus_arr);
            return true;
        }
    }
}
