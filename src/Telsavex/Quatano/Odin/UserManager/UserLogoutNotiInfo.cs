/*
 * Holds a logout notice made of a 64-bit uid, a nested UserId and a first-login flag, and moves it
 * between binary streams and JSON. Fields go out in the fixed order uid, userId, isFirstLogin.
 * Save then adds a trailing zero count of optional packets, which Load reads back and uses to skip
 * extras. The WithoutOptional variants omit that trailing count, so data written by one pair must
 * be read by the same pair.
 */
using System;
using System.IO;
using Telsavex.Quatano;

namespace Telsavex.Quatano.Odin.UserManager
{
	public class UserLogoutNotiInfo : IDarMsg
	{
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		public static uint msgid_ = 3164388273;
		public static string msgname_ = "Odin::UserManager::UserLogoutNotiInfo";

		public UserLogoutNotiInfo()
		{
			Init();
		}

		/// <summary>
		/// Resets only the value fields and leaves userId's contents as they are; Clear also clears
		/// userId.
		/// </summary>
		public void Init()
		{
			this.uid = 0;
			this.isFirstLogin = false;
		}

		public void Clear()
		{
			this.uid = 0;
			this.userId.Clear();
			this.isFirstLogin = false;
		}

		public IDarMsg NewInstance()
		{
			return new UserLogoutNotiInfo();
		}

		/// <summary>
		/// Counts 8 for uid, userId's own length, 1 for the flag and 1 for the optional count. The
		/// total is 10 plus userId's length, which matches Save, not SaveWithoutOptional.
		/// </summary>
		public int GetLength()
		{
			int nLength = 0;
			nLength += 8;
			nLength += this.userId.GetLength();
			nLength += 1;
			nLength += 1;
			return nLength;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.uid);

			if (!userId.Save(stream))
				return false;

			StreamHelper.Save(stream, this.isFirstLogin);
			byte byteOptionalPacketCount = 0;
			StreamHelper.Save(stream, byteOptionalPacketCount);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.uid);

			if (!userId.Save(stream))
				return false;

			StreamHelper.Save(stream, this.isFirstLogin);
			return true;
		}

		/// <summary>
		/// Loads straight into the fields, so a failed read leaves the earlier fields replaced and
		/// the later ones unchanged.
		/// </summary>
		public bool Load(BinaryReader stream
					, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.uid, bRequareByteOrder))
				return false;

			if (!this.userId.Load(stream, bRequareByteOrder))
				return false;

			if (!StreamHelper.Load(stream, out this.isFirstLogin, bRequareByteOrder))
				return false;


			byte byteOptionalPacketCount = 0;
			if (!StreamHelper.Load(stream, out byteOptionalPacketCount, bRequareByteOrder))
				return false;

			for (uint __i = 0; __i < byteOptionalPacketCount; __i++)
			{
				System.UInt16 packetType = 0;
				if (!StreamHelper.Load(stream, out packetType, bRequareByteOrder))
					return false;

				// Masking with 7 keeps the low three bits; a tag of 0x0013 gives 3, which skips a
				// long.
				System.UInt16 type = (System.UInt16)(packetType & 7);
				if (type == 0)
				{
					StreamHelper.Skip(stream, TypeLength.BYTE_LEN);
				}
				else if (type == 1)
				{
					StreamHelper.Skip(stream, TypeLength.SHORT_LEN);
				}
				else if (type == 2)
				{
					StreamHelper.Skip(stream, TypeLength.INT_LEN);
				}
				else if (type == 3)
				{
					StreamHelper.Skip(stream, TypeLength.LONG_LEN);
				}
				else if (type == 4)
				{
					int dataSize = 0;
					if (!StreamHelper.Load(stream, out dataSize, bRequareByteOrder))
						return false;
					StreamHelper.Skip(stream, dataSize);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream
					, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.uid, bRequareByteOrder))
				return false;

			if (!this.userId.Load(stream, bRequareByteOrder))
				return false;

			if (!StreamHelper.Load(stream, out this.isFirstLogin, bRequareByteOrder))
				return false;

			return true;
		}

		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
			if (!this.SaveJSON(Json_root)) return "{}";
			return Json_root.ToString();
		}

		/// <summary>
		/// uid goes out as a string and isFirstLogin as a JSON boolean. If userId fails, uid is
		/// already in Json_root.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(
				new System.Net.Json.JsonStringValue("uid",this.uid.ToString()));

			System.Net.Json.JsonObjectCollection Json_userId = new System.Net.Json.JsonObjectCollection("userId");
			if (!this.userId.SaveJSON(Json_userId)) return false;
			Json_root.Add(Json_userId);

			Json_root.Add(
				new System.Net.Json.JsonBooleanValue("isFirstLogin",this.isFirstLogin));
			return true;
		}

		public System.Int64 uid;
		public UserId userId = new UserId();
		public bool isFirstLogin;
	}
}
