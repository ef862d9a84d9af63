/*
 * Defines a response message holding a sequence key, an error code, a nested user identifier and a
 * table name string, and converts it to and from binary and JSON. The binary order is seqKey,
 * errorCode, userId, useableTableName. Save and Load append and read a one-byte count of optional
 * entries that the WithoutOptional pair leaves out. GetLength predicts Save's output size, and
 * ToString renders the fields through SaveJSON, returning "{}" on failure.
 */
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    public class GetUseableTableName_Res : IDarMsg
    {
        /// <summary>
        /// Fixed identifier returned by GetMessageId; msgname_ is the readable name.
        /// </summary>
        public static uint msgid_ = 2974802847;
        public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetUseableTableName_Res";
        public uint seqKey;
        public uint errorCode;
        /// <summary>
        /// Starts as an empty string from Init and Clear, and is replaced by whatever Load reads.
        /// </summary>
        public string useableTableName;
        /// <summary>
        /// Built with the instance and reset in place by Clear; Init does not touch it.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserId userId = new Telsavex.Quatano.Odin.UserManager.UserId();
        public GetUseableTableName_Res()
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
            errorCode = 0;
            useableTableName = string.Empty;
        }
        public void Clear()
        {
            seqKey = 0;
            errorCode = 0;
            // Clear resets userId as well as the scalar and string fields, so a reused instance
            // keeps no earlier identifier.
            userId.Clear();
            useableTableName = string.Empty;
        }
        public IDarMsg NewInstance()
        {
            // Gives a caller that holds only an IDarMsg a fresh, default-initialized response.
            return new GetUseableTableName_Res();
        }
        /// <summary>
        /// メッセージ長
        /// </summary>
        /// <returns>メッセージ長</returns>
        public int GetLength()
        {
            // Counts seqKey, errorCode, userId, a four-byte field counted with the name, the
            // name's encoded bytes, and the count byte. For example, a name encoding to 7 bytes
            // with a userId of 8 bytes gives 4 + 4 + 8 + 4 + 7 + 1 = 28.
            int length = 0;

            length += sizeof(uint);
            length += sizeof(uint);
            length += userId.GetLength();
            length += sizeof(uint);
            length += StreamHelper.defaultEncoder_.GetByteCount( useableTableName );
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
            // A failed userId save returns false before the table name and count byte are written.
            if( ! userId.Save(stream) ){ 
                return false;
            }
            // The table name follows userId in the stream, so a reader must have consumed userId
            // to reach it.
            StreamHelper.Save(stream, useableTableName);
            // Zero optional entries; the byte is still required because Load always reads it.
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
            if( ! userId.Save(stream) ){ 
                return false;
            }
            StreamHelper.Save(stream, useableTableName);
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
            // Reads in Save's order; on the first failed step it returns false, and the fields
            // after that step keep their old values.
            if( ! StreamHelper.Load( stream, out seqKey, bRequareByteOrder) ){
                return false;
            }
            if( ! StreamHelper.Load( stream, out errorCode, bRequareByteOrder) ){
                return false;
            }
            if( ! userId.Load( stream, bRequareByteOrder ) ){
                return false;
            }
            if( ! StreamHelper.Load( stream, out useableTableName, bRequareByteOrder) ){
                return false;
            }
            // Number of optional entries to skip after the fixed fields.
            byte optionalHeader;
            if( ! StreamHelper.Load( stream, out optionalHeader, bRequareByteOrder) ){
                return false;
            }
            for( uint optionalIndex = 0; optionalIndex < optionalHeader; optionalIndex++ ){	
                ushort optionalIndexAndType;
                if( ! StreamHelper.Load( stream, out optionalIndexAndType, bRequareByteOrder) ){
                    return false;
                }
                // The low three bits select the skip size, for example 0x0024 & 0x07 = 4; a type
                // outside the five branches skips only its header.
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
                    // DATA entries give an int length first, and then that many bytes are skipped.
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
            // Pairs with SaveWithoutOptional and stops after the table name, with no count byte
            // read.
            if( ! StreamHelper.Load( stream, out seqKey, bRequareByteOrder) ){
                return false;
            }
            if( ! StreamHelper.Load( stream, out errorCode, bRequareByteOrder) ){
                return false;
            }
            if( ! userId.Load( stream, bRequareByteOrder ) ){
                return false;
            }
            if( ! StreamHelper.Load( stream, out useableTableName, bRequareByteOrder) ){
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
            // If SaveJSON fails, the partial collection is dropped and "{}" is returned.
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
            JsonObjectCollection Json_userId = new JsonObjectCollection("userId");
            if( ! userId.SaveJSON(Json_userId) ){
                return false;
            }
            Json_root.Add(Json_userId);
            // useableTableName is added after the nested userId object, in the same order as the
            // binary layout.
            Json_root.Add(new JsonStringValue("useableTableName", useableTableName));
            return true;
        }
    }
}
