/*
 * Defines the request message carrying a sequence key and the IP address the client is seen from,
 * and converts it to and from a binary stream and JSON. Save writes seqKey, ip and then a zero
 * optional-field count byte. Load reads fields in that same order, then skips any optional fields
 * a sender appended, so newer senders stay readable. The WithoutOptional pair leaves out the count
 * byte and must be used together, and GetLength predicts Save's byte count.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano;
using Telsavex.Quatano.CALVOBEX;
using Telsavex.Quatano.CALVOBEX.CasinoStar;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
public class GetPendingLoginMsg_Req : IDarMsg
{
	// メッセージID
	public static uint msgid_ = 1092029829;
	public static string msgname_ = "CALVOBEX::CasinoStar::GetPendingLoginMsg_Req";

    public uint seqKey;  // シーケンスキー
    public string ip;  // クライアントから見えているIPアドレス

    /// <summary>
    /// Calls Init so a new instance starts with seqKey 0 and an empty ip rather than a null string.
    /// </summary>
    public GetPendingLoginMsg_Req()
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
        ip = String.Empty;  // クライアントから見えているIPアドレス
    }

    // クリア
    public void Clear()
    {
        seqKey =	0;  // シーケンスキー
        ip = String.Empty;  // クライアントから見えているIPアドレス
    }

    // メッセージインスタンスを新規に作成
    public IDarMsg NewInstance()
    {
        return new GetPendingLoginMsg_Req();
    }

    // 意味: メッセージの長さを取得
    public int GetLength()
    {
        // Counts a string as a 4-byte length plus its bytes under StreamHelper.defaultEncoder_, so
        // it must match how StreamHelper writes strings; for an ip that encodes to 8 bytes the
        // total is 4 + 4 + 8 + 1 = 17.
        int length = 0;

        // seqKey
        length += sizeof(uint);

        // クライアントから見えているIPアドレスの長さ
        length += sizeof(uint);

        // クライアントから見えているIPアドレス
        length += StreamHelper.defaultEncoder_.GetByteCount( ip );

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

        StreamHelper.Save( stream, ip );  // クライアントから見えているIPアドレス

        // optional用 必要FLAG数
        byte flag = 0;
        // A zero count tells Load there are no optional fields to skip; the ++length in GetLength
        // accounts for this byte.
        StreamHelper.Save( stream, flag );
        return true;
    }

    // 意味: バイナリストリームへの書き込み
    // 引数: stream	BinaryWriterのインスタンス
    // 戻り値: true		成功
    //         false	失敗
    public bool SaveWithoutOptional(BinaryWriter stream)
    {
        // Writes no count byte, so the output is one byte shorter than GetLength and must be read
        // with LoadWithoutOptional; Load would take the following byte as a count.
        StreamHelper.Save( stream, seqKey );  // シーケンスキー


        StreamHelper.Save( stream, ip );  // クライアントから見えているIPアドレス

        return true;
    }

    // 意味: バイナリストリームからの読み出し
    // 引数: stream		BinaryReaderのインスタンス
    //       bRequareByteOrder	バイトオーダー変換FLAG
    // 戻り値: true		成功
    //         false	失敗
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
        // Each read returns false at the first failure, and fields already loaded keep their new
        // values.
        if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;  // シーケンスキー

        if (StreamHelper.Load(stream, out ip, bRequareByteOrder) == false) return false;  // クライアントから見えているIPアドレス

        byte optionalFlags = 0;
        if (StreamHelper.Load(stream, out optionalFlags, bRequareByteOrder) == false) return false;
        // Each optional field starts with a ushort header whose low three bits give the size of
        // the data to skip.
        for (uint flagIdx = 0; flagIdx < optionalFlags; ++flagIdx)
	    {
            ushort sdata = 0;
            if (StreamHelper.Load(stream, out sdata, bRequareByteOrder) == false) return false;
            // For example, sdata 0x0013 masks to 3, so 8 bytes are skipped; types 5 to 7 skip
            // nothing beyond the header.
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
                // Type 4 is variable length: an int count is read first, then that many bytes are
                // skipped.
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
        if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false) return false;  // シーケンスキー

        if (StreamHelper.Load(stream, out ip, bRequareByteOrder) == false) return false;  // クライアントから見えているIPアドレス

        return true;
    }

    // 文字列にフォーマット
    public override string ToString()
    {
        JsonObjectCollection root = new JsonObjectCollection();
        // SaveJSON here always returns true, so the result is the object holding seqKey and ip.
        if (SaveJSON(root) == false) return "{}";

        return root.ToString();
    }

    // JSONにフォーマット
    public bool SaveJSON(JsonObjectCollection Json_root)
    {

        // The cast to long keeps the whole uint range, up to 4294967295, non-negative in the JSON.
        Json_root.Add( new JsonNumericValue( "seqKey", (long)seqKey ) );  // シーケンスキー

        Json_root.Add( new JsonStringValue( "ip", ip) );  // クライアントから見えているIPアドレス

        return true;
    }
}
}
