/*
 * A request message holding a sequence key, a user UID, a table UID and a cache-server key. It is
 * written to a binary stream in a fixed field order: seqKey, userUid, tableUid, cacheKey, then a
 * one-byte optional-field count. Load reads the required fields back in that same order into this
 * instance's fields, then consumes any optional fields by wire type without storing them. The
 * WithoutOptional pair leaves out the trailing count byte, so a stream must be read with the
 * method that matches the one that wrote it. ToString renders the fields as JSON through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.HostManager
{
    /// <summary>
    /// キャンセル処理を行います
    /// </summary>
    public class CancelGameContinue_Req : IDarMsg
    {
        /// <summary>通信タイミングを調整するために使うsendSeqKey</summary>
        public UInt32	seqKey;
        /// <summary>ユーザのUID</summary>
        public Int64	userUid;
        /// <summary>テーブルのUID</summary>
        public Int64	tableUid;
        /// <summary>キャッシュサーバのキー</summary>
        public String	cacheKey;

        /// <summary>
        /// Identifier returned by GetMessageId for every instance, alongside msgname_ returned by
        /// GetMessageName.
        /// </summary>
        public static UInt32 msgid_ = 0x95ae17c5u;
        public static string msgname_ = "ESS::HostManager::CancelGameContinue_Req";

        public CancelGameContinue_Req(){
            Init();
        }
        public UInt32 GetMessageId(){return msgid_;}
        public String GetMessageName(){return msgname_;}

        public void Init(){
            seqKey	= 0;
            userUid	= 0;
            tableUid	= 0;
            cacheKey	= String.Empty;
        }
        public void Clear(){
            seqKey	= 0;	// 通信タイミングを調整するために使うsendSeqKey
            userUid	= 0;	// ユーザのUID
            tableUid	= 0;	// テーブルのUID
            cacheKey	= String.Empty;	// キャッシュサーバのキー
        }

        /// <summary>
        /// Lets a caller holding only an IDarMsg create an empty message of this type, for example
        /// before calling Load.
        /// </summary>
        public IDarMsg NewInstance(){return new CancelGameContinue_Req();}

        /// <summary>
        /// Mirrors Save's output: 4 + 8 + 8, plus a 4-byte length prefix and the encoded bytes of
        /// cacheKey, plus 1 optional-count byte. An empty cacheKey gives 25; if the encoder
        /// produces 3 bytes for cacheKey, the result is 28.
        /// </summary>
        public int GetLength(){
            int len = 0;
            len += 4;	// UInt32 seqKey
            len += 8;	// Int64 userUid
            len += 8;	// Int64 tableUid
            len += 4;	// UInt32 (cacheKey)
            len += StreamHelper.defaultEncoder_.GetByteCount(cacheKey);	// String cacheKey

            len += 1;	//オプショナルフィールド長
            return len;
        }

        public bool Save(BinaryWriter stream){
            StreamHelper.Save( stream,seqKey);
            StreamHelper.Save( stream,userUid);
            StreamHelper.Save( stream,tableUid);
            StreamHelper.Save( stream,cacheKey);

            //オプショナルサイズ出力
            byte optionalsize = 0;
            // Writes a count of zero, so Load on this output skips the optional-field loop
            // entirely.
            StreamHelper.Save(stream, optionalsize);

            return true;
        }
        /// <summary>
        /// Output is one byte shorter than Save's because there is no optional count; read it back
        /// with LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream){
            StreamHelper.Save( stream,seqKey);
            StreamHelper.Save( stream,userUid);
            StreamHelper.Save( stream,tableUid);
            StreamHelper.Save( stream,cacheKey);

            return true;
        }
        public bool Load(BinaryReader stream,bool bRequareByteOrder){
            // The do/while(false) lets any failed required read break out to the shared return
            // false below.
            do{
                if( StreamHelper.Load( stream, out seqKey,bRequareByteOrder) == false){ break; }	// UInt32 seqKey
                if( StreamHelper.Load( stream, out userUid,bRequareByteOrder) == false){ break; }	// Int64 userUid
                if( StreamHelper.Load( stream, out tableUid,bRequareByteOrder) == false){ break; }	// Int64 tableUid
                if( StreamHelper.Load( stream, out cacheKey,bRequareByteOrder) == false){ break; }	// String cacheKey

                // Optional fields Load Start
                byte optionalfieldssize = 0;
                if (StreamHelper.Load(stream, out optionalfieldssize, bRequareByteOrder) == false) { break; }
                // Each iteration consumes one optional field: a 16-bit header followed by a
                // payload whose size depends on the header's wire type.
                for (uint optionalfieldsloop = 0; optionalfieldsloop < optionalfieldssize; ++optionalfieldsloop)
                {
                    //headerの読み込み.
                    UInt16 header = 0;
                    // Failures inside the loop return false directly, and the required fields
                    // already read stay overwritten.
                    if (StreamHelper.Load(stream, out header, bRequareByteOrder) == false) { return false; }
                    // Only the low three bits of the header are examined. Values above 4 match no
                    // case, so nothing is skipped for them.
                    UInt16 wiretype = (UInt16)(header & 0x7);
                    switch (wiretype)
                    {
                        case (UInt16)WireType.Variant:      //  Variant = 0, 
                            StreamHelper.Skip(stream, 1);   //byte分読み飛ばし.
                            break;
                        case (UInt16)WireType.Bits16:       //  Bits16 = 1,   
                            StreamHelper.Skip(stream, 2);   //2byte分読み飛ばし. 
                            break;
                        case (UInt16)WireType.Bits32:       //  Bits32 = 2,   
                            StreamHelper.Skip(stream, 4);   //4byte分読み飛ばし.
                            break;
                        case (UInt16)WireType.Bits64:       //  Bits64 = 3,   
                            StreamHelper.Skip(stream, 8);   //8byte分読み飛ばし.
                            break;
                        case (UInt16)WireType.LengthDelimitled:
                            //  LengthDelimitted = 4, 
                            int lengthDelimittedSize = 0;
                            // For a length-delimited field, an int length is read first and then
                            // that many payload bytes are skipped.
                            if (StreamHelper.Load(stream, out lengthDelimittedSize, bRequareByteOrder) == false) { return false; }
                            StreamHelper.Skip(stream, lengthDelimittedSize);     //LengthDelimittedSize分読み飛ばし.
                            break;
                    }
                }
                // Optional fields Load End

                return	true;
            }while(false);

            return	false;
        }
        /// <summary>
        /// Expects no optional-count byte; used on Save's output, it leaves that trailing byte
        /// unread in the stream.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream,bool bRequareByteOrder){
            do{
                if( StreamHelper.Load( stream, out seqKey,bRequareByteOrder) == false){ break; }	// UInt32 seqKey
                if( StreamHelper.Load( stream, out userUid,bRequareByteOrder) == false){ break; }	// Int64 userUid
                if( StreamHelper.Load( stream, out tableUid,bRequareByteOrder) == false){ break; }	// Int64 tableUid
                if( StreamHelper.Load( stream, out cacheKey,bRequareByteOrder) == false){ break; }	// String cacheKey

                return	true;
            }while(false);

            return	false;
        }

        public override String ToString(){
            JsonObjectCollection json_root = new JsonObjectCollection();
            // The "{}" fallback is used only if SaveJSON reports failure.
            if(!SaveJSON(json_root)){return "{}";}
            return json_root.ToString();
        }
        public bool SaveJSON(JsonObjectCollection Json_root){
            // seqKey is emitted as a number through a long, while the Int64 UIDs are emitted as
            // decimal strings.
            Json_root.Add(new JsonNumericValue("seqKey", (long)seqKey));
            Json_root.Add(new JsonStringValue("userUid", userUid.ToString()));
            Json_root.Add(new JsonStringValue("tableUid", tableUid.ToString()));
            Json_root.Add(new JsonStringValue("cacheKey", cacheKey));
            return	true;
        }
    }
}
