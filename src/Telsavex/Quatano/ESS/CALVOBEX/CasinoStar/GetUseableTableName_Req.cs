/*
 * Defines a request message holding a sequence key and a nested user identifier, and converts it
 * to and from binary and JSON. Save and Load use the order seqKey then userId, followed by a
 * one-byte optional-entry count. SaveWithoutOptional and LoadWithoutOptional use the same order
 * without that byte, so each stream must be read by the partner of its writer. GetLength gives the
 * size of Save's output, and ToString goes through SaveJSON.
 */
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    public class GetUseableTableName_Req : IDarMsg
    {
        /// <summary>
        /// Fixed identifier returned by GetMessageId, paired with the readable name in msgname_.
        /// </summary>
        public static uint msgid_ = 2753516218;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetUseableTableName_Req";
        public uint seqKey;
        /// <summary>
        /// Created with the instance; Init does not touch it, while Clear resets it in place.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserId userId = new Telsavex.Quatano.Odin.UserManager.UserId();
        public GetUseableTableName_Req()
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
            // Only seqKey is reset here, because userId is already freshly built by its field
            // initializer.
            seqKey = 0;
        }
        public void Clear()
        {
            seqKey = 0;
            userId.Clear();
        }
        public IDarMsg NewInstance()
        {
            // Gives a caller that holds only an IDarMsg a new blank message of this type.
            return new GetUseableTableName_Req();
        }
        /// <summary>
        /// メッセージ長
        /// </summary>
        /// <returns>メッセージ長</returns>
        public int GetLength()
        {
            // 4 bytes for seqKey, userId's own length, and 1 for the count byte; a userId
            // reporting 8 bytes gives a total of 4 + 8 + 1 = 13.
            int length = 0;

            length += sizeof(uint);
            length += userId.GetLength();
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
            // A false from userId stops the write before the count byte, leaving seqKey and part
            // of the message already written.
            if( ! userId.Save(stream) ){ 
                return false;
            }
            // Zero optional entries, but the count byte is still written because Load reads it
            // without condition.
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
            if( ! userId.Save(stream) ){ 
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
            // Reads seqKey and then userId, in Save's order; the first failure returns false and
            // leaves later fields unchanged.
            if( ! StreamHelper.Load( stream, out seqKey, bRequareByteOrder) ){
                return false;
            }
            if( ! userId.Load( stream, bRequareByteOrder ) ){
                return false;
            }
            // The optional-entry count; entries are skipped, not kept.
            byte optionalHeader;
            if( ! StreamHelper.Load( stream, out optionalHeader, bRequareByteOrder) ){
                return false;
            }
            for( uint optionalIndex = 0; optionalIndex < optionalHeader; optionalIndex++ ){	
                ushort optionalIndexAndType;
                if( ! StreamHelper.Load( stream, out optionalIndexAndType, bRequareByteOrder) ){
                    return false;
                }
                // The low three bits pick the payload size, for example 0x0012 & 0x07 = 2; an
                // unmatched type skips nothing beyond its two-byte header.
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
                    // The payload length is read as an int before its bytes are skipped.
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
            // Reads only what SaveWithoutOptional writes; no count byte is expected or consumed.
            if( ! StreamHelper.Load( stream, out seqKey, bRequareByteOrder) ){
                return false;
            }
            if( ! userId.Load( stream, bRequareByteOrder ) ){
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
            // Returns "{}" rather than a partial object when SaveJSON reports failure.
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
            // userId is nested under the key "userId" and added to the root only after its own
            // SaveJSON succeeds.
            JsonObjectCollection Json_userId = new JsonObjectCollection("userId");
            if( ! userId.SaveJSON(Json_userId) ){
                return false;
            }
            Json_root.Add(Json_userId);
            return true;
        }
    }
}
