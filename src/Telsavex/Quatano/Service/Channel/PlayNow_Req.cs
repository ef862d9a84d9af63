/*
 * Carries strPlayerId, strGameId and nRoomId and handles their binary and JSON forms. Save writes
 * the three fields and a zero count byte. Load reads them back and skips any optional entries that
 * the count announces. The WithoutOptional methods use the fields alone. Save must be paired with
 * Load and SaveWithoutOptional with LoadWithoutOptional, because the two layouts differ by that
 * one byte.
 */
using System;
using System.IO;

using System.Net.Json;


namespace Telsavex.Quatano.Service.Channel
{
	public class PlayNow_Req : IDarMsg
	{
		public string strPlayerId;
		public string strGameId;
		public uint nRoomId;

		public PlayNow_Req() { Init(); }

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_;  }

		/// <summary>
		/// Sets the same values as Clear: empty strings and a zero room id.
		/// </summary>
		public void Init()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			nRoomId = default(uint);
		}
		public void Clear()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			nRoomId = default(uint);
		}

		public IDarMsg NewInstance()
		{
			return new PlayNow_Req();
		}
		
		/// <summary>
		/// Ids that encode to 8 and 4 bytes give (4+8) + (4+4) + 4 + 1 = 25.
		/// </summary>
		public Int32 GetLength()
		{
			Int32 len = 0;
			len += sizeof(Int32) + StreamHelper.defaultEncoder_.GetByteCount(strPlayerId); // strPlayerId
			len += sizeof(Int32) + StreamHelper.defaultEncoder_.GetByteCount(strGameId); // strGameId
			len += sizeof(uint); // nRoomId
			len += sizeof(byte); // header
			return len;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId); // strPlayerId
			StreamHelper.Save(stream, strGameId); // strGameId
			StreamHelper.Save(stream, nRoomId); // nRoomId
			
			byte empty = 0;
			StreamHelper.Save(stream, empty); // header みたいなもの

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId); // strPlayerId
			StreamHelper.Save(stream, strGameId); // strGameId
			StreamHelper.Save(stream, nRoomId); // nRoomId
			
			return true;
		}

		/// <summary>
		/// Returns false at the first failed read. Fields already read keep their loaded values,
		/// and fields not yet reached keep what they held.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out strGameId, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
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
					// A type 4 entry carries an Int32 length before its data. If reading that
					// length fails, Load returns false.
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

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out strGameId, bRequareByteOrder))
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Builds a fresh JSON collection on each call, so the text reflects the current field
		/// values.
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
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));

			Json_root.Add(new JsonStringValue("strGameId", strGameId));

			Json_root.Add(new JsonNumericValue("nRoomId", nRoomId));

			return true;
		}

		public static uint msgid_ = 2903951218u;
		public static string msgname_ = "Service::Channel::PlayNow_Req";
	}
}
