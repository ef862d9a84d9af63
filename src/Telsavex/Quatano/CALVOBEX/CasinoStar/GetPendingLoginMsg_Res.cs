/*
 * Defines the response message carrying a sequence key, an error code and a text message, and
 * converts it to and from a binary stream and JSON. Save writes seqKey, errorcode, message and a
 * zero optional-field count byte in that order, and Load reads the same order before skipping any
 * optional fields it does not know. SaveWithoutOptional and LoadWithoutOptional drop the count
 * byte and only work as a pair. GetLength returns the byte count Save produces, and ToString
 * renders the fields through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano;
using Telsavex.Quatano.CALVOBEX;
using Telsavex.Quatano.CALVOBEX.CasinoStar;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
public class GetPendingLoginMsg_Res : IDarMsg
{
	// メッセージID
	public static uint msgid_ = 173018553;
	public static string msgname_ = "CALVOBEX::CasinoStar::GetPendingLoginMsg_Res";

    public uint seqKey;  // シーケンスキー
    public uint errorcode;  // エラーコード
    public string message;  // メッセージ

    /// <summary>
    /// Runs Init so the message string starts empty instead of null and both numbers start at 0.
    /// </summary>
    public GetPendingLoginMsg_Res()
    {
        Init();
    }

    // メッセージIDを取得
    public uint GetMessageId()
    {
        return msgid_;
    }

    // メッセージ名を取得
    public string GetMessageName()
    {
        return msgname_;
    }

    // 初期化
    public void Init()
    {
        seqKey =	0;  // シーケンスキー
        errorcode =	0;  // エラーコード
        message = String.Empty;  // メッセージ
    }

    // クリア
    public void Clear()
    {
        seqKey =	0;  // シーケンスキー
        errorcode =	0;  // エラーコード
        message = String.Empty;  // メッセージ
    }

    // メッセージインスタンスを新規に作成
    public IDarMsg NewInstance()
    {
        // Gives a fresh, initialised response through the IDarMsg interface, without copying this
        // instance's fields.
        return new GetPendingLoginMsg_Res();
    }

    // 意味: メッセージの長さを取得
    public int GetLength()
    {
        // Fixed part is 12 bytes (seqKey, errorcode and the string's length prefix), plus the
        // encoded message and the count byte; a message encoding to 5 bytes gives 12 + 5 + 1 = 18.
        int length = 0;

        // seqKey
        length += sizeof(uint);

        // エラーコード
        length += sizeof(uint);

        // メッセージの長さ
        length += sizeof(uint);

        // メッセージ
        length += StreamHelper.defaultEncoder_.GetByteCount( message );

        // optional用 FLAG数
        ++length;

        return length;
    }

    // 意味: バイナリストリームへの書き込み
    // 引数: stream	BinaryWriterのインスタンス
    // 戻り値: true		成功
    //         false	失敗
    public bool Save(BinaryWriter stream)
    {
        StreamHelper.Save( stream, seqKey );  // シーケンスキー

        StreamHelper.Save( stream, errorcode );  // エラーコード

        StreamHelper.Save( stream, message );  // メッセージ

        // optional用 必要FLAG数
        byte flag = 0;
        // The zero here is what Load reads as optionalFlags, so its loop runs no times for
        // messages this class writes.
        StreamHelper.Save( stream, flag );
        return true;
    }

    // 意味: バイナリストリームへの書き込み
    // 引数: stream	BinaryWriterのインスタンス
    // 戻り値: true		成功
    //         false	失敗
    public bool SaveWithoutOptional(BinaryWriter stream)
    {
        // Same field order as Save but without the count byte, giving GetLength() - 1 bytes;
        // reading this with Load would consume the next byte as a count.
        StreamHelper.Save( stream, seqKey );  // シーケンスキー

        StreamHelper.Save( stream, errorcode );  // エラーコード

        StreamHelper.Save( stream, message );  // メッセージ

        return true;
    }

    // 意味: バイナリストリームからの読み出し
    // 引数: stream		BinaryReaderのインスタンス
    //       bRequareByteOrder	バイトオーダー変換FLAG
    // 戻り値: true		成功
    //         false	失敗
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
        // The order must mirror Save exactly; a failed read returns false at once, leaving earlier
        // fields already overwritten.
        if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;  // シーケンスキー

        if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false) return false;  // エラーコード

        if (StreamHelper.Load(stream, out message, bRequareByteOrder) == false) return false;  // メッセージ

        byte optionalFlags = 0;
        if (StreamHelper.Load(stream, out optionalFlags, bRequareByteOrder) == false) return false;
        // optionalFlags is a byte, so at most 255 optional fields are skipped.
        for (uint flagIdx = 0; flagIdx < optionalFlags; ++flagIdx)
	    {
            ushort sdata = 0;
            if (StreamHelper.Load(stream, out sdata, bRequareByteOrder) == false) return false;
            // Only the low three bits choose the skip size: 0, 1, 2 and 3 skip 1, 2, 4 and 8
            // bytes, and 5 to 7 skip nothing.
            ushort type = (ushort)(sdata & 0x0007);
            if (type == 0)
            {
                StreamHelper.Skip(stream, 1);
            }
            else if (type == 1)
            {
                StreamHelper.Skip(stream, 2);
            }
            else if (type == 2)
            {
                StreamHelper.Skip(stream, 4);
            }
            else if (type == 3)
            {
                StreamHelper.Skip(stream, 8);
            }
            else if(type == 4)
            {
                // Type 4 carries its own int length before the data; with a length of 10, 4 + 10
                // bytes are consumed after the header.
                int skipCount = 0;
                if (StreamHelper.Load(stream, out skipCount, bRequareByteOrder) == false) return false;
                StreamHelper.Skip(stream, skipCount);
            }
        }

        return true;
    }

    // 意味: バイナリストリームからの読み出し
    // 引数: stream		BinaryReaderのインスタンス
    //       bRequareByteOrder	バイトオーダー変換FLAG
    // 戻り値: true		成功
    //         false	失敗
    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
        // Expects input written by SaveWithoutOptional; any count byte left in the stream stays
        // unread.
        if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;  // シーケンスキー

        if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false) return false;  // エラーコード

        if (StreamHelper.Load(stream, out message, bRequareByteOrder) == false) return false;  // メッセージ

        return true;
    }

    // 文字列にフォーマット
    public override string ToString()
    {
        JsonObjectCollection root = new JsonObjectCollection();
        // SaveJSON here always returns true, so the "{}" fallback is not reached for this class.
        if (SaveJSON(root) == false) return "{}";

        return root.ToString();
    }

    // JSONにフォーマット
    public bool SaveJSON(JsonObjectCollection Json_root)
    {

        Json_root.Add( new JsonNumericValue( "seqKey", (long)seqKey ) );  // シーケンスキー

        // errorcode is widened to long like seqKey, so values above the int range stay
        // non-negative.
        Json_root.Add( new JsonNumericValue( "errorcode", (long)errorcode ) );  // エラーコード

        Json_root.Add( new JsonStringValue( "message", message) );  // メッセージ

        return true;
    }
}
}
