/*
 * Serializes a purchase-info-list request, made of a sequence key and a user key, to and from a
 * binary stream and a JSON tree. Save writes seqKey, then the user key, then a zero byte for the
 * option count, and GetLength sizes exactly that layout. Load reads the same fields and then walks
 * past and discards any options the sender appended. The WithoutOptional pair leaves the
 * option-count byte out on both sides, so a stream written by one pair must be read by the
 * matching pair or every later field shifts. ToString reuses SaveJSON to render the fields as JSON
 * text.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class GetPurchaseInfoList_Req : IDarMsg
	{
		//--------------------------------------------------
		public GetPurchaseInfoList_Req()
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
		}

		// Clear the data in each variable.
		//---------------------------------------------
		public void Clear()
		{
			// Unlike Init, Clear also resets the nested userKey, which returns the whole message
			// to its empty state.
			seqKey = 0;
			userKey.Clear();
		}

		//---------------------------------------------
		public IDarMsg NewInstance()
		{
			// Returns a fresh empty instance of the same message type, so code that holds only an
			// IDarMsg can create another message of this kind.
			return new GetPurchaseInfoList_Req();
		}

		// Returns the value acquired by turning all variables into byte sequences.
		/// <summary>
		/// すべての変数をbyte列にしたときに値を取得します。
		/// </summary>
		//---------------------------------------------
		public Int32 GetLength()
		{
			// The sum matches what Save writes, including the trailing option-count byte, and is
			// one more than SaveWithoutOptional writes; with a user key of k bytes the total is 4
			// + k + 1.
			Int32 length = 0;

			length += 4;	// seqKey
			length += userKey.GetLength();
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

			// userKey
			if( !userKey.Save( stream ) ) return false;

			// Number of option IDs
			Byte optionId; 
			// No options are ever sent, so the count is written as zero and no option entries
			// follow it.
			optionId = 0;
			StreamHelper.Save(stream, optionId);

			return true;
		}
		//---------------------------------------------
		public bool SaveWithoutOptional( BinaryWriter	stream )
		{
			// seqKey
			StreamHelper.Save( stream, seqKey );

			// userKey
			if( !userKey.Save( stream ) ) return false;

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

			// userKey
			if( !userKey.Load( stream, bRequareByteOrder ) )
				return false;

			// Number of option IDs
			Byte optionNum;
			// Options follow the fixed fields as a one-byte count and then that many entries, each
			// a 16-bit header whose low three bits give the size of the value after it.
			if (!StreamHelper.Load(stream, out optionNum, bRequareByteOrder))
				return false;

			for (int i = 0; i < optionNum; ++i)
			{
				// option ID and format.
				UInt16 optionIdFormat = 0;
				if (!StreamHelper.Load(stream, out optionIdFormat, bRequareByteOrder))
					return false;

				// Masking keeps the low three bits; for example a header of 0x0013 gives 0x0013 &
				// 7 = 3, so eight bytes are skipped.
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
						// Format 4 carries its own Int32 length ahead of the value, so that length
						// is read first and then that many bytes are skipped.
						Int32 optionLength = 0;
						if (!StreamHelper.Load(stream, out optionLength, bRequareByteOrder))
							return false;
						StreamHelper.Skip(stream, optionLength);
						break;
				}
			}
			// Option values are skipped, not stored, so after a successful Load only seqKey and
			// userKey hold new data.
			return true;
		}

		//---------------------------------------------
		public bool LoadWithoutOptional( BinaryReader stream, bool bRequareByteOrder )
		{
			// seqKey
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) )
				return false;

			// userKey
			if( !userKey.Load( stream, bRequareByteOrder ) )
				return false;

			// Stops right after userKey without reading an option-count byte, matching what
			// SaveWithoutOptional writes.
			return true;
		}

		//////
		//---------------------------------------------
		public override string ToString()
		{
			JsonObjectCollection jsonRoot = new JsonObjectCollection();
			if (!SaveJSON(jsonRoot))
			{
				// If SaveJSON fails part way, the partly filled root is dropped and an empty
				// object is returned instead.
				return "{}";
			}
			return jsonRoot.ToString();
		}

		//---------------------------------------------
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// seqKey goes in as a number; userKey is nested as its own named object built by
			// UserKey.SaveJSON, and a failure there aborts the whole conversion.
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(Json_userKey))
			{
				return false;
			}
			Json_root.Add(Json_userKey);

			return true;
		}

		//////member variable
		public UInt32		seqKey;
		/// <summary>
		/// Load and Clear work on this object in place rather than replacing it.
		/// </summary>
		public Telsavex.Quatano.Odin.UserManager.UserKey	userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();

		/// <summary>
		/// GetMessageId and GetMessageName return these static values, so every instance reports
		/// the same id and name.
		/// </summary>
		public static uint msgid_ = 0x0879a2ce;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetPurchaseInfoList_Req";
	}
}
