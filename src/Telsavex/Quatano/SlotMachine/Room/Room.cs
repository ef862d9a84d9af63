/*
 * Defines the request and answer messages for starting a bonus game in a slot-machine room. Both
 * implement IDarMsg with binary serialization through StreamHelper and a JSON dump through
 * System.Net.Json. The request carries a player id, a game id and the selected card names. The
 * answer carries a result code, a player id, boss card names and a list of score records, and it
 * calls each record's own GetLength, Save, Load and SaveJSON in turn. Each message writes its
 * fields in a fixed order followed by a one-byte count of optional parameters, and GetLength sums
 * the byte size of that same layout. The WithoutOptional methods drop that trailing byte, so bytes
 * must be read back with the pair of methods that wrote them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.SlotMachine.Room
{
    /// <summary>
    /// Answer message: the field order below (eResult, strPlayerId, lstBossCardName, lstResult) is
    /// the wire order used by GetLength, Save and both Load methods, so all four must change
    /// together.
    /// </summary>
    public class StartMagnacartaBonusGame_Ans : IDarMsg
    {
        /// <summary>
        /// Static id returned by GetMessageId for every instance, paired with msgname_ and exposed
        /// through GetMessageName.
        /// </summary>
        public static uint msgid_ = 386762890;		// MessageHeader.HASH
        public static string msgname_ = "SlotMachine::Room::StartMagnacartaBonusGame_Ans";	// MessageHeader.FULLNAME

        public System.Int32 eResult;
        public System.String strPlayerId;
        public List< System.String >		lstBossCardName = new List<System.String>();
        /// <summary>
        /// Each element is a nested record that serializes itself, so its layout and length come
        /// from _MagnacartaBonusGameScore rather than from this class.
        /// </summary>
        public List< _MagnacartaBonusGameScore >		lstResult = new List<_MagnacartaBonusGameScore>();

        /// <summary>
        /// The constructor runs Init, so a new instance has eResult 0, an empty player id and empty
        /// lists.
        /// </summary>
        public StartMagnacartaBonusGame_Ans()
        {
            Init();
        }
    
        // メッセージの番号を返す.
        public uint GetMessageId()
        {
            // Instance access to the static id lets code holding only an IDarMsg identify the
            // message type.
            return msgid_;
        }

        // メッセージの名前を返す.
        public string GetMessageName()
        {
            return msgname_;
        }

        // パラメータの初期設定.
        public void Init()
        {
            // Init resets eResult, strPlayerId and lstBossCardName but leaves lstResult as it is,
            // while Clear also empties lstResult.
            eResult = 0;
            strPlayerId = string.Empty;
            lstBossCardName.Clear();
        }

        public void Clear()
        {
            this.eResult = 0;
            this.strPlayerId = string.Empty;

            this.lstBossCardName.Clear();
            lstResult.Clear();
        }

        // 新しいインスタンスを返す.
        public IDarMsg NewInstance()
        {
            return new StartMagnacartaBonusGame_Ans();
        }

        // データのサイズを計算して返す.
        public int GetLength()
        {
            // Example: a player id that encodes to 2 bytes, one boss card name that encodes to 3
            // bytes and no results give 4 + (4+2) + 4 + (4+3) + 4 + 1 = 26.
            int sumLength = 0;

            sumLength += 4;			// 引数 : 結果
            sumLength += 4;			// 引数 : プレイヤーと紐付くID
            // A string is counted as a 4-byte length slot plus its byte count under
            // StreamHelper.defaultEncoder_, the same encoder-based size used for each list entry
            // below.
            sumLength += StreamHelper.defaultEncoder_.GetByteCount( strPlayerId );
            sumLength += 4;			// 引数 : ボスカードの名前リスト

            for(int i=0; i<this.lstBossCardName.Count; i++)
            {
                sumLength += 4;
                sumLength += StreamHelper.defaultEncoder_.GetByteCount(lstBossCardName[i]);
            }

            // This is the 4-byte count slot for lstResult, matching the _lstResultSize written by
            // Save.
            sumLength += 4;
            for(int i=0; i<lstResult.Count; i++)
            {
                sumLength += lstResult[i].GetLength();
            }
            
            // The flag byte is written only by Save, so for bytes from SaveWithoutOptional the
            // size is GetLength() - 1.
            sumLength += 1;			// オプションの存在を示すフラグ

            return sumLength;
        }

        // BinaryWriterクラスにデータを書き込む.
        public bool Save(BinaryWriter stream)
        {
            // StreamHelper.Save calls here return nothing checked, so Save can fail only on a
            // nested score record.
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);

            // The count is written before the items so Load knows how many strings to read back.
            StreamHelper.Save(stream, lstBossCardName.Count);
            for(int i=0; i<lstBossCardName.Count; i++)
            {
                StreamHelper.Save( stream, lstBossCardName[i] );
            }

            int _lstResultSize = lstResult.Count;
            StreamHelper.Save(stream, _lstResultSize);
            for(int i=0; i<_lstResultSize; i++)
            {
                // On failure Save returns false immediately, leaving the fields already written on
                // the stream with no trailing flag byte.
                if( false == lstResult[i].Save(stream) )
                    return false;
            }
            
            // A zero flag means no optional parameters follow, so Load's skip loop runs zero times
            // on this message's own output.
            byte flag = 0;		// 引数はオプションなし.
            StreamHelper.Save(stream, flag);

            return true;
        }

        /// <summary>
        /// Same layout as Save minus the final flag byte. Read its output with LoadWithoutOptional,
        /// because Load would treat the next byte as the optional-parameter count.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, eResult);
            StreamHelper.Save(stream, strPlayerId);

            StreamHelper.Save(stream, lstBossCardName.Count);
            for(int i=0; i<lstBossCardName.Count; i++)
            {
                StreamHelper.Save( stream, lstBossCardName[i] );
            }

            int _lstResultSize = lstResult.Count;
            StreamHelper.Save(stream, _lstResultSize);
            for(int i=0; i<_lstResultSize; i++)
            {
                if( false == lstResult[i].Save(stream) )
                    return false;
            }
            
            return true;
        }

        // BinaryReaderクラスからデータを読み込んで、パラメータを初期化する.
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // Each read stops at its first failure and returns false, leaving the fields read so
            // far set. bRequareByteOrder is passed unchanged to every read, including the nested
            // score loads.
            if(false == StreamHelper.Load(stream, out eResult, bRequareByteOrder))
                return false;
            if(false == StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
                return false;

            // Load appends to the existing lists without clearing them, so loading into a used
            // instance keeps earlier entries unless Clear runs first.
            int lstBossCardName_size_ = 0;
            if( false == StreamHelper.Load( stream, out lstBossCardName_size_, bRequareByteOrder ) )
                return false;

            // A count of zero or less runs no iterations and leaves the list unchanged.
            for(int i=0; i<lstBossCardName_size_; i++)
            {
                String lstBossCardName_ = string.Empty;
                if(false == StreamHelper.Load(stream, out lstBossCardName_, bRequareByteOrder))
                    return false;

                lstBossCardName.Add(lstBossCardName_);
            }

            int _lstResultSize = 0;
            if( false == StreamHelper.Load( stream, out _lstResultSize, bRequareByteOrder ) )
                return false;
            
            for ( int i = 0; i < _lstResultSize; i++ )
            {
                // A fresh record is created per element so each list entry is a separate object.
                _MagnacartaBonusGameScore _lstResult = new _MagnacartaBonusGameScore();
                if( false == _lstResult.Load( stream, bRequareByteOrder ) ) 
                    return false;                
                lstResult.Add( _lstResult );
            }
           
            // オプションデータ
            byte flag = 0;		// オプションフラグ
            // The flag is the number of optional parameters that follow. Each one is read only far
            // enough to move past it, and no value is stored.
            if(false == StreamHelper.Load(stream, out flag, bRequareByteOrder))
                return false;

            // オプションパラメータ数分処理
            for(uint i=0; i<flag; i++)
            {
                // Each optional parameter starts with a 16-bit tag whose low bits give the value's
                // type.
                ushort tag = 0;							// データ識別（オプション番号+型情報）
                if(false == StreamHelper.Load(stream, out tag, bRequareByteOrder))
                    return false;

                // Masking with 0x0007 keeps the low three bits. For example, a tag of 0x001B
                // yields 3.
                ushort wType = (ushort)(tag&0x0007);	// 型情報

                if(wType == (ushort)Define.Type.T_UINT8)		// uint8
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if(wType == (ushort)Define.Type.T_INT16)		// int16
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if(wType == (ushort)Define.Type.T_INT32)		// int32
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if(wType == (ushort)Define.Type.T_INT64)		// int64
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if(wType == (ushort)Define.Type.T_String)	// string
                {
                    // A string option is length-prefixed, so its size is read first and that many
                    // bytes are then skipped.
                    int size = 0;
                    if(false == StreamHelper.Load(stream, out size, bRequareByteOrder))
                        return false;

                    StreamHelper.Skip(stream, size);
                }
            }
                
            return true;
        }

        /// <summary>
        /// Reads only the fixed fields and stops before any flag byte, matching
        /// SaveWithoutOptional.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if(false == StreamHelper.Load(stream, out eResult, bRequareByteOrder))
                return false;
            if(false == StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
                return false;

            int lstBossCardName_size_ = 0;
            if( false == StreamHelper.Load( stream, out lstBossCardName_size_, bRequareByteOrder ) )
                return false;

            for(int i=0; i<lstBossCardName_size_; i++)
            {
                String lstBossCardName_ = string.Empty;
                if(false == StreamHelper.Load(stream, out lstBossCardName_, bRequareByteOrder))
                    return false;

                lstBossCardName.Add(lstBossCardName_);
            }

            int _lstResultSize = 0;
            if( false == StreamHelper.Load( stream, out _lstResultSize, bRequareByteOrder ) )
                return false;
            
            for ( int i = 0; i < _lstResultSize; i++ )
            {
                _MagnacartaBonusGameScore _lstResult = new _MagnacartaBonusGameScore();
                if( false == _lstResult.Load( stream, bRequareByteOrder ) ) 
                    return false;                
                lstResult.Add( _lstResult );
            }

            return true;
        }

        /// <summary>
        /// Builds the JSON text from SaveJSON and returns "{}" if any nested record fails,
        /// discarding the partly filled object.
        /// </summary>
        public override string ToString ()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if( false == SaveJSON( Json_root ) ) return "{}";
                
            return Json_root.ToString();
        }
        
        /// <summary>
        /// Adds this message's fields to a caller-supplied object, so a parent message can embed
        /// it.
        /// </summary>
        public bool SaveJSON( JsonObjectCollection Json_root )
        {
            Json_root.Add(new JsonNumericValue( "eResult", eResult));
            Json_root.Add(new JsonStringValue( "strPlayerId", strPlayerId));

            // Each array element is a string value named after the list.
            JsonArrayCollection Json_lstBossCardName = new JsonArrayCollection( "lstBossCardName" );
            for(int i=0; i<this.lstBossCardName.Count; i++)
            {
                Json_lstBossCardName.Add( new JsonStringValue( "lstBossCardName", lstBossCardName[i] ) );
            }
            
            Json_root.Add( Json_lstBossCardName );

            JsonArrayCollection Json_lstResult = new JsonArrayCollection( "lstResult" );
            for(int i=0; i<lstResult.Count; i++)
            {
                JsonObjectCollection Json_CurrentData = new JsonObjectCollection();
                // Returns false at the first score record whose SaveJSON fails. Arrays not yet
                // added are missing from Json_root at that point.
                if( false == lstResult[i].SaveJSON( Json_CurrentData ) ) return false;
                Json_lstResult.Add( Json_CurrentData );
            }
            
            Json_root.Add( Json_lstResult );
            
            return true;
        }
    }
}
namespace Telsavex.Quatano.SlotMachine.Room
{
    /// <summary>
    /// Request message: strPlayerId, strGameId and lstSelectCardName are written and read in this
    /// order by every serialization method below.
    /// </summary>
    public class StartMagnacartaBonusGame_Req : IDarMsg
    {
        /// <summary>
        /// Static id returned by GetMessageId, paired with the full name in msgname_.
        /// </summary>
        public static uint msgid_ = 3971899640;		// MessageHeader.HASH
        public static string msgname_ = "SlotMachine::Room::StartMagnacartaBonusGame_Req";	// MessageHeader.FULLNAME

        public System.String strPlayerId;
        public System.String strGameId;
        public List< System.String > lstSelectCardName = new List<System.String>();

        /// <summary>
        /// The constructor runs Init, so a new request has empty strings and an empty card list.
        /// </summary>
        public StartMagnacartaBonusGame_Req()
        {
            Init();
        }
    
        // メッセージの番号を返す.
        public uint GetMessageId()
        {
            return msgid_;
        }

        // メッセージの名前を返す.
        public string GetMessageName()
        {
            return msgname_;
        }

        // パラメータの初期設定.
        public void Init()
        {
            // Init and Clear reset the same three fields here.
            this.strPlayerId = string.Empty;
            this.strGameId = string.Empty;
            this.lstSelectCardName.Clear();
        }

        public void Clear()
        {
            this.strPlayerId = string.Empty;
            this.strGameId = string.Empty;
            this.lstSelectCardName.Clear();
        }

        // 新しいインスタンスを返す.
        public IDarMsg NewInstance()
        {
            return new StartMagnacartaBonusGame_Req();
        }

        // データのサイズを計算して返す.
        public int GetLength()
        {
            // Example: a player id of 2 bytes, a game id of 3 bytes and two card names of 1 byte
            // each give (4+2) + (4+3) + 4 + 2×(4+1) + 1 = 28.
            int sumLength = 0;

            sumLength += 4;			// 引数 : プレイヤーID
            sumLength += StreamHelper.defaultEncoder_.GetByteCount( this.strPlayerId );

            sumLength += 4;			// 引数 : ゲームID
            sumLength += StreamHelper.defaultEncoder_.GetByteCount( this.strGameId );

            // The 4 bytes are the card count slot, and each card then adds its own 4-byte slot
            // plus its encoded bytes.
            sumLength += 4;			// 引数 : 選択カード名
            for(int i=0; i<this.lstSelectCardName.Count; i++)
            {
                sumLength += 4;
                sumLength += StreamHelper.defaultEncoder_.GetByteCount( this.lstSelectCardName[i] );
            }

            // Counted because Save writes the flag. SaveWithoutOptional output is one byte
            // shorter.
            sumLength += 1;			// オプションの存在を示すフラグ

            return sumLength;
        }

        // BinaryWriterクラスにデータを書き込む.
        public bool Save(BinaryWriter stream)
        {
            // Save always returns true, since no write result is checked.
            StreamHelper.Save( stream, this.strPlayerId );
            StreamHelper.Save( stream, this.strGameId );

            StreamHelper.Save( stream, this.lstSelectCardName.Count );
            for(int i=0; i<lstSelectCardName.Count; i++)
            {
                StreamHelper.Save( stream, this.lstSelectCardName[i] );
            }

            // A zero flag tells Load that no optional parameters follow.
            byte flag = 0;		// 引数はオプションなし.
            StreamHelper.Save(stream, flag);

            return true;
        }

        /// <summary>
        /// Omits the flag byte, so its output must be read with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save( stream, this.strPlayerId );
            StreamHelper.Save( stream, this.strGameId );

            StreamHelper.Save( stream, this.lstSelectCardName.Count );
            for(int i=0; i<lstSelectCardName.Count; i++)
            {
                StreamHelper.Save( stream, this.lstSelectCardName[i] );
            }

            return true;
        }

        // BinaryReaderクラスからデータを読み込んで、パラメータを初期化する.
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // On any failed read the method returns false with the earlier fields already
            // overwritten.
            if(false == StreamHelper.Load( stream, out this.strPlayerId, bRequareByteOrder ) ) return false;
            if(false == StreamHelper.Load( stream, out this.strGameId, bRequareByteOrder ) ) return false;

            // Card names are appended to lstSelectCardName, so loading into a reused instance
            // keeps old names unless Clear is called first.
            int cardname_size = 0;
            if(false == StreamHelper.Load( stream, out cardname_size, bRequareByteOrder ) )
                return false;

            for(int i=0; i<cardname_size; i++)
            {
                String cardname = string.Empty;
                if(false == StreamHelper.Load( stream, out cardname, bRequareByteOrder ) )
                    return false;

                this.lstSelectCardName.Add( cardname );
            }

            // オプションデータ
            byte flag = 0;		// オプションフラグ
            // Optional parameters are counted by this byte and read past by type, and none of them
            // sets a field.
            if(false == StreamHelper.Load(stream, out flag, bRequareByteOrder))
                return false;

            // オプションパラメータ数分処理
            for(uint i=0; i<flag; i++)
            {
                ushort tag = 0;							// データ識別（オプション番号+型情報）
                if(false == StreamHelper.Load(stream, out tag, bRequareByteOrder))
                    return false;

                // The low three bits of the tag select how many bytes to skip. For example, a tag
                // of 0x0011 yields 1.
                ushort wType = (ushort)(tag&0x0007);	// 型情報

                if(wType == (ushort)Define.Type.T_UINT8)		// uint8
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if(wType == (ushort)Define.Type.T_INT16)		// int16
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if(wType == (ushort)Define.Type.T_INT32)		// int32
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if(wType == (ushort)Define.Type.T_INT64)		// int64
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if(wType == (ushort)Define.Type.T_String)	// string
                {
                    int size = 0;
                    if(false == StreamHelper.Load(stream, out size, bRequareByteOrder))
                        return false;

                    StreamHelper.Skip(stream, size);
                }
            }
                
            return true;
        }

        /// <summary>
        /// Mirrors Load without reading the flag byte or any optional parameters.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if(false == StreamHelper.Load( stream, out this.strPlayerId, bRequareByteOrder ) ) return false;
            if(false == StreamHelper.Load( stream, out this.strGameId, bRequareByteOrder ) ) return false;

            int cardname_size = 0;
            if(false == StreamHelper.Load( stream, out cardname_size, bRequareByteOrder ) )
                return false;

            for(int i=0; i<cardname_size; i++)
            {
                String cardname = string.Empty;
                if(false == StreamHelper.Load( stream, out cardname, bRequareByteOrder ) )
                    return false;

                this.lstSelectCardName.Add( cardname );
            }

            return true;
        }

        /// <summary>
        /// SaveJSON here always returns true, so the "{}" fallback is not reached for this message.
        /// </summary>
        public override string ToString ()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if( false == SaveJSON( Json_root ) ) return "{}";
                
            return Json_root.ToString();
        }
        
        public bool SaveJSON( JsonObjectCollection Json_root )
        {
            Json_root.Add( new JsonStringValue( "strPlayerId", strPlayerId ) );
            Json_root.Add( new JsonStringValue( "strGameId", strGameId ) );

            // Each card becomes a string element named "lstSelectCardName" inside the array of the
            // same name.
            JsonArrayCollection Json_lstSelectCardName = new JsonArrayCollection( "lstSelectCardName" );
            for( int i = 0; i < lstSelectCardName.Count; i++ )
            {
                Json_lstSelectCardName.Add( new JsonStringValue( "lstSelectCardName", lstSelectCardName[i] ) );
            }
            
            Json_root.Add( Json_lstSelectCardName );
            
            return true;
        }
    }
}
