/*
 * Defines the request and response for fetching an avatar's held items; each can write itself to a
 * binary stream, read itself back and render itself as JSON. Save writes the fields in declaration
 * order, then a one-byte option count of zero. Load must read in that same order, then reads past
 * and discards any option entries it finds. The ...WithoutOptional variants write or read the
 * fields only, with no count byte and no option walk. The nested UserKey, GameIdInfo and
 * AvatarInventory objects serialize themselves, and a false from any of them ends the whole call.
 */
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	/// <summary>
	/// Request carrying a sequence value, a user key and game ID info. GetMessageId and
	/// GetMessageName return the static id and name, so a caller can identify the message through
	/// IDarMsg alone.
	/// </summary>
	public class GetAvatarInventory_Req : IDarMsg
	{
		public static uint msgid_ = 4194571662;
		public static string msgname_ = "CALVOBEX::Selbelor::GetAvatarInventory_Req";

		public uint seqKey; // ｼｰｹﾝｽﾍﾟｲﾝ
		public UserKey userKey = new UserKey(); // ﾕｰｻﾞーを示すｷー
		public GameIdInfo gameIdInfo = new GameIdInfo(); // ｹﾞｰﾑｵｰﾙID情報


		public GetAvatarInventory_Req()
		{
			// Only seqKey needs resetting here, because the nested objects are already fresh from
			// their field initializers.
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
		/// Init resets the scalar only, while Clear also empties the nested objects, so Clear is
		/// the one to use when reusing an instance.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			gameIdInfo.Clear();
		}

		/// <summary>
		/// Returns a fresh, empty request through the constructor, so code holding only an IDarMsg
		/// can create another message of the same type.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new GetAvatarInventory_Req();
		}


		/// <summary>
		/// Gives the size in bytes of what Save writes: 4 for seqKey, plus the nested lengths, plus
		/// 1 for the option count byte. SaveWithoutOptional writes one byte fewer than this.
		/// </summary>
		public int GetLength()
		{

			int size = 0;
			size += 4; // seqKey
			size += userKey.GetLength(); // userKey
			size += gameIdInfo.GetLength(); // gameIdInfo

			size += 1;

			return size;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			// The fields are written in the same order that Load reads them; reordering either
			// side misaligns every later field.
			StreamHelper.Save(stream, seqKey);

			if (userKey.Save(stream) == false)
			{
				return false;
			}

			if (gameIdInfo.Save(stream) == false)
			{
				return false;
			}


			// The count is always zero, so Save writes no option entries, only this count byte.
			byte cnt = 0; // ｵﾌﾟｼｮﾝ数
			StreamHelper.Save(stream, cnt);

			// ｵﾌﾟｼｮﾝﾊﾟﾗﾒｰﾀ構造...2byte x cnt
			// [15-3]:ﾊﾟﾗﾒｰﾀID [2-0]:ﾃﾞｰﾀTYPE(0..1byte,1..2byte,2..4byte,3..8byte,4..n byteﾃﾞｰﾀ)

			return true;
		}

		/// <summary>
		/// Writes the same bytes as Save minus the trailing option count, so its output must be
		/// read back with LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);

			if (userKey.Save(stream) == false)
			{
				return false;
			}

			if (gameIdInfo.Save(stream) == false)
			{
				return false;
			}


			return true;
		}

		/// <summary>
		/// Reads the fields in Save's order and passes bRequareByteOrder to every read. It returns
		/// false at the first failed read, and any fields read before that keep their new values.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}

			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (gameIdInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			byte cnt = 0;
			if (StreamHelper.Load(stream, out cnt, bRequareByteOrder) == false)
			{
				return false;
			}

			// optional処理
			for (uint i = 0; i < cnt; i++)
			{
				// Each option starts with a 2-byte header. Its low 3 bits select the payload size;
				// the higher bits are ignored and the payload is skipped, so options are read past
				// but never kept.
				ushort uParam = 0;
				if (StreamHelper.Load(stream, out uParam, bRequareByteOrder) == false)
				{
					return false;
				}


				// Example: a header of 0x0013 gives 0x13 & 7 = 3, so 8 bytes are skipped. Tags 5
				// to 7 match no branch and skip nothing.
				ushort uTag = (ushort)(uParam & 7);
				if (uTag == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (uTag == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (uTag == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (uTag == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (uTag == 4)
				{
					// Tag 4 payloads are length-prefixed: a 4-byte int is read first, then that
					// many bytes are skipped.
					int len = 0;
					if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, len);
				}
			}

			return true;
		}

		/// <summary>
		/// Counterpart of SaveWithoutOptional: it stops after gameIdInfo and reads no option count,
		/// so using it on Save output leaves the count byte unread in the stream.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}

			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (gameIdInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}


			return true;
		}

		/// <summary>
		/// Renders the message as JSON text. If any nested SaveJSON fails, the partly filled root
		/// is dropped and "{}" is returned instead.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection root = new JsonObjectCollection();
			if (SaveJSON(root) == false)
			{
				return "{}";
			}
			return root.ToString();
		}

		/// <summary>
		/// Adds seqKey as a number and each nested object as a named child collection. It returns
		/// early on failure, so Json_root may already hold the entries added before that point.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonNumericValue item_seqKey = new JsonNumericValue("seqKey", seqKey);
			Json_root.Add(item_seqKey);


			JsonObjectCollection node_userKey = new JsonObjectCollection("userKey");
			if (userKey.SaveJSON(node_userKey) == false)
			{
				return false;
			}
			Json_root.Add(node_userKey);

			JsonObjectCollection node_gameIdInfo = new JsonObjectCollection("gameIdInfo");
			if (gameIdInfo.SaveJSON(node_gameIdInfo) == false)
			{
				return false;
			}
			Json_root.Add(node_gameIdInfo);



			return true;
		}
	};

	/// <summary>
	/// Response that echoes seqKey, userKey and gameIdInfo, adds an error code and carries the
	/// AvatarInventory. In its binary layout, errorcode comes directly after seqKey.
	/// </summary>
	public class GetAvatarInventory_Res : IDarMsg
	{
		public static uint msgid_ = 3585357206;
		public static string msgname_ = "CALVOBEX::Selbelor::GetAvatarInventory_Res";

		public uint seqKey; // ｼｰｹﾝｽﾍﾟｲﾝ
		public uint errorcode; // 処理不可能時に返すｴﾗｰｺｰﾄﾞ
		public UserKey userKey = new UserKey(); // ﾕｰｻﾞーを示すｷー
		public GameIdInfo gameIdInfo = new GameIdInfo(); // ｹﾞｰﾑｵｰﾙID情報
		public AvatarInventory avatarInventory = new AvatarInventory(); // 所持ｱｲﾃﾑ情報


		public GetAvatarInventory_Res()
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
		/// Init clears only the two numbers, while Clear also empties userKey, gameIdInfo and
		/// avatarInventory.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			gameIdInfo.Clear();
			avatarInventory.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetAvatarInventory_Res();
		}


		/// <summary>
		/// Example: with nested lengths U, G and A, the total is 4 + 4 + U + G + A + 1, where the
		/// last byte is the option count.
		/// </summary>
		public int GetLength()
		{

			int size = 0;
			size += 4; // seqKey
			size += 4; // errorcode
			size += userKey.GetLength(); // userKey
			size += gameIdInfo.GetLength(); // gameIdInfo
			size += avatarInventory.GetLength(); // avatarInventory

			size += 1;

			return size;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);

			StreamHelper.Save(stream, errorcode);

			if (userKey.Save(stream) == false)
			{
				return false;
			}

			if (gameIdInfo.Save(stream) == false)
			{
				return false;
			}

			if (avatarInventory.Save(stream) == false)
			{
				return false;
			}


			byte cnt = 0; // ｵﾌﾟｼｮﾝ数
			StreamHelper.Save(stream, cnt);

			// ｵﾌﾟｼｮﾝﾊﾟﾗﾒｰﾀ構造...2byte x cnt
			// [15-3]:ﾊﾟﾗﾒｰﾀID [2-0]:ﾃﾞｰﾀTYPE(0..1byte,1..2byte,2..4byte,3..8byte,4..n byteﾃﾞｰﾀ)

			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);

			StreamHelper.Save(stream, errorcode);

			if (userKey.Save(stream) == false)
			{
				return false;
			}

			if (gameIdInfo.Save(stream) == false)
			{
				return false;
			}

			if (avatarInventory.Save(stream) == false)
			{
				return false;
			}


			return true;
		}

		/// <summary>
		/// Reads the same sequence that Save writes, with errorcode second, then skips options the
		/// same way the request's Load does.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false)
			{
				return false;
			}

			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (gameIdInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (avatarInventory.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			byte cnt = 0;
			if (StreamHelper.Load(stream, out cnt, bRequareByteOrder) == false)
			{
				return false;
			}

			// optional処理
			for (uint i = 0; i < cnt; i++)
			{
				ushort uParam = 0;
				if (StreamHelper.Load(stream, out uParam, bRequareByteOrder) == false)
				{
					return false;
				}


				ushort uTag = (ushort)(uParam & 7);
				if (uTag == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (uTag == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (uTag == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (uTag == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (uTag == 4)
				{
					int len = 0;
					if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, len);
				}
			}

			return true;
		}

		/// <summary>
		/// Reads the fields only, with no option count, so it pairs with SaveWithoutOptional
		/// output.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false)
			{
				return false;
			}

			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (gameIdInfo.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (avatarInventory.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}


			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection root = new JsonObjectCollection();
			if (SaveJSON(root) == false)
			{
				return "{}";
			}
			return root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonNumericValue item_seqKey = new JsonNumericValue("seqKey", seqKey);
			Json_root.Add(item_seqKey);

			JsonNumericValue item_errorcode = new JsonNumericValue("errorcode", errorcode);
			Json_root.Add(item_errorcode);


			JsonObjectCollection node_userKey = new JsonObjectCollection("userKey");
			if (userKey.SaveJSON(node_userKey) == false)
			{
				return false;
			}
			Json_root.Add(node_userKey);

			JsonObjectCollection node_gameIdInfo = new JsonObjectCollection("gameIdInfo");
			if (gameIdInfo.SaveJSON(node_gameIdInfo) == false)
			{
				return false;
			}
			Json_root.Add(node_gameIdInfo);

			JsonObjectCollection node_avatarInventory = new JsonObjectCollection("avatarInventory");
			if (avatarInventory.SaveJSON(node_avatarInventory) == false)
			{
				return false;
			}
			Json_root.Add(node_avatarInventory);



			return true;
		}
	};
}
