/*
 * Holds one request message with a sequence key, a user key, a 64-bit point value, a 32-bit value
 * named clientResultSecreatBox and a nested histInfo record. It converts the message to and from a
 * binary stream and to a JSON collection for debug text. Wire order is seqKey, userKey,
 * pinballResultPoint, clientResultSecreatBox, histInfo, then a count byte for optional entries,
 * and Load must read in exactly that order, not the order of declaration. The WithoutOptional
 * methods use the same order minus the count byte, so the two pairs cannot be mixed on one stream.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class AcceptDailyBonusPrize_Req : Telsavex.Quatano.IDarMsg
	{
		public uint seqKey;
		public long pinballResultPoint;
		public int clientResultSecreatBox;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		/// <summary>
		/// userKey and histInfo are made once and refilled in place by Load; only Clear resets
		/// them, not Init.
		/// </summary>
		public Telsavex.Quatano.CALVOBEX.CasinoStar.DailyPinballBumperHitInfo histInfo = new Telsavex.Quatano.CALVOBEX.CasinoStar.DailyPinballBumperHitInfo();

		/// <summary>
		/// Shared by all instances through GetMessageId.
		/// </summary>
		public static uint msgid_ = 940997754;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::AcceptDailyBonusPrize_Req";

		// コンストラクタ
		public AcceptDailyBonusPrize_Req()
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
		/// Sets the three number fields to zero; the constructor relies on it for a new object.
		/// </summary>
		public void Init()
		{
		    seqKey = 0;
		    pinballResultPoint = 0;
		    clientResultSecreatBox = 0;
		}
	
	    public void Clear()
		{
		    seqKey = 0;
		    userKey.Clear();
		    pinballResultPoint = 0;
		    clientResultSecreatBox = 0;
		    histInfo.Clear();
		}

		public Telsavex.Quatano.IDarMsg NewInstance()
		{
			return new Telsavex.Quatano.ESS.CALVOBEX.CasinoStar.AcceptDailyBonusPrize_Req();
		}

		/// <summary>
		/// Counts 4 + userKey + 8 + 4 + histInfo + 1 bytes. With a 10-byte userKey and a 12-byte
		/// histInfo that is 4 + 10 + 8 + 4 + 12 + 1 = 39, the size Save produces.
		/// SaveWithoutOptional produces one byte fewer.
		/// </summary>
		public int GetLength()
		{
			int l_len = 0;

			// UInt32 seqKey
			l_len += sizeof(uint);
			// Telsavex.Quatano.Odin.UserManager.UserKey userKey
			l_len += userKey.GetLength();
			// Int64 pinballResultPoint
			l_len += sizeof(long);
			// Int32 clientResultSecreatBox
			l_len += sizeof(int);
			// Telsavex.Quatano.CALVOBEX.CasinoStar.DailyPinballBumperHitInfo histInfo
			l_len += histInfo.GetLength();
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
			    return false;
			}
			// Int64 pinballResultPoint
			StreamHelper.Save(stream, pinballResultPoint);
			// Int32 clientResultSecreatBox
			StreamHelper.Save(stream, clientResultSecreatBox);
			// Telsavex.Quatano.CALVOBEX.CasinoStar.DailyPinballBumperHitInfo histInfo
			if (false == histInfo.Save(stream))
			{
			    // A false here comes after four fields are written, leaving a partial message in
			    // the stream.
			    return false;
			}
			// Optional data
			byte OptionalCount = 0;
			// Always zero, so this message never carries optional entries when this code writes
			// it.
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
			// Int64 pinballResultPoint
			StreamHelper.Save(stream, pinballResultPoint);
			// Int32 clientResultSecreatBox
			StreamHelper.Save(stream, clientResultSecreatBox);
			// Telsavex.Quatano.CALVOBEX.CasinoStar.DailyPinballBumperHitInfo histInfo
			if (false == histInfo.Save(stream))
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
			// Telsavex.Quatano.Odin.UserManager.UserKey userKey
			if (false == userKey.Load(stream, bRequareByteOrder))
			{
			    return false;
			}
			// Int64 pinballResultPoint
			if (false == StreamHelper.Load(stream, out pinballResultPoint, bRequareByteOrder))
			{
				return false;
			}
			// Int32 clientResultSecreatBox
			if (false == StreamHelper.Load(stream, out clientResultSecreatBox, bRequareByteOrder))
			{
				return false;
			}
			// Telsavex.Quatano.CALVOBEX.CasinoStar.DailyPinballBumperHitInfo histInfo
			if (false == histInfo.Load(stream, bRequareByteOrder))
			{
			    return false;
			}
			// Optional data
			byte OptionalCount = 0;
			if (false == StreamHelper.Load(stream, out OptionalCount, bRequareByteOrder))
			{
				return false;
			}
			// The count is a byte, so at most 255 entries are read; each one is a tag and a
			// skipped value.
			for (uint l_count = 0; l_count < OptionalCount; l_count++)
			{
				ushort optional_tag_id;
				if (false == StreamHelper.Load(stream, out optional_tag_id, bRequareByteOrder))
				{
	 				return false;
				}
				// Masking with 0x07 keeps the low three bits as the value type, so tags 0x0001 and
				// 0x0009 both mean a 2-byte value.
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
						// Type 4 reads a 32-bit length and skips that many bytes; if the length
						// cannot be read, Load fails.
						if(false == StreamHelper.Load(stream, out nLength, bRequareByteOrder))
						{
							return false;
						}
						StreamHelper.Skip(stream, nLength);
						break;
					// Types 5 to 7 have no size here, so nothing is skipped for them.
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
			// Int64 pinballResultPoint
			if (false == StreamHelper.Load(stream, out pinballResultPoint, bRequareByteOrder))
			{
				return false;
			}
			// Int32 clientResultSecreatBox
			if (false == StreamHelper.Load(stream, out clientResultSecreatBox, bRequareByteOrder))
			{
				return false;
			}
			// Telsavex.Quatano.CALVOBEX.CasinoStar.DailyPinballBumperHitInfo histInfo
			if (false == histInfo.Load(stream, bRequareByteOrder))
			{
			    return false;
			}

			return true;
		}


		// デバッグ表示
		public override string ToString()
		{
			JsonObjectCollection collection = new JsonObjectCollection();
			// Falls back to an empty object when userKey or histInfo cannot write their JSON.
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
		/// pinballResultPoint is added as its decimal text and clientResultSecreatBox as a number,
		/// in the same order as the wire.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// UInt32 seqKey
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			// Telsavex.Quatano.Odin.UserManager.UserKey userKey
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (false == userKey.SaveJSON(Json_userKey))
			{
			    return false;
			}
			Json_root.Add(Json_userKey);
			// Int64 pinballResultPoint
			Json_root.Add(new JsonStringValue("pinballResultPoint", pinballResultPoint.ToString()));
			// Int32 clientResultSecreatBox
			Json_root.Add(new JsonNumericValue("clientResultSecreatBox", clientResultSecreatBox));
			// Telsavex.Quatano.CALVOBEX.CasinoStar.DailyPinballBumperHitInfo histInfo
			JsonObjectCollection Json_histInfo = new JsonObjectCollection("histInfo");
			// A false from histInfo ends the build after the earlier fields were added to
			// Json_root.
			if (false == histInfo.SaveJSON(Json_histInfo))
			{
			    return false;
			}
			Json_root.Add(Json_histInfo);

			return true;
		}
	}
}
