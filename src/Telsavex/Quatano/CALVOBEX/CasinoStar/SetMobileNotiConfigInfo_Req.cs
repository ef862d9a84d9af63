/*
 * Holds one request that pairs a seqKey and a userKey with a MobileNotiConfigInfo to apply, and
 * moves it between an object, a binary stream and JSON. The wire order is seqKey, userKey and
 * setInfo, followed by a one-byte optional count. SaveWithoutOptional and LoadWithoutOptional drop
 * that count byte and must be used together. Nested parts size, write, read, clear and render
 * themselves through their own methods.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
		public class SetMobileNotiConfigInfo_Req :
			IDarMsg
		{

			public static uint msgid_ = 4167168920;
			public static string msgname_ = "CALVOBEX::CasinoStar::SetMobileNotiConfigInfo_Req";
			public uint seqKey;
			/// <summary>
			/// The field initializer creates this object, and Clear resets it in place. Init does
			/// not touch it.
			/// </summary>
			public Telsavex.Quatano.Odin.UserManager.UserKey userKey = 
				new Telsavex.Quatano.Odin.UserManager.UserKey();
			public MobileNotiConfigInfo setInfo = 
				new MobileNotiConfigInfo();

			public SetMobileNotiConfigInfo_Req()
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
			/// Resets only seqKey. Use Clear to also reset userKey and setInfo before reuse.
			/// </summary>
			public void Init()
			{
				seqKey = 0;
			}

			public void Clear()
			{
				seqKey = 0;
				userKey.Clear();
				setInfo.Clear();
			}


			public IDarMsg NewInstance()
			{
				return new SetMobileNotiConfigInfo_Req();
			}


			/// <summary>
			/// Counts four bytes for seqKey, both nested lengths and one byte for the optional
			/// count. SaveWithoutOptional output is one byte shorter.
			/// </summary>
			public int GetLength()
			{
				int size = 0;
				size += sizeof(uint);
				size += userKey.GetLength();
				size += setInfo.GetLength();
				size++;
				return size;
			}


			/// <summary>
			/// Writes seqKey, userKey, setInfo and a zero count, in the same order Load reads them
			/// back.
			/// </summary>
			public bool Save(BinaryWriter stream)
			{
				StreamHelper.Save(stream, seqKey);
				if(!userKey.Save(stream)) {
					return false;
				}
				if(!setInfo.Save(stream)) {
					return false;
				}
				byte optionalCount = 0;
				StreamHelper.Save(stream, optionalCount);
				return true;
			}

			public bool SaveWithoutOptional(BinaryWriter stream)
			{
				StreamHelper.Save(stream, seqKey);
				if(!userKey.Save(stream)) {
					return false;
				}
				if(!setInfo.Save(stream)) {
					return false;
				}
				return true;
			}

			public bool Load(BinaryReader stream, bool bRequareByteOrder)
			{
				if(!StreamHelper.Load(
					stream, out seqKey,
					bRequareByteOrder)) {
					return false;
				}
				if(!userKey.Load(
					stream, bRequareByteOrder)) {
					return false;
				}
				if(!setInfo.Load(
					stream, bRequareByteOrder)) {
					return false;
				}
				byte optionalCount = 0;
				if(!StreamHelper.Load(
					stream, out optionalCount,
					bRequareByteOrder)) {
					return false;
				}
				// Each entry has a 2-byte id whose low three bits pick a skip of 1, 2, 4 or 8
				// bytes, or an int-prefixed block when the value is 4. For example, id 3 gives 3 &
				// 7 = 3, which skips 8 bytes.
				for(uint i = 0; i < optionalCount; ++i) {
					UInt16 optionalId = 0;
					if(!StreamHelper.Load(
						stream, out optionalId,
						bRequareByteOrder)) {
						return false;
					}
					UInt16 type = (UInt16)(optionalId & 7);
					if(type == 0) {
						StreamHelper.Skip(stream, 1);
					} else if(type == 1) {
						StreamHelper.Skip(stream, 2);
					} else if(type == 2) {
						StreamHelper.Skip(stream, 4);
					} else if(type == 3) {
						StreamHelper.Skip(stream, 8);
					} else if(type == 4) {
						int skipSize = 0;
						if(!StreamHelper.Load(
							stream, out skipSize,
							bRequareByteOrder)) {
							return false;
						}
						StreamHelper.Skip(stream, skipSize);
					}
				}
				return true;
			}

			/// <summary>
			/// Expects the output of SaveWithoutOptional, which has no count byte after setInfo.
			/// </summary>
			public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
			{
				if(!StreamHelper.Load(
					stream, out seqKey,
					bRequareByteOrder)) {
					return false;
				}
				if(!userKey.Load(
					stream, bRequareByteOrder)) {
					return false;
				}
				if(!setInfo.Load(
					stream, bRequareByteOrder)) {
					return false;
				}
				return true;
			}




			public override string ToString()
			{
				JsonObjectCollection Json_root = new JsonObjectCollection();
				if(!SaveJSON(Json_root))
				{
					return "{}";
				}
				return Json_root.ToString();
			}


			/// <summary>
			/// userKey and setInfo become named nested objects, and each is added to the root only
			/// after its own SaveJSON succeeds.
			/// </summary>
			public bool SaveJSON(JsonObjectCollection Json_root)
			{
				Json_root.Add(new JsonNumericValue
					("seqKey", (long)seqKey));
				JsonObjectCollection Json_userKey_Obj = 
					new JsonObjectCollection("userKey");
				if(!userKey.SaveJSON(Json_userKey_Obj))
					return false;
				Json_root.Add(Json_userKey_Obj);
				JsonObjectCollection Json_setInfo_Obj = 
					new JsonObjectCollection("setInfo");
				if(!setInfo.SaveJSON(Json_setInfo_Obj))
					return false;
				Json_root.Add(Json_setInfo_Obj);
				return true;
			}
		}

}
