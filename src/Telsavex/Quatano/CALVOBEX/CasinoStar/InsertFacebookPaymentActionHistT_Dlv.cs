/*
 * Carries five text fields about a payment action plus one optional int, accountSite, in binary
 * and JSON forms. Save writes the five strings in order, a count byte of 1, and then accountSite
 * as a tagged optional entry with number 887. Load reads the strings, then walks the tagged
 * entries, storing the one numbered 887 and skipping any others by type code. The WithoutOptional
 * pair handles the five strings alone and never touches accountSite.
 */
using System.IO;
using System.Net.Json;
using System.Linq;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class InsertFacebookPaymentActionHistT_Dlv : IDarMsg
	{
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		/*variable*/
/*0*/	public string request_id;
/*1*/	public string order_id;
/*2*/	public string fbid;
/*3*/	public string message;
/*4*/	public string action_type;
/*O=887*/public int accountSite;

/*start static area*/
		public static uint msgid_ = 1922259723;
		public static string msgname_ = "CALVOBEX::CasinoStar::InsertFacebookPaymentActionHistT_Dlv";
/*end  static area*/

		public InsertFacebookPaymentActionHistT_Dlv()
		{
			Init();
		}

		public void Init()
		{
			request_id = string.Empty;
			order_id = string.Empty;
			fbid = string.Empty;
			message = string.Empty;
			action_type = string.Empty;
			accountSite = 0;
		}

		public void Clear()
		{
			request_id = string.Empty;
			order_id = string.Empty;
			fbid = string.Empty;
			message = string.Empty;
			action_type = string.Empty;
			accountSite = 0;
		}

		public IDarMsg NewInstance() { return new InsertFacebookPaymentActionHistT_Dlv(); }

		/// <summary>
		/// Each string counts 4 bytes plus its encoded byte count under
		/// StreamHelper.defaultEncoder_; strings whose encodings total 30 bytes give 20 + 30 = 50,
		/// and the optional section below adds 7 for 57.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(request_id);
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(order_id);
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(fbid);
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(message);
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(action_type);
/*O*/		++length;
			length += 2;
			length += 4;
			return length;
/*end  GetLength*/
		}

		public bool Save(BinaryWriter stream)
		{
/*00-0001*/	StreamHelper.Save(stream, request_id);
			StreamHelper.Save(stream, order_id);
			StreamHelper.Save(stream, fbid);
			StreamHelper.Save(stream, message);
			StreamHelper.Save(stream, action_type);
			//optional (optional count - 1)
			byte optionalSize = 1;
			StreamHelper.Save(stream, optionalSize);
			{//optional 0
				// The entry number sits above three type bits: 887 << 3 is 7096, and the S_4 code
				// fills the low bits, so Load recovers 887 with >> 3 and the type with & 0x0007.
				ushort optionalParam = (ushort)((887 << 3) | (int)StreamHelper.Store.S_4);
				StreamHelper.Save(stream, optionalParam);
				StreamHelper.Save(stream, accountSite);
			}
/*O_END*/	//end optional
/*end  Save*/
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
/*00-0000*/	StreamHelper.Save(stream, request_id);
			StreamHelper.Save(stream, order_id);
			StreamHelper.Save(stream, fbid);
			StreamHelper.Save(stream, message);
			StreamHelper.Save(stream, action_type);
			return true;
/*end  SaveWithoutOptional*/
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
/*00-0001*/	if (!StreamHelper.Load(stream, out request_id, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out order_id, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out fbid, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out message, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out action_type, bRequareByteOrder)) { return false; }
			//optional Skip
			byte optionalSize;
			if (!StreamHelper.Load(stream, out optionalSize, bRequareByteOrder)) { return false; }
			// accountSite changes only when an entry numbered 887 is found; otherwise it keeps its
			// earlier value, so call Clear before reusing an instance.
			for (uint optionalIter = 0; optionalIter < optionalSize; ++optionalIter)
			{
				ushort optionalIndex;
				if (!StreamHelper.Load(stream, out optionalIndex, bRequareByteOrder)) { return false; }
				// Shifting off the three type bits recovers the entry number that Save packed into
				// the tag.
				ushort optionalNumber = (ushort)(optionalIndex >> 3);
				ushort optionalType = (ushort)(optionalIndex & 0x0007);
				switch (optionalNumber)
				{
				case 887:
					{//accountSite
						// Entry 887 is read as an int whatever its type code says; continue moves
						// on to the next tag.
						if (!StreamHelper.Load(stream, out accountSite, bRequareByteOrder)) { return false; }
						continue;
					}
				// Any other entry number is passed over by the size its type code implies, keeping
				// the loop aligned on the next tag.
				default:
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
					continue;
				}
			}
/*O_END*/	//end skip
/*end  Load*/
			return true;
		}

		/// <summary>
		/// Reads the five strings with no count byte and leaves accountSite untouched; it pairs
		/// only with SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
/*00-0000*/	if (!StreamHelper.Load(stream, out request_id, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out order_id, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out fbid, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out message, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out action_type, bRequareByteOrder)) { return false; }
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
			Json_root.Add(new JsonStringValue("request_id", request_id));
			Json_root.Add(new JsonStringValue("order_id", order_id));
			Json_root.Add(new JsonStringValue("fbid", fbid));
			Json_root.Add(new JsonStringValue("message", message));
			Json_root.Add(new JsonStringValue("action_type", action_type));
			// accountSite is written as a JSON number even when it was not present in the loaded
			// bytes.
			Json_root.Add(new JsonNumericValue("accountSite", accountSite));
			return true;
/*end  JSONSave*/
		}
	}
}
