/*
 * Holds the reply to a recommended-table request: a sequence key, an error code, a user key and a
 * 64-bit table identifier, with binary and JSON forms. Save and Load walk the fields in the order
 * seqKey, errorcode, userKey, tableUid, and Save closes with a zero option count that Load reads
 * back and uses to skip any options a sender added. GetLength reports the size of the Save form,
 * while the WithoutOptional methods write and read one byte less. ToString builds its text through
 * SaveJSON and falls back to an empty object when that fails.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class GetRecommendedTableInfo_Res : IDarMsg
	{
		//--------------------------------------------------
		public GetRecommendedTableInfo_Res()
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
			errorcode = 0;
			// Init does not touch userKey; Clear below resets it as well.
			tableUid = 0;
		}

		// Clear the data in each variable.
		//---------------------------------------------
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			tableUid = 0;
		}

		//---------------------------------------------
		public IDarMsg NewInstance()
		{
			// Gives callers holding only an IDarMsg a fresh, empty reply of this type.
			return new GetRecommendedTableInfo_Res();
		}

		// Returns the value acquired by turning all variables into byte sequences.
		/// <summary>
		/// すべての変数をbyte列にしたときに値を取得します。
		/// </summary>
		//---------------------------------------------
		public Int32 GetLength()
		{
			// The total is 4 + 4 + the user key's length + 8 + 1, so a 12-byte user key gives 29.
			Int32 length = 0;

			length += 4;	// seqKey
			length += 4;	// errorcode
			length += userKey.GetLength();
			// tableUid is an Int64, hence eight bytes.
			length += 8;	// tableUid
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
			// userKey
			if( !userKey.Save( stream ) ) return false;
			// tableUid
			StreamHelper.Save( stream, tableUid );

			// Number of option IDs
			Byte optionId; 
			// The option count is always zero, so nothing follows tableUid in Save's output but
			// this byte.
			optionId = 0;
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
			// userKey
			if( !userKey.Save( stream ) ) return false;
			// tableUid
			StreamHelper.Save( stream, tableUid );

			// Stops after tableUid with no count byte, so only LoadWithoutOptional reads this form
			// back correctly.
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
			// userKey
			if( !userKey.Load( stream, bRequareByteOrder ) )
				return false;
			// tableUid
			if( !StreamHelper.Load( stream, out tableUid, bRequareByteOrder ) )
				return false;

			// Number of option IDs
			Byte optionNum;
			// A one-byte count of options follows the fixed fields; each option starts with a
			// 16-bit header.
			if (!StreamHelper.Load(stream, out optionNum, bRequareByteOrder))
				return false;

			for (int i = 0; i < optionNum; ++i)
			{
				// option ID and format.
				UInt16 optionIdFormat = 0;
				if (!StreamHelper.Load(stream, out optionIdFormat, bRequareByteOrder))
					return false;

				// The low three bits of the header pick the size to skip; a header of 0x0010 gives
				// 0, so one byte is skipped.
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
						// Format 4 stores its length as an Int32 ahead of the data; the length is
						// read, then that many bytes are skipped.
						if (!StreamHelper.Load(stream, out optionLength, bRequareByteOrder))
							return false;
						StreamHelper.Skip(stream, optionLength);
						break;
				}
			}
			// Option data is discarded, so only the four fixed fields are updated.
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
			// userKey
			if( !userKey.Load( stream, bRequareByteOrder ) )
				return false;
			// tableUid
			if( !StreamHelper.Load( stream, out tableUid, bRequareByteOrder ) )
				return false;

			// Reads no option block, matching SaveWithoutOptional.
			return true;
		}

		//////
		//---------------------------------------------
		public override string ToString()
		{
			JsonObjectCollection jsonRoot = new JsonObjectCollection();
			if (!SaveJSON(jsonRoot))
			{
				// A failed SaveJSON yields an empty object instead of a partial one.
				return "{}";
			}
			return jsonRoot.ToString();
		}

		//---------------------------------------------
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(Json_userKey))
			{
				return false;
			}
			Json_root.Add(Json_userKey);
			// tableUid is written as decimal text in a string value rather than as a JSON number,
			// so a reader of the JSON sees it in quotes.
			Json_root.Add(new JsonStringValue("tableUid", tableUid.ToString()));

			return true;
		}

		//////member variable
		public UInt32		seqKey;
		public UInt32		errorcode;
		public Telsavex.Quatano.Odin.UserManager.UserKey	userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		/// <summary>
		/// Serialized as eight bytes in the binary form.
		/// </summary>
		public Int64		tableUid;

		/// <summary>
		/// Static values shared by every instance and returned by the two getters above.
		/// </summary>
		public static uint msgid_ = 0x5b753925;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetRecommendedTableInfo_Res";
	}
}
