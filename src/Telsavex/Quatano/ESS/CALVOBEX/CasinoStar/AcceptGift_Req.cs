/*
 * Holds one request message with a sequence key, a user id and a string key, and converts it to
 * and from a binary stream and to a JSON collection for debug text. Save and Load walk seqKey,
 * userId, fullRequestKey, then a count byte for optional entries, in that order. The
 * WithoutOptional pair leaves out the count byte, so each must be read back by its own partner.
 * userId does its own length, stream, clear and JSON work.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class AcceptGift_Req : Telsavex.Quatano.IDarMsg
	{
		public uint seqKey;
		public string fullRequestKey;
		/// <summary>
		/// Made once with the object and refilled by Load; Init does not reset it, only Clear.
		/// </summary>
		public Telsavex.Quatano.Odin.UserManager.UserId userId = new Telsavex.Quatano.Odin.UserManager.UserId();

		public static uint msgid_ = 3027315426;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::AcceptGift_Req";

		// コンストラクタ
		public AcceptGift_Req()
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
		/// Sets fullRequestKey to an empty string rather than leaving it null, so GetLength, Save
		/// and SaveJSON see a string on a new object.
		/// </summary>
		public void Init()
		{
		    seqKey = 0;
		    fullRequestKey = string.Empty;
		}
	
	    public void Clear()
		{
		    seqKey = 0;
		    userId.Clear();
		    fullRequestKey = string.Empty;
		}

		public Telsavex.Quatano.IDarMsg NewInstance()
		{
			return new Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.AcceptGift_Req();
		}

		/// <summary>
		/// Counts 4 + userId + 4 + the key's encoded byte count + 1, matching Save. With an 8-byte
		/// userId and a key that encodes to 5 bytes that is 4 + 8 + 4 + 5 + 1 = 22. The byte count
		/// from StreamHelper.defaultEncoder_ is used, not the character count, so the two differ
		/// for characters encoded as several bytes.
		/// </summary>
		public int GetLength()
		{
			int l_len = 0;

			// UInt32 seqKey
			l_len += sizeof(uint);
			// Telsavex.Quatano.Odin.UserManager.UserId userId
			l_len += userId.GetLength();
			// System.String fullRequestKey
			l_len += 4;//strlen
			l_len += StreamHelper.defaultEncoder_.GetByteCount(fullRequestKey);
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
			// Telsavex.Quatano.Odin.UserManager.UserId userId
			if (false == userId.Save(stream))
			{
			    // A failed userId write leaves seqKey already in the stream.
			    return false;
			}
			// System.String fullRequestKey
			StreamHelper.Save(stream, fullRequestKey);
			// Optional data
			byte OptionalCount = 0;
			// Always a zero count, so nothing optional is written after it.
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
			// Telsavex.Quatano.Odin.UserManager.UserId userId
			if (false == userId.Save(stream))
			{
			    return false;
			}
			// System.String fullRequestKey
			StreamHelper.Save(stream, fullRequestKey);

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
			// Optional data
			byte OptionalCount = 0;
			if (false == StreamHelper.Load(stream, out OptionalCount, bRequareByteOrder))
			{
				return false;
			}
			// Runs at most 255 times since the count is a byte; each entry's value is skipped, not
			// kept.
			for (uint l_count = 0; l_count < OptionalCount; l_count++)
			{
				ushort optional_tag_id;
				if (false == StreamHelper.Load(stream, out optional_tag_id, bRequareByteOrder))
				{
	 				return false;
				}
				// The low three bits choose the size to skip: a tag of 0x0003 gives 8 bytes,
				// 0x0004 gives a length-prefixed run.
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
						// The 32-bit length is read first and then that many bytes are skipped;
						// failing to read it fails the Load.
						if(false == StreamHelper.Load(stream, out nLength, bRequareByteOrder))
						{
							return false;
						}
						StreamHelper.Skip(stream, nLength);
						break;
					// Types 5 to 7 skip nothing.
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
		/// Adds seqKey as a number, then userId as a nested object, then fullRequestKey as a
		/// string, matching wire order.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// UInt32 seqKey
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			// Telsavex.Quatano.Odin.UserManager.UserId userId
			JsonObjectCollection Json_userId = new JsonObjectCollection("userId");
			if (false == userId.SaveJSON(Json_userId))
			{
			    return false;
			}
			Json_root.Add(Json_userId);
			// System.String fullRequestKey
			Json_root.Add(new JsonStringValue("fullRequestKey", fullRequestKey));

			return true;
		}
	}
}
