/*
 * Defines a request message made of a sequence key, a nested user key and an int tag type. It
 * writes and reads these to and from a binary stream in a fixed order. Save appends a zero
 * optional-data count, and Load reads that count and skips any optional entries by type. SaveJSON
 * and ToString give a JSON view with the user key as a child object.
 */
using System.IO;
using System.IO.Compression;
using System.Net.Json;
using Telsavex.Quatano;
using Telsavex.Quatano.Odin.UserManager;
 
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// 7.4.1.9.12.23.1	태그 리스트 요청
	//태그 리스트 요청
	public class GetTaggedList_Req : IDarMsg
	{
		public static uint msgid_ = 2072562605u;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetTaggedList_Req";
 
		public uint seqKey; // 시퀀스 키
		/// <summary>
		/// Created in the constructor; Clear resets it in place, while Init leaves it unchanged.
		/// </summary>
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey; // UserKey
		public int taggedType;

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		public GetTaggedList_Req()
		{
			userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
			Init();
		}
 
		public void Init()
		{
			seqKey = 0;
			taggedType = 0;
		}
 
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			taggedType = 0;
		}
 
		public IDarMsg NewInstance()
		{
			return new GetTaggedList_Req();
		}
 
		/// <summary>
		/// Matches Save: 4 + userKey's length + 4 + 1, so 9 bytes plus the user key.
		/// SaveWithoutOptional writes 1 byte less.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += sizeof(uint); // seqKey
			len += userKey.GetLength(); // userKey
			len += sizeof(int); // taggedType
		len += sizeof(byte); // optional data count
			return len;
		}
 
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			// If the nested key fails to save, taggedType and the count byte are never written.
			if (!userKey.Save(stream)) {
return false;
			}
			StreamHelper.Save(stream, taggedType);
			byte byOptionalDataCount = 0;
			StreamHelper.Save(stream, byOptionalDataCount);
 
			return true;
		}
 
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream)) {
return false;
			}
			StreamHelper.Save(stream, taggedType);
			return true;
		}
 
		/// <summary>
		/// Reads seqKey, userKey and taggedType in Save's order and returns false at the first
		/// failure.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (!userKey.Load(stream, bRequareByteOrder)) {
return false;
			}
			if (false == StreamHelper.Load(stream, out taggedType, bRequareByteOrder)) return false;
			byte byOptionalDataCount = 0;
			if (false == StreamHelper.Load(stream, out byOptionalDataCount, bRequareByteOrder)) return false;
 
			for (uint optDataCount = 0; optDataCount < byOptionalDataCount; optDataCount++)
			{
				ushort optDataId = 0;
				if (false == StreamHelper.Load(stream, out optDataId, bRequareByteOrder)) return false;
 
				// The low three bits of the id choose the skip. For example, id 0x0004 masks to 4,
				// so an int length is read; a length of 10 then skips 10 bytes.
				byte optDataType = (byte)(optDataId & 0x07);
				if (0 == optDataType) // OPT_INT8
				{
					StreamHelper.Skip(stream, sizeof(sbyte));
				}
				else if (1 == optDataType) // OPT_INT16
				{
					StreamHelper.Skip(stream, sizeof(short));
				}
				else if (2 == optDataType) // OPT_INT32
				{
					StreamHelper.Skip(stream, sizeof(int));
				}
				else if (3 == optDataType) // OPT_INT64
				{
					StreamHelper.Skip(stream, sizeof(long));
				}
				else if (4 == optDataType) // OPT_BYTE_SEQ
				{
					int optDataLen = 0;
					if (false == StreamHelper.Load(stream, out optDataLen, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, optDataLen);
				}
			}
 
			return true;
		}
 
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if (!userKey.Load(stream, bRequareByteOrder)) {
return false;
			}
			if (false == StreamHelper.Load(stream, out taggedType, bRequareByteOrder)) return false;
			return true;
		}
 
		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			if (false == SaveJSON(json_root)) return ("{}");
			return json_root.ToString();
		}
 
		/// <summary>
		/// If userKey fails to write its JSON, taggedType is not added and ToString yields an empty
		/// object.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
		JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if(!userKey.SaveJSON(Json_userKey)) {
				return false;
			}
			Json_root.Add(Json_userKey);
			Json_root.Add(new JsonNumericValue("taggedType", taggedType));
 
			return true;
		}
	};
}
