/*
 * Three IDarMsg message types: two requests that carry a sequence key and an IP string, and a
 * response that carries a sequence key, an error code and six strings. Each class writes its
 * fields to a BinaryWriter through StreamHelper in declaration order. Save then adds a one-byte
 * count of optional entries, which is always zero here, and GetLength predicts that byte count.
 * Load reads the same fields in the same order, then reads the count and skips each tagged
 * optional entry by the size coded in its tag. The WithoutOptional pair leaves that byte out
 * entirely, and ToString renders the fields as JSON through SaveJSON.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX
{
    namespace CDNChecker
    {
        // CALVOBEX::CDNChecker::GetContryCode_Req
        public class GetContryCode_Req : IDarMsg
        {
            /// <summary>
            /// Identifier and full name that GetMessageId and GetMessageName report for every
            /// instance of this class; the name repeats the namespace path with :: separators.
            /// </summary>
            public static uint msgid_ = (uint)2926006637;
            public static string msgname_ = "CALVOBEX::CDNChecker::GetContryCode_Req";
            /// <summary>
            /// シーケンスキー
            /// </summary>
            public uint seqKey;
            /// <summary>
            /// Address text sent with the request; Init and Clear set it to an empty string rather
            /// than null, and GetLength passes it straight to GetByteCount.
            /// </summary>
            public string ip;
            /// <summary>
            /// Calling Init here means a new message starts with key 0 and an empty ip, the same
            /// state Clear produces.
            /// </summary>
            public GetContryCode_Req()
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
                ip = string.Empty;
            }

            /// <summary>
            /// Sets the same values as Init, so a message object can be reused for another request
            /// without creating a new one.
            /// </summary>
            public void Clear()
            {
                seqKey = 0;
                ip = string.Empty;
            }

            /// <summary>
            /// Returns a fresh default object of this concrete type, so code holding only an
            /// IDarMsg can create another message of the same kind.
            /// </summary>
            public IDarMsg NewInstance()
            {
                return new GetContryCode_Req();
            }

            /// <summary>
            /// Counts a 4-byte key, a 4-byte length prefix, the encoded bytes of ip and the
            /// one-byte option count. For an ip that encodes to 8 bytes this gives 4 + 4 + 8 + 1 =
            /// 17.
            /// </summary>
            public int GetLength()
            {
                int iBinaryLength = 0;
                // seqKey
                iBinaryLength += sizeof(uint);
                // ip
                // VariableLength
                iBinaryLength += sizeof(uint);
                iBinaryLength += StreamHelper.defaultEncoder_.GetByteCount(ip);
                // option OR
                iBinaryLength += sizeof(byte);
                // The total includes the option byte written by Save, so it is one byte more than
                // SaveWithoutOptional produces for the same fields.
                return iBinaryLength;
            }

            /// <summary>
            /// The write order here must match the read order in Load exactly, because the stream
            /// holds no field names or markers.
            /// </summary>
            public bool Save(BinaryWriter stream)
            {
                // seqKey
                StreamHelper.Save(stream, seqKey);
                StreamHelper.Save(stream, ip);
                // option OR
                byte bOption = 0;
                // No optional fields are defined for this message, so the count is always zero and
                // nothing follows it.
                StreamHelper.Save(stream, bOption);
                return true;
            }

            /// <summary>
            /// Writes the same fields as Save but no option byte; its output should be read back
            /// with LoadWithoutOptional.
            /// </summary>
            public bool SaveWithoutOptional(BinaryWriter stream)
            {
                // seqKey
                StreamHelper.Save(stream, seqKey);
                StreamHelper.Save(stream, ip);
                return true;
            }

            /// <summary>
            /// Reads the key, then ip, then the option count, and passes the byte-order flag
            /// unchanged to every StreamHelper.Load call. It stops with false at the first failed
            /// read, and fields read before that point keep their new values.
            /// </summary>
            public bool Load(BinaryReader stream, bool bRequareByteOrder)
            {
                // seqKey
                if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                {
                    return false;
                }
                if (!StreamHelper.Load(stream, out ip, bRequareByteOrder))
                {
                    return false;
                }
                // A count above zero comes only from a writer that sends optional entries; this
                // reader reads past them without storing them.
                byte bOption = 0;
                if (!StreamHelper.Load(stream, out bOption, bRequareByteOrder))
                {
                    return false;
                }
                // Each optional entry starts with a 16-bit tag, and the bytes after it are skipped
                // according to the tag's low three bits.
                for (uint i = 0; i < bOption; i++)
                {
                    ushort tag = 0;
                    if (!StreamHelper.Load(stream, out tag, bRequareByteOrder))
                    {
                        return false;
                    }
                    // Only the low three bits choose the entry size; the upper bits are ignored
                    // here. For example, tag 0x0012 gives 0x12 & 7 = 2, so 4 bytes are skipped.
                    ushort code = (ushort)(tag & 7);
                    if (code == 0)
                    {
                        StreamHelper.Skip(stream, 1);
                    }
                    else if (code == 1)
                    {
                        StreamHelper.Skip(stream, 2);
                    }
                    else if (code == 2)
                    {
                        StreamHelper.Skip(stream, 4);
                    }
                    else if (code == 3)
                    {
                        StreamHelper.Skip(stream, 8);
                    }
                    else if (code == 4)
                    {
                        // Code 4 marks a variable-size entry: a 32-bit length is read first, and
                        // then that many bytes are skipped.
                        int length = 0;
                        if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
                        {
                            return false;
                        }
                        // Codes 5 to 7 match no branch and skip nothing, so the next loop turn
                        // reads the following bytes as the next tag.
                        StreamHelper.Skip(stream, length);
                    }
                }
                return true;
            }

            /// <summary>
            /// Reads only the key and ip and expects no option byte. A stream written by Save would
            /// leave its trailing zero byte unread.
            /// </summary>
            public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
            {
                // seqKey
                if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                {
                    return false;
                }
                if (!StreamHelper.Load(stream, out ip, bRequareByteOrder))
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// SaveJSON in this class always returns true, so the "{}" fallback is never returned
            /// for these fields.
            /// </summary>
            public override string ToString()
            {
                JsonObjectCollection Json_root = new JsonObjectCollection();
                if (!SaveJSON(Json_root))
                {
                    return "{}";
                }
                return Json_root.ToString();
            }

            /// <summary>
            /// Adds keys in declaration order, with the key as a number and ip as a string value.
            /// </summary>
            public bool SaveJSON(JsonObjectCollection Json_root)
            {
                // シーケンスキー
                Json_root.Add(new JsonNumericValue("seqKey", seqKey));
                Json_root.Add(new JsonStringValue("ip", ip));
                return true;
            }

        }
        // CALVOBEX::CDNChecker::GetContryCode_Req


        // CALVOBEX::CDNChecker::GetCDNUrl_Req
        public class GetCDNUrl_Req : IDarMsg
        {
            /// <summary>
            /// Same layout and read/write logic as the country-code request; only this identifier
            /// and name tell the two messages apart.
            /// </summary>
            public static uint msgid_ = (uint)3741599643;
            public static string msgname_ = "CALVOBEX::CDNChecker::GetCDNUrl_Req";
            /// <summary>
            /// シーケンスキー
            /// </summary>
            public uint seqKey;
            /// <summary>
            /// As in the other request, this is never null after construction or Clear, which
            /// GetLength relies on when it measures it.
            /// </summary>
            public string ip;
            public GetCDNUrl_Req()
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
                ip = string.Empty;
            }

            public void Clear()
            {
                seqKey = 0;
                ip = string.Empty;
            }

            public IDarMsg NewInstance()
            {
                return new GetCDNUrl_Req();
            }

            /// <summary>
            /// Gives the same byte count as the other request: 4 + 4 + encoded ip bytes + 1.
            /// </summary>
            public int GetLength()
            {
                int iBinaryLength = 0;
                // seqKey
                iBinaryLength += sizeof(uint);
                // ip
                // VariableLength
                iBinaryLength += sizeof(uint);
                iBinaryLength += StreamHelper.defaultEncoder_.GetByteCount(ip);
                // option OR
                iBinaryLength += sizeof(byte);
                return iBinaryLength;
            }

            public bool Save(BinaryWriter stream)
            {
                // seqKey
                StreamHelper.Save(stream, seqKey);
                StreamHelper.Save(stream, ip);
                // option OR
                byte bOption = 0;
                StreamHelper.Save(stream, bOption);
                return true;
            }

            public bool SaveWithoutOptional(BinaryWriter stream)
            {
                // seqKey
                StreamHelper.Save(stream, seqKey);
                StreamHelper.Save(stream, ip);
                return true;
            }

            /// <summary>
            /// The field order must match Save: key, ip, then the option count followed by any
            /// tagged entries to skip.
            /// </summary>
            public bool Load(BinaryReader stream, bool bRequareByteOrder)
            {
                // seqKey
                if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                {
                    return false;
                }
                if (!StreamHelper.Load(stream, out ip, bRequareByteOrder))
                {
                    return false;
                }
                byte bOption = 0;
                if (!StreamHelper.Load(stream, out bOption, bRequareByteOrder))
                {
                    return false;
                }
                for (uint i = 0; i < bOption; i++)
                {
                    ushort tag = 0;
                    if (!StreamHelper.Load(stream, out tag, bRequareByteOrder))
                    {
                        return false;
                    }
                    // Low three bits of the tag pick the skip size: 0 → 1 byte, 1 → 2, 2 → 4, 3 →
                    // 8, 4 → a 32-bit length and then that many bytes.
                    ushort code = (ushort)(tag & 7);
                    if (code == 0)
                    {
                        StreamHelper.Skip(stream, 1);
                    }
                    else if (code == 1)
                    {
                        StreamHelper.Skip(stream, 2);
                    }
                    else if (code == 2)
                    {
                        StreamHelper.Skip(stream, 4);
                    }
                    else if (code == 3)
                    {
                        StreamHelper.Skip(stream, 8);
                    }
                    else if (code == 4)
                    {
                        int length = 0;
                        if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
                        {
                            return false;
                        }
                        StreamHelper.Skip(stream, length);
                    }
                }
                return true;
            }

            /// <summary>
            /// Must be used together with SaveWithoutOptional; reading Save output with it leaves
            /// the option byte in the stream.
            /// </summary>
            public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
            {
                // seqKey
                if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                {
                    return false;
                }
                if (!StreamHelper.Load(stream, out ip, bRequareByteOrder))
                {
                    return false;
                }
                return true;
            }

            public override string ToString()
            {
                JsonObjectCollection Json_root = new JsonObjectCollection();
                if (!SaveJSON(Json_root))
                {
                    return "{}";
                }
                return Json_root.ToString();
            }

            public bool SaveJSON(JsonObjectCollection Json_root)
            {
                // シーケンスキー
                Json_root.Add(new JsonNumericValue("seqKey", seqKey));
                Json_root.Add(new JsonStringValue("ip", ip));
                return true;
            }

        }
        // CALVOBEX::CDNChecker::GetCDNUrl_Req


        // CALVOBEX::CDNChecker::GetCDNUrl_Res
        public class GetCDNUrl_Res : IDarMsg
        {
            /// <summary>
            /// Identifier and name of the response; GetMessageId and GetMessageName return them
            /// unchanged.
            /// </summary>
            public static uint msgid_ = (uint)1321586007;
            public static string msgname_ = "CALVOBEX::CDNChecker::GetCDNUrl_Res";
            /// <summary>
            /// シーケンスキー
            /// </summary>
            public uint seqKey;
            /// <summary>
            /// エラーコード
            /// </summary>
            public uint errorcode;
            /// <summary>
            /// 国コード
            /// </summary>
            public string countryCode;
            /// <summary>
            /// https無しのドメイン
            /// </summary>
            public string baseUrl;
            /// <summary>
            /// HTTPSのベースURL
            /// </summary>
            public string httpsBaseUrl;
            /// <summary>
            /// リソースサーバーのURL
            /// </summary>
            public string resourceUrl;
            /// <summary>
            /// ランチャーファイルの配信場所
            /// </summary>
            public string launcherPath;
            /// <summary>
            /// URL認証用の画像
            /// </summary>
            public string imageUrl;
            /// <summary>
            /// Through Init, a new response has both numbers at 0 and all six strings empty, never
            /// null.
            /// </summary>
            public GetCDNUrl_Res()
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

            /// <summary>
            /// Same assignments as Clear; each string must stay non-null for GetLength and JSON
            /// output to work on it.
            /// </summary>
            public void Init()
            {
                seqKey = 0;
                errorcode = 0;
                countryCode = string.Empty;
                baseUrl = string.Empty;
                httpsBaseUrl = string.Empty;
                resourceUrl = string.Empty;
                launcherPath = string.Empty;
                imageUrl = string.Empty;
            }

            public void Clear()
            {
                seqKey = 0;
                errorcode = 0;
                countryCode = string.Empty;
                baseUrl = string.Empty;
                httpsBaseUrl = string.Empty;
                resourceUrl = string.Empty;
                launcherPath = string.Empty;
                imageUrl = string.Empty;
            }

            public IDarMsg NewInstance()
            {
                return new GetCDNUrl_Res();
            }

            /// <summary>
            /// Adds two 4-byte numbers, then a 4-byte prefix plus encoded bytes for each of the six
            /// strings, then the option byte.
            /// </summary>
            public int GetLength()
            {
                int iBinaryLength = 0;
                // seqKey
                iBinaryLength += sizeof(uint);
                // errorcode
                iBinaryLength += sizeof(uint);
                // countryCode
                // VariableLength
                iBinaryLength += sizeof(int);
                // With every string empty, the total is 4 + 4 + 6 × 4 + 1 = 33 bytes.
                iBinaryLength += StreamHelper.defaultEncoder_.GetByteCount(countryCode);
                // baseUrl
                // VariableLength
                iBinaryLength += sizeof(int);
                iBinaryLength += StreamHelper.defaultEncoder_.GetByteCount(baseUrl);
                // httpsBaseUrl
                // VariableLength
                iBinaryLength += sizeof(int);
                iBinaryLength += StreamHelper.defaultEncoder_.GetByteCount(httpsBaseUrl);
                // resourceUrl
                // VariableLength
                iBinaryLength += sizeof(int);
                iBinaryLength += StreamHelper.defaultEncoder_.GetByteCount(resourceUrl);
                // launcherPath
                // VariableLength
                iBinaryLength += sizeof(int);
                iBinaryLength += StreamHelper.defaultEncoder_.GetByteCount(launcherPath);
                // imageUrl
                // VariableLength
                iBinaryLength += sizeof(int);
                iBinaryLength += StreamHelper.defaultEncoder_.GetByteCount(imageUrl);
                // option OR
                iBinaryLength += sizeof(byte);
                return iBinaryLength;
            }

            /// <summary>
            /// Writes in declaration order: seqKey, errorcode, then the six strings. Load reads in
            /// this same order, so moving a field means changing both methods.
            /// </summary>
            public bool Save(BinaryWriter stream)
            {
                // seqKey
                StreamHelper.Save(stream, seqKey);
                // errorcode
                StreamHelper.Save(stream, errorcode);
                // countryCode
                StreamHelper.Save(stream, countryCode);
                // baseUrl
                StreamHelper.Save(stream, baseUrl);
                // httpsBaseUrl
                StreamHelper.Save(stream, httpsBaseUrl);
                // resourceUrl
                StreamHelper.Save(stream, resourceUrl);
                // launcherPath
                StreamHelper.Save(stream, launcherPath);
                // imageUrl
                StreamHelper.Save(stream, imageUrl);
                // option OR
                byte bOption = 0;
                // The response defines no optional entries, so this count is always zero.
                StreamHelper.Save(stream, bOption);
                return true;
            }

            public bool SaveWithoutOptional(BinaryWriter stream)
            {
                // seqKey
                StreamHelper.Save(stream, seqKey);
                // errorcode
                StreamHelper.Save(stream, errorcode);
                // countryCode
                StreamHelper.Save(stream, countryCode);
                // baseUrl
                StreamHelper.Save(stream, baseUrl);
                // httpsBaseUrl
                StreamHelper.Save(stream, httpsBaseUrl);
                // resourceUrl
                StreamHelper.Save(stream, resourceUrl);
                // launcherPath
                StreamHelper.Save(stream, launcherPath);
                // imageUrl
                StreamHelper.Save(stream, imageUrl);
                return true;
            }

            /// <summary>
            /// Stops with false at the first field that fails to load; strings read before it keep
            /// their loaded values, and the rest keep their previous contents.
            /// </summary>
            public bool Load(BinaryReader stream, bool bRequareByteOrder)
            {
                // seqKey
                if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                {
                    return false;
                }
                // errorcode
                if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
                {
                    return false;
                }
                // countryCode
                if (!StreamHelper.Load(stream, out countryCode, bRequareByteOrder))
                {
                    return false;
                }
                // baseUrl
                if (!StreamHelper.Load(stream, out baseUrl, bRequareByteOrder))
                {
                    return false;
                }
                // httpsBaseUrl
                if (!StreamHelper.Load(stream, out httpsBaseUrl, bRequareByteOrder))
                {
                    return false;
                }
                // resourceUrl
                if (!StreamHelper.Load(stream, out resourceUrl, bRequareByteOrder))
                {
                    return false;
                }
                // launcherPath
                if (!StreamHelper.Load(stream, out launcherPath, bRequareByteOrder))
                {
                    return false;
                }
                // imageUrl
                if (!StreamHelper.Load(stream, out imageUrl, bRequareByteOrder))
                {
                    return false;
                }
                // The option count comes after the last string, so it is read only after all eight
                // fields have been read successfully.
                byte bOption = 0;
                if (!StreamHelper.Load(stream, out bOption, bRequareByteOrder))
                {
                    return false;
                }
                for (uint i = 0; i < bOption; i++)
                {
                    ushort tag = 0;
                    if (!StreamHelper.Load(stream, out tag, bRequareByteOrder))
                    {
                        return false;
                    }
                    // Tag 0x0004 has low bits 4, so a 32-bit length follows and that many bytes
                    // are skipped. Tag 0x0009 has low bits 1, so 2 bytes are skipped.
                    ushort code = (ushort)(tag & 7);
                    if (code == 0)
                    {
                        StreamHelper.Skip(stream, 1);
                    }
                    else if (code == 1)
                    {
                        StreamHelper.Skip(stream, 2);
                    }
                    else if (code == 2)
                    {
                        StreamHelper.Skip(stream, 4);
                    }
                    else if (code == 3)
                    {
                        StreamHelper.Skip(stream, 8);
                    }
                    else if (code == 4)
                    {
                        int length = 0;
                        if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
                        {
                            return false;
                        }
                        StreamHelper.Skip(stream, length);
                    }
                }
                return true;
            }

            /// <summary>
            /// Reads the same eight fields as Load but no option count, matching what
            /// SaveWithoutOptional writes.
            /// </summary>
            public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
            {
                // seqKey
                if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
                {
                    return false;
                }
                // errorcode
                if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
                {
                    return false;
                }
                // countryCode
                if (!StreamHelper.Load(stream, out countryCode, bRequareByteOrder))
                {
                    return false;
                }
                // baseUrl
                if (!StreamHelper.Load(stream, out baseUrl, bRequareByteOrder))
                {
                    return false;
                }
                // httpsBaseUrl
                if (!StreamHelper.Load(stream, out httpsBaseUrl, bRequareByteOrder))
                {
                    return false;
                }
                // resourceUrl
                if (!StreamHelper.Load(stream, out resourceUrl, bRequareByteOrder))
                {
                    return false;
                }
                // launcherPath
                if (!StreamHelper.Load(stream, out launcherPath, bRequareByteOrder))
                {
                    return false;
                }
                // imageUrl
                if (!StreamHelper.Load(stream, out imageUrl, bRequareByteOrder))
                {
                    return false;
                }
                return true;
            }

            public override string ToString()
            {
                JsonObjectCollection Json_root = new JsonObjectCollection();
                if (!SaveJSON(Json_root))
                {
                    return "{}";
                }
                return Json_root.ToString();
            }

            /// <summary>
            /// Numbers are added as JSON numeric values and strings as string values, in the same
            /// order as the binary layout.
            /// </summary>
            public bool SaveJSON(JsonObjectCollection Json_root)
            {
                // シーケンスキー
                Json_root.Add(new JsonNumericValue("seqKey", seqKey));
                // エラーコード
                Json_root.Add(new JsonNumericValue("errorcode", errorcode));
                // 国コード
                Json_root.Add(new JsonStringValue("countryCode", countryCode));
                // https無しのドメイン
                Json_root.Add(new JsonStringValue("baseUrl", baseUrl));
                // HTTPSのベースURL
                Json_root.Add(new JsonStringValue("httpsBaseUrl", httpsBaseUrl));
                // リソースサーバーのURL
                Json_root.Add(new JsonStringValue("resourceUrl", resourceUrl));
                // ランチャーファイルの配信場所
                Json_root.Add(new JsonStringValue("launcherPath", launcherPath));
                // URL認証用の画像
                Json_root.Add(new JsonStringValue("imageUrl", imageUrl));
                // Returns true on every path, so ToString always renders these eight keys.
                return true;
            }

        }
        // CALVOBEX::CDNChecker::GetCDNUrl_Res
    }
}
