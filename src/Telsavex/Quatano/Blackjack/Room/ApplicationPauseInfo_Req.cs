/*
 * Carries a player's application pause flag for a seat and room, written to and read from a binary
 * stream and rendered as JSON for logging. Save and Load handle the five fields in the same fixed
 * order, followed by a one-byte count of optional entries. GetLength sums the sizes of those same
 * fields, counting a four-byte length before each string. Load reads any optional key/value
 * entries and steps over them, because this message defines none of its own.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Blackjack.Room
{
	public class ApplicationPauseInfo_Req : IDarMsg
	{
		public static uint msgid_ = 561336238;
		public static string msgname_ = "Blackjack::Room::ApplicationPauseInfo_Req";

		public string strPlayerId;
		public string strGameId;
		public bool isApplicationPause;
		public uint nSeatId;
		public uint nRoomId;
		public ApplicationPauseInfo_Req()
		{
			Init();
		}
		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}
		public void Init()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			isApplicationPause = false;
			nSeatId = 0;
			nRoomId = 0;
		}

		/// <summary>
		/// Clear sets the same defaults as Init, so a new field has to be added to both.
		/// </summary>
		public void Clear()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			isApplicationPause = false;
			nSeatId = 0;
			nRoomId = 0;
		}

		public IDarMsg NewInstance()
		{
			return new ApplicationPauseInfo_Req();
		}

		/// <summary>
		/// Example: a player id of two encoded bytes and an empty game id give 4+2+4+0+1+4+4+1 =
		/// 20.
		/// </summary>
		public Int32 GetLength()
		{
			Int32 nLength = 0;
			nLength += sizeof(Int32);  // strPlayerId length
			nLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			nLength += sizeof(Int32);  // strGameId length
			nLength += StreamHelper.defaultEncoder_.GetByteCount(strGameId);
			nLength += sizeof(bool);
			nLength += sizeof(UInt32);
			nLength += sizeof(UInt32);
			nLength += sizeof(byte);	// optionalCount
			return nLength;
		}

		public Boolean Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, strGameId);
			StreamHelper.Save(stream, isApplicationPause);
			StreamHelper.Save(stream, nSeatId);
			StreamHelper.Save(stream, nRoomId);
			// The optional count written here is always zero, so the output ends with a single
			// zero byte.
			byte nOptionCnt = 0;
			StreamHelper.Save(stream, nOptionCnt);
			return true;
		}

		/// <summary>
		/// The optional count byte is left out here, so this output is one byte shorter than
		/// GetLength and has to be read with LoadWithoutOptional.
		/// </summary>
		public Boolean SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, strGameId);
			StreamHelper.Save(stream, isApplicationPause);
			StreamHelper.Save(stream, nSeatId);
			StreamHelper.Save(stream, nRoomId);
			return true;
		}

		public Boolean Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out strGameId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out isApplicationPause, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out nSeatId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder)) return false;
			byte nOptionCnt = 0;
			if (!StreamHelper.Load(stream, out nOptionCnt, bRequareByteOrder)) return false;
			for (uint i=0; i<nOptionCnt; i++)
			{
				UInt16 unKey = 0;
				if (!StreamHelper.Load(stream, out unKey, bRequareByteOrder)) return false;
				// The key's low three bits give the width of the value to skip: 0 is one byte, 1
				// is two, 2 is four, 3 is eight, and 4 is a string read as an Int32 length plus
				// that many bytes. Tags 5 to 7 skip nothing, so the next read starts right after
				// the key.
				UInt16 unValType = (UInt16)(unKey & 0x0007);
				if (unValType==0)
				{
					StreamHelper.Skip(stream, sizeof(byte));
				}
				else if (unValType==1)
				{
					StreamHelper.Skip(stream, sizeof(UInt16));
				}
				else if (unValType==2)
				{
					StreamHelper.Skip(stream, sizeof(UInt32));
				}
				else if (unValType==3)
				{
					StreamHelper.Skip(stream, sizeof(UInt64));
				}
				else if (unValType==4)
				{
					int nStrSize = 0;
					if (!StreamHelper.Load(stream, out nStrSize, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, nStrSize);
				}
			}
			return true;
		}

		public Boolean LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out strGameId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out isApplicationPause, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out nSeatId, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder)) return false;
			return true;
		}
		
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection ();
			if (!SaveJSON (Json_root))
				return "{}";

			return Json_root.ToString ();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add (new JsonStringValue ("strPlayerId", this.strPlayerId));
			Json_root.Add (new JsonStringValue ("strGameId", this.strGameId));
			Json_root.Add (new JsonBooleanValue ("isApplicationPause", this.isApplicationPause));
			// Each uint is widened to long, so every value keeps its sign and magnitude.
			Json_root.Add (new JsonNumericValue ("nSeatId", (long)this.nSeatId));
			Json_root.Add (new JsonNumericValue ("nRoomId", (long)this.nRoomId));
			return true;
		}
	};
}
