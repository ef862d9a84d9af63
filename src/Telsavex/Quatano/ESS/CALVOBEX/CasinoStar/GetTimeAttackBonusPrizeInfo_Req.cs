/*
 * Defines a request message holding a sequence key, a promotion key string and a nested user key,
 * and converts it to and from a binary stream and a JSON object. Save and Load write and read the
 * fields in a fixed order (seqKey, promotionKey, userKey) and then a one-byte count of optional
 * entries. SaveWithoutOptional and LoadWithoutOptional use the same order without that byte, so a
 * stream must be read with the partner of the method that wrote it. GetLength gives the size of
 * what Save writes, and ToString renders the fields through SaveJSON.
 */
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    public class GetTimeAttackBonusPrizeInfo_Req : IDarMsg
    {
        /// <summary>
        /// Fixed identifier returned by GetMessageId; msgname_ below is the matching readable name
        /// returned by GetMessageName.
        /// </summary>
        public static uint msgid_ = 429822077;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetTimeAttackBonusPrizeInfo_Req";
        public uint seqKey;
        public string promotionKey;
        /// <summary>
        /// Created together with the instance, so it is present from construction on; Init leaves
        /// it alone, while Clear resets it in place.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        public GetTimeAttackBonusPrizeInfo_Req()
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
        public void Init()
        {
            // Resets only the scalar and string fields, and promotionKey starts as an empty string
            // rather than null.
            seqKey = 0;
            promotionKey = string.Empty;
        }
        public void Clear()
        {
            seqKey = 0;
            promotionKey = string.Empty;
            // Unlike Init, this also clears the nested userKey, so a reused instance carries no
            // user data from an earlier message.
            userKey.Clear();
        }
        public IDarMsg NewInstance()
        {
            // Returns a new blank instance of the same type, so code holding only an IDarMsg can
            // get a fresh message to load into.
            return new GetTimeAttackBonusPrizeInfo_Req();
        }
        /// <summary>
        /// メッセージ長
        /// </summary>
        /// <returns>メッセージ長</returns>
        public int GetLength()
        {
            // Adds seqKey, a four-byte field counted alongside the string, the encoded bytes of
            // promotionKey, userKey's own length, and one byte for the optional-entry count. For
            // example, a promotionKey that encodes to 6 bytes and a userKey reporting 12 give 4 +
            // 4 + 6 + 12 + 1 = 27. The trailing 1 is the count byte that Save writes and
            // SaveWithoutOptional does not.
            int length = 0;

            length += sizeof(uint);
            length += sizeof(uint);
            length += StreamHelper.defaultEncoder_.GetByteCount( promotionKey );
            length += userKey.GetLength();
            length += 1;

            return length;
        }
        /// <summary>
        /// メッセージ内容を補完した上で、引数のストリームに対して書き込む
        /// </summary>
        /// <param name="stream">書き込み対象ストリーム</param>
        /// <returns>処理成否</returns>
        public bool Save(BinaryWriter stream)
        {	
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, promotionKey);
            // Only the nested key's save reports failure here; a false return stops before the
            // count byte, with the earlier fields already written to the stream.
            if( ! userKey.Save(stream) ){ 
                return false;
            }
            // A count of zero, because this message writes no optional entries; the byte must
            // still be present because Load always reads it.
            byte optionalHeader = 0;
            StreamHelper.Save( stream, optionalHeader );
            return true;
        }
        /// <summary>
        /// 省略可能フィールドの状態を補完せず、引数のストリームに対して書き込む
        /// </summary>
        /// <param name="stream">書き込み対象ストリーム</param>
        /// <returns>処理成否</returns>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, seqKey);
            StreamHelper.Save(stream, promotionKey);
            if( ! userKey.Save(stream) ){ 
                return false;
            }
            return true;
        }

        /// <summary>
        /// バイナリデータから各パラメータを読み込む
        /// </summary>
        /// <param name="stream">バイナリデータを提供するストリーム</param>
        /// <param name="bRequareByteOrder">バイト順序の並び替えをするか否か</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // Fields are read in the same order Save writes them, and a failed read returns false
            // at once; fields read before the failure keep their new values.
            if( ! StreamHelper.Load( stream, out seqKey, bRequareByteOrder) ){
                return false;
            }
            if( ! StreamHelper.Load( stream, out promotionKey, bRequareByteOrder) ){
                return false;
            }
            if( ! userKey.Load( stream, bRequareByteOrder ) ){
                return false;
            }
            // Reads the optional-entry count that Save appends; each entry is then skipped, not
            // stored, so entries present in the stream are passed over without changing any field.
            byte optionalHeader;
            if( ! StreamHelper.Load( stream, out optionalHeader, bRequareByteOrder) ){
                return false;
            }
            for( uint optionalIndex = 0; optionalIndex < optionalHeader; optionalIndex++ ){	
                ushort optionalIndexAndType;
                if( ! StreamHelper.Load( stream, out optionalIndexAndType, bRequareByteOrder) ){
                    return false;
                }
                // Only the low three bits of the two-byte entry header choose how many payload
                // bytes to skip; for example 0x002B & 0x07 gives 3. A type that matches none of
                // the five branches skips no payload, and the next header is read directly after
                // it.
                ushort type = (ushort)(optionalIndexAndType & 0x07);	
                if( type == (ushort)DarMsgOptionalType.BIT8 ) {
                    StreamHelper.Skip(stream, sizeof(byte));
                }else if( type == (ushort)DarMsgOptionalType.BIT16 ) {
                    StreamHelper.Skip(stream, sizeof(ushort));
                }else if( type == (ushort)DarMsgOptionalType.BIT32 ) {
                    StreamHelper.Skip(stream, sizeof(uint));
                }else if( type == (ushort)DarMsgOptionalType.BIT64 ) {
                    StreamHelper.Skip(stream, sizeof(ulong));
                }else if( type == (ushort)DarMsgOptionalType.DATA ) {
                    // Variable-length entries carry an int size before their payload, read with
                    // the same byte-order setting, and that many bytes are then skipped.
                    int dataSize = 0;
                    if( ! StreamHelper.Load( stream, out dataSize, bRequareByteOrder) ){
                        return false;
                    }
                    StreamHelper.Skip(stream, dataSize);
                }
            }
            return true;
        }
        /// <summary>
        /// 省略可能から書き込まれたバイナリデータから各パラメータを読み込む
        /// </summary>
        /// <param name="stream">バイナリデータを提供するストリーム</param>
        /// <param name="bRequareByteOrder">バイト順序の並び替えをするか否か</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            // The partner of SaveWithoutOptional: it stops after userKey and expects no count
            // byte, so if it is used on Save's output, that byte stays unread in the stream.
            if( ! StreamHelper.Load( stream, out seqKey, bRequareByteOrder) ){
                return false;
            }
            if( ! StreamHelper.Load( stream, out promotionKey, bRequareByteOrder) ){
                return false;
            }
            if( ! userKey.Load( stream, bRequareByteOrder ) ){
                return false;
            }
            return true;
        }

	    /// <summary>
	    /// JSON形式での文字列化
	    /// </summary>
	    /// <returns>JSON形式時文字列</returns>
        public override string ToString()
        {
            // If SaveJSON fails partway, the partly filled collection is discarded and the literal
            // "{}" is returned instead.
            JsonObjectCollection jsonCollection = new JsonObjectCollection();
            if( !this.SaveJSON( jsonCollection ) )
            {
                return "{}";
            }
            return jsonCollection.ToString();
        }
        /// <summary>
        ///  JSON形式でデータを書き出す
        /// </summary>
        /// <returns>成功(true)/失敗(false)</returns>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // seqKey becomes a JSON number and promotionKey a string; userKey becomes a nested
            // object named "userKey", filled by its own SaveJSON and added to the root only if
            // that succeeds.
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            Json_root.Add(new JsonStringValue("promotionKey", promotionKey));
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if( ! userKey.SaveJSON(Json_userKey) ){
                return false;
            }
            Json_root.Add(Json_userKey);
            return true;
        }
    }
}
