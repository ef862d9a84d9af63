/*
 * Carries one blackjack betting request as a flat set of fields and converts it to and from a
 * binary stream and to JSON. GetLength predicts the byte size that Save writes. Save and Load must
 * walk the fields in the same fixed order, and Load also accepts and discards optional trailing
 * parameters. The WithoutOptional pair drops the trailing parameter-count byte, so a stream
 * written by one pair must be read by the matching pair. Message identity comes from the shared
 * static id and name, not from any instance state.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Blackjack.Room {
    //------------------------------------------------------------------
    //!@brief  賭け情報通知
    //------------------------------------------------------------------
    public class BettingInfo_Req : IDarMsg
    {
        //プレイヤーの識別ID(Firebase UID)を指定する
        public System.String strPlayerId;
        //ゲームID.
        public System.String strGameId;
        //Server認証キー。サーバー側で発行したキーを設定する。
        public System.UInt32 nKey;
        //賭けるシート.
        public System.UInt32 nBettingSeatId;
        //賭けるポジション.
        public System.UInt32 nHandsId;
        //チェンジするカードの位置.
        public System.UInt32 nChangeCardId;
        //賭けるバイトン.
        public System.Int32 nBettingButton;

        public BettingInfo_Req()
        {
            // Calling Init here leaves both strings empty rather than null, so GetLength can pass
            // them to GetByteCount and Save can run on a freshly built message.
            Init();
        }

        public System.UInt32 GetMessageId()
        {
            // The id is a static shared by every instance, so all objects of this class report the
            // same value, and changing msgid_ changes it for every one of them.
            return msgid_;
        }

        public string GetMessageName()
        {
            return msgname_;
        }

        /// <summary>
        /// These public, writable statics serve as the type's message identity, and msgname_ spells
        /// the namespace path with :: separators.
        /// </summary>
        public static UInt32 msgid_ = 842593672;
        public static string msgname_ = "Blackjack::Room::BettingInfo_Req";

        //初期化.
        public void Init() 
        {
            // Init and Clear set the same state: empty strings and zero numbers.
            strPlayerId = string.Empty;
            strGameId = string.Empty;
            nKey = default(UInt32);
            nBettingSeatId = default(UInt32);
            nHandsId = default(UInt32);
            nChangeCardId = default(UInt32);
            nBettingButton = default(Int32);
        }
        //クリア.		
        public void Clear() 
        {
            // Clear restores exactly what Init sets, so an existing instance can be reset and
            // reused before the next Load.
            strPlayerId = string.Empty;
            strGameId = string.Empty;
            nKey = default(UInt32);
            nBettingSeatId = default(UInt32);
            nHandsId = default(UInt32);
            nChangeCardId = default(UInt32);
            nBettingButton = default(Int32);
        }
        //新規インスタンス生成.
        public IDarMsg NewInstance() 
        {
            // Returns a blank object of the concrete type through the interface, so code holding
            // only an IDarMsg can produce a fresh message to load into.
            return new BettingInfo_Req();
        }
        //長さ取得.
	    public int GetLength() 
        {
            // Counts 4 bytes ahead of each string's encoded byte count, 4 for each of the five
            // numeric fields and 1 for the parameter count. For example, a three-byte player id
            // and an empty game id give 4+3+4+0+20+1 = 32.
            int length = 0;
            //uint型サイズ.
            length += 4;
            //string型サイズ.
            length += StreamHelper.defaultEncoder_.GetByteCount(this.strPlayerId);
            //uint型サイズ.
            length += 4;
            //string型サイズ.
            length += StreamHelper.defaultEncoder_.GetByteCount(this.strGameId);
            //uint型サイズ.
            length += 4;
            //uint型サイズ.
            length += 4;
            //uint型サイズ.
            length += 4;
            //uint型サイズ.
            length += 4;
            //int型サイズ.
            length += 4;
            // parameterCountサイズ                
            ++length;
            return length;
        }
        //保存．
	    public bool Save(BinaryWriter stream) 
        {
            //プレイヤーの識別ID(Firebase UID)を指定する
            StreamHelper.Save(stream, this.strPlayerId);
            //ゲームID.
            StreamHelper.Save(stream, this.strGameId);
            //Server認証キー。サーバー側で発行したキーを設定する。
            StreamHelper.Save(stream, this.nKey);
            //賭けるシート.
            StreamHelper.Save(stream, this.nBettingSeatId);
            //賭けるポジション.
            StreamHelper.Save(stream, this.nHandsId);
            //チェンジするカードの位置.
            StreamHelper.Save(stream, this.nChangeCardId);
            //賭けるバイトン.
            StreamHelper.Save(stream, this.nBettingButton);
            // parameterCount
            byte parameterCount = 0;
            // Always writes a zero count, so this class never emits optional parameters itself.
            // This byte is the 1 that GetLength adds.
            StreamHelper.Save(stream, parameterCount);
            return true;
        }
        //オプションなしの保存.
	    public bool SaveWithoutOptional(BinaryWriter stream)
        {
            //プレイヤーの識別ID(Firebase UID)を指定する
            StreamHelper.Save(stream, this.strPlayerId);
            //ゲームID.
            StreamHelper.Save(stream, this.strGameId);
            //Server認証キー。サーバー側で発行したキーを設定する。
            StreamHelper.Save(stream, this.nKey);
            //賭けるシート.
            StreamHelper.Save(stream, this.nBettingSeatId);
            //賭けるポジション.
            StreamHelper.Save(stream, this.nHandsId);
            //チェンジするカードの位置.
            StreamHelper.Save(stream, this.nChangeCardId);
            //賭けるバイトン.
            StreamHelper.Save(stream, this.nBettingButton);
            // Stops after the last field with no count byte, so the output is one byte shorter
            // than GetLength reports.
            return true;
        }
        //読み込み.
	    public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
            //プレイヤーの識別ID(Firebase UID)を指定する
            if (!StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder))
            {
                // Any failed read returns false at once. Fields read before the failure keep their
                // new values, so the object may be left partly overwritten.
                return false;
            }
            //ゲームID.
            if (!StreamHelper.Load(stream, out this.strGameId, bRequareByteOrder))
            {
                return false;
            }
            //Server認証キー。サーバー側で発行したキーを設定する。
            if (!StreamHelper.Load(stream, out this.nKey, bRequareByteOrder))
            {
                return false;
            }
            //賭けるシート.
            if (!StreamHelper.Load(stream, out this.nBettingSeatId, bRequareByteOrder))
            {
                return false;
            }
            //賭けるポジション.
            if (!StreamHelper.Load(stream, out this.nHandsId, bRequareByteOrder))
            {
                return false;
            }
            //チェンジするカードの位置.
            if (!StreamHelper.Load(stream, out this.nChangeCardId, bRequareByteOrder))
            {
                return false;
            }
            //賭けるバイトン.
            if (!StreamHelper.Load(stream, out this.nBettingButton, bRequareByteOrder))
            {
                return false;
            }
            // parameterCount
            byte parameterCount = 0;
            if (!StreamHelper.Load(stream, out parameterCount, bRequareByteOrder))
            {
                return false;
            }
            // Each optional parameter starts with a 16-bit encoded value whose type decides how
            // many following bytes to pass over.
            for (uint i = 0; i < parameterCount; ++i)
            {
                UInt16 EncodedValue = 0;
                if (!StreamHelper.Load(stream, out EncodedValue, bRequareByteOrder))
                {
                    return false;
                }
                UInt16 type = 0;
                // Only the low three bits choose the width, and the other bits of the value are
                // not used here. For example, 0x0012 & 0x0007 is 2, so four bytes are skipped.
                type = (UInt16)(EncodedValue & 0x0007);
                // Types 5, 6 and 7 match no branch, so nothing after the encoded value is skipped
                // for them.
                if (type == 0)
                {
                    //U8.
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == 1)
                {
                    //U16.
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == 2)
                {
                    //U32.
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == 3)
                {
                    //U64.
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == 4)
                {
                    //byteArray.
                    Int32 Size = 0;
                    // A byte array carries its own Int32 length, which is read first and then used
                    // as the number of bytes to skip.
                    if (!StreamHelper.Load(stream, out Size, bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, Size);
                }
            }
            // Returns true once all declared parameters are consumed. Their contents are
            // discarded, so no optional data reaches the fields.
            return true;
        }
        //オプションなしの読み込み.
	    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
            //プレイヤーの識別ID(Firebase UID)を指定する
            if (!StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder))
            {
                return false;
            }
            //ゲームID.
            if (!StreamHelper.Load(stream, out this.strGameId, bRequareByteOrder))
            {
                return false;
            }
            //Server認証キー。サーバー側で発行したキーを設定する。
            if (!StreamHelper.Load(stream, out this.nKey, bRequareByteOrder))
            {
                return false;
            }
            //賭けるシート.
            if (!StreamHelper.Load(stream, out this.nBettingSeatId, bRequareByteOrder))
            {
                return false;
            }
            //賭けるポジション.
            if (!StreamHelper.Load(stream, out this.nHandsId, bRequareByteOrder))
            {
                return false;
            }
            //チェンジするカードの位置.
            if (!StreamHelper.Load(stream, out this.nChangeCardId, bRequareByteOrder))
            {
                return false;
            }
            //賭けるバイトン.
            if (!StreamHelper.Load(stream, out this.nBettingButton, bRequareByteOrder))
            {
                return false;
            }
            // Reads no count byte, so it pairs only with SaveWithoutOptional. Reading a stream
            // produced by Save this way leaves that trailing byte unread.
            return true;
        }
        // JSONメッセージ化.
        public override System.String ToString()
        {
            // A new collection is built on each call, so repeated calls do not accumulate keys.
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if (!SaveJSON(Json_root))
            {
                return "{}";
            }
            // The result is a JSON object keyed by the field names exactly as SaveJSON writes
            // them.
            return Json_root.ToString();
        }
        // JSON保存.
	    public bool SaveJSON(JsonObjectCollection Json_root)
        {
            //プレイヤーの識別ID(Firebase UID)を指定する
            Json_root.Add(new JsonStringValue("strPlayerId", this.strPlayerId));
            //ゲームID.
            Json_root.Add(new JsonStringValue("strGameId", this.strGameId));
            //Server認証キー。サーバー側で発行したキーを設定する。
            Json_root.Add(new JsonNumericValue("nKey", (long)this.nKey));
            //賭けるシート.
            Json_root.Add(new JsonNumericValue("nBettingSeatId", (long)this.nBettingSeatId));
            //賭けるポジション.
            Json_root.Add(new JsonNumericValue("nHandsId", (long)this.nHandsId));
            //チェンジするカードの位置.
            Json_root.Add(new JsonNumericValue("nChangeCardId", (long)this.nChangeCardId));
            //賭けるバイトン.
            Json_root.Add(new JsonNumericValue("nBettingButton", this.nBettingButton));
            // Unsigned fields are cast to long so values above Int32.MaxValue stay positive in the
            // JSON. nBettingButton is already signed and goes in unchanged.
            return true;
        }
    };

}
