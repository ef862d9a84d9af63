/*
 * Holds a request message with two strings, a player id and a game id, and converts it to and from
 * a binary stream and JSON. Save or SaveWithoutOptional writes the fields in declaration order,
 * and Load or LoadWithoutOptional must read the same layout back. GetLength predicts the size of
 * what Save writes. Save always ends with an optional-field count of zero, while Load accepts any
 * count and skips those entries.
 */
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.SlotMachine.Room
{
//// 26대륙 증보판 - magnacarta 다시뽑기 Req
public class ReSelectMagnacartaCard_Req : IDarMsg
{
///@Member 26대륙_증보판_playerId
public string strPlayerId;
///@Member 26대륙_증보판_gameId
public string strGameId;
public ReSelectMagnacartaCard_Req()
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
strPlayerId = string.Empty;
strGameId = string.Empty;
}
public void Clear()
{
strPlayerId = string.Empty;
strGameId = string.Empty;
}
public IDarMsg NewInstance()
{
return new ReSelectMagnacartaCard_Req();
}
public int GetLength()
{
// Each string counts as a 4-byte int plus its encoded bytes, and the last byte is the optional
// count. With 3 and 5 encoded bytes the total is 4+3+4+5+1 = 17, which matches Save, not
// SaveWithoutOptional.
int ___nTotalSize = 0;
___nTotalSize += sizeof(int);
___nTotalSize += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
___nTotalSize += sizeof(int);
___nTotalSize += StreamHelper.defaultEncoder_.GetByteCount(strGameId);
___nTotalSize += sizeof(byte); // 옵셔널 필드
return ___nTotalSize;
}
public bool Save(BinaryWriter stream)
{
StreamHelper.Save(stream, strPlayerId);
StreamHelper.Save(stream, strGameId);
// 옵셔널 필드
byte optionalCount = 0;
StreamHelper.Save(stream, optionalCount);
return true;
}
public bool SaveWithoutOptional(BinaryWriter stream)
{
StreamHelper.Save(stream, strPlayerId);
StreamHelper.Save(stream, strGameId);
return true;
}
public bool Load(BinaryReader stream, bool bRequareByteOrder)
{
// A stream written by Save needs this Load, since LoadWithoutOptional would leave the trailing
// count byte unread. If a read fails, fields loaded before it keep their new values.
if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
return false;
if (!StreamHelper.Load(stream, out strGameId, bRequareByteOrder))
return false;
// 옵셔널 필드 건너뛰기
byte optionalCount = 0;
if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder))
return false;
for (uint i = 0; i < optionalCount; i++)
{
ushort ___optional_info = 0;
if (!StreamHelper.Load(stream, out ___optional_info, bRequareByteOrder))
return false;
// The low three bits of the info pick how much to skip. For example, 0x0A & 7 = 2 skips 4 bytes,
// and 0x0C & 7 = 4 reads an int length and then skips that many bytes.
ushort ___optional_type = (ushort)(___optional_info & 7);
// 옵셔널 필드 건너뛰기 - 타입에 따라 적절한 크기만큼 스킵
if (___optional_type == 0) // byte
StreamHelper.Skip(stream, 1);
else if (___optional_type == 1) // ushort
StreamHelper.Skip(stream, 2);
else if (___optional_type == 2) // uint
StreamHelper.Skip(stream, 4);
else if (___optional_type == 3) // ulong
StreamHelper.Skip(stream, 8);
else if (___optional_type == 4) // string
{
int strLen = 0;
if (!StreamHelper.Load(stream, out strLen, bRequareByteOrder))
return false;
StreamHelper.Skip(stream, strLen);
}
}
return true;
}
public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
{
if ( !StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) )
return false;
if ( !StreamHelper.Load(stream, out strGameId, bRequareByteOrder) )
return false;
return true;
}
public override string ToString()
{
JsonObjectCollection json = new JsonObjectCollection();
if (false == SaveJSON(json))
return "{}";
return json.ToString();
}
public bool SaveJSON(JsonObjectCollection Json_root)
{
Json_root.Add( new JsonStringValue("strPlayerId", strPlayerId ));
Json_root.Add( new JsonStringValue("strGameId", strGameId ));
return true;
}
public static uint msgid_ = 3828359577u;
public static string msgname_ = (@"SlotMachine::Room::ReSelectMagnacartaCard_Req");
} // End of class ReSelectMagnacartaCard_Req
} // End of namespace Telsavex.Quatano.SlotMachine.Room
