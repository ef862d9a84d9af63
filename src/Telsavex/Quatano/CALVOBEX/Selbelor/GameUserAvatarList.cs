/*
 * Moves a list of GameUserAvatar messages between a binary stream and JSON. The wire form is a
 * count, then each element's own encoding, then a one-byte count of trailing unknown elements.
 * Load reads that trailer and skips each unknown element by the type in its tag, while the
 * WithoutOptional pair neither writes nor reads the trailer, so each pair only reads what its
 * partner wrote. GetLength follows Save's layout. Load appends to gameUserAvatars without clearing
 * it, so loading into a used instance keeps its earlier entries.
 */
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	public class GameUserAvatarList : IDarMsg
	{

		/// <summary>
		/// Save and SaveWithoutOptional take the length prefix from this list's Count.
		/// </summary>
		public System.Collections.Generic.List<GameUserAvatar> gameUserAvatars = new System.Collections.Generic.List<GameUserAvatar>();


		public static uint msgid_ = 52789277;
		public static string msgname_ = "CALVOBEX::Selbelor::GameUserAvatarList";


		public GameUserAvatarList()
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
			gameUserAvatars.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GameUserAvatarList();
		}

		/// <summary>
		/// Sums the 4-byte count, every element's length and the trailer byte; two avatars of 10
		/// bytes each give 4 + 20 + 1 = 25, one byte more than SaveWithoutOptional writes.
		/// </summary>
		public int GetLength()
		{
			int bytes = 0;

			// Size of integer.
			bytes += 4;
			// gameUserAvatars is CALVOBEX::Selbelor::GameUserAvatar type message.
			for (int cnt = 0; cnt < gameUserAvatars.Count; cnt++)
			{
				bytes += gameUserAvatars[cnt].GetLength();
			}
			// The one-byte unknown-element count that Save writes and SaveWithoutOptional leaves
			// out.
			bytes += 1;

			return bytes;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			// gameUserAvatars is CALVOBEX::Selbelor::GameUserAvatar type message.
			int gameUserAvatars_size = gameUserAvatars.Count;
			// The count goes first so that Load knows how many elements to read back.
			StreamHelper.Save(stream, gameUserAvatars_size);
			for (int cnt = 0; cnt < gameUserAvatars_size; cnt++)
			{
				// A failing element stops the write at once, leaving a partly written stream
				// behind.
				if (!gameUserAvatars[cnt].Save(stream))
				{
					return false;
				}
			}
			// Add unknown element length.
			byte _unknownElementsCount = 0;
			// The count is written as zero, so Save emits no unknown elements.
			StreamHelper.Save(stream, _unknownElementsCount);
			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// gameUserAvatars is CALVOBEX::Selbelor::GameUserAvatar type message.
			int gameUserAvatars_size = gameUserAvatars.Count;
			StreamHelper.Save(stream, gameUserAvatars_size);
			for (int cnt = 0; cnt < gameUserAvatars_size; cnt++)
			{
				if (!gameUserAvatars[cnt].Save(stream))
				{
					return false;
				}
			}
			return true;
		}

		public bool Load(System.IO.BinaryReader stream,bool bRequareByteOrder)
		{
			// gameUserAvatars is CALVOBEX::Selbelor::GameUserAvatar type message.
			int gameUserAvatars_size = 0;
			// A count of zero or less runs the loop no times and adds no elements.
			if (!StreamHelper.Load(stream, out gameUserAvatars_size, bRequareByteOrder))
			{
				return false;
			}
			for (int cnt = 0; cnt < gameUserAvatars_size; cnt++)
			{
				// A new element is made on each pass, so every list entry is a separate object.
				GameUserAvatar gameUserAvatarsElement = new GameUserAvatar();
				if (!gameUserAvatarsElement.Load(stream,bRequareByteOrder))
				{
					return false;
				}
				gameUserAvatars.Add(gameUserAvatarsElement);
			}
			// Read unknown element length.
			byte _unknownElementsCount = 0;
			if (!StreamHelper.Load(stream, out _unknownElementsCount, bRequareByteOrder))
			{
				return false;
			}
			for (uint unknownElementIndex = 0; unknownElementIndex < _unknownElementsCount; unknownElementIndex++)
			{
				// Read tag
				ushort _tag = 0;
				// The low three bits of the tag, tag & 7, set how much to skip; for example, tag
				// 0x0013 gives type 3, which skips 8 bytes.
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
					// Types 5 to 7 match no branch, and no bytes are skipped for them.
					StreamHelper.Skip(stream, 8);
				}
				else
				// ElementType.SpecifiedAtTheHeadOfData == 4
				if (_type == 4)
				{
					// Read unknown data length
					int _unknownDataLength = 0;
					// For type 4, a length read from the stream gives how many bytes follow and
					// are skipped.
					if (!StreamHelper.Load(stream, out _unknownDataLength, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, _unknownDataLength);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// gameUserAvatars is CALVOBEX::Selbelor::GameUserAvatar type message.
			int gameUserAvatars_size = 0;
			if (!StreamHelper.Load(stream, out gameUserAvatars_size, bRequareByteOrder))
			{
				return false;
			}
			for (int cnt = 0; cnt < gameUserAvatars_size; cnt++)
			{
				GameUserAvatar gameUserAvatarsElement = new GameUserAvatar();
				if (!gameUserAvatarsElement.Load(stream,bRequareByteOrder))
				{
					return false;
				}
				gameUserAvatars.Add(gameUserAvatarsElement);
			}
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection jsonObjects = new JsonObjectCollection();
			// If any element fails to build its JSON, the result is "{}" and not a partial object.
			if (!SaveJSON(jsonObjects))
			{
				return "{}";
			}
			return jsonObjects.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// Avatar information.
			JsonArrayCollection Json_gameUserAvatars = new JsonArrayCollection("gameUserAvatars");
			// Each element becomes one JSON object in the "gameUserAvatars" array, so an empty
			// list yields an empty array.
			for (int cnt = 0; cnt < gameUserAvatars.Count; cnt++)
			{
				JsonObjectCollection Json_gameUserAvatarsElement = new JsonObjectCollection();
				if (!gameUserAvatars[cnt].SaveJSON(Json_gameUserAvatarsElement))
				{
					return false;
				}
				Json_gameUserAvatars.Add(Json_gameUserAvatarsElement);
			}
			Json_root.Add(Json_gameUserAvatars);
			return true;
		}

	}
}
