/*
 * Serializes two poker room messages to and from a binary stream through StreamHelper: room-wide
 * state, and per-player money at game start. Each class implements IDarMsg with a shared static id
 * and name. Save writes the fields in declaration order and then a one-byte count of extension
 * fields. Load reads back in the same order and skips any extension fields by their 3-bit type
 * tag. The WithoutOptional pair leaves out that count byte, so data must be read back with the
 * variant that wrote it, while ToString renders the fields through SaveJSON for debugging.
 */
using System;
using System.Net.Json;
using System.IO;
using Debug = System.Diagnostics.Debug;

namespace Telsavex.Quatano.Poker.Room
{
		/// <summary>
		/// Holds the boss seat, game mode and the 64-bit pot and seed amounts for a room.
		/// </summary>
		public class _RoomInfo : IDarMsg
		{
			public uint nBossSeatId;
			public int nGameMode;
			public long llTotalPotMoney;
			public long llSeedMoney;

			public _RoomInfo ()
			{
				Init();
			}

			public uint GetMessageId ()
			{
				return msgid_;
			}

			public string GetMessageName ()
			{
				return msgname_;
			}

			public void Init ()
			{
				nBossSeatId = 0;
				nGameMode = 0;
				llTotalPotMoney = 0;
				llSeedMoney = 0;
			}

			/// <summary>
			/// Resets the same four fields as Init, so a cleared instance matches a newly
			/// constructed one.
			/// </summary>
			public void Clear ()
			{
				nBossSeatId = 0;
				nGameMode = 0;
				llTotalPotMoney = 0;
				llSeedMoney = 0;
			}

			public IDarMsg NewInstance ()
			{
				// Lets code that holds only an IDarMsg create an empty message of the same type
				// before loading into it.
				return new _RoomInfo ();
			}

			public int GetLength ()
			{
				// Sums the size of the Save layout, 4 + 4 + 8 + 8 for the fields plus 1 for the
				// extension count byte, giving 25. This differs from the 24 bytes
				// SaveWithoutOptional writes.
				int retval = 0;
				retval += 4;
				// nBossSeatId
				retval += 4;
				// nGameMode
				retval += 8;
				// llTotalPotMoney
				retval += 8;
				// llSeedMoney
				retval += 1;
				return retval;
			}

			public bool Save (System.IO.BinaryWriter stream)
			{
				StreamHelper.Save (stream, nBossSeatId);
				StreamHelper.Save (stream, nGameMode);
				StreamHelper.Save (stream, llTotalPotMoney);
				StreamHelper.Save (stream, llSeedMoney);
				// The count is always zero, so no extension fields are written, but the byte must
				// be present because Load reads it unconditionally.
				byte new_field_cnt = 0;
				StreamHelper.Save (stream, new_field_cnt);
				return true;
			}

			public bool SaveWithoutOptional (System.IO.BinaryWriter stream)
			{
				// Writes no count byte, so Load would take whatever byte follows as the extension
				// count; read this data with LoadWithoutOptional.
				StreamHelper.Save (stream, nBossSeatId);
				StreamHelper.Save (stream, nGameMode);
				StreamHelper.Save (stream, llTotalPotMoney);
				StreamHelper.Save (stream, llSeedMoney);
				return true;
			}

