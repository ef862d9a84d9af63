/*
 * Defines two lobby messages, a login request and a server-time notification, and converts each to
 * and from a binary stream and a JSON object. Each type keeps one field order that GetLength,
 * Save, Load and SaveJSON all follow. Save writes the fields and then a count byte of optional
 * segments, which is always zero here. Load reads the same fields and then skips over however many
 * optional segments that count announces. The WithoutOptional pair omits the count byte, so data
 * written by one pair must be read back by the same pair.
 */
using System;
using System.Net.Json;
using System.IO;


namespace Telsavex.Quatano.Service.Lobby
{

	/// <summary>
	/// Login request message. Its wire order is player id, game id, password, client version,
	/// player type as an int, inner IP, then MAC address.
	/// </summary>
	public class Login_Req : IDarMsg
	{
		public Login_Req() { Init(); }

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		/// <summary>
		/// Init and Clear set identical defaults, and the constructor runs Init, so no string field
		/// starts out null.
		/// </summary>
		public void Init()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			strPlayerPwd = string.Empty;
			dClientVersion = (double)0.0;
			ePlayerType = Telsavex.Quatano.Service.Common.Player.Type.None;
			strInnerIp = string.Empty;
			strMacAddress = string.Empty;
		}
		public void Clear()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			strPlayerPwd = string.Empty;
			dClientVersion = (double)0.0;
			ePlayerType = Telsavex.Quatano.Service.Common.Player.Type.None;
			strInnerIp = string.Empty;
			strMacAddress = string.Empty;
		}

		public IDarMsg NewInstance() { return new Login_Req(); }

		/// <summary>
		/// Counts four bytes per string plus its encoded byte count, then the fixed-size fields.
		/// With all five strings empty, the total is 5×4 + 8 + 4 + 1 = 33 bytes. The final byte is
		/// the count byte that Save writes, so SaveWithoutOptional emits one byte less than this
		/// total.
		/// </summary>
		public int GetLength()
		{
			int __length__ = 0;

			__length__ += 4; // Length of strPlayerId
			__length__ += StreamHelper.defaultEncoder_.GetByteCount(this.strPlayerId);
			__length__ += 4; // Length of strGameId
			__length__ += StreamHelper.defaultEncoder_.GetByteCount(this.strGameId);
			__length__ += 4; // Length of strPlayerPwd
			__length__ += StreamHelper.defaultEncoder_.GetByteCount(this.strPlayerPwd);
			__length__ += 8; // Length of dClientVersion
			__length__ += 4; // Length of ePlayerType
			__length__ += 4; // Length of strInnerIp
			__length__ += StreamHelper.defaultEncoder_.GetByteCount(this.strInnerIp);
			__length__ += 4; // Length of strMacAddress
			__length__ += StreamHelper.defaultEncoder_.GetByteCount(this.strMacAddress);
			__length__ += 1; // Optional info flag

			return __length__;
		}

		/// <summary>
		/// Writes the fields in exactly the order Load reads them and returns true in every case.
		/// The trailing count of 0 tells Load that no optional segments follow.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.strPlayerId);
			StreamHelper.Save(stream, this.strGameId);
			StreamHelper.Save(stream, this.strPlayerPwd);
			StreamHelper.Save(stream, this.dClientVersion);
			// The enum is written as an int so it takes the four bytes that GetLength counts and
			// that Load reads back into an int.
			int castePlayerType = (int)ePlayerType;
			StreamHelper.Save(stream, castePlayerType);
			StreamHelper.Save(stream, this.strInnerIp);
			StreamHelper.Save(stream, this.strMacAddress);

			byte count = 0;
			StreamHelper.Save(stream, count);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.strPlayerId);
			StreamHelper.Save(stream, this.strGameId);
			StreamHelper.Save(stream, this.strPlayerPwd);
			StreamHelper.Save(stream, this.dClientVersion);
			int castePlayerType = (int)ePlayerType;
			StreamHelper.Save(stream, castePlayerType);
			StreamHelper.Save(stream, this.strInnerIp);
			StreamHelper.Save(stream, this.strMacAddress);
			return true;
		}

		/// <summary>
		/// bRequareByteOrder is passed unchanged to every read. The first failed read returns
		/// false, but fields already read keep their new values, so a failed Load can leave the
		/// object partly overwritten.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out strGameId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out strPlayerPwd, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out dClientVersion, bRequareByteOrder))
				return false;
			int casts_ePlayerType = 0;
			if (!StreamHelper.Load(stream, out casts_ePlayerType, bRequareByteOrder))
				return false;
			this.ePlayerType = (Telsavex.Quatano.Service.Common.Player.Type)casts_ePlayerType;
			if (!StreamHelper.Load(stream, out strInnerIp, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out strMacAddress, bRequareByteOrder))
				return false;
			// After the fixed fields comes one count byte, followed by that many optional
			// segments, each starting with a ushort header.
			byte count = 0;
			if (!StreamHelper.Load(stream, out count, bRequareByteOrder))
				return false;
			for (uint i = 0; i < count; ++i)
			{
				ushort optional_header = 0;
				if (!StreamHelper.Load(stream, out optional_header, bRequareByteOrder))
					return false;
				// Only the low three bits of the header choose how many payload bytes to skip. For
				// example, a header of 0x0013 gives type code 3; the upper bits are ignored here.
				ushort opt_type = (ushort)(optional_header & 0x07);
				switch (opt_type)
				{
					case (ushort)OptionalSegmentType.Byte:
						StreamHelper.Skip(stream, 1);
						break;

					case (ushort)OptionalSegmentType.Short:
						StreamHelper.Skip(stream, 2);
						break;

					case (ushort)OptionalSegmentType.Int:
						StreamHelper.Skip(stream, 4);
						break;

					case (ushort)OptionalSegmentType.LongLong:
						StreamHelper.Skip(stream, 8);
						break;

					// A Variant segment carries its own int length. For example, a length of 10
					// means the four length bytes are read and then 10 more bytes are skipped.
					case (ushort)OptionalSegmentType.Variant:
					{
						int pos = 0;
						if (!StreamHelper.Load(stream, out pos, bRequareByteOrder))
							return false;
						StreamHelper.Skip(stream, pos);
					}
					break;

				}
			}
			// No optional segment's content is kept; only the fixed fields end up in the object.
			return true;
		}

		/// <summary>
		/// Mirrors SaveWithoutOptional and expects no count byte. If Load were used on that data
		/// instead, it would take whatever byte follows as the segment count.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.strPlayerId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.strGameId, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.strPlayerPwd, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.dClientVersion, bRequareByteOrder))
				return false;
			int casts_ePlayerType = 0;
			if (!StreamHelper.Load(stream, out casts_ePlayerType, bRequareByteOrder))
				return false;
			this.ePlayerType = (Telsavex.Quatano.Service.Common.Player.Type)casts_ePlayerType;
			if (!StreamHelper.Load(stream, out this.strInnerIp, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out this.strMacAddress, bRequareByteOrder))
				return false;
			return true;
		}

		/// <summary>
		/// SaveJSON always returns true here, so the "{}" fallback is never reached.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection rootCollection = new JsonObjectCollection();

			if (!SaveJSON(rootCollection))
				return "{}";

			return rootCollection.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue("strPlayerId", this.strPlayerId));
			Json_root.Add(new JsonStringValue("strGameId", this.strGameId));
			Json_root.Add(new JsonStringValue("strPlayerPwd", this.strPlayerPwd));
			// The version goes out as a JSON number, and the player type as its int value rather
			// than its name.
			Json_root.Add(new JsonNumericValue("dClientVersion", this.dClientVersion));
			Json_root.Add(new JsonNumericValue("ePlayerType", (int)ePlayerType));
			Json_root.Add(new JsonStringValue("strInnerIp", this.strInnerIp));
			Json_root.Add(new JsonStringValue("strMacAddress", this.strMacAddress));
			return true;
		}

		/// <summary>
		/// msgid_ and msgname_ are static, so all instances share them through GetMessageId and
		/// GetMessageName. They are public and not readonly, so assigning either one changes it for
		/// every instance.
		/// </summary>
		public static uint msgid_ = (uint)0xC7B38852;
		public static string msgname_ = "Service::Lobby::Login_Req";
		public string strPlayerId;
		public string strGameId;
		public string strPlayerPwd;
		public double dClientVersion;
		public Telsavex.Quatano.Service.Common.Player.Type ePlayerType;
		public string strInnerIp;
		public string strMacAddress;
	}

	/// <summary>
	/// Notification carrying a single 64-bit time value and nothing else on the wire apart from the
	/// optional-segment count.
	/// </summary>
	public class ServerTime_Noti : IDarMsg
	{
		public ServerTime_Noti() { Init(); }

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		public void Init()
		{
			tTime = (long)0;
		}
		public void Clear()
		{
			tTime = (long)0;
		}

		public IDarMsg NewInstance() { return new ServerTime_Noti(); }

		/// <summary>
		/// 8 bytes for tTime plus 1 count byte, for a fixed 9 bytes; SaveWithoutOptional writes 8.
		/// </summary>
		public int GetLength()
		{
			int __length__ = 0;

			__length__ += 8; // Length of tTime
			__length__ += 1; // Optional info flag

			return __length__;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.tTime);

			byte count = 0;
			StreamHelper.Save(stream, count);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.tTime);
			return true;
		}

		/// <summary>
		/// Same optional-segment handling as Login_Req.Load, preceded by only the one long field.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out tTime, bRequareByteOrder))
				return false;
			byte count = 0;
			if (!StreamHelper.Load(stream, out count, bRequareByteOrder))
				return false;
			for (uint i = 0; i < count; ++i)
			{
				ushort optional_header = 0;
				if (!StreamHelper.Load(stream, out optional_header, bRequareByteOrder))
					return false;
				ushort opt_type = (ushort)(optional_header & 0x07);
				switch (opt_type)
				{
					case (ushort)OptionalSegmentType.Byte:
						StreamHelper.Skip(stream, 1);
						break;

					case (ushort)OptionalSegmentType.Short:
						StreamHelper.Skip(stream, 2);
						break;

					case (ushort)OptionalSegmentType.Int:
						StreamHelper.Skip(stream, 4);
						break;

					case (ushort)OptionalSegmentType.LongLong:
						StreamHelper.Skip(stream, 8);
						break;

					case (ushort)OptionalSegmentType.Variant:
					{
						int pos = 0;
						if (!StreamHelper.Load(stream, out pos, bRequareByteOrder))
							return false;
						StreamHelper.Skip(stream, pos);
					}
					break;

				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.tTime, bRequareByteOrder))
				return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection rootCollection = new JsonObjectCollection();

			if (!SaveJSON(rootCollection))
				return "{}";
                      
			return rootCollection.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// tTime goes into JSON as a string of decimal digits, not a number, so readers see it
			// quoted.
			Json_root.Add(new JsonStringValue("tTime", this.tTime.ToString()));
			return true;
		}

		public static uint msgid_ = (uint)0x43E46541;
		public static string msgname_ = "Service::Lobby::ServerTime_Noti";
		public long tTime;
	}
}
