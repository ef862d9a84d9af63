/*
 * Carries one 64-bit total, winningAmountSum, as a message with a binary and a JSON form. Save
 * writes the value followed by a zero optional count byte. Load reads the value, reads the count
 * and discards any tagged optional entries by their type codes. SaveWithoutOptional and
 * LoadWithoutOptional handle the value alone and must be used as a pair.
 */
using System.IO;
using System.Net.Json;
using System.Linq;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class HalloweenEventPrizeInfo : IDarMsg
	{
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		/*variable*/
/*0*/	public long winningAmountSum;

/*start static area*/
		public static uint msgid_ = 1442011269;
		public static string msgname_ = "CALVOBEX::CasinoStar::HalloweenEventPrizeInfo";
/*end  static area*/

		public HalloweenEventPrizeInfo()
		{
			Init();
		}

		public void Init()
		{
			winningAmountSum = 0;
		}

		public void Clear()
		{
			winningAmountSum = 0;
		}

		public IDarMsg NewInstance() { return new HalloweenEventPrizeInfo(); }

		/// <summary>
		/// Eight bytes for the long plus one for the optional count gives 9, matching Save rather
		/// than SaveWithoutOptional.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
/*O*/		length += 8;
/*O_END*/	++length;
			return length;
/*end  GetLength*/
		}

		public bool Save(BinaryWriter stream)
		{
/*00-0001*/	StreamHelper.Save(stream, winningAmountSum);
			//optional (optional count - 1)
			byte optionalSize = 0;
			StreamHelper.Save(stream, optionalSize);
/*O_END*/	//end optional
/*end  Save*/
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
/*00-0000*/	StreamHelper.Save(stream, winningAmountSum);
			return true;
/*end  SaveWithoutOptional*/
		}

		/// <summary>
		/// Returns false at the first failed read; the total is assigned before the optional count
		/// is read, so it may already hold the new value.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
/*00-0001*/	if (!StreamHelper.Load(stream, out winningAmountSum, bRequareByteOrder)) { return false; }
			//optional Skip
			byte optionalSize;
			if (!StreamHelper.Load(stream, out optionalSize, bRequareByteOrder)) { return false; }
			for (uint optionalIter = 0; optionalIter < optionalSize; ++optionalIter)
			{
				ushort optionalIndex;
				if (!StreamHelper.Load(stream, out optionalIndex, bRequareByteOrder)) { return false; }
				// Only the low three bits are used here; the entry number in the upper bits is
				// ignored, as no optional field is read into this message.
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
					int valueLen;
					if (!StreamHelper.Load(stream, out valueLen, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, valueLen);
				}
			}
/*O_END*/	//end skip
/*end  Load*/
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
/*00-0000*/	if (!StreamHelper.Load(stream, out winningAmountSum, bRequareByteOrder)) { return false; }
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
			// The long goes out as its decimal text in a JSON string value, not as a JSON number.
			Json_root.Add(new JsonStringValue("winningAmountSum", winningAmountSum.ToString()));
			return true;
/*end  JSONSave*/
		}
	}
}
