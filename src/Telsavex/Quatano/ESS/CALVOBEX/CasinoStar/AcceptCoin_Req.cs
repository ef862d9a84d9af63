/*
 * Holds one request message with a sequence key, a user key and a 64-bit request key, and moves it
 * between a binary stream and a JSON collection used for debug text. Save and Load walk the fields
 * in one fixed order: seqKey, userKey, sendCoinRequestKey, then one count byte for optional
 * entries. That order differs from the order the fields are declared in. SaveWithoutOptional and
 * LoadWithoutOptional leave out the count byte, so a stream must be read by the method paired with
 * the one that wrote it. userKey does its own length, stream, clear and JSON work.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class AcceptCoin_Req : Telsavex.Quatano.IDarMsg
	{
		public uint seqKey;
		public long sendCoinRequestKey;
		/// <summary>
		/// Built once with the object and filled in place by Load; Init leaves it alone, and only
		/// Clear resets it.
		/// </summary>
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

		public static uint msgid_ = 1395908901;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::AcceptCoin_Req";

		// コンストラクタ
		public AcceptCoin_Req()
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
		    sendCoinRequestKey = 0;
		}
	
	    public void Clear()
		{
		    seqKey = 0;
		    userKey.Clear();
		    sendCoinRequestKey = 0;
		}

		public Telsavex.Quatano.IDarMsg NewInstance()
		{
			return new Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.AcceptCoin_Req();
		}

		/// <summary>
		/// Sums the bytes Save writes: 4 for seqKey, userKey's own length, 8 for sendCoinRequestKey
		/// and 1 for the optional count, so a 10-byte userKey gives 4 + 10 + 8 + 1 = 23.
		/// SaveWithoutOptional writes one byte less than this.
		/// </summary>
		public int GetLength()
		{
			int l_len = 0;

			// UInt32 seqKey
			l_len += sizeof(uint);
			// Telsavex.Quatano.Odin.UserManager.UserKey userKey
			l_len += userKey.GetLength();
			// System.Int64 sendCoinRequestKey
			l_len += sizeof(long);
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
			// Telsavex.Quatano.Odin.UserManager.UserKey userKey
			if (false == userKey.Save(stream))
			{
			    // seqKey has already been written when this returns false, so the stream is left
			    // holding part of a message.
			    return false;
			}
			// System.Int64 sendCoinRequestKey
			StreamHelper.Save(stream, sendCoinRequestKey);
			// Optional data
			byte OptionalCount = 0;
			// The count is always zero, so this side never writes optional entries, though Load
			// can read and skip them.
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
			// Telsavex.Quatano.Odin.UserManager.UserKey userKey
			if (false == userKey.Save(stream))
			{
			    return false;
			}
			// System.Int64 sendCoinRequestKey
			StreamHelper.Save(stream, sendCoinRequestKey);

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
			// Optional data
			byte OptionalCount = 0;
			if (false == StreamHelper.Load(stream, out OptionalCount, bRequareByteOrder))
			{
				return false;
			}
			for (uint l_count = 0; l_count < OptionalCount; l_count++)
			{
				ushort optional_tag_id;
				if (false == StreamHelper.Load(stream, out optional_tag_id, bRequareByteOrder))
				{
	 				return false;
				}
				// The low three bits of the 16-bit tag choose how many bytes to skip: a tag of
				// 0x0012 masks to 2, so 4 bytes are skipped. Entry values are never kept.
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
						// This type stores a 32-bit length before its bytes, so the length is read
						// first and then that many bytes are skipped.
						int nLength = 0;
						if(false == StreamHelper.Load(stream, out nLength, bRequareByteOrder))
						{
							return false;
						}
						StreamHelper.Skip(stream, nLength);
						break;
					// Types 5 to 7 skip nothing, so whatever follows is read as the next tag.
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

			return true;
		}


		// デバッグ表示
		public override string ToString()
		{
			JsonObjectCollection collection = new JsonObjectCollection();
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
		/// Adds fields in wire order; sendCoinRequestKey goes in as its decimal text, while seqKey
		/// goes in as a number.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// UInt32 seqKey
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			// Telsavex.Quatano.Odin.UserManager.UserKey userKey
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			// A false from userKey ends the build with seqKey already added, and ToString then
			// returns the empty object.
			if (false == userKey.SaveJSON(Json_userKey))
			{
			    return false;
			}
			Json_root.Add(Json_userKey);
			// System.Int64 sendCoinRequestKey
			Json_root.Add(new JsonStringValue("sendCoinRequestKey", sendCoinRequestKey.ToString()));

			return true;
		}
	}
}
