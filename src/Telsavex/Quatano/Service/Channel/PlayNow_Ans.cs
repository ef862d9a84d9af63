/*
 * Carries a result code, a player id, room and seat ids, and a 64-bit buy-in amount, and converts
 * them to and from a binary stream and JSON. The binary layout is the fields in declaration order,
 * followed by an optional-element count for Save and Load. GetLength sizes that layout. In JSON
 * the buy-in amount is written as text, unlike the other numbers.
 */
using System;
using System.IO;

using System.Net.Json;


namespace Telsavex.Quatano.Service.Channel
{
	public class PlayNow_Ans : IDarMsg
	{
		public int eResult;
		public string strPlayerId;
		public uint nRoomId;
		public uint nSeatId;
		public Int64 llBuyinMoney;

		public PlayNow_Ans() { Init(); }

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_;  }

		public void Init()
		{
			eResult = default(int);
			strPlayerId = string.Empty;
			nRoomId = default(uint);
			nSeatId = default(uint);
			llBuyinMoney = default(Int64);
		}
		public void Clear()
		{
			eResult = default(int);
			strPlayerId = string.Empty;
			nRoomId = default(uint);
			nSeatId = default(uint);
			llBuyinMoney = default(Int64);
		}

		public IDarMsg NewInstance()
		{
			return new PlayNow_Ans();
		}
		
		/// <summary>
		/// The Int64 adds eight bytes. With an empty id the total is 4 + (4 + 0) + 4 + 4 + 8 + 1 =
		/// 25.
		/// </summary>
		public Int32 GetLength()
		{
			Int32 len = 0;
			len += sizeof(Int32); // eResult
			len += sizeof(Int32) + StreamHelper.defaultEncoder_.GetByteCount(strPlayerId); // strPlayerId
			len += sizeof(uint); // nRoomId
			len += sizeof(uint); // nSeatId
			len += sizeof(Int64); // llBuyinMoney
			len += sizeof(byte); // header
			return len;
		}

		/// <summary>
		/// Writes the fields in the order Load reads them: result, id, room, seat, amount, then the
		/// count byte.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult); // eResult
			StreamHelper.Save(stream, strPlayerId); // strPlayerId
			StreamHelper.Save(stream, nRoomId); // nRoomId
			StreamHelper.Save(stream, nSeatId); // nSeatId
			StreamHelper.Save(stream, llBuyinMoney); // llBuyinMoney
			
			byte empty = 0;
			StreamHelper.Save(stream, empty); // header みたいなもの

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult); // eResult
			StreamHelper.Save(stream, strPlayerId); // strPlayerId
			StreamHelper.Save(stream, nRoomId); // nRoomId
			StreamHelper.Save(stream, nSeatId); // nSeatId
			StreamHelper.Save(stream, llBuyinMoney); // llBuyinMoney
			
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out nSeatId, bRequareByteOrder))
			{
				return false;
			}
			// The eight-byte amount is the last fixed field, and the count byte follows it
			// directly.
			if(!StreamHelper.Load(stream, out llBuyinMoney, bRequareByteOrder))
			{
				return false;
			}

			byte optional_element_count;
			if(!StreamHelper.Load(stream, out optional_element_count, bRequareByteOrder))
			{
				return false;
			}

			for(uint count_ = 0; count_ < optional_element_count; count_++)
			{
				ushort top;
				if(!StreamHelper.Load(stream, out top, bRequareByteOrder))
				{
					return false;
				}
				const int TYPE_MASK = (1 << 3) - 1;
				ushort type_ = (ushort)(top & TYPE_MASK);
				if(type_ == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if(type_ == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if(type_ == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if(type_ == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if(type_ == 4)
				{
					// length_ comes from the stream and is passed to Skip as given.
					Int32 length_ = 0;
					if(!StreamHelper.Load(stream, out length_, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, length_);
				}
			}
			return true;
		}

		/// <summary>
		/// Reads only the five fields. It matches SaveWithoutOptional, not Save, whose extra count
		/// byte would be left unread in the stream.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out nSeatId, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out llBuyinMoney, bRequareByteOrder))
			{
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
			Json_root.Add(new JsonNumericValue("eResult", eResult));

			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));

			Json_root.Add(new JsonNumericValue("nRoomId", nRoomId));

			Json_root.Add(new JsonNumericValue("nSeatId", nSeatId));

			// Written as the decimal text from Int64.ToString, so the JSON holds a string such as
			// "1500" instead of a number.
			Json_root.Add(new JsonStringValue("llBuyinMoney", llBuyinMoney.ToString()));

			return true;
		}

		public static uint msgid_ = 2481063274u;
		public static string msgname_ = "Service::Channel::PlayNow_Ans";
	}
}
