/*
 * Defines a response message holding a sequence key, an error code, a user key, a 64-bit bonus
 * amount and a nested collection object, and converts it to and from binary and JSON. The binary
 * order is seqKey, errorCode, userKey, bonusMoney, timeAttackBonusInfos. Save and Load add a
 * trailing one-byte count of optional entries, which the WithoutOptional pair omits. The nested
 * objects supply their own GetLength, Save, Load and SaveJSON results, and a false from any of
 * these makes the outer method return false at once.
 */
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    public class GetTimeAttackBonusPrizeInfo_Res : IDarMsg
    {
        /// <summary>
        /// Fixed identifier returned by GetMessageId; msgname_ is the readable name returned by
        /// GetMessageName.
        /// </summary>
        public static uint msgid_ = 1000151505;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetTimeAttackBonusPrizeInfo_Res";
        public uint seqKey;
        public uint errorCode;
        public long bonusMoney;
        /// <summary>
        /// Both nested objects are created with the instance and are never replaced by the code
        /// here; Load and Clear update them in place.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        public Telsavex.Quatano.CALVOBEX.CasinoStar.TimeAttackBonusInfos timeAttackBonusInfos = new Telsavex.Quatano.CALVOBEX.CasinoStar.TimeAttackBonusInfos();
        public GetTimeAttackBonusPrizeInfo_Res()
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
            // Leaves the nested objects untouched; the field initializers have already created
            // them fresh by the time the constructor runs this.
            seqKey = 0;
            errorCode = 0;
            bonusMoney = 0;
        }
        public void Clear()
        {
            seqKey = 0;
            errorCode = 0;
            // Clear also empties userKey and timeAttackBonusInfos, which matters when an instance
            // is reused for another message.
            userKey.Clear();
            bonusMoney = 0;
            timeAttackBonusInfos.Clear();
        }
        public IDarMsg NewInstance()
        {
            // Returns a new blank instance of the same type for callers that hold only an IDarMsg.
            return new GetTimeAttackBonusPrizeInfo_Res();
        }
        /// <summary>
        /// メッセージ長
        /// </summary>
        /// <returns>メッセージ長</returns>
        public int GetLength()
        {
            // For example, a userKey of 12 bytes and a timeAttackBonusInfos of 20 bytes give 4
            // (seqKey) + 4 (errorCode) + 12 + 8 (bonusMoney) + 20 + 1 = 49. The final 1 is the
            // optional-entry count that only Save writes.
            int length = 0;

            length += sizeof(uint);
            length += sizeof(uint);
            length += userKey.GetLength();
            length += sizeof(long);
            length += timeAttackBonusInfos.GetLength();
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
            // A failed nested save returns false with the earlier fields already in the stream and
            // the rest unwritten.
            if( ! userKey.Save(stream) ){ 
                return false;
            }
            StreamHelper.Save(stream, bonusMoney);
            if( ! timeAttackBonusInfos.Save(stream) ){ 
                return false;
            }
            // A zero count, meaning no optional entries follow; Load depends on this byte being
            // present.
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
            StreamHelper.Save(stream, bonusMoney);
            if( ! timeAttackBonusInfos.Save(stream) ){ 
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
            // Reads in exactly Save's order; a false from any step returns at once, so fields
            // before it are updated and later ones keep their previous values.
            if( ! StreamHelper.Load( stream, out seqKey, bRequareByteOrder) ){
                return false;
            }
            if( ! StreamHelper.Load( stream, out errorCode, bRequareByteOrder) ){
                return false;
            }
            if( ! userKey.Load( stream, bRequareByteOrder ) ){
                return false;
            }
            if( ! StreamHelper.Load( stream, out bonusMoney, bRequareByteOrder) ){
                return false;
            }
            if( ! timeAttackBonusInfos.Load( stream, bRequareByteOrder ) ){
                return false;
            }
            // The count of optional entries; each one is read and skipped without affecting any
            // field.
            byte optionalHeader;
            if( ! StreamHelper.Load( stream, out optionalHeader, bRequareByteOrder) ){
                return false;
            }
            for( uint optionalIndex = 0; optionalIndex < optionalHeader; optionalIndex++ ){	
                ushort optionalIndexAndType;
                if( ! StreamHelper.Load( stream, out optionalIndexAndType, bRequareByteOrder) ){
                    return false;
                }
                // The entry type is the low three bits of the header, for example 0x0101 & 0x07 =
                // 1; the upper bits are not used. A type that matches no branch skips no payload
                // bytes.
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
                    // A DATA entry gives its payload size as an int first, and the loop then skips
                    // exactly that many bytes.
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
            // Pairs only with SaveWithoutOptional; it reads through timeAttackBonusInfos and
            // stops, so any count byte after it stays in the stream.
            if( ! StreamHelper.Load( stream, out seqKey, bRequareByteOrder) ){
                return false;
            }
            if( ! StreamHelper.Load( stream, out errorCode, bRequareByteOrder) ){
                return false;
            }
            if( ! userKey.Load( stream, bRequareByteOrder ) ){
                return false;
            }
            if( ! StreamHelper.Load( stream, out bonusMoney, bRequareByteOrder) ){
                return false;
            }
            if( ! timeAttackBonusInfos.Load( stream, bRequareByteOrder ) ){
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
            // A failed SaveJSON discards whatever was added so far and yields the literal "{}".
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
            // bonusMoney is written as a JSON string of its decimal digits, not as a number, so a
            // value of -250 appears as "-250".
            Json_root.Add(new JsonStringValue("bonusMoney", bonusMoney.ToString()));
            // Each nested object gets its own named collection, which is attached to the root only
            // after its SaveJSON succeeds; on failure the method returns false with the earlier
            // entries already in Json_root.
            JsonObjectCollection Json_timeAttackBonusInfos = new JsonObjectCollection("timeAttackBonusInfos");
            if( ! timeAttackBonusInfos.SaveJSON(Json_timeAttackBonusInfos) ){
                return false;
            }
            Json_root.Add(Json_timeAttackBonusInfos);
            return true;
        }
    }
}
