using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	public class GameUserAvatarEx : IDarMsg
	{

		public UserKeyEx userKeyEx = new UserKeyEx();
		public GameUserAvatar gameUserAvatar = new GameUserAvatar();


		/// <summary>
		/// Message id and name are static and shared by every instance. Peers use them to identify
		/// the message, so they must match the other side.
		/// </summary>
		public static uint msgid_ = 1775742886;
		public static string msgname_ = "CALVOBEX::Selbelor::GameUserAvatarEx";


		public GameUserAvatarEx()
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
			
		}

		public void Clear()
		{
			userKeyEx.Clear();
			gameUserAvatar.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GameUserAvatarEx();
		}

		public int GetLength()
		{
			int bytes = 0;

			// userKeyEx is CALVOBEX::Selbelor::UserKeyEx type message.
			bytes += userKeyEx.GetLength();
			// gameUserAvatar is CALVOBEX::Selbelor::GameUserAvatar type message.
			bytes += gameUserAvatar.GetLength();
			// The single trailing byte is the unknown-element count that Save writes as zero. If
			// Save ever writes extra tagged elements, this length has to grow with them.
			bytes += 1;

			return bytes;
		}

		/// <summary>
		/// Field order is the wire order: user key, then avatar, then one count byte. Load reads in
		/// exactly this order, so reordering here breaks every reader.
		/// </summary>
		public bool Save(System.IO.BinaryWriter stream)
		{
			// userKeyEx is CALVOBEX::Selbelor::UserKeyEx type message.
			if (!userKeyEx.Save(stream))
			{
				// A failed nested save returns at once, leaving a partial write on the stream. The
				// caller should discard it.
				return false;
			}
			// gameUserAvatar is CALVOBEX::Selbelor::GameUserAvatar type message.
			if (!gameUserAvatar.Save(stream))
			{
				return false;
			}
			// Add unknown element length.
			byte _unknownElementsCount = 0;
			StreamHelper.Save(stream, _unknownElementsCount);
			return true;
		}

		/// <summary>
		/// Writes the same fields as Save but without the trailing count byte. The output is one
		/// byte shorter than GetLength, and only LoadWithoutOptional can read it back.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// userKeyEx is CALVOBEX::Selbelor::UserKeyEx type message.
			if (!userKeyEx.Save(stream))
			{
				return false;
			}
			// gameUserAvatar is CALVOBEX::Selbelor::GameUserAvatar type message.
			if (!gameUserAvatar.Save(stream))
			{
				return false;
			}
			return true;
		}

		public bool Load(System.IO.BinaryReader stream,bool bRequareByteOrder)
		{
			// userKeyEx is CALVOBEX::Selbelor::UserKeyEx type message.
			if (!userKeyEx.Load(stream,bRequareByteOrder))
			{
				return false;
			}
			// gameUserAvatar is CALVOBEX::Selbelor::GameUserAvatar type message.
			if (!gameUserAvatar.Load(stream,bRequareByteOrder))
			{
				return false;
			}
			// Read unknown element length.
			byte _unknownElementsCount = 0;
			// A reader built for this layout still accepts data from a newer writer. Extra
			// elements follow this count, and each one is skipped using the type held in the low
			// three bits of its tag.
			if (!StreamHelper.Load(stream, out _unknownElementsCount, bRequareByteOrder))
			{
				return false;
			}
			// The count is a byte, so at most 255 unknown elements are skipped per message.
			for (uint unknownElementIndex = 0; unknownElementIndex < _unknownElementsCount; unknownElementIndex++)
			{
				// Read tag
				ushort _tag = 0;
				if (!StreamHelper.Load(stream, out _tag, bRequareByteOrder))
				{
					return false;
				}
				// PURPOSE Ignore unknown element
				// note : "and" is logical and operation.
				//        "not" is logical not operation.
				//        "or" is logical or operation.
				//        "&" is binary and operation.
				//        "|" is binary or operation.
				//        "^" is binary exclusive or operation.
				//        "~" is binary comp operation.
				//        "<<" is left shift operation.
				//        ">>" is logical right shift operation.
				//        ">>>" is arithmetic right shift operation.
				ushort _type = (ushort) (_tag & 7);
				// ElementType.Void == 0
				if (_type == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else
				// ElementType.Short == 1
				if (_type == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else
				// ElementType.Number == 2
				if (_type == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else
				// ElementType.LargeNumber == 3
				if (_type == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else
				// ElementType.SpecifiedAtTheHeadOfData == 4
				if (_type == 4)
				{
					// Read unknown data length
					int _unknownDataLength = 0;
					// For type 4, the element carries its own 4-byte length before its data. That
					// length is read, then that many bytes are skipped.
					if (!StreamHelper.Load(stream, out _unknownDataLength, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, _unknownDataLength);
				}
			}
			return true;
		}

		/// <summary>
		/// Counterpart of SaveWithoutOptional. Nothing is consumed after the avatar, so it must not
		/// be used on data written by Save.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// userKeyEx is CALVOBEX::Selbelor::UserKeyEx type message.
			if (!userKeyEx.Load(stream,bRequareByteOrder))
			{
				return false;
			}
			// gameUserAvatar is CALVOBEX::Selbelor::GameUserAvatar type message.
			if (!gameUserAvatar.Load(stream,bRequareByteOrder))
			{
				return false;
			}
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection jsonObjects = new JsonObjectCollection();
			if (!SaveJSON(jsonObjects))
			{
				return "{}";
			}
			return jsonObjects.ToString();
		}

		/// <summary>
		/// Returns false as soon as a nested object fails. Json_root may then already hold the user
		/// key entry.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonObjectCollection Json_userKeyEx = new JsonObjectCollection("userKeyEx");
			if (!userKeyEx.SaveJSON(Json_userKeyEx))
			{
				return false;
			}
			Json_root.Add(Json_userKeyEx);
			JsonObjectCollection Json_gameUserAvatar = new JsonObjectCollection("gameUserAvatar");
			if (!gameUserAvatar.SaveJSON(Json_gameUserAvatar))
			{
				return false;
			}
			Json_root.Add(Json_gameUserAvatar);
			return true;
		}

	}
}