			public bool Load (System.IO.BinaryReader stream, bool bRequareByteOrder)
			{
				// Reads the fields in the order Save wrote them. On the first failed read it
				// returns false, so fields read earlier stay filled and later ones keep their old
				// values.
				if (!(StreamHelper.Load (stream, out nBossSeatId, bRequareByteOrder))) {
					return false;
				}
				if (!(StreamHelper.Load (stream, out nGameMode, bRequareByteOrder))) {
					return false;
				}
				if (!(StreamHelper.Load (stream, out llTotalPotMoney, bRequareByteOrder))) {
					return false;
				}
				if (!(StreamHelper.Load (stream, out llSeedMoney, bRequareByteOrder))) {
					return false;
				}
				byte new_field_cnt = 0;
				if (!(StreamHelper.Load (stream, out new_field_cnt, bRequareByteOrder))) {
					return false;
				}
				// Each extension field starts with a UInt16 header whose low three bits give the
				// payload to skip: type 0 skips 1 byte, 1 skips 2, 2 skips 4, 3 skips 8, and 4
				// reads an Int32 length and skips that many bytes. For example, header 0x000B
				// gives 0x0B & 7 = 3, so 8 bytes are skipped. Types 5 to 7 skip no payload.
				for (uint i = 0; i < new_field_cnt; i++) {
					UInt16 header;
					if (!(StreamHelper.Load (stream, out header, bRequareByteOrder))) {
						return false;
					}
					UInt16 type = (UInt16)(header & ((1 << 3) - 1));
					if ((type == 0)) {
						StreamHelper.Skip (stream, 1);
					}
					else if ((type == 1)) {
						StreamHelper.Skip (stream, 2);
					}
					else if ((type == 2)) {
						StreamHelper.Skip (stream, 4);
					}
					else if ((type == 3)) {
						StreamHelper.Skip (stream, 8);
					}
					else if ((type == 4)) {
						Int32 data_length;
						if (!(StreamHelper.Load (stream, out data_length, bRequareByteOrder))) {
							return false;
						}
						StreamHelper.Skip (stream, data_length);
					}
				}
				return true;
			}

			public bool LoadWithoutOptional (System.IO.BinaryReader stream, bool bRequareByteOrder)
			{
				if (!(StreamHelper.Load (stream, out nBossSeatId, bRequareByteOrder))) {
					return false;
				}
				if (!(StreamHelper.Load (stream, out nGameMode, bRequareByteOrder))) {
					return false;
				}
				if (!(StreamHelper.Load (stream, out llTotalPotMoney, bRequareByteOrder))) {
					return false;
				}
				if (!(StreamHelper.Load (stream, out llSeedMoney, bRequareByteOrder))) {
					return false;
				}
				return true;
			}

			// debug
			public override string ToString ()
			{
				// Falls back to "{}" when SaveJSON reports failure.
				JsonObjectCollection Json_root = new JsonObjectCollection ();
				if (!(this.SaveJSON (Json_root))) {
					return "{}";
				}
				return Json_root.ToString ();
			}

			// json
			public bool SaveJSON(JsonObjectCollection Json_root) {
				// 32-bit fields go out as JSON numbers, while the 64-bit amounts go out as text,
				// which keeps their exact value for readers that parse JSON numbers as doubles.
				Json_root.Add (new JsonNumericValue("nBossSeatId", nBossSeatId));
				Json_root.Add (new JsonNumericValue("nGameMode", nGameMode));
				Json_root.Add (new JsonStringValue("llTotalPotMoney", llTotalPotMoney.ToString()));
				Json_root.Add (new JsonStringValue("llSeedMoney", llSeedMoney.ToString()));
				return true;
			}

			/// <summary>
			/// This is a mutable static that GetMessageId returns for every instance, so assigning
			/// it changes the id of all _RoomInfo messages.
			/// </summary>
			public static uint msgid_ = 3254512158;
			// 0xC1FBEA1E
			public static string msgname_ = "Poker::Room::_RoomInfo";
		}

		/// <summary>
		/// Holds one player's id, playing money and blind bet at game start.
		/// </summary>
		public class _StartGamePlayerInfo : IDarMsg
		{
			public string strPlayerId;
			public long llPlayingMoney;
			public long llBlindBetMoney;

			public _StartGamePlayerInfo ()
			{
				Init();
			}

			public uint GetMessageId ()
			{
				return msgid_;
			}

			public string GetMessageName ()
			{
				return msgname_;
			}

			public void Init ()
			{
				strPlayerId = string.Empty;
				llPlayingMoney = 0;
				llBlindBetMoney = 0;
			}

			public void Clear ()
			{
				strPlayerId = string.Empty;
				llPlayingMoney = 0;
				llBlindBetMoney = 0;
			}

			public IDarMsg NewInstance ()
			{
				return new _StartGamePlayerInfo ();
			}

