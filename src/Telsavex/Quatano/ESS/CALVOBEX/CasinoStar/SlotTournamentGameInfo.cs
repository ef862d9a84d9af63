/*
 * Wraps a slot tournament GameInfo together with a join flag as one binary message. Save writes
 * the nested GameInfo, then the flag, then a zero option count. Load reads the same sequence and
 * skips any tagged optional fields after it. It fails as soon as the nested GameInfo load fails.
 * This type is also the element that SlotTournamentGameInfoList writes and reads for each list
 * entry.
 */
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.Odin.SlotTournament;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class SlotTournamentGameInfo : IDarMsg
	{
		public static uint msgid_ = 143277280;
		public uint GetMessageId() { return msgid_; }

		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::SlotTournamentGameInfo";
		public string GetMessageName() { return msgname_; }


		public GameInfo gameInfo = new GameInfo();
		public bool isJoinGame;

		public SlotTournamentGameInfo()
		{
			Init();
		}

		/// <summary>
		/// gameInfo comes from its field initializer, so only the flag is reset here. Clear also
		/// clears the nested GameInfo.
		/// </summary>
		public void Init()
		{
			isJoinGame = false;
		}

		public void Clear()
		{
 			gameInfo.Clear();
			isJoinGame = false;
		}

		public IDarMsg NewInstance()
		{
			return new SlotTournamentGameInfo();
 		}

		/// <summary>
		/// Adds the GameInfo length, 1 byte for the bool as it is counted here, and 1 for the
		/// option count. A GameInfo of G bytes gives G + 2.
		/// </summary>
		public int GetLength()
		{
 			int length = 0;
 			length += gameInfo.GetLength();
			length += 1;
			length += 1;
 			return length;
		}

		public bool Save(BinaryWriter stream)
		{
 			if (false == gameInfo.Save(stream)) { return false; }
 			StreamHelper.Save(stream, isJoinGame);
 			// The trailing count byte is included even when there are no options, and list
 			// containers rely on it through Load.
 			byte count = 0;
 			StreamHelper.Save(stream, count);
 			return true;
 		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
 			if (false == gameInfo.Save(stream)) { return false; }
 			StreamHelper.Save(stream, isJoinGame);
 			return true;
 		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
 			if (false == gameInfo.Load(stream, bRequareByteOrder)) { return false; }
 			if (!StreamHelper.Load(stream, out isJoinGame, bRequareByteOrder)) { return false; }
 			byte optioncount = 0;
 			if (!StreamHelper.Load(stream, out optioncount, bRequareByteOrder)) { return false; }
 			// Each optional entry is a 16-bit tag whose low three bits choose a skip of 1, 2, 4 or
 			// 8 bytes, or an int length then that many bytes for type 4.
 			for (uint j=0; j<optioncount; ++j) 
 			{
 				ushort tagAttr = 0;
 				if (!StreamHelper.Load(stream, out tagAttr, bRequareByteOrder)) { return false; }
 				ushort tagType = (ushort)(tagAttr & 0x7);
 				if (tagType == 0) StreamHelper.Skip(stream, 1);
 				else if (tagType == 1) StreamHelper.Skip(stream, 2);
 				else if (tagType == 2) StreamHelper.Skip(stream, 4);
 				else if (tagType == 3) StreamHelper.Skip(stream, 8);
 				else if (tagType == 4) { int length=0; if (!StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false; } StreamHelper.Skip(stream, length); }
 			}
 			return true;
 		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
 			if (false == gameInfo.Load(stream, bRequareByteOrder)) { return false; }
 			if (!StreamHelper.Load(stream, out isJoinGame, bRequareByteOrder)) { return false; }
 			return true;
 		}

		public override string ToString()
		{
 			JsonObjectCollection jsonRoot = new JsonObjectCollection();

			if(false == SaveJSON(jsonRoot))
				return "{}";

			return jsonRoot.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonObjectCollection Json_gameInfo = new JsonObjectCollection("gameInfo");
			if (false == gameInfo.SaveJSON(Json_gameInfo))
				return false;
			Json_root.Add(Json_gameInfo);
			// Written as a JSON boolean rather than a number, unlike the byte count used on the
			// wire.
			Json_root.Add(new JsonBooleanValue("isJoinGame", isJoinGame));
			return true;
		}

	}
}
