/*
 * Carries one player's outcome after betting in a blackjack room as a binary and JSON message.
 * Save and Load use a single field order ending in an optional-entry count byte. Their
 * WithoutOptional variants drop that byte and must be paired with each other.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Blackjack.Room
{
	public class _BettingResult : IDarMsg
	{
		public string strPlayerId;
		public int    nSelectedButton;
		public long   llBetMoney;
		public long   llChangedMoney;

		public _BettingResult() {
			Init();
		}

		public uint GetMessageId() {
			return msgid_;
		}
		public string GetMessageName() {
			return msgname_;
		}

		// メッセージIDと名前
		public static uint msgid_  = 72858255;
		/// <summary>
		/// GetMessageId and GetMessageName return these shared static values.
		/// </summary>
		public static string msgname_  = "Blackjack::Room::_BettingResult";

		/// <summary>
		/// Init and Clear set identical defaults, and strPlayerId is kept non-null for
		/// GetByteCount.
		/// </summary>
		public void Init() {
			strPlayerId = string.Empty;
			nSelectedButton = 0;
			llBetMoney = 0;
			llChangedMoney = 0;
		}

		public void Clear() {
			strPlayerId = string.Empty;
			nSelectedButton = 0;
			llBetMoney = 0;
			llChangedMoney = 0;
		}

		public IDarMsg NewInstance() {
			return new _BettingResult();
		}

		/// <summary>
		/// With n encoded bytes in strPlayerId the total is 4+n+4+8+8+1 = 25+n.
		/// </summary>
		public int GetLength() {
			int length = 0;
			length += sizeof(int);
			/* strPlayerId */
			length += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			/* nSelectedButton */
			length += sizeof(int);
			/* llBetMoney */
			length += sizeof(long);
			/* llChangedMoney */
			length += sizeof(long);
			/* optional data*/
			length += sizeof(byte);
			// Includes the one optional-count byte, so this matches Save and not
			// SaveWithoutOptional.
			return length;
		}

		public bool Save(BinaryWriter stream) {
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, nSelectedButton );
			StreamHelper.Save( stream, llBetMoney );
			StreamHelper.Save( stream, llChangedMoney );
			// Optional Data
			{
				// Always zero, so Save never emits optional entries.
				byte optionalNum = 0;
				StreamHelper.Save( stream, optionalNum );
			}
			return true;
		}

		/// <summary>
		/// Omits the count byte, so it pairs only with LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save( stream, strPlayerId );
			StreamHelper.Save( stream, nSelectedButton );
			StreamHelper.Save( stream, llBetMoney );
			StreamHelper.Save( stream, llChangedMoney );
			return true;
		}

		/// <summary>
		/// Stops with false on the first failed read, leaving any earlier fields already replaced.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out nSelectedButton, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out llBetMoney, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out llChangedMoney, bRequareByteOrder)) return false;
			// Optional Data
			{
				byte optionalNum = 0;
				if (!StreamHelper.Load(stream, out optionalNum, bRequareByteOrder)) return false;
				// Steps past optional entries: each tag's low three bits pick 1, 2, 4 or 8 bytes,
				// or an int count of bytes for kind 4.
				for (uint i=0 ; i<optionalNum ; i++) 
				{
					ushort tag = 0;
					if (!StreamHelper.Load(stream, out tag, bRequareByteOrder)) return false;
					ushort id = (ushort)(tag & 0x7);
					switch (id)
					{
						case 0x0:	StreamHelper.Skip(stream, 1);	break;
						case 0x1:	StreamHelper.Skip(stream, 2);	break;
						case 0x2:	StreamHelper.Skip(stream, 4);	break;
						case 0x3:	StreamHelper.Skip(stream, 8);	break;
						case 0x4:
						{
							int size = 0;
							if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) return false;
							StreamHelper.Skip(stream, size);
							break;
						}
						// Kinds 5 to 7 consume only the tag.
						default:
							break;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Expects no count byte after llChangedMoney.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out nSelectedButton, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out llBetMoney, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out llChangedMoney, bRequareByteOrder)) return false;
			return true;
		}

		public override String ToString() {
			JsonObjectCollection jsonRoot = new JsonObjectCollection();
			if (!SaveJSON(jsonRoot)) return "{}";
			return jsonRoot.ToString();
		}
		
		// JSON
		public bool SaveJSON(JsonObjectCollection Json_root) {
			// llBetMoney and llChangedMoney go into the JSON as decimal strings, and
			// nSelectedButton goes in as a number.
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			Json_root.Add(new JsonNumericValue("nSelectedButton", nSelectedButton));
			Json_root.Add(new JsonStringValue("llBetMoney", llBetMoney.ToString()));
			Json_root.Add(new JsonStringValue("llChangedMoney", llChangedMoney.ToString()));
			return true;
		}
	};
}
