/*
 * Carries a single flag, isTodayReceived, in a binary form and a JSON form. Save writes the flag
 * and then an optional-section count byte of zero. Load reads the flag, reads that count and steps
 * past any tagged optional entries without keeping them. The WithoutOptional pair writes and reads
 * the flag alone, so bytes must be read by the partner of the method that wrote them.
 */
using System.IO;
using System.Net.Json;
using System.Linq;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class HalloweenEventInfo : IDarMsg
	{
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		/*variable*/
/*0*/	public bool isTodayReceived;

/*start static area*/
		public static uint msgid_ = 4234109683;
		public static string msgname_ = "CALVOBEX::CasinoStar::HalloweenEventInfo";
/*end  static area*/

		public HalloweenEventInfo()
		{
			Init();
		}

		public void Init()
		{
			isTodayReceived = false;
		}

		public void Clear()
		{
			isTodayReceived = false;
		}

		public IDarMsg NewInstance() { return new HalloweenEventInfo(); }

		/// <summary>
		/// One byte for the flag plus one for the optional count gives 2, the size Save writes;
		/// SaveWithoutOptional's output is one byte shorter.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
/*O*/		length += 1;
/*O_END*/	++length;
			return length;
/*end  GetLength*/
		}

		public bool Save(BinaryWriter stream)
		{
/*00-0001*/	StreamHelper.Save(stream, isTodayReceived);
			//optional (optional count - 1)
			byte optionalSize = 0;
			// Load always expects this byte after the flag, even when the count is zero.
			StreamHelper.Save(stream, optionalSize);
/*O_END*/	//end optional
/*end  Save*/
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
/*00-0000*/	StreamHelper.Save(stream, isTodayReceived);
			return true;
/*end  SaveWithoutOptional*/
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
/*00-0001*/	if (!StreamHelper.Load(stream, out isTodayReceived, bRequareByteOrder)) { return false; }
			//optional Skip
			byte optionalSize;
			if (!StreamHelper.Load(stream, out optionalSize, bRequareByteOrder)) { return false; }
			// Each entry opens with a ushort tag whose low three bits are a type code, and that
			// code alone decides how many payload bytes are skipped.
			for (uint optionalIter = 0; optionalIter < optionalSize; ++optionalIter)
			{
				ushort optionalIndex;
				if (!StreamHelper.Load(stream, out optionalIndex, bRequareByteOrder)) { return false; }
				ushort optionalType = (ushort)(optionalIndex & 0x0007);
				if (optionalType == (byte)StreamHelper.Store.S_1)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (optionalType == (byte)StreamHelper.Store.S_2)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (optionalType == (byte)StreamHelper.Store.S_4)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (optionalType == (byte)StreamHelper.Store.S_8)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (optionalType == (byte)StreamHelper.Store.STR)
				{
					// String entries carry an int byte length first, and that many bytes are then
					// skipped.
					int valueLen;
					if (!StreamHelper.Load(stream, out valueLen, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, valueLen);
				}
			}
/*O_END*/	//end skip
/*end  Load*/
			return true;
		}

		/// <summary>
		/// Reads only the flag and expects no count byte, so it fits only bytes written by
		/// SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
/*00-0000*/	if (!StreamHelper.Load(stream, out isTodayReceived, bRequareByteOrder)) { return false; }
			return true;
/*end  LoadWithoutOptional*/
		}

		public override string ToString()
		{
			JsonObjectCollection json = new JsonObjectCollection();
			if (!SaveJSON(json)) { return "{}"; }
			return json.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// The flag goes out as a JSON boolean under its field name.
			Json_root.Add(new JsonBooleanValue("isTodayReceived", isTodayReceived));
			return true;
/*end  JSONSave*/
		}
	}
}
