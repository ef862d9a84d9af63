/*
 * Holds one player's betting state for a blackjack room as a message that can be written to a
 * binary stream, read back and dumped as JSON. Save and Load handle the fields in one fixed order
 * and end with a count byte for optional entries. SaveWithoutOptional and LoadWithoutOptional use
 * the same order without that byte, so a stream must be read with the method that matches the one
 * that wrote it. GetLength predicts the size of Save's output, and Load reads optional entries
 * only to step past them.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Blackjack.Room
{
	public class _BettingPlayerInfo : IDarMsg
	{
		public string strPlayerId;
		public string avatarInfo;
		public int    RTMWinCnt;
		public int    LeagueInfo;
		public int    nPing;
		public long   llInitBetMoney;
		public long   llPairBetMoney;
		public long   llInsuranceBetMoney;
		public long   llBlackjackResult;

		public _BettingPlayerInfo() {
			Init();
		}

		public uint GetMessageId() {
			return msgid_;
		}
		public string GetMessageName() {
			return msgname_;
		}

		// メッセージIDと名前
		public static uint msgid_  = 3425682160;
		/// <summary>
		/// GetMessageId and GetMessageName return these static fields, so every instance reports
		/// the same id and name.
		/// </summary>
		public static string msgname_  = "Blackjack::Room::_BettingPlayerInfo";

		/// <summary>
		/// Init and Clear set the same defaults; strings become string.Empty rather than null
		/// because GetByteCount in GetLength throws on a null string.
		/// </summary>
		public void Init() {
			strPlayerId = string.Empty;
			avatarInfo = string.Empty;
			RTMWinCnt = 0;
			LeagueInfo = 0;
			nPing = 0;
			llInitBetMoney = 0;
			llPairBetMoney = 0;
			llInsuranceBetMoney = 0;
			llBlackjackResult = 0;
		}

		public void Clear() {
			strPlayerId = string.Empty;
			avatarInfo = string.Empty;
			RTMWinCnt = 0;
			LeagueInfo = 0;
			nPing = 0;
			llInitBetMoney = 0;
			llPairBetMoney = 0;
			llInsuranceBetMoney = 0;
			llBlackjackResult = 0;
		}

		/// <summary>
		/// Returns a fresh object with default values, not a copy of this one's fields.
		/// </summary>
		public IDarMsg NewInstance() {
			return new _BettingPlayerInfo();
		}

		/// <summary>
		/// With a encoded bytes in strPlayerId and b in avatarInfo, the total is 4+a+4+b+3*4+4*8+1
		/// = 53+a+b.
		/// </summary>
		public int GetLength() {
			int length = 0;
			// Counts an int ahead of strPlayerId's encoded bytes; another int is counted ahead of
			// avatarInfo below.
			length += sizeof(int);
			/* strPlayerId */
			length += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			length += sizeof(int);
			/* avatarInfo */
			length += StreamHelper.defaultEncoder_.GetByteCount(avatarInfo);
			/* RTMWinCnt */
			length += sizeof(int);
			/* LeagueInfo */
			length += sizeof(int);
			/* nPing */
			length += sizeof(int);
			/* llInitBetMoney */
			length += sizeof(long);
			/* llPairBetMoney */
			length += sizeof(long);
			/* llInsuranceBetMoney */
			length += sizeof(long);
			/* llBlackjackResult */
			length += sizeof(long);
			/* optional data*/
			length += sizeof(byte);
			// The trailing byte is the optional count written by Save, so SaveWithoutOptional's
			// output is one byte shorter than this result.
			return length;
		}

		/// <summary>
		/// The write order here must match the read order in Load.
		/// </summary>
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, avatarInfo );
			StreamHelper.Save( stream, RTMWinCnt );
			StreamHelper.Save( stream, LeagueInfo );
			StreamHelper.Save( stream, nPing );
			StreamHelper.Save( stream, llInitBetMoney );
			StreamHelper.Save( stream, llPairBetMoney );
			StreamHelper.Save( stream, llInsuranceBetMoney );
			StreamHelper.Save( stream, llBlackjackResult );
			// Optional Data
			{
				// Always zero, so this type never writes optional entries.
				byte optionalNum = 0;
				StreamHelper.Save( stream, optionalNum );
			}
			return true;
		}

		/// <summary>
		/// Writes no count byte, so only LoadWithoutOptional reads this output back in step.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, avatarInfo );
			StreamHelper.Save( stream, RTMWinCnt );
			StreamHelper.Save( stream, LeagueInfo );
			StreamHelper.Save( stream, nPing );
			StreamHelper.Save( stream, llInitBetMoney );
			StreamHelper.Save( stream, llPairBetMoney );
			StreamHelper.Save( stream, llInsuranceBetMoney );
			StreamHelper.Save( stream, llBlackjackResult );
			return true;
		}

		/// <summary>
		/// Returns false at the first field that fails to load; fields read before that point keep
		/// their new values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out avatarInfo, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out RTMWinCnt, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out LeagueInfo, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out nPing, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out llInitBetMoney, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out llPairBetMoney, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out llInsuranceBetMoney, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out llBlackjackResult, bRequareByteOrder)) return false;
			// Optional Data
			{
				byte optionalNum = 0;
				if (!StreamHelper.Load(stream, out optionalNum, bRequareByteOrder)) return false;
				// Each optional entry is a ushort tag followed by a value that is skipped, never
				// stored.
				for (uint i=0 ; i<optionalNum ; i++) 
				{
					ushort tag = 0;
					if (!StreamHelper.Load(stream, out tag, bRequareByteOrder)) return false;
					// The low three bits of the tag pick the value's width; for example, tag
					// 0x000A gives 0xA & 0x7 = 2, so 4 bytes are skipped.
					ushort id = (ushort)(tag & 0x7);
					switch (id)
					{
						case 0x0:	StreamHelper.Skip(stream, 1);	break;
						case 0x1:	StreamHelper.Skip(stream, 2);	break;
						case 0x2:	StreamHelper.Skip(stream, 4);	break;
						case 0x3:	StreamHelper.Skip(stream, 8);	break;
						// Kind 4 has variable length: an int count, then that many bytes.
						case 0x4:
						{
							int size = 0;
							if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) return false;
							StreamHelper.Skip(stream, size);
							break;
						}
						// Kinds 5 to 7 skip nothing after the tag.
						default:
							break;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Reads no trailing count byte.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out avatarInfo, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out RTMWinCnt, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out LeagueInfo, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out nPing, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out llInitBetMoney, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out llPairBetMoney, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out llInsuranceBetMoney, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out llBlackjackResult, bRequareByteOrder)) return false;
			return true;
		}

		public override String ToString() {
			JsonObjectCollection jsonRoot = new JsonObjectCollection();
			// SaveJSON as shown always returns true.
			if (!SaveJSON(jsonRoot)) return "{}";
			return jsonRoot.ToString();
		}
		
		// JSON
		public bool SaveJSON(JsonObjectCollection Json_root) {
			// The int fields go out as JSON numbers, and the long fields go out as decimal strings
			// through ToString.
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			Json_root.Add(new JsonStringValue("avatarInfo", avatarInfo));
			Json_root.Add(new JsonNumericValue("RTMWinCnt", RTMWinCnt));
			Json_root.Add(new JsonNumericValue("LeagueInfo", LeagueInfo));
			Json_root.Add(new JsonNumericValue("nPing", nPing));
			Json_root.Add(new JsonStringValue("llInitBetMoney", llInitBetMoney.ToString()));
			Json_root.Add(new JsonStringValue("llPairBetMoney", llPairBetMoney.ToString()));
			Json_root.Add(new JsonStringValue("llInsuranceBetMoney", llInsuranceBetMoney.ToString()));
			Json_root.Add(new JsonStringValue("llBlackjackResult", llBlackjackResult.ToString()));
			return true;
		}
	};
}
