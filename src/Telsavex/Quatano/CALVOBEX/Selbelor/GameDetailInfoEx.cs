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
public class GameDetailInfoEx : IDarMsg
{
 public static uint msgid_ = 333825706;
 public static string msgname_ = "CALVOBEX::Selbelor::GameDetailInfoEx";
 //---------------------------------------------
 public string key; /* +ステータス名 */ /* GameDetailInfo::statusList内のkey */
 public List<string> names = new List<string>();  /* Extra情報field名リスト */
 public List<int> values = new List<int>();  /* Extra情報value リスト */

 //---------------------------------------------
 // Constructor Destructor
 //---------------------------------------------
 public GameDetailInfoEx()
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
   key = string.Empty;
   names.Clear();
   values.Clear();
 }
 public void Clear()
 {
   key = string.Empty;
   names.Clear();
   values.Clear();
 }

 //メッセージ生成
 public IDarMsg NewInstance()
 {
   return new GameDetailInfoEx();
 }

 //シリアライズ時のバイト数取得
 public int GetLength()
 {
   int length_ = 0;
   length_ += 4; // key
   length_ += StreamHelper.defaultEncoder_.GetByteCount(key);
   length_ += 4; // countof names
   for (int i = 0; i < names.Count; ++i)
   {
     length_ += 4; // names
     length_ += StreamHelper.defaultEncoder_.GetByteCount(names[i]);
   }
   length_ += 4; // countof values
   length_ += values.Count * 4; // values
   length_ += 1; //ignoreFlag.YES

   return length_;
 }

 //メッセージをシリアライズ
 public bool Save(System.IO.BinaryWriter stream)
 {
   StreamHelper.Save(stream, key);
   StreamHelper.Save(stream, (int)names.Count);
   for(int i = 0; i < names.Count; ++i) {
     StreamHelper.Save(stream, names[i]);
   }
   StreamHelper.Save(stream, (int)values.Count);
   for(int i = 0; i < values.Count; ++i) {
     StreamHelper.Save(stream, values[i]);
   }

   // Save Optional Message
   byte opt_num = 0;
   StreamHelper.Save(stream, opt_num);
   return true;
 }

 //メッセージをシリアライズOptionalを除く
 public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
 {
   StreamHelper.Save(stream, key);
   StreamHelper.Save(stream, (int)names.Count);
   for(int i = 0; i < names.Count; ++i) {
     StreamHelper.Save(stream, names[i]);
   }
   StreamHelper.Save(stream, (int)values.Count);
   for(int i = 0; i < values.Count; ++i) {
     StreamHelper.Save(stream, values[i]);
   }
   return true;
 }

 //メッセージをデシリアライズ
 public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
 {
   if (!StreamHelper.Load(stream, out key, bRequareByteOrder)) { return false; }
   int names_count_ = 0;
   if (!StreamHelper.Load(stream, out names_count_, bRequareByteOrder)) { return false; }
   for (int i = 0; i < names_count_; ++i) {
     string names_buf_ = string.Empty;
     if (!StreamHelper.Load(stream, out names_buf_, bRequareByteOrder)) { return false; }
     names.Add(names_buf_);
   }
   int values_count_ = 0;
   if (!StreamHelper.Load(stream, out values_count_, bRequareByteOrder)) { return false; }
   for (int i = 0; i < values_count_; ++i) {
     int values_buf_ = 0;
     if (!StreamHelper.Load(stream, out values_buf_, bRequareByteOrder)) { return false; }
     values.Add(values_buf_);
   }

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
   if (!StreamHelper.Load(stream, out key, bRequareByteOrder)) { return false; }
   int names_count_ = 0;
   if (!StreamHelper.Load(stream, out names_count_, bRequareByteOrder)) { return false; }
   for (int i = 0; i < names_count_; ++i) {
     string names_buf_ = string.Empty;
     if (!StreamHelper.Load(stream, out names_buf_, bRequareByteOrder)) { return false; }
     names.Add(names_buf_);
   }
   int values_count_ = 0;
   if (!StreamHelper.Load(stream, out values_count_, bRequareByteOrder)) { return false; }
   for (int i = 0; i < values_count_; ++i) {
     int values_buf_ = 0;
     if (!StreamHelper.Load(stream, out values_buf_, bRequareByteOrder)) { return false; }
     values.Add(values_buf_);
   }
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
   Json_root.Add(new JsonStringValue("key", key));
   JsonArrayCollection Json_names = new JsonArrayCollection("names");
   for(int i = 0; i < names.Count; ++i) {
     Json_names.Add(new JsonStringValue("names", names[i]));
   }
   Json_root.Add(Json_names);
   JsonArrayCollection Json_values = new JsonArrayCollection("values");
   for(int i = 0; i < values.Count; ++i) {
     Json_values.Add(new JsonNumericValue(values[i]));
   }
   Json_root.Add(Json_values);
   return true;
 }

}

//-----------------------------------------------
}
