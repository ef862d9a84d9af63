/*
 * Defines one message class that carries a UserKey, a numeric webAccessKey and six strings:
 * logoutState, flashVersion, browserName, browserVersion, osVersion and systemInfo. It writes its
 * fields to a binary stream in a fixed order, userKey first. Save appends a zero optional-member
 * count, which Load reads and uses to skip members it does not know. The WithoutOptional variants
 * drop that count byte, so writer and reader must use matching methods. SaveJSON and ToString
 * render the same fields as JSON, with userKey as a nested object.
 */
using System.IO;
using Telsavex;
using Telsavex.Quatano;
using Telsavex.Quatano.Odin;
using System.Net.Json;
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// There is no seqKey; the nested userKey comes first in every format.
    /// </summary>
    public class SetLogoutStateUserGameFlowLog_Dlv : IDarMsg
    {
        public global::Telsavex.Quatano.Odin.UserManager.UserKey userKey = new global::Telsavex.Quatano.Odin.UserManager.UserKey();
        public uint            webAccessKey;          // web access キー
        public string          logoutState;          // logoutState
        public string          flashVersion;          // flash player version
        public string          browserName;          // browserName
        public string          browserVersion;          // browserVersion
        public string          osVersion;          // osVersion
        public string          systemInfo;          // systemInfo
        /// <summary>
        /// Static and shared by all instances; GetMessageId and GetMessageName return these values.
        /// </summary>
        public static  uint    msgid_   = 3503405555;
        public static  string  msgname_ = "CALVOBEX::CasinoStar::SetLogoutStateUserGameFlowLog_Dlv";

        /** コンストラクタ */
        public SetLogoutStateUserGameFlowLog_Dlv()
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
            // userKey is not touched here; its field initializer already created it, and only
            // Clear resets it.
            this.webAccessKey = 0;
            this.logoutState = string.Empty;
            this.flashVersion = string.Empty;
            this.browserName = string.Empty;
            this.browserVersion = string.Empty;
            this.osVersion = string.Empty;
            this.systemInfo = string.Empty;
        }
        /** 各メンバのクリア */
        public void Clear()
        {
            this.userKey.Clear();
            this.webAccessKey = 0;                 // web access キー
            logoutState = string.Empty;
            flashVersion = string.Empty;
            browserName = string.Empty;
            browserVersion = string.Empty;
            osVersion = string.Empty;
            systemInfo = string.Empty;
        }
        /** 自分と同じデータ型のインスタンスを生成して返す */
        public IDarMsg NewInstance()
        {
            // The new instance goes through the constructor, so it starts empty rather than as a
            // copy.
            return (IDarMsg)new SetLogoutStateUserGameFlowLog_Dlv();
        }

        /** byte配列化したデータ長を取得 */
        public int GetLength()
        {
            // Counts the bytes Save writes: the userKey length, 4 for webAccessKey, 4 before each
            // of the six strings plus its encoded bytes, and 1 for the count. With every string
            // empty, that is the userKey length plus 29.
            int dataLength = 0;
            dataLength += this.userKey.GetLength();
            dataLength += 4;                // web access キー
            // Each string adds these 4 bytes plus its defaultEncoder_ byte count, so a logoutState
            // that encodes to 5 bytes adds 9.
            dataLength += sizeof(uint);        // 4
            dataLength += StreamHelper.defaultEncoder_.GetByteCount(logoutState);
            dataLength += sizeof(uint);        // 4
            dataLength += StreamHelper.defaultEncoder_.GetByteCount(flashVersion);
            dataLength += sizeof(uint);        // 4
            dataLength += StreamHelper.defaultEncoder_.GetByteCount(browserName);
            dataLength += sizeof(uint);        // 4
            dataLength += StreamHelper.defaultEncoder_.GetByteCount(browserVersion);
            dataLength += sizeof(uint);        // 4
            dataLength += StreamHelper.defaultEncoder_.GetByteCount(osVersion);
            dataLength += sizeof(uint);        // 4
            dataLength += StreamHelper.defaultEncoder_.GetByteCount(systemInfo);
            dataLength += sizeof(byte);
            return dataLength;
        }

        /** byte配列にデータを保存 */
        public bool  Save(BinaryWriter stream)
        {
            // userKey is written first, so a failure there returns false before any field of this
            // class is written.
            if (!this.userKey.Save(stream))
            {
                return false;
            }
            StreamHelper.Save(stream, this.webAccessKey  );             // web access キー
            // The six strings must stay in this order, which Load, LoadWithoutOptional and
            // GetLength all follow.
            StreamHelper.Save(stream, logoutState);
            StreamHelper.Save(stream, flashVersion);
            StreamHelper.Save(stream, browserName);
            StreamHelper.Save(stream, browserVersion);
            StreamHelper.Save(stream, osVersion);
            StreamHelper.Save(stream, systemInfo);
            // Always zero; Load still reads a count and skips that many optional members when a
            // sender includes some.
            byte optionalMemberNum_ = 0;
            StreamHelper.Save(stream, optionalMemberNum_);
            return true;
        }

        /** byte配列にオプションメンバを除いたデータを保存 */
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            // Same as Save without the final count byte, so the output is one byte shorter than
            // GetLength reports.
            if (!this.userKey.Save(stream))
            {
                return false;
            }
            StreamHelper.Save(stream, this.webAccessKey  );             // web access キー
            StreamHelper.Save(stream, logoutState);
            StreamHelper.Save(stream, flashVersion);
            StreamHelper.Save(stream, browserName);
            StreamHelper.Save(stream, browserVersion);
            StreamHelper.Save(stream, osVersion);
            StreamHelper.Save(stream, systemInfo);
            return true;
        }

        /** データ保存の再現 */
        public bool  Load(BinaryReader stream, bool bRequareByteOrder)
        {
            // Returns false at the first failed read. Fields read before it keep their new values
            // and the rest keep their old ones.
            if (!this.userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.webAccessKey, bRequareByteOrder))                     // web access キー
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.logoutState, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.flashVersion, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.browserName, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.browserVersion, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.osVersion, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.systemInfo, bRequareByteOrder))
            {
                return false;
            }
            byte optionalMemberNum_;
            if (!StreamHelper.Load(stream, out optionalMemberNum_, bRequareByteOrder))
            {
                return false;
            }
            // Each optional member starts with a ushort whose low three bits choose what to skip:
            // 1, 2, 4 or 8 bytes, or an int length followed by that many bytes. Any other wire
            // type skips nothing.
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
            // Reads no count byte, so it only fits streams written by SaveWithoutOptional.
            if (!this.userKey.Load(stream, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.webAccessKey, bRequareByteOrder))                     // web access キー
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.logoutState, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.flashVersion, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.browserName, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.browserVersion, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.osVersion, bRequareByteOrder))
            {
                return false;
            }
            if (!StreamHelper.Load(stream, out this.systemInfo, bRequareByteOrder))
            {
                return false;
            }
            return true;
        }

        /** jsonファイル配列化 */
        public override string ToString()
        {
            // Returns "{}" when the nested userKey cannot be rendered, discarding the partial
            // collection.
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
            // userKey is rendered first, so a failure there returns false before this method adds
            // anything to Json_root.
            JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
            if (!this.userKey.SaveJSON(Json_userKey))
            {
                return false;
            }
            Json_root.Add(Json_userKey);
            // Cast to long so every uint value fits the JSON number; the strings follow in the
            // binary order.
            Json_root.Add(new JsonNumericValue("webAccessKey", (long) this.webAccessKey));                   // web access キー
            Json_root.Add(new JsonStringValue("logoutState", logoutState));
            Json_root.Add(new JsonStringValue("flashVersion", flashVersion));
            Json_root.Add(new JsonStringValue("browserName", browserName));
            Json_root.Add(new JsonStringValue("browserVersion", browserVersion));
            Json_root.Add(new JsonStringValue("osVersion", osVersion));
            Json_root.Add(new JsonStringValue("systemInfo", systemInfo));
            return true;
        }
    }
}
