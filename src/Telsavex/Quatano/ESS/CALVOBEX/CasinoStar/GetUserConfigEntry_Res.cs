/*
 * Defines a response message holding a sequence key, an error code, a user key, a configuration
 * key string and a nested result object, and converts it to and from binary and JSON. The binary
 * order is seqKey, errorCode, userKey, configKey, result. Save and Load add a trailing one-byte
 * optional-entry count, which the WithoutOptional pair omits, so a stream must be read by the
 * partner of its writer. The nested objects report their own lengths and success, and a false from
 * either of them ends the outer method with false.
 */
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    public class GetUserConfigEntry_Res : IDarMsg
    {
        /// <summary>
        /// Fixed identifier returned by GetMessageId; msgname_ holds the readable name.
        /// </summary>
        public static uint msgid_ = 709704800;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetUserConfigEntry_Res";
        public uint seqKey;
        public uint errorCode;
        public string configKey;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        /// <summary>
        /// Created with the instance; Clear resets it and Load fills it in place, while Init leaves
        /// it as constructed.
        /// </summary>
        public Telsavex.Quatano.CALVOBEX.CasinoStar.GetUserConfigEntryResult result = new Telsavex.Quatano.CALVOBEX.CasinoStar.GetUserConfigEntryResult();
        public GetUserConfigEntry_Res()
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
            // Resets only the scalar and string fields; the two nested objects come fresh from
            // their field initializers.
            seqKey = 0;
            errorCode = 0;
            configKey = string.Empty;
        }
        public void Clear()
        {
            seqKey = 0;
            errorCode = 0;
            userKey.Clear();
            configKey = string.Empty;
            // Clears both nested objects as well, so a reused response carries nothing from the
            // previous one.
            result.Clear();
        }
        public IDarMsg NewInstance()
        {
            // Returns a new default response for callers that hold only an IDarMsg.
            return new GetUserConfigEntry_Res();
        }
        /// <summary>
        /// メッセージ長
        /// </summary>
        /// <returns>メッセージ長</returns>
        public int GetLength()
        {
            // For example, a userKey of 12 bytes, a configKey encoding to 5 bytes and a result of
            // 16 bytes give 4 + 4 + 12 + 4 + 5 + 16 + 1 = 46. The four-byte term before the
            // string's bytes is counted with configKey, and the final 1 is the count byte written
            // only by Save.
            int length = 0;

            length += sizeof(uint);
            length += sizeof(uint);
            length += userKey.GetLength();
            length += sizeof(uint);
            length += StreamHelper.defaultEncoder_.GetByteCount( configKey );
            length += result.GetLength();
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
            StreamHelper.Save(stream, errorCode);
            // A failed userKey save returns before configKey, result and the count byte, leaving
            // seqKey and errorCode in the stream.
            if( ! userKey.Save(stream) ){ 
                return false;
            }
            StreamHelper.Save(stream, configKey);
            // result follows configKey; if it fails, false is returned before the count byte, so
            // the stream holds a partial message.
            if( ! result.Save(stream) ){ 
                return false;
            }
            // A zero count, so no optional entries follow; Load still expects this byte.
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
            StreamHelper.Save(stream, errorCode);
            if( ! userKey.Save(stream) ){ 
                return false;
            }
            StreamHelper.Save(stream, configKey);
            if( ! result.Save(stream) ){ 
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
            // Reads in Save's order; the first failure returns false, and the fields after that
            // point keep their previous values.
            if( ! StreamHelper.Load( stream, out seqKey, bRequareByteOrder) ){
                return false;
            }
            if( ! StreamHelper.Load( stream, out errorCode, bRequareByteOrder) ){
                return false;
            }
            if( ! userKey.Load( stream, bRequareByteOrder ) ){
                return false;
            }
            if( ! StreamHelper.Load( stream, out configKey, bRequareByteOrder) ){
                return false;
            }
            if( ! result.Load( stream, bRequareByteOrder ) ){
                return false;
            }
            // Number of optional entries to pass over after result.
            byte optionalHeader;
            if( ! StreamHelper.Load( stream, out optionalHeader, bRequareByteOrder) ){
                return false;
            }
            for( uint optionalIndex = 0; optionalIndex < optionalHeader; optionalIndex++ ){	
                ushort optionalIndexAndType;
                if( ! StreamHelper.Load( stream, out optionalIndexAndType, bRequareByteOrder) ){
                    return false;
                }
                // The low three bits choose the payload size, for example 0x0039 & 0x07 = 1; an
                // unmatched type skips only its header.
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
                    // A DATA entry's length is read as an int and that many bytes are skipped.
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
            // Pairs with SaveWithoutOptional, ending after result with no count byte read.
            if( ! StreamHelper.Load( stream, out seqKey, bRequareByteOrder) ){
                return false;
            }
            if( ! StreamHelper.Load( stream, out errorCode, bRequareByteOrder) ){
                return false;
            }
            if( ! userKey.Load( stream, bRequareByteOrder ) ){
                return false;
            }
            if( ! StreamHelper.Load( stream, out configKey, bRequareByteOrder) ){
                return false;
            }
            if( ! result.Load( stream, bRequareByteOrder ) ){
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
            // A failed SaveJSON gives "{}" rather than the partly built object.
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
            Json_root.Add(new JsonNumericValue("errorCode", errorCode));
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if( ! userKey.SaveJSON(Json_userKey) ){
                return false;
            }
            Json_root.Add(Json_userKey);
            Json_root.Add(new JsonStringValue("configKey", configKey));
            // result is nested under the key "result"; as with userKey, a failed nested SaveJSON
            // returns false, and ToString then discards the partly filled root.
            JsonObjectCollection Json_result = new JsonObjectCollection("result");
            if( ! result.SaveJSON(Json_result) ){
                return false;
            }
            Json_root.Add(Json_result);
            return true;
        }
    }
}
