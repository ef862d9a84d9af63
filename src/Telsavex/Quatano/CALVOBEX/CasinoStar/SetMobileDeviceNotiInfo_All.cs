/*
 * Defines a request and a response message that carry a UDID, a MarketType and a
 * SetMobileDeviceNotiInfo_All change set. Each message can write itself to a BinaryWriter, read
 * itself back from a BinaryReader and render itself as JSON, and it hands nested objects to their
 * own Save, Load, GetLength and SaveJSON. The response repeats the request's fields, adds
 * errorcode after seqKey and appends a UserMobileNotiInfo result. Save always writes an empty
 * optional section, and Load skips any entries it finds there. SaveWithoutOptional and
 * LoadWithoutOptional leave that section out, so each writer must be paired with its matching
 * reader.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
		public class SetMobileDeviceNotiInfo_All_Req :
			IDarMsg
		{

			public static uint msgid_ = 962189484;
			public static string msgname_ = "CALVOBEX::CasinoStar::SetMobileDeviceNotiInfo_All_Req";
			public uint seqKey;
			public string UDID;
			public int MarketType;
			/// <summary>
			/// The field initializer creates this object, so it is never null after construction.
			/// Init leaves it alone, while Clear resets it in place.
			/// </summary>
			public SetMobileDeviceNotiInfo_All changeInfo = 
				new SetMobileDeviceNotiInfo_All();

			public SetMobileDeviceNotiInfo_All_Req()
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
			/// Sets the scalars to 0 and UDID to an empty string rather than null. changeInfo is
			/// not touched, which is why reused instances need Clear.
			/// </summary>
			public void Init()
			{
				seqKey = 0;
				UDID = string.Empty;
				MarketType = 0;

			}

			/// <summary>
			/// Does the same resets as Init and also calls changeInfo.Clear, so a reused message
			/// keeps no nested data from an earlier Load.
			/// </summary>
			public void Clear()
			{
				seqKey = 0;
				UDID = string.Empty;
				MarketType = 0;
				changeInfo.Clear();
			}


			public IDarMsg NewInstance()
			{
				return new SetMobileDeviceNotiInfo_All_Req();
			}


			/// <summary>
			/// Sums the fixed sizes, the UDID's byte count under StreamHelper's default encoder and
			/// the nested length. For a UDID of 10 encoded bytes this gives 4 + 4 + 10 + 4 + 1 =
			/// 23, plus changeInfo.GetLength().
			/// </summary>
			public int GetLength()
			{
				int size = 0;
				size += sizeof(uint);
				size += sizeof(uint);
				size += StreamHelper.defaultEncoder_.GetByteCount(UDID);
				size += sizeof(int);
				size += changeInfo.GetLength();
				// Counts the one optional-count byte that Save writes, so SaveWithoutOptional
				// output is one byte shorter than this result.
				size++;
				return size;
			}


			/// <summary>
			/// Writes the fields in the exact order Load reads them. Fixed fields carry no tags, so
			/// reordering only one side misaligns every later field.
			/// </summary>
			public bool Save(BinaryWriter stream)
			{
				StreamHelper.Save(stream, seqKey);
				StreamHelper.Save(stream, UDID);
				StreamHelper.Save(stream, MarketType);
				if(!changeInfo.Save(stream)) {
					return false;
				}
				byte optionalCount = 0;
				StreamHelper.Save(stream, optionalCount);
				return true;
			}

			/// <summary>
			/// Writes the same bytes as Save minus the trailing count byte. Read this output with
			/// LoadWithoutOptional, because Load would treat the next byte in the stream as a
			/// count.
			/// </summary>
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
			/// Passes bRequareByteOrder unchanged to every read and returns false at the first read
			/// that fails. Fields read before that point keep their new values.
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
					// The low three bits of the id set how much to skip: 0 skips 1 byte, 1 skips
					// 2, 2 skips 4, 3 skips 8, and 4 marks a length-prefixed block. For example,
					// id 12 gives 12 & 7 = 4. Values 5 to 7 match no branch, so only the 2-byte id
					// is consumed.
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
						// The block length is an int read with the same byte-order flag, and that
						// many bytes are then skipped.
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
			/// Returns "{}" when SaveJSON fails, and discards any fields that were already added to
			/// the root.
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
			/// Widens the numbers to long so the uint seqKey keeps its full range. It then nests
			/// changeInfo under the key "changeInfo".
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


		/// <summary>
		/// Holds the request's fields with errorcode placed after seqKey and result placed after
		/// changeInfo, in the same order for Save, Load and SaveJSON.
		/// </summary>
		public class SetMobileDeviceNotiInfo_All_Res :
			IDarMsg
		{

			public static uint msgid_ = 2852804402;
			public static string msgname_ = "CALVOBEX::CasinoStar::SetMobileDeviceNotiInfo_All_Res";
			public uint seqKey;
			public uint errorcode;
			public string UDID;
			public int MarketType;
			public SetMobileDeviceNotiInfo_All changeInfo = 
				new SetMobileDeviceNotiInfo_All();
			public UserMobileNotiInfo result = 
				new UserMobileNotiInfo();

			public SetMobileDeviceNotiInfo_All_Res()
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
				return new SetMobileDeviceNotiInfo_All_Res();
			}


			/// <summary>
			/// Counts three uints: seqKey, errorcode and the four bytes ahead of UDID. A 10-byte
			/// UDID gives 4 + 4 + 4 + 10 + 4 + 1 = 27, plus both nested lengths.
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
			/// On false, the stream may already hold the fields that were written before the
			/// failing nested save.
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
				// Each entry is a 2-byte id followed by a payload sized by the id's low three
				// bits. A count of 0 reads nothing more.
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
			/// Pair this reader only with output from SaveWithoutOptional.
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
				// If this step fails, changeInfo has already been added to the root but result has
				// not.
				JsonObjectCollection Json_result_Obj = 
					new JsonObjectCollection("result");
				if(!result.SaveJSON(Json_result_Obj))
					return false;
				Json_root.Add(Json_result_Obj);
				return true;
			}
		}

}
