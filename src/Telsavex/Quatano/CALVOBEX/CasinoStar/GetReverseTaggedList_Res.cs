/*
 * Represents the reply to a reverse-tagged-list request: a sequence key, an error code, a user
 * key, a tag type and a ReverseTaggedList, each convertible to bytes or to JSON. Fields are
 * written and read strictly in that order, the two nested objects through their own Save, Load,
 * GetLength and SaveJSON, and Save ends with a one-byte option count of zero. Load reads that
 * count and skips over any options by the size each header's low three bits select. Each load
 * method returns false as soon as a nested object or a StreamHelper.Load call reports failure,
 * leaving the fields read so far already overwritten.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class GetReverseTaggedList_Res : IDarMsg
	{
		//--------------------------------------------------
		public GetReverseTaggedList_Res()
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
			// Init does not reset userKey or reverseTaggedList; Clear below resets both.
			taggedType = 0;
		}

		// Clear the data in each variable.
		//---------------------------------------------
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			taggedType = 0;
			// The list is emptied in place, so the same object is kept for later loads.
			reverseTaggedList.Clear();
		}

		//---------------------------------------------
		public IDarMsg NewInstance()
		{
			// Returns a fresh, empty reply of this type through the IDarMsg interface.
			return new GetReverseTaggedList_Res();
		}

		// Returns the value acquired by turning all variables into byte sequences.
		/// <summary>
		/// すべての変数をbyte列にしたときに値を取得します。
		/// </summary>
		//---------------------------------------------
		public Int32 GetLength()
		{
			// The total is 4 + 4 + k + 4 + n + 1 for a k-byte user key and an n-byte list; 8 and
			// 20 give 41.
			Int32 length = 0;

			length += 4;	// seqKey
			length += 4;	// errorcode
			length += userKey.GetLength();
			length += 4;	// taggedType
			// Taken from the list itself, so the total follows the number and size of its entries.
			length += reverseTaggedList.GetLength();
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
			// taggedType
			StreamHelper.Save( stream, taggedType );
			// reverseTaggedList
			if( !reverseTaggedList.Save( stream ) ) return false;

			// Number of option IDs
			Byte optionId; 
			// Zero options, so the receiving Load's skip loop does not run.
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
			// taggedType
			StreamHelper.Save( stream, taggedType );
			// reverseTaggedList
			if( !reverseTaggedList.Save( stream ) ) return false;

			// Same fields as Save but no count byte, one byte less than GetLength.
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
			// taggedType
			if( !StreamHelper.Load( stream, out taggedType, bRequareByteOrder ) )
				return false;
			// reverseTaggedList
			if( !reverseTaggedList.Load( stream, bRequareByteOrder ) )
				return false;

			// Number of option IDs
			Byte optionNum;
			// A one-byte option count follows the list, and each option starts with a 16-bit
			// header.
			if (!StreamHelper.Load(stream, out optionNum, bRequareByteOrder))
				return false;

			for (int i = 0; i < optionNum; ++i)
			{
				// option ID and format.
				UInt16 optionIdFormat = 0;
				if (!StreamHelper.Load(stream, out optionIdFormat, bRequareByteOrder))
					return false;

				// Only the low three bits choose the size; a header of 0x000B gives 3, so eight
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
						// Format 4 is length-prefixed: the Int32 length is read, then that many
						// bytes are skipped, and a failed length read ends the load.
						if (!StreamHelper.Load(stream, out optionLength, bRequareByteOrder))
							return false;
						StreamHelper.Skip(stream, optionLength);
						break;
				}
			}
			// The skipped options leave no trace on the instance.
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
			// taggedType
			if( !StreamHelper.Load( stream, out taggedType, bRequareByteOrder ) )
				return false;
			// reverseTaggedList
			if( !reverseTaggedList.Load( stream, bRequareByteOrder ) )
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
				// SaveJSON failed, so the partly filled root is discarded and an empty object is
				// returned.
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
			Json_root.Add(new JsonNumericValue("taggedType", taggedType));
			JsonObjectCollection Json_reverseTaggedList = new JsonObjectCollection("reverseTaggedList");
			// The list is nested under its own key; if its SaveJSON fails, the values already
			// added stay in Json_root, but ToString discards that root.
			if (!reverseTaggedList.SaveJSON(Json_reverseTaggedList))
			{
				return false;
			}
			Json_root.Add(Json_reverseTaggedList);

			return true;
		}

		//////member variable
		public UInt32		seqKey;
		public UInt32		errorcode;
		public Telsavex.Quatano.Odin.UserManager.UserKey	userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public Int32		taggedType;
		/// <summary>
		/// Created with the instance; Load fills it and Clear empties it in place.
		/// </summary>
		public ReverseTaggedList	reverseTaggedList = new ReverseTaggedList();

		/// <summary>
		/// Static values returned by GetMessageId and GetMessageName for every instance.
		/// </summary>
		public static uint msgid_ = 0xc04bb2ee;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetReverseTaggedList_Res";
	}
}
