/*
 * Defines a request and a response message that carry a UDID, a MarketType and a
 * SetMobileDeviceNotiInfo_DeviceInfo change set between objects, a binary stream and JSON. Both
 * classes write their fixed fields in one order and read them back in that same order, delegating
 * nested objects to the objects' own methods. The response inserts errorcode after seqKey and adds
 * a UserMobileNotiInfo result after changeInfo. Full Save ends with a zero optional count, and
 * Load steps over any optional entries it finds. The WithoutOptional methods drop that tail, so a
 * writer and a reader must come from the same pair.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
		public class SetMobileDeviceNotiInfo_DeviceInfo_Req :
			IDarMsg
		{

			public static uint msgid_ = 1818528802;
			public static string msgname_ = "CALVOBEX::CasinoStar::SetMobileDeviceNotiInfo_DeviceInfo_Req";
			public uint seqKey;
			public string UDID;
			public int MarketType;
			/// <summary>
			/// The field initializer creates this once, and Clear resets it in place rather than
			/// replacing it.
			/// </summary>
			public SetMobileDeviceNotiInfo_DeviceInfo changeInfo = 
				new SetMobileDeviceNotiInfo_DeviceInfo();

			public SetMobileDeviceNotiInfo_DeviceInfo_Req()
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
			/// Called by the constructor after field initializers have run. It resets only the
			/// scalar fields and leaves changeInfo as built.
			/// </summary>
			public void Init()
			{
				seqKey = 0;
				UDID = string.Empty;
				MarketType = 0;

			}

			public void Clear()
			{
				seqKey = 0;
				UDID = string.Empty;
				MarketType = 0;
				changeInfo.Clear();
			}


			public IDarMsg NewInstance()
			{
				return new SetMobileDeviceNotiInfo_DeviceInfo_Req();
			}


			/// <summary>
			/// Sums four bytes for seqKey, four more ahead of UDID, the UDID's encoded bytes, four
			/// for MarketType, changeInfo's own length and one count byte. An empty UDID gives 13
			/// plus changeInfo.GetLength().
			/// </summary>
			public int GetLength()
			{
				int size = 0;
				size += sizeof(uint);
				size += sizeof(uint);
				size += StreamHelper.defaultEncoder_.GetByteCount(UDID);
				size += sizeof(int);
				size += changeInfo.GetLength();
				size++;
				return size;
			}


			/// <summary>
			/// Returns false only when changeInfo.Save does, and in that case the count byte is
			/// never written.
			/// </summary>
			public bool Save(BinaryWriter stream)
			{
				StreamHelper.Save(stream, seqKey);
				StreamHelper.Save(stream, UDID);
				StreamHelper.Save(stream, MarketType);
				if(!changeInfo.Save(stream)) {
					return false;
				}
				// This count is always 0, so nothing follows it.
				byte optionalCount = 0;
				StreamHelper.Save(stream, optionalCount);
				return true;
			}

			public bool SaveWithoutOptional(BinaryWriter stream)
			{
				StreamHelper.Save(stream, seqKey);
				StreamHelper.Save(stream, UDID);
				StreamHelper.Save(stream, MarketType);
				if(!changeInfo.Save(stream)) {
					return false;
				}
				return true;
			}

			/// <summary>
			/// The fixed fields have no tags, so this read order must match Save exactly. Each
			/// failure returns false and leaves the fields already read in place.
			/// </summary>
			public bool Load(BinaryReader stream, bool bRequareByteOrder)
			{
				if(!StreamHelper.Load(
					stream, out seqKey,
					bRequareByteOrder)) {
					return false;
				}
				if(!StreamHelper.Load(
					stream, out UDID,
					bRequareByteOrder)) {
					return false;
				}
				if(!StreamHelper.Load(
					stream, out MarketType,
					bRequareByteOrder)) {
					return false;
				}
				if(!changeInfo.Load(
					stream, bRequareByteOrder)) {
					return false;
				}
				// After the fixed fields, optional entries are read and discarded, so extra data
				// appended by a sender does not break this reader.
				byte optionalCount = 0;
				if(!StreamHelper.Load(
					stream, out optionalCount,
					bRequareByteOrder)) {
					return false;
				}
				for(uint i = 0; i < optionalCount; ++i) {
					UInt16 optionalId = 0;
					if(!StreamHelper.Load(
						stream, out optionalId,
						bRequareByteOrder)) {
						return false;
					}
					// Masks the id with 7: 0, 1, 2 and 3 skip 1, 2, 4 and 8 bytes. For example, id
					// 9 gives 9 & 7 = 1, which skips 2 bytes. Values 5 to 7 skip nothing beyond
					// the id itself.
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
						// Type 4 reads an int length with the same byte-order flag and skips that
						// many bytes. If the length cannot be read, Load returns false.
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
			/// Reads the same fixed fields as Load but expects no count byte after changeInfo.
			/// </summary>
			public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
			{
				if(!StreamHelper.Load(
					stream, out seqKey,
					bRequareByteOrder)) {
					return false;
				}
				if(!StreamHelper.Load(
					stream, out UDID,
					bRequareByteOrder)) {
					return false;
				}
				if(!StreamHelper.Load(
					stream, out MarketType,
					bRequareByteOrder)) {
					return false;
				}
				if(!changeInfo.Load(
					stream, bRequareByteOrder)) {
					return false;
				}
				return true;
			}




			/// <summary>
			/// Falls back to "{}" when the nested change set cannot be rendered.
			/// </summary>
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
			/// Adds the scalar fields in wire order, casting them to long. changeInfo is added to
			/// the root only after its own SaveJSON succeeds.
			/// </summary>
			public bool SaveJSON(JsonObjectCollection Json_root)
			{
				Json_root.Add(new JsonNumericValue
					("seqKey", (long)seqKey));
				Json_root.Add(new JsonStringValue
					("UDID", UDID));
				Json_root.Add(new JsonNumericValue
					("MarketType", (long)MarketType));
				JsonObjectCollection Json_changeInfo_Obj = 
					new JsonObjectCollection("changeInfo");
				if(!changeInfo.SaveJSON(Json_changeInfo_Obj))
					return false;
				Json_root.Add(Json_changeInfo_Obj);
				return true;
			}
		}


		public class SetMobileDeviceNotiInfo_DeviceInfo_Res :
			IDarMsg
		{

			public static uint msgid_ = 3788865032;
			public static string msgname_ = "CALVOBEX::CasinoStar::SetMobileDeviceNotiInfo_DeviceInfo_Res";
			public uint seqKey;
			/// <summary>
			/// Travels between seqKey and UDID on the wire and in GetLength.
			/// </summary>
			public uint errorcode;
			public string UDID;
			public int MarketType;
			public SetMobileDeviceNotiInfo_DeviceInfo changeInfo = 
				new SetMobileDeviceNotiInfo_DeviceInfo();
			/// <summary>
			/// Written and read after changeInfo. Only Clear resets it, not Init.
			/// </summary>
			public UserMobileNotiInfo result = 
				new UserMobileNotiInfo();

			public SetMobileDeviceNotiInfo_DeviceInfo_Res()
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
				errorcode = 0;
				UDID = string.Empty;
				MarketType = 0;

			}

			/// <summary>
			/// Clears both nested objects along with the scalars, so the instance can be reused for
			/// another Load.
			/// </summary>
			public void Clear()
			{
				seqKey = 0;
				errorcode = 0;
				UDID = string.Empty;
				MarketType = 0;
				changeInfo.Clear();
				result.Clear();
			}


			public IDarMsg NewInstance()
			{
				return new SetMobileDeviceNotiInfo_DeviceInfo_Res();
			}


			/// <summary>
			/// A 10-byte UDID gives 4 + 4 + 4 + 10 + 4 + 1 = 27, plus the lengths of changeInfo and
			/// result.
			/// </summary>
			public int GetLength()
			{
				int size = 0;
				size += sizeof(uint);
				size += sizeof(uint);
				size += sizeof(uint);
				size += StreamHelper.defaultEncoder_.GetByteCount(UDID);
				size += sizeof(int);
				size += changeInfo.GetLength();
				size += result.GetLength();
				size++;
				return size;
			}


			/// <summary>
			/// Writing stops at the first nested save that fails, so a false result can leave a
			/// partly written message in the stream.
			/// </summary>
			public bool Save(BinaryWriter stream)
			{
				StreamHelper.Save(stream, seqKey);
				StreamHelper.Save(stream, errorcode);
				StreamHelper.Save(stream, UDID);
				StreamHelper.Save(stream, MarketType);
				if(!changeInfo.Save(stream)) {
					return false;
				}
				if(!result.Save(stream)) {
					return false;
				}
				byte optionalCount = 0;
				StreamHelper.Save(stream, optionalCount);
				return true;
			}

			public bool SaveWithoutOptional(BinaryWriter stream)
			{
				StreamHelper.Save(stream, seqKey);
				StreamHelper.Save(stream, errorcode);
				StreamHelper.Save(stream, UDID);
				StreamHelper.Save(stream, MarketType);
				if(!changeInfo.Save(stream)) {
					return false;
				}
				if(!result.Save(stream)) {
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
				if(!StreamHelper.Load(
					stream, out errorcode,
					bRequareByteOrder)) {
					return false;
				}
				if(!StreamHelper.Load(
					stream, out UDID,
					bRequareByteOrder)) {
					return false;
				}
				if(!StreamHelper.Load(
					stream, out MarketType,
					bRequareByteOrder)) {
					return false;
				}
				if(!changeInfo.Load(
					stream, bRequareByteOrder)) {
					return false;
				}
				// Read after changeInfo, matching Save. If this read fails, the optional count is
				// never reached.
				if(!result.Load(
					stream, bRequareByteOrder)) {
					return false;
				}
				byte optionalCount = 0;
				if(!StreamHelper.Load(
					stream, out optionalCount,
					bRequareByteOrder)) {
					return false;
				}
				// Uses the same skipping rules as the request: a 2-byte id, then a payload sized
				// by the id's low three bits.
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
			/// Reads everything Load does except the optional tail.
			/// </summary>
			public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
			{
				if(!StreamHelper.Load(
					stream, out seqKey,
					bRequareByteOrder)) {
					return false;
				}
				if(!StreamHelper.Load(
					stream, out errorcode,
					bRequareByteOrder)) {
					return false;
				}
				if(!StreamHelper.Load(
					stream, out UDID,
					bRequareByteOrder)) {
					return false;
				}
				if(!StreamHelper.Load(
					stream, out MarketType,
					bRequareByteOrder)) {
					return false;
				}
				if(!changeInfo.Load(
					stream, bRequareByteOrder)) {
					return false;
				}
				if(!result.Load(
					stream, bRequareByteOrder)) {
					return false;
				}
				return true;
			}




			/// <summary>
			/// Returns "{}" if either nested object fails to render.
			/// </summary>
			public override string ToString()
			{
				JsonObjectCollection Json_root = new JsonObjectCollection();
				if(!SaveJSON(Json_root))
				{
					return "{}";
				}
				return Json_root.ToString();
			}


			public bool SaveJSON(JsonObjectCollection Json_root)
			{
				Json_root.Add(new JsonNumericValue
					("seqKey", (long)seqKey));
				Json_root.Add(new JsonNumericValue
					("errorcode", (long)errorcode));
				Json_root.Add(new JsonStringValue
					("UDID", UDID));
				Json_root.Add(new JsonNumericValue
					("MarketType", (long)MarketType));
				JsonObjectCollection Json_changeInfo_Obj = 
					new JsonObjectCollection("changeInfo");
				if(!changeInfo.SaveJSON(Json_changeInfo_Obj))
					return false;
				Json_root.Add(Json_changeInfo_Obj);
				// This is reached only after changeInfo has been added, so a failure here leaves
				// result out of the root.
				JsonObjectCollection Json_result_Obj = 
					new JsonObjectCollection("result");
				if(!result.SaveJSON(Json_result_Obj))
					return false;
				Json_root.Add(Json_result_Obj);
				return true;
			}
		}

}
