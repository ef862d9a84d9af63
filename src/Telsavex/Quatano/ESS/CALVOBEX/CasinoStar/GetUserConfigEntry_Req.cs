/*
 * Defines a request message holding a sequence key, a nested user key and a configuration key
 * string, and converts it to and from binary and JSON. The binary order is seqKey, userKey,
 * configKey, with the string after the nested key. Save and Load add a trailing one-byte
 * optional-entry count, which SaveWithoutOptional and LoadWithoutOptional omit. GetLength gives
 * the size of Save's output, and ToString formats the fields through SaveJSON.
 */
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    public class GetUserConfigEntry_Req : IDarMsg
    {
        /// <summary>
        /// Fixed identifier returned by GetMessageId; msgname_ is the readable name returned by
        /// GetMessageName.
        /// </summary>
        public static uint msgid_ = 3409109583;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetUserConfigEntry_Req";
        public uint seqKey;
        public string configKey;
        /// <summary>
        /// Created with the instance; Load and Clear update it in place, while Init leaves it as
        /// built.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        public GetUserConfigEntry_Req()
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
            seqKey = 0;
            // configKey starts as an empty string rather than null.
            configKey = string.Empty;
        }
        public void Clear()
        {
            seqKey = 0;
            // Clear resets the nested userKey too, so a reused instance keeps no earlier user
            // data.
            userKey.Clear();
            configKey = string.Empty;
        }
        public IDarMsg NewInstance()
        {
            // Returns a new blank instance for callers that hold only an IDarMsg.
            return new GetUserConfigEntry_Req();
        }
        /// <summary>
        /// メッセージ長
        /// </summary>
        /// <returns>メッセージ長</returns>
        public int GetLength()
        {
            // Sums seqKey, userKey's own length, a four-byte field counted with the string,
            // configKey's encoded bytes, and the count byte. For example, a configKey encoding to
            // 9 bytes and a userKey of 12 give 4 + 12 + 4 + 9 + 1 = 30.
            int length = 0;

            length += sizeof(uint);
            length += userKey.GetLength();
            length += sizeof(uint);
            length += StreamHelper.defaultEncoder_.GetByteCount( configKey );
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
            // If userKey fails to save, configKey and the count byte are not written and false is
            // returned.
            if( ! userKey.Save(stream) ){ 
                return false;
            }
            // configKey is written after userKey, so Load must read userKey first to reach it.
            StreamHelper.Save(stream, configKey);
            // A zero optional-entry count, which Load reads without condition.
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
            if( ! userKey.Save(stream) ){ 
                return false;
            }
            StreamHelper.Save(stream, configKey);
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
            // Reads in Save's order; the first failure returns false and leaves the later fields
            // as they were.
            if( ! StreamHelper.Load( stream, out seqKey, bRequareByteOrder) ){
                return false;
            }
            if( ! userKey.Load( stream, bRequareByteOrder ) ){
                return false;
            }
            if( ! StreamHelper.Load( stream, out configKey, bRequareByteOrder) ){
                return false;
            }
            // Count of optional entries that follow; each is skipped.
            byte optionalHeader;
            if( ! StreamHelper.Load( stream, out optionalHeader, bRequareByteOrder) ){
                return false;
            }
            for( uint optionalIndex = 0; optionalIndex < optionalHeader; optionalIndex++ ){	
                ushort optionalIndexAndType;
                if( ! StreamHelper.Load( stream, out optionalIndexAndType, bRequareByteOrder) ){
                    return false;
                }
                // The low three bits give the entry type, for example 0x000D & 0x07 = 5; an
                // unmatched type skips no payload.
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
                    // An int length precedes a DATA payload, and the loop skips that many bytes.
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
            // The counterpart of SaveWithoutOptional; it reads through configKey and consumes no
            // count byte.
            if( ! StreamHelper.Load( stream, out seqKey, bRequareByteOrder) ){
                return false;
            }
            if( ! userKey.Load( stream, bRequareByteOrder ) ){
                return false;
            }
            if( ! StreamHelper.Load( stream, out configKey, bRequareByteOrder) ){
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
            // A failed SaveJSON leads to the literal "{}" instead of partial output.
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
            Json_root.Add(new JsonNumericValue("seqKey", seqKey));
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if( ! userKey.SaveJSON(Json_userKey) ){
                return false;
            }
            Json_root.Add(Json_userKey);
            // configKey is added after the nested userKey, following the binary order.
            Json_root.Add(new JsonStringValue("configKey", configKey));
            return true;
        }
    }
}
