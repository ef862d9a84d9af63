/*
 * Defines a request and a response message. Both carry a seqKey, a UserKey and a GameUserMaster;
 * the request adds a userEntrancePath string and the response adds an errorcode. Each class
 * converts itself to and from a binary stream and to JSON, and the nested UserKey and
 * GameUserMaster objects write and read their own parts in place. Save, GetLength and Load must
 * agree on field order. Save writes the fixed fields and then a one-byte count of optional
 * members, which is always zero. Load reads the same fields and then skips whatever optional
 * members a sender listed. The WithoutOptional pair leaves out that count byte, so a stream must
 * be read by the pair that wrote it.
 */
using System.IO;
using Telsavex;
using Telsavex.Quatano;
using Telsavex.Quatano.Odin;
using System.Net.Json;
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// Request message. Its binary order is seqKey, userKey, gameUserMaster, userEntrancePath, then
    /// the optional-member count.
    /// </summary>
    public class SetGameUserMaster_Req : IDarMsg
    {
        public uint            seqKey  ;
        public global::Telsavex.Quatano.Odin.UserManager.UserKey userKey = new global::Telsavex.Quatano.Odin.UserManager.UserKey();
        public global::Telsavex.Quatano.Odin.UserManager.GameUserMaster gameUserMaster = new global::Telsavex.Quatano.Odin.UserManager.GameUserMaster();
        public string          userEntrancePath;          // web access 経路
        /// <summary>
        /// Static and shared by every instance. GetMessageId returns it, so a change here affects
        /// all requests.
        /// </summary>
        public static  uint    msgid_   = 2851734782;
        public static  string  msgname_ = "CALVOBEX::CasinoStar::SetGameUserMaster_Req";

        /** コンストラクタ */
        public SetGameUserMaster_Req()
        {
            this.Init();
        }

        /** msgid_の値を取得する */
        public uint GetMessageId()
        {
            return msgid_;
        }

        /** msgname_の値を取得する */
        public string GetMessageName()
        {
            return msgname_;
        }

        /** 各メンバの初期化 */
        public void Init()
        {
            // userKey and gameUserMaster are left alone because their field initializers already
            // created them before the constructor calls Init. Only Clear resets them on a reused
            // instance.
            this.seqKey = 0;
            this.userEntrancePath = string.Empty;
        }
        /** 各メンバのクリア */
        public void Clear()
        {
            this.seqKey = 0;
            this.userKey.Clear();
            this.gameUserMaster.Clear();
            userEntrancePath = string.Empty;
        }
        /** 自分と同じデータ型のインスタンスを生成して返す */
        public IDarMsg NewInstance()
        {
            // Creates an empty instance through the constructor, so the new object starts with
            // Init's zero and empty values rather than a copy of this one.
            return (IDarMsg)new SetGameUserMaster_Req();
        }

        /** byte配列化したデータ長を取得 */
        public int GetLength()
        {
            // Counts the bytes Save writes. With userEntrancePath empty the total is 4 + userKey
            // length + gameUserMaster length + 4 + 0 + 1. SaveWithoutOptional writes one byte
            // less, because it has no count byte.
            int dataLength = 0;
            dataLength += 4;
            dataLength += this.userKey.GetLength();
            dataLength += this.gameUserMaster.GetLength();
            // Four bytes are counted ahead of the string's encoded bytes. The byte count uses
            // StreamHelper's defaultEncoder_, so a string that encodes to 3 bytes adds 7 in all.
            dataLength += sizeof(uint);        // 4
            dataLength += StreamHelper.defaultEncoder_.GetByteCount(userEntrancePath);
            // The single byte for the optional-member count that Save appends.
            dataLength += sizeof(byte);
            return dataLength;
        }

        /** byte配列にデータを保存 */
        public bool  Save(BinaryWriter stream)
        {
            // A failed nested Save returns false at once, and whatever was already written stays
            // in the stream.
            StreamHelper.Save(stream, this.seqKey  );
            if (!this.userKey.Save(stream))
            {
                return false;
            }
            if (!this.gameUserMaster.Save(stream))
            {
                return false;
            }
            StreamHelper.Save(stream, userEntrancePath);
            // No optional members are written, so the count is always zero. Load still accepts a
            // nonzero count from a sender and skips those members.
            byte optionalMemberNum_ = 0;
            StreamHelper.Save(stream, optionalMemberNum_);
            return true;
        }

        /** byte配列にオプションメンバを除いたデータを保存 */
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            // Writes the same bytes as Save minus the trailing count byte. Pair it with
            // LoadWithoutOptional, because Load would try to read a count after userEntrancePath.
            StreamHelper.Save(stream, this.seqKey  );
            if (!this.userKey.Save(stream))
            {
                return false;
            }
            if (!this.gameUserMaster.Save(stream))
            {
                return false;
            }
            StreamHelper.Save(stream, userEntrancePath);
            return true;
        }

        /** データ保存の再現 */
        public bool  Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // Reads fields in exactly the order Save wrote them and returns false at the first
            // failed read. Fields read before the failure keep their new values.
            if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
            {
                return false;
            }
            if (!this.userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!this.gameUserMaster.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.userEntrancePath, bRequareByteOrder))
            {
                return false;
            }
            // Count of optional members that follow; this class's own Save always writes zero
            // here.
            byte optionalMemberNum_;
            if (!StreamHelper.Load(stream, out optionalMemberNum_, bRequareByteOrder))
            {
                return false;
            }
            for (uint optionalMemberCnt=0; optionalMemberCnt<optionalMemberNum_; optionalMemberCnt++)
            {
                ushort pack_;
                if (!StreamHelper.Load(stream, out pack_, bRequareByteOrder))
                {
                    return false;
                }
                // The low three bits of pack_ give the wire type and the rest are ignored here;
                // for example, pack_ 0x001B keeps 0x3.
                ushort wireType_ = (ushort) (pack_ & 0x7);
                // Each optional member is skipped by its wire type: 1, 2, 4 or 8 bytes for the
                // fixed sizes, or, for LENGTH_DELIMITED, an int length read first and then that
                // many bytes. A wire type that matches none of these skips nothing.
                if (wireType_ == WireType.VARINT)                    { StreamHelper.Skip(stream, 1);     }
                else if (wireType_ == WireType.WORD)                 { StreamHelper.Skip(stream, 2);     }
                else if (wireType_ == WireType.DWORD)                { StreamHelper.Skip(stream, 4);     }
                else if (wireType_ == WireType.QWORD)                { StreamHelper.Skip(stream, 8);     }
                else if (wireType_ == WireType.LENGTH_DELIMITED)     { int length; if(!StreamHelper.Load(stream, out length, bRequareByteOrder)) return false; StreamHelper.Skip(stream, length); }
            }
            return true;
        }

        /** オプションメンバを除いたデータ保存の再現 */
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            // Mirrors SaveWithoutOptional: no count byte is read, so the stream position ends
            // right after userEntrancePath.
            if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
            {
                return false;
            }
            if (!this.userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!this.gameUserMaster.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.userEntrancePath, bRequareByteOrder))
            {
                return false;
            }
            return true;
        }

        /** jsonファイル配列化 */
        public override string ToString()
        {
            // Builds the JSON text through SaveJSON. If any nested part fails, the partly filled
            // collection is dropped and "{}" is returned.
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }
        /** json化処理 */
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // Cast to long so the JSON number holds the full uint range.
            Json_root.Add(new JsonNumericValue("seqKey", (long) this.seqKey));
            // Each nested object is filled in its own named collection before being added. A
            // failure therefore returns false with only the earlier entries already in Json_root.
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if (!this.userKey.SaveJSON(Json_userKey))
            {
                return false;
            }
            Json_root.Add(Json_userKey);
            JsonObjectCollection Json_gameUserMaster = new JsonObjectCollection("gameUserMaster");
            if (!this.gameUserMaster.SaveJSON(Json_gameUserMaster))
            {
                return false;
            }
            Json_root.Add(Json_gameUserMaster);
            Json_root.Add(new JsonStringValue("userEntrancePath", userEntrancePath));
            return true;
        }
    }
    /// <summary>
    /// Response message. Its binary order is seqKey, errorcode, userKey, gameUserMaster, then the
    /// optional-member count, with no string fields.
    /// </summary>
    public class SetGameUserMaster_Res : IDarMsg
    {
        public uint            seqKey  ;
        public uint            errorcode;          // エラーコード
        public global::Telsavex.Quatano.Odin.UserManager.UserKey userKey = new global::Telsavex.Quatano.Odin.UserManager.UserKey();
        public global::Telsavex.Quatano.Odin.UserManager.GameUserMaster gameUserMaster = new global::Telsavex.Quatano.Odin.UserManager.GameUserMaster();
        public static  uint    msgid_   = 166618839;
        public static  string  msgname_ = "CALVOBEX::CasinoStar::SetGameUserMaster_Res";

        /** コンストラクタ */
        public SetGameUserMaster_Res()
        {
            this.Init();
        }

        /** msgid_の値を取得する */
        public uint GetMessageId()
        {
            return msgid_;
        }

        /** msgname_の値を取得する */
        public string GetMessageName()
        {
            return msgname_;
        }

        /** 各メンバの初期化 */
        public void Init()
        {
            // As in the request, the nested userKey and gameUserMaster come from their field
            // initializers and only Clear resets them.
            this.seqKey = 0;
            this.errorcode = 0;
        }
        /** 各メンバのクリア */
        public void Clear()
        {
            this.seqKey = 0;
            this.errorcode = 0;                // エラーコード
            this.userKey.Clear();
            this.gameUserMaster.Clear();
        }
        /** 自分と同じデータ型のインスタンスを生成して返す */
        public IDarMsg NewInstance()
        {
            return (IDarMsg)new SetGameUserMaster_Res();
        }

        /** byte配列化したデータ長を取得 */
        public int GetLength()
        {
            int dataLength = 0;
            // The fixed part is 8 bytes for seqKey and errorcode. With the trailing count byte the
            // total is 9 plus the userKey and gameUserMaster lengths.
            dataLength += 4;
            dataLength += 4;                // エラーコード
            dataLength += this.userKey.GetLength();
            dataLength += this.gameUserMaster.GetLength();
            dataLength += sizeof(byte);
            return dataLength;
        }

        /** byte配列にデータを保存 */
        public bool  Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.seqKey  );
            // errorcode follows seqKey directly. Load and LoadWithoutOptional read it at the same
            // position, so moving it here means moving it there too.
            StreamHelper.Save(stream, this.errorcode  );                   // エラーコード
            if (!this.userKey.Save(stream))
            {
                return false;
            }
            if (!this.gameUserMaster.Save(stream))
            {
                return false;
            }
            // Always zero. This is the one byte GetLength adds after the nested lengths, and
            // SaveWithoutOptional leaves it out.
            byte optionalMemberNum_ = 0;
            StreamHelper.Save(stream, optionalMemberNum_);
            return true;
        }

        /** byte配列にオプションメンバを除いたデータを保存 */
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream, this.seqKey  );
            StreamHelper.Save(stream, this.errorcode  );                   // エラーコード
            if (!this.userKey.Save(stream))
            {
                return false;
            }
            if (!this.gameUserMaster.Save(stream))
            {
                return false;
            }
            return true;
        }

        /** データ保存の再現 */
        public bool  Load(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out this.seqKey  , bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder))                     // エラーコード
            {
                return false;
            }
            if (!this.userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!this.gameUserMaster.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            byte optionalMemberNum_;
            if (!StreamHelper.Load(stream, out optionalMemberNum_, bRequareByteOrder))
            {
                return false;
            }
            // Skips optional members the same way the request's Load does, so a response carrying
            // extra members still loads, with their contents discarded.
            for (uint optionalMemberCnt=0; optionalMemberCnt<optionalMemberNum_; optionalMemberCnt++)
            {
                ushort pack_;
                if (!StreamHelper.Load(stream, out pack_, bRequareByteOrder))
                {
                    return false;
                }
                ushort wireType_ = (ushort) (pack_ & 0x7);
                if (wireType_ == WireType.VARINT)                    { StreamHelper.Skip(stream, 1);     }
                else if (wireType_ == WireType.WORD)                 { StreamHelper.Skip(stream, 2);     }
                else if (wireType_ == WireType.DWORD)                { StreamHelper.Skip(stream, 4);     }
                else if (wireType_ == WireType.QWORD)                { StreamHelper.Skip(stream, 8);     }
                else if (wireType_ == WireType.LENGTH_DELIMITED)     { int length; if(!StreamHelper.Load(stream, out length, bRequareByteOrder)) return false; StreamHelper.Skip(stream, length); }
            }
            return true;
        }

        /** オプションメンバを除いたデータ保存の再現 */
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            if (!StreamHelper.Load(stream, out this.seqKey  , bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder))                     // エラーコード
            {
                return false;
            }
            if (!this.userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!this.gameUserMaster.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            return true;
        }

        /** jsonファイル配列化 */
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }
        /** json化処理 */
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // JSON keys follow the binary order: seqKey and errorcode first, as numbers cast to
            // long, then the nested userKey and gameUserMaster objects.
            Json_root.Add(new JsonNumericValue("seqKey", (long) this.seqKey  ));
            Json_root.Add(new JsonNumericValue("errorcode", (long) this.errorcode));                   // エラーコード
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if (!this.userKey.SaveJSON(Json_userKey))
            {
                return false;
            }
            Json_root.Add(Json_userKey);
            JsonObjectCollection Json_gameUserMaster = new JsonObjectCollection("gameUserMaster");
            if (!this.gameUserMaster.SaveJSON(Json_gameUserMaster))
            {
                return false;
            }
            Json_root.Add(Json_gameUserMaster);
            return true;
        }
    }
}