			public int GetLength ()
			{
				int retval = 0;
				// Counts 4 bytes plus the encoded length of strPlayerId; for example, a string
				// that encodes to 3 bytes gives 4 + 3 + 8 + 8 + 1 = 24.
				retval += 4;
				// strPlayerId
				retval += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
				retval += 8;
				// llPlayingMoney
				retval += 8;
				// llBlindBetMoney
				retval += 1;
				return retval;
			}

			public bool Save (System.IO.BinaryWriter stream)
			{
				// The string is written first, so the offsets of the two amounts depend on its
				// encoded length.
				StreamHelper.Save (stream, strPlayerId);
				StreamHelper.Save (stream, llPlayingMoney);
				StreamHelper.Save (stream, llBlindBetMoney);
				byte new_field_cnt = 0;
				StreamHelper.Save (stream, new_field_cnt);
				return true;
			}

			public bool SaveWithoutOptional (System.IO.BinaryWriter stream)
			{
				StreamHelper.Save (stream, strPlayerId);
				StreamHelper.Save (stream, llPlayingMoney);
				StreamHelper.Save (stream, llBlindBetMoney);
				return true;
			}

			public bool Load (System.IO.BinaryReader stream, bool bRequareByteOrder)
			{
				if (!(StreamHelper.Load (stream, out strPlayerId, bRequareByteOrder))) {
					return false;
				}
				if (!(StreamHelper.Load (stream, out llPlayingMoney, bRequareByteOrder))) {
					return false;
				}
				if (!(StreamHelper.Load (stream, out llBlindBetMoney, bRequareByteOrder))) {
					return false;
				}
				byte new_field_cnt = 0;
				if (!(StreamHelper.Load (stream, out new_field_cnt, bRequareByteOrder))) {
					return false;
				}
				// Skips extension fields by header type exactly as _RoomInfo.Load does.
				for (uint i = 0; i < new_field_cnt; i++) {
					UInt16 header;
					if (!(StreamHelper.Load (stream, out header, bRequareByteOrder))) {
						return false;
					}
					UInt16 type = (UInt16)(header & ((1 << 3) - 1));
					if ((type == 0)) {
						StreamHelper.Skip (stream, 1);
					}
					else if ((type == 1)) {
						StreamHelper.Skip (stream, 2);
					}
					else if ((type == 2)) {
						StreamHelper.Skip (stream, 4);
					}
					else if ((type == 3)) {
						StreamHelper.Skip (stream, 8);
					}
					else if ((type == 4)) {
						Int32 data_length;
						if (!(StreamHelper.Load (stream, out data_length, bRequareByteOrder))) {
							return false;
						}
						StreamHelper.Skip (stream, data_length);
					}
				}
				return true;
			}

			public bool LoadWithoutOptional (System.IO.BinaryReader stream, bool bRequareByteOrder)
			{
				if (!(StreamHelper.Load (stream, out strPlayerId, bRequareByteOrder))) {
					return false;
				}
				if (!(StreamHelper.Load (stream, out llPlayingMoney, bRequareByteOrder))) {
					return false;
				}
				if (!(StreamHelper.Load (stream, out llBlindBetMoney, bRequareByteOrder))) {
					return false;
				}
				return true;
			}

			// debug
			public override string ToString ()
			{
				JsonObjectCollection Json_root = new JsonObjectCollection ();
				if (!(this.SaveJSON (Json_root))) {
					return "{}";
				}
				return Json_root.ToString ();
			}

			// json
			public bool SaveJSON(JsonObjectCollection Json_root) {
				// Both money amounts are written as strings for the same precision reason as in
				// _RoomInfo.SaveJSON.
				Json_root.Add (new JsonStringValue("strPlayerId", strPlayerId));
				Json_root.Add (new JsonStringValue("llPlayingMoney", llPlayingMoney.ToString()));
				Json_root.Add (new JsonStringValue("llBlindBetMoney", llBlindBetMoney.ToString()));
				return true;
			}

			/// <summary>
			/// This is shared by every instance through GetMessageId and must differ from
			/// _RoomInfo's id for the two messages to be told apart by id.
			/// </summary>
			public static uint msgid_ = 3275657763;
			// 0xC33E9223
			public static string msgname_ = "Poker::Room::_StartGamePlayerInfo";
		}
}
