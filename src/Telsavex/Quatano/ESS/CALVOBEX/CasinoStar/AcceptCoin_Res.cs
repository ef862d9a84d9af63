/*
 * Holds one response message: a sequence key, an error code, a user key, a 64-bit request key and
 * a nested result. It converts the message to and from a binary stream and to a JSON collection
 * for debug text. Save and Load use one fixed field order: seqKey, errorCode, userKey,
 * sendCoinRequestKey, result, then a count byte for optional entries. The WithoutOptional pair
 * uses the same order without that byte. userKey and result do their own length, stream, clear and
 * JSON work, and a false from either stops the method that called it.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class AcceptCoin_Res : Telsavex.Quatano.IDarMsg
	{
		public uint seqKey;
		public uint errorCode;
		public long sendCoinRequestKey;
		/// <summary>
		/// userKey and result are created with the object and refilled in place by Load; Init does
		/// not touch them, only Clear does.
		/// </summary>
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public Telsavex.Quatano.CALVOBEX.CasinoStar.AcceptCoinResult result = new Telsavex.Quatano.CALVOBEX.CasinoStar.AcceptCoinResult();

		/// <summary>
		/// Static, so every instance reports this id and changing it affects them all.
		/// </summary>
		public static uint msgid_ = 4027087267;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::AcceptCoin_Res";

		// コンストラクタ
		public AcceptCoin_Res()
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
		    errorCode = 0;
		    sendCoinRequestKey = 0;
		}
	
	    public void Clear()
		{
		    seqKey = 0;
		    errorCode = 0;
		    userKey.Clear();
		    sendCoinRequestKey = 0;
		    result.Clear();
		}

		public Telsavex.Quatano.IDarMsg NewInstance()
		{
			return new Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.AcceptCoin_Res();
		}

		/// <summary>
		/// Adds 4 for seqKey, 4 for errorCode, userKey's length, 8 for sendCoinRequestKey, result's
		/// length and 1 for the optional count. With a 10-byte userKey and a 6-byte result that is
		/// 4 + 4 + 10 + 8 + 6 + 1 = 33. This is the size Save writes; SaveWithoutOptional writes
		/// one byte less.
		/// </summary>
		public int GetLength()
		{
			int l_len = 0;

			// UInt32 seqKey
			l_len += sizeof(uint);
			// UInt32 errorCode
			l_len += sizeof(uint);
			// Telsavex.Quatano.Odin.UserManager.UserKey userKey
			l_len += userKey.GetLength();
			// System.Int64 sendCoinRequestKey
			l_len += sizeof(long);
			// Telsavex.Quatano.CALVOBEX.CasinoStar.AcceptCoinResult result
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
			// Telsavex.Quatano.Odin.UserManager.UserKey userKey
			if (false == userKey.Save(stream))
			{
			    return false;
			}
			// System.Int64 sendCoinRequestKey
			StreamHelper.Save(stream, sendCoinRequestKey);
			// Telsavex.Quatano.CALVOBEX.CasinoStar.AcceptCoinResult result
			if (false == result.Save(stream))
			{
			    // By now four fields are already in the stream, so a failed result write leaves a
			    // partial message behind.
			    return false;
			}
			// Optional data
			byte OptionalCount = 0;
			// Writes a count of zero, so no optional entries ever follow from this side.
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
			// Telsavex.Quatano.Odin.UserManager.UserKey userKey
			if (false == userKey.Save(stream))
			{
			    return false;
			}
			// System.Int64 sendCoinRequestKey
			StreamHelper.Save(stream, sendCoinRequestKey);
			// Telsavex.Quatano.CALVOBEX.CasinoStar.AcceptCoinResult result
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
			// Telsavex.Quatano.Odin.UserManager.UserKey userKey
			if (false == userKey.Load(stream, bRequareByteOrder))
			{
			    return false;
			}
			// System.Int64 sendCoinRequestKey
			if (false == StreamHelper.Load(stream, out sendCoinRequestKey, bRequareByteOrder))
			{
				return false;
			}
			// Telsavex.Quatano.CALVOBEX.CasinoStar.AcceptCoinResult result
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
			// Reads up to 255 entries, one per count, each a 16-bit tag followed by a value that
			// is skipped rather than stored.
			for (uint l_count = 0; l_count < OptionalCount; l_count++)
			{
				ushort optional_tag_id;
				if (false == StreamHelper.Load(stream, out optional_tag_id, bRequareByteOrder))
				{
	 				return false;
				}
				// Only the low three bits pick the value size: 0, 1, 2 and 3 skip 1, 2, 4 and 8
				// bytes, so a tag of 0x0013 masks to 3 and skips 8.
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
						// Type 4 values carry a 32-bit length first; a failed read of that length
						// fails the whole Load.
						int nLength = 0;
						if(false == StreamHelper.Load(stream, out nLength, bRequareByteOrder))
						{
							return false;
						}
						StreamHelper.Skip(stream, nLength);
						break;
					// Tags masking to 5, 6 or 7 skip no bytes, and the loop goes straight to the
					// next tag.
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
			// Telsavex.Quatano.Odin.UserManager.UserKey userKey
			if (false == userKey.Load(stream, bRequareByteOrder))
			{
			    return false;
			}
			// System.Int64 sendCoinRequestKey
			if (false == StreamHelper.Load(stream, out sendCoinRequestKey, bRequareByteOrder))
			{
				return false;
			}
			// Telsavex.Quatano.CALVOBEX.CasinoStar.AcceptCoinResult result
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
			if (!this.SaveJSON(collection))
			{
				// Any nested SaveJSON failure yields an empty JSON object rather than partial
				// output.
				return "{}";
			}
			else
			{
				return collection.ToString();
			}
		}

		/// <summary>
		/// The 32-bit fields go in as JSON numbers, while sendCoinRequestKey goes in as its decimal
		/// text.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// UInt32 seqKey
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			// UInt32 errorCode
			Json_root.Add(new JsonNumericValue("errorCode", errorCode));
			// Telsavex.Quatano.Odin.UserManager.UserKey userKey
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (false == userKey.SaveJSON(Json_userKey))
			{
			    return false;
			}
			Json_root.Add(Json_userKey);
			// System.Int64 sendCoinRequestKey
			Json_root.Add(new JsonStringValue("sendCoinRequestKey", sendCoinRequestKey.ToString()));
			// Telsavex.Quatano.CALVOBEX.CasinoStar.AcceptCoinResult result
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
