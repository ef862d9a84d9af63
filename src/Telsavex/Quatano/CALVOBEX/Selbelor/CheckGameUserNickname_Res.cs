using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Json;
#if DAR_USE_DAR_DICTIONARY
using CUserDictionary = Telsavex.Quatano.DarDictionary<string, int>;
using CGame_UserDictionary = Telsavex.Quatano.DarDictionary<string, int>;
#else
using CUserDictionary = System.Collections.Generic.Dictionary<string, int>;
using CGame_UserDictionary = System.Collections.Generic.Dictionary<string, int>;
#endif

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
//-----------------------------------------------
public class CheckGameUserNickname_Res : IDarMsg
{
 public static uint msgid_ = 2594386706;
 public static string msgname_ = "CALVOBEX::Selbelor::CheckGameUserNickname_Res";
 //---------------------------------------------
 public uint seqKey;
 public uint errorcode;
 public UserKey userKey = new UserKey();
 public string nickname;

 //---------------------------------------------
 // Constructor Destructor
 //---------------------------------------------
 public CheckGameUserNickname_Res()
 {
   Init();
 }

 //---------------------------------------------
 // IDarMsg Interface
 //---------------------------------------------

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
   errorcode = 0;
   nickname = string.Empty;
 }
 public void Clear()
 {
   seqKey = 0;
   errorcode = 0;
   userKey.Clear();
   nickname = string.Empty;
 }

 //メッセージ生成
 public IDarMsg NewInstance()
 {
   return new CheckGameUserNickname_Res();
 }

 //シリアライズ時のバイト数取得
 public int GetLength()
 {
   int length_ = 0;
   length_ += 4; // seqKey
   length_ += 4; // errorcode
   length_ += userKey.GetLength(); // userKey
   length_ += 4; // nickname
   length_ += StreamHelper.defaultEncoder_.GetByteCount(nickname);
   length_ += 1; //ignoreFlag.YES

   return length_;
 }

 //メッセージをシリアライズ
 public bool Save(System.IO.BinaryWriter stream)
 {
   StreamHelper.Save(stream, seqKey);
   StreamHelper.Save(stream, errorcode);
   if (!userKey.Save(stream)) { return false; }
   StreamHelper.Save(stream, nickname);

   // Save Optional Message
   byte opt_num = 0;
   StreamHelper.Save(stream, opt_num);
   return true;
 }

 //メッセージをシリアライズOptionalを除く
 public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
 {
   StreamHelper.Save(stream, seqKey);
   StreamHelper.Save(stream, errorcode);
   if (!userKey.Save(stream)) { return false; }
   StreamHelper.Save(stream, nickname);
   return true;
 }

 //メッセージをデシリアライズ
 public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
 {
   if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
   if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
   if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
   if (!StreamHelper.Load(stream, out nickname, bRequareByteOrder)) { return false; }

   // Load Optional
   byte opt_num = 0;
   if (!StreamHelper.Load(stream, out opt_num, bRequareByteOrder)) { return false ; }
   for (uint i = 0; i < opt_num; ++i)
   {
     ushort type_len = 0;
     if (!StreamHelper.Load(stream, out type_len, bRequareByteOrder)) { return false ; }
     ushort type_enc = (ushort)(type_len & (ushort)0x0007); // 上位13bitがフィールドID，下位3bit Type
     if (type_enc == 0x00) { StreamHelper.Skip(stream, 1); } 
     else if (type_enc == 0x01) { StreamHelper.Skip(stream, 2); } 
     else if (type_enc == 0x02) { StreamHelper.Skip(stream, 4); } 
     else if (type_enc == 0x03) { StreamHelper.Skip(stream, 8); } 
     else if (type_enc == 0x04) // byte array
     {
         int buff_length = 0;
         if (!StreamHelper.Load(stream, out buff_length, bRequareByteOrder)) { return false ; }
         StreamHelper.Skip(stream, buff_length);
     } 
   }

   return true;
 }

 //メッセージをデシリアライズ Optionalを除く
 public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
 {
   if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
   if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
   if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
   if (!StreamHelper.Load(stream, out nickname, bRequareByteOrder)) { return false; }
   return true;
 }


 //Json Dumpメソッド
 public override string ToString()
 {
   JsonObjectCollection Json_root = new JsonObjectCollection();

   if (!SaveJSON( Json_root ))
   {
     return "{}";
   }
   return Json_root.ToString();
 }

 //Json Dumpメソッド
 public bool SaveJSON(JsonObjectCollection Json_root)
 {
   Json_root.Add(new JsonNumericValue("seqKey", seqKey));
   Json_root.Add(new JsonNumericValue("errorcode", errorcode));
   JsonObjectCollection Json_ch = new JsonObjectCollection("userKey");
   if(!userKey.SaveJSON(Json_ch)) {
     return false;
   }
   Json_root.Add(Json_ch);
   Json_root.Add(new JsonStringValue("nickname", nickname));
   return true;
 }

}

//-----------------------------------------------
}
