/*
 * Holds one response message: a sequence key, an error code, a user id, a string key and a nested
 * result. It converts the message to and from a binary stream and to a JSON collection for debug
 * text. Save and Load use the order seqKey, errorCode, userId, fullRequestKey, result, then a
 * count byte for optional entries; the WithoutOptional pair uses the same order without that byte.
 * userId and result handle their own length, stream, clear and JSON work, and each method returns
 * false at the first step that fails.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class AcceptGift_Res : Telsavex.Quatano.IDarMsg
	{
		public uint seqKey;
		public uint errorCode;
		public string fullRequestKey;
		public Telsavex.Quatano.Odin.UserManager.UserId userId = new Telsavex.Quatano.Odin.UserManager.UserId();
		/// <summary>
		/// userId and result are created with the object and refilled in place by Load; only Clear
		/// resets them.
		/// </summary>
		public Telsavex.Quatano.CALVOBEX.CasinoStar.AcceptGiftResult result = new Telsavex.Quatano.CALVOBEX.CasinoStar.AcceptGiftResult();

		/// <summary>
		/// Static, so every instance reports the same id and name.
		/// </summary>
		public static uint msgid_ = 3180819381;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::AcceptGift_Res";

		// コンストラクタ
		public AcceptGift_Res()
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
		/// Gives fullRequestKey an empty string instead of null, so a new object can be measured,
		/// saved and shown without first setting it.
		/// </summary>
		public void Init()
		{
		    seqKey = 0;
		    errorCode = 0;
		    fullRequestKey = string.Empty;
		}
	
	    public void Clear()
		{
		    seqKey = 0;
		    errorCode = 0;
		    userId.Clear();
		    fullRequestKey = string.Empty;
		    result.Clear();
		}

		public Telsavex.Quatano.IDarMsg NewInstance()
		{
			return new Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.AcceptGift_Res();
		}

		/// <summary>
		/// Counts 4 + 4 + userId + 4 + the key's encoded byte count + result + 1, matching Save. An
		/// 8-byte userId, a key encoding to 5 bytes and a 6-byte result give 4 + 4 + 8 + 4 + 5 + 6
		/// + 1 = 32. SaveWithoutOptional's output is one byte shorter.
		/// </summary>
		public int GetLength()
		{
			int l_len = 0;

			// UInt32 seqKey
			l_len += sizeof(uint);
			// UInt32 errorCode
			l_len += sizeof(uint);
			// Telsavex.Quatano.Odin.UserManager.UserId userId
			l_len += userId.GetLength();
			// System.String fullRequestKey
			l_len += 4;//strlen
			l_len += StreamHelper.defaultEncoder_.GetByteCount(fullRequestKey);
			// Telsavex.Quatano.CALVOBEX.CasinoStar.AcceptGiftResult result
			l_len += result.GetLength();
			// Optional data
			l_len += 1;
			
			return l_len;
		}

		// 	<summary>
		// 	バイナリオーブジェクトへの変換(Optional データを含む)
		// 	</summary>
		// 	<param name="stream"></param>
		// 	<returns></returns>
		public bool Save(BinaryWriter stream)
		{
			// UInt32 seqKey
			StreamHelper.Save(stream, seqKey);
			// UInt32 errorCode
			StreamHelper.Save(stream, errorCode);
			// Telsavex.Quatano.Odin.UserManager.UserId userId
			if (false == userId.Save(stream))
			{
			    return false;
			}
			// System.String fullRequestKey
			StreamHelper.Save(stream, fullRequestKey);
			// Telsavex.Quatano.CALVOBEX.CasinoStar.AcceptGiftResult result
			if (false == result.Save(stream))
			{
			    // result is written last, so a failure here leaves every earlier field already in
			    // the stream.
			    return false;
			}
			// Optional data
			byte OptionalCount = 0;
			// The count is a fixed zero, so this side writes no optional entries.
			StreamHelper.Save(stream, OptionalCount);

			return true;
		}

		// 	<summary>
		// 	バイナリオーブジェクトへの変換(Optional データを含まない)
		// 	</summary>
		// 	<param name="stream"></param>
		// 	<returns></returns>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// UInt32 seqKey
			StreamHelper.Save(stream, seqKey);
			// UInt32 errorCode
			StreamHelper.Save(stream, errorCode);
			// Telsavex.Quatano.Odin.UserManager.UserId userId
			if (false == userId.Save(stream))
			{
			    return false;
			}
			// System.String fullRequestKey
			StreamHelper.Save(stream, fullRequestKey);
			// Telsavex.Quatano.CALVOBEX.CasinoStar.AcceptGiftResult result
			if (false == result.Save(stream))
			{
			    return false;
			}

			return true;
		}


		// 	<summary>
		// 	バイナリストリームからのロード
		// 	</summary>
		// 	<param name="stream"></param>
		// 	<param name="bRequareByteOrder">ネットワークバイトオーダになっているかどうか</param>
		// 	<returns></returns>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{

			// UInt32 seqKey
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			// UInt32 errorCode
			if (false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
			{
				return false;
			}
			// Telsavex.Quatano.Odin.UserManager.UserId userId
			if (false == userId.Load(stream, bRequareByteOrder))
			{
			    return false;
			}
			// System.String fullRequestKey
			if (false == StreamHelper.Load(stream, out fullRequestKey, bRequareByteOrder))
			{
				return false;
			}
			// Telsavex.Quatano.CALVOBEX.CasinoStar.AcceptGiftResult result
			if (false == result.Load(stream, bRequareByteOrder))
			{
			    return false;
			}
			// Optional data
			byte OptionalCount = 0;
			if (false == StreamHelper.Load(stream, out OptionalCount, bRequareByteOrder))
			{
				return false;
			}
			// Loops once per entry, at most 255 times; each value is skipped by size so the stream
			// ends up past all entries.
			for (uint l_count = 0; l_count < OptionalCount; l_count++)
			{
				ushort optional_tag_id;
				if (false == StreamHelper.Load(stream, out optional_tag_id, bRequareByteOrder))
				{
	 				return false;
				}
				// Masking keeps only the low three bits, so tags 0x0000 and 0x0008 both mean a
				// 1-byte value.
				ushort tag_id = (ushort)(optional_tag_id & 0x07);
				switch (tag_id)
				{
					case 	0:// BYTE
						StreamHelper.Skip(stream, 1);//sizeof(Byte)
						break;
					case	1:// SHORT
						StreamHelper.Skip(stream, 2);//sizeof(Int16)
						break;
					case	2:// LONG
						StreamHelper.Skip(stream, 4);//sizeof(Int32)
						break;
					case	3:// _INT64
						StreamHelper.Skip(stream, 8);//sizeof(Int64)
						break;
					case	4:// strint
						int nLength = 0;
						// A length-prefixed value: the 32-bit length is read, then that many bytes
						// are skipped; a failed length read fails the Load.
						if(false == StreamHelper.Load(stream, out nLength, bRequareByteOrder))
						{
							return false;
						}
						StreamHelper.Skip(stream, nLength);
						break;
					// Types 5 to 7 skip no bytes, and the loop reads the next tag at once.
					default:
						break;
				}
			}			
			return true;
		}

		// 	<summary>
		// 	バイナリストリームからのロード（Optionを読まなくする）
		// 	</summary>
		// 	<param name="stream"></param>
		// 	<param name="bRequareByteOrder">ネットワークバイトオーダになっているかどうか</param>
		// 	<returns></returns>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{

			// UInt32 seqKey
			if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			// UInt32 errorCode
			if (false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
			{
				return false;
			}
			// Telsavex.Quatano.Odin.UserManager.UserId userId
			if (false == userId.Load(stream, bRequareByteOrder))
			{
			    return false;
			}
			// System.String fullRequestKey
			if (false == StreamHelper.Load(stream, out fullRequestKey, bRequareByteOrder))
			{
				return false;
			}
			// Telsavex.Quatano.CALVOBEX.CasinoStar.AcceptGiftResult result
			if (false == result.Load(stream, bRequareByteOrder))
			{
			    return false;
			}

			return true;
		}


		// デバッグ表示
		public override string ToString()
		{
			JsonObjectCollection collection = new JsonObjectCollection();
			// Returns an empty JSON object if userId or result cannot write theirs.
			if (!this.SaveJSON(collection))
			{
				return "{}";
			}
			else
			{
				return collection.ToString();
			}
		}

		/// <summary>
		/// Adds fields in wire order, with seqKey and errorCode as numbers and fullRequestKey as a
		/// string.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// UInt32 seqKey
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			// UInt32 errorCode
			Json_root.Add(new JsonNumericValue("errorCode", errorCode));
			// Telsavex.Quatano.Odin.UserManager.UserId userId
			JsonObjectCollection Json_userId = new JsonObjectCollection("userId");
			if (false == userId.SaveJSON(Json_userId))
			{
			    return false;
			}
			Json_root.Add(Json_userId);
			// System.String fullRequestKey
			Json_root.Add(new JsonStringValue("fullRequestKey", fullRequestKey));
			// Telsavex.Quatano.CALVOBEX.CasinoStar.AcceptGiftResult result
			JsonObjectCollection Json_result = new JsonObjectCollection("result");
			if (false == result.SaveJSON(Json_result))
			{
			    return false;
			}
			Json_root.Add(Json_result);

			return true;
		}
	}
}
