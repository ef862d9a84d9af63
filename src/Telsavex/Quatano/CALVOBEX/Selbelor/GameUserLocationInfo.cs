using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	public class GameUserLocationInfo : IDarMsg
	{

		public string suid;
		public string gameServerIP;
		public int roomId;

		public GameIdInfo gameIdInfo = new GameIdInfo();


		public static uint msgid_ = 838000749;
		public static string msgname_ = "CALVOBEX::Selbelor::GameUserLocationInfo";


		public GameUserLocationInfo()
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
		/// The strings start empty rather than null, so GetLength and Save can encode them straight
		/// away. Clear restores the same state and also resets gameIdInfo.
		/// </summary>
		public void Init()
		{
			suid = string.Empty;
			gameServerIP = string.Empty;
			roomId = 0;
		}

		public void Clear()
		{
			suid = string.Empty;
			gameIdInfo.Clear();
			gameServerIP = string.Empty;
			roomId = 0;
		}

		public IDarMsg NewInstance()
		{
			return new GameUserLocationInfo();
		}

		public int GetLength()
		{
			int bytes = 0;

			// Size of integer.
			bytes += 4;
			// suid is string type variable.
			bytes += StreamHelper.defaultEncoder_.GetByteCount(suid);
			// gameIdInfo is CALVOBEX::Selbelor::GameIdInfo type message.
			bytes += gameIdInfo.GetLength();
			// Size of integer.
			bytes += 4;
			// gameServerIP is string type variable.
			bytes += StreamHelper.defaultEncoder_.GetByteCount(gameServerIP);
			// Size of integer.
			bytes += 4;
			// The last 4 bytes are roomId, and the final byte is the unknown-element count written
			// by Save.
			bytes += 1;

			return bytes;
		}

		/// <summary>
		/// Wire order is suid, gameIdInfo, gameServerIP, roomId, then the count byte. Load and
		/// LoadWithoutOptional depend on this exact order.
		/// </summary>
		public bool Save(System.IO.BinaryWriter stream)
		{
			// suid is string type variable.
			StreamHelper.Save(stream, suid);
			// gameIdInfo is CALVOBEX::Selbelor::GameIdInfo type message.
			if (!gameIdInfo.Save(stream))
			{
				return false;
			}
			// gameServerIP is string type variable.
			StreamHelper.Save(stream, gameServerIP);
			// roomId is integer type variable.
			StreamHelper.Save(stream, roomId);
			// Add unknown element length.
			byte _unknownElementsCount = 0;
			StreamHelper.Save(stream, _unknownElementsCount);
			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			// suid is string type variable.
			StreamHelper.Save(stream, suid);
			// gameIdInfo is CALVOBEX::Selbelor::GameIdInfo type message.
			if (!gameIdInfo.Save(stream))
			{
				return false;
			}
			// gameServerIP is string type variable.
			StreamHelper.Save(stream, gameServerIP);
			// roomId is integer type variable.
			StreamHelper.Save(stream, roomId);
			return true;
		}

		public bool Load(System.IO.BinaryReader stream,bool bRequareByteOrder)
		{
			// suid is string type variable.
			if (!StreamHelper.Load(stream, out suid, bRequareByteOrder))
			{
				return false;
			}
			// gameIdInfo is CALVOBEX::Selbelor::GameIdInfo type message.
			if (!gameIdInfo.Load(stream,bRequareByteOrder))
			{
				return false;
			}
			// gameServerIP is string type variable.
			if (!StreamHelper.Load(stream, out gameServerIP, bRequareByteOrder))
			{
				return false;
			}
			// roomId is integer type variable.
			if (!StreamHelper.Load(stream, out roomId, bRequareByteOrder))
			{
				return false;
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
				// The unknown-element skipping runs only after roomId has been read, so fields
				// added after roomId by a newer writer are skipped rather than misread.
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
					if (!StreamHelper.Load(stream, out _unknownDataLength, bRequareByteOrder))
					{
						return false;
					}
					// The number of bytes skipped comes from the data itself, so a wrong length
					// puts every later read out of step.
					StreamHelper.Skip(stream, _unknownDataLength);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// suid is string type variable.
			if (!StreamHelper.Load(stream, out suid, bRequareByteOrder))
			{
				return false;
			}
			// gameIdInfo is CALVOBEX::Selbelor::GameIdInfo type message.
			if (!gameIdInfo.Load(stream,bRequareByteOrder))
			{
				return false;
			}
			// gameServerIP is string type variable.
			if (!StreamHelper.Load(stream, out gameServerIP, bRequareByteOrder))
			{
				return false;
			}
			// roomId is integer type variable.
			if (!StreamHelper.Load(stream, out roomId, bRequareByteOrder))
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
		/// In JSON, roomId is written as a number and both strings as plain values, while
		/// gameIdInfo is nested under its own key.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonStringValue Json_suid = new JsonStringValue("suid",suid);
			Json_root.Add(Json_suid);
			JsonObjectCollection Json_gameIdInfo = new JsonObjectCollection("gameIdInfo");
			if (!gameIdInfo.SaveJSON(Json_gameIdInfo))
			{
				return false;
			}
			Json_root.Add(Json_gameIdInfo);
			JsonStringValue Json_gameServerIP = new JsonStringValue("gameServerIP",gameServerIP);
			Json_root.Add(Json_gameServerIP);
			JsonNumericValue Json_roomId = new JsonNumericValue("roomId",roomId);
			Json_root.Add(Json_roomId);
			return true;
		}

	}
}
