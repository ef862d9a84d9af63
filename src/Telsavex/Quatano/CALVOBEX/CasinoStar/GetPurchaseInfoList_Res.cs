/*
 * Carries the reply to a purchase-info-list request: a sequence key, an error code and a
 * PurchaseInfoList, written to and read from a binary stream or emitted as JSON. The binary layout
 * is seqKey, errorcode, then the list's own encoding, then a one-byte option count that Save
 * always sets to zero. Load accepts trailing options from a sender and skips past them by their
 * format code, while SaveWithoutOptional and LoadWithoutOptional leave the count byte out
 * entirely. A false result from the list or from a StreamHelper.Load call stops the method and is
 * passed back as false.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class GetPurchaseInfoList_Res : IDarMsg
	{
		//--------------------------------------------------
		public GetPurchaseInfoList_Res()
		{
			Init();
		}
		//---------------------------------------------
		public uint GetMessageId()
		{
			return msgid_;
		}
		//---------------------------------------------
		public string GetMessageName()
		{
			return msgname_;
		}
		//---------------------------------------------
		public void Init()
		{
			seqKey = 0;
			// Init leaves purchaseInfoList as the field initializer built it; only Clear below
			// also empties the list.
			errorcode = 0;
		}

		// Clear the data in each variable.
		//---------------------------------------------
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			purchaseInfoList.Clear();
		}

		//---------------------------------------------
		public IDarMsg NewInstance()
		{
			// Gives a new, empty reply of this type to callers that hold only the IDarMsg
			// interface.
			return new GetPurchaseInfoList_Res();
		}

		// Returns the value acquired by turning all variables into byte sequences.
		/// <summary>
		/// すべての変数をbyte列にしたときに値を取得します。
		/// </summary>
		//---------------------------------------------
		public Int32 GetLength()
		{
			// Equals the size of Save's output: 4 + 4 for the two UInt32 fields, the list's own
			// length, and 1 for the option count; a list reporting 10 bytes gives 19.
			Int32 length = 0;

			length += 4;	// seqKey
			length += 4;	// errorcode
			length += purchaseInfoList.GetLength();
			length += 1;	// Number of option IDs

			return length;
		}

		// Turn all variables into byte sequences.
		/// <summary>
		/// すべての変数をbyte列にします。
		/// </summary>
		//---------------------------------------------
		public bool Save( BinaryWriter	stream )
		{
			// seqKey
			StreamHelper.Save( stream, seqKey );
			// errorcode
			StreamHelper.Save( stream, errorcode );
			// purchaseInfoList
			if( !purchaseInfoList.Save( stream ) ) return false;

			// Number of option IDs
			Byte optionId; 
			optionId = 0;
			// The count is always zero here, so a receiver's option loop runs no times.
			StreamHelper.Save(stream, optionId);

			return true;
		}
		//---------------------------------------------
		public bool SaveWithoutOptional( BinaryWriter	stream )
		{
			// seqKey
			StreamHelper.Save( stream, seqKey );
			// errorcode
			StreamHelper.Save( stream, errorcode );
			// purchaseInfoList
			if( !purchaseInfoList.Save( stream ) ) return false;

			// Output ends after the list with no option-count byte, one byte short of GetLength.
			return true;
		}

		// Turn byte strings into all variables.
		/// <summary>
		/// byte列からすべての変数にします。
		/// </summary>
		//---------------------------------------------
		public bool Load( BinaryReader stream, bool bRequareByteOrder )
		{
			// seqKey
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) )
				return false;
			// errorcode
			if( !StreamHelper.Load( stream, out errorcode, bRequareByteOrder ) )
				return false;
			// purchaseInfoList
			if( !purchaseInfoList.Load( stream, bRequareByteOrder ) )
				return false;

			// Number of option IDs
			Byte optionNum;
			// After the fixed fields comes a one-byte count of options, each starting with a
			// 16-bit header that selects how many bytes to skip.
			if (!StreamHelper.Load(stream, out optionNum, bRequareByteOrder))
				return false;

			for (int i = 0; i < optionNum; ++i)
			{
				// option ID and format.
				UInt16 optionIdFormat = 0;
				if (!StreamHelper.Load(stream, out optionIdFormat, bRequareByteOrder))
					return false;

				// Only the low three bits pick the value size; a header of 0x0021 gives 1, so two
				// bytes are skipped.
				UInt16 optionFormat = (UInt16)(optionIdFormat & 7);
				switch (optionFormat)
				{
					case 0:
						StreamHelper.Skip(stream, sizeof(Byte));
						break;
					case 1:
						StreamHelper.Skip(stream, sizeof(UInt16));
						break;
					case 2:
						StreamHelper.Skip(stream, sizeof(UInt32));
						break;
					case 3:
						StreamHelper.Skip(stream, sizeof(UInt64));
						break;
					case 4:
						Int32 optionLength = 0;
						// A format-4 option is length-prefixed: the Int32 read here is the number
						// of bytes skipped next, and a failed read ends the load.
						if (!StreamHelper.Load(stream, out optionLength, bRequareByteOrder))
							return false;
						StreamHelper.Skip(stream, optionLength);
						break;
				}
			}
			// Skipped option data is not kept anywhere on the instance.
			return true;
		}

		//---------------------------------------------
		public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
		{
			// seqKey
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) )
				return false;
			// errorcode
			if( !StreamHelper.Load( stream, out errorcode, bRequareByteOrder ) )
				return false;
			// purchaseInfoList
			if( !purchaseInfoList.Load( stream, bRequareByteOrder ) )
				return false;

			// Reads no option-count byte, so it pairs only with SaveWithoutOptional.
			return true;
		}

		//////
		//---------------------------------------------
		public override string ToString()
		{
			JsonObjectCollection jsonRoot = new JsonObjectCollection();
			if (!SaveJSON(jsonRoot))
			{
				// A failed SaveJSON yields an empty object rather than a half-built one.
				return "{}";
			}
			return jsonRoot.ToString();
		}

		//---------------------------------------------
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			// errorcode is emitted as a plain number next to seqKey, and the list is nested under
			// its own key through PurchaseInfoList.SaveJSON.
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			JsonObjectCollection Json_purchaseInfoList = new JsonObjectCollection("purchaseInfoList");
			if (!purchaseInfoList.SaveJSON(Json_purchaseInfoList))
			{
				return false;
			}
			Json_root.Add(Json_purchaseInfoList);

			return true;
		}

		//////member variable
		public UInt32		seqKey;
		public UInt32		errorcode;
		/// <summary>
		/// Built with the instance; Load and Clear fill and empty this same object.
		/// </summary>
		public PurchaseInfoList	purchaseInfoList = new PurchaseInfoList();

		/// <summary>
		/// Static, so every instance reports this id and the name below.
		/// </summary>
		public static uint msgid_ = 0x35b85351;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetPurchaseInfoList_Res";
	}
}
