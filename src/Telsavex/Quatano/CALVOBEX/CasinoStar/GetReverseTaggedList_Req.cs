/*
 * Encodes a request for a reverse tagged list, made of a sequence key, a user key, an Int32 tag
 * type and a boolean flag, in a binary and a JSON form. The binary order is seqKey, userKey,
 * taggedType, clearNewFlag, then an option count. Save writes that count as zero, while Load reads
 * it and steps over each announced option using the format code in its header. SaveWithoutOptional
 * and LoadWithoutOptional use the same field order without the count byte, so each must be paired
 * with its counterpart. ToString exposes SaveJSON's output as text.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class GetReverseTaggedList_Req : IDarMsg
	{
		//--------------------------------------------------
		public GetReverseTaggedList_Req()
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
			taggedType = 0;
			// Init resets the scalar fields only; userKey keeps whatever it holds until Clear is
			// called.
			clearNewFlag = false;
		}

		// Clear the data in each variable.
		//---------------------------------------------
		public void Clear()
		{
			seqKey = 0;
			// Clear also resets the nested user key, unlike Init.
			userKey.Clear();
			taggedType = 0;
			clearNewFlag = false;
		}

		//---------------------------------------------
		public IDarMsg NewInstance()
		{
			// Returns a new, empty request of this type through the IDarMsg interface.
			return new GetReverseTaggedList_Req();
		}

		// Returns the value acquired by turning all variables into byte sequences.
		/// <summary>
		/// すべての変数をbyte列にしたときに値を取得します。
		/// </summary>
		//---------------------------------------------
		public Int32 GetLength()
		{
			// The total is 4 + k + 4 + 1 + 1 for a k-byte user key; an 8-byte user key gives 18.
			Int32 length = 0;

			length += 4;	// seqKey
			length += userKey.GetLength();
			length += 4;	// taggedType
			// The flag takes one byte in this layout.
			length += 1;	// clearNewFlag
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
			// taggedType
			StreamHelper.Save( stream, taggedType );
			// clearNewFlag
			StreamHelper.Save( stream, clearNewFlag );

			// Number of option IDs
			Byte optionId; 
			// Always zero, so Save's output ends with this byte and carries no options.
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
			// taggedType
			StreamHelper.Save( stream, taggedType );
			// clearNewFlag
			StreamHelper.Save( stream, clearNewFlag );

			// One byte shorter than Save because the option count is left out.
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
			// taggedType
			if( !StreamHelper.Load( stream, out taggedType, bRequareByteOrder ) )
				return false;
			// clearNewFlag
			if( !StreamHelper.Load( stream, out clearNewFlag, bRequareByteOrder ) )
				return false;

			// Number of option IDs
			Byte optionNum;
			// A one-byte count tells how many optional entries follow the fixed fields.
			if (!StreamHelper.Load(stream, out optionNum, bRequareByteOrder))
				return false;

			for (int i = 0; i < optionNum; ++i)
			{
				// option ID and format.
				UInt16 optionIdFormat = 0;
				if (!StreamHelper.Load(stream, out optionIdFormat, bRequareByteOrder))
					return false;

				// The low three bits select the value size; a header of 0x0029 gives 1, so two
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
						// A format-4 option stores an Int32 length first; that length is read and
						// then that many bytes are skipped.
						if (!StreamHelper.Load(stream, out optionLength, bRequareByteOrder))
							return false;
						StreamHelper.Skip(stream, optionLength);
						break;
				}
			}
			// Options are skipped and never stored, so only the four fixed fields change.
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
			// taggedType
			if( !StreamHelper.Load( stream, out taggedType, bRequareByteOrder ) )
				return false;
			// clearNewFlag
			if( !StreamHelper.Load( stream, out clearNewFlag, bRequareByteOrder ) )
				return false;

			// Reads no option-count byte, so it matches only data written by SaveWithoutOptional.
			return true;
		}

		//////
		//---------------------------------------------
		public override string ToString()
		{
			JsonObjectCollection jsonRoot = new JsonObjectCollection();
			if (!SaveJSON(jsonRoot))
			{
				// A failed SaveJSON yields an empty object rather than a partial one.
				return "{}";
			}
			return jsonRoot.ToString();
		}

		//---------------------------------------------
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			// A failure in UserKey.SaveJSON returns before taggedType and clearNewFlag are added.
			if (!userKey.SaveJSON(Json_userKey))
			{
				return false;
			}
			Json_root.Add(Json_userKey);
			Json_root.Add(new JsonNumericValue("taggedType", taggedType));
			// The flag is emitted as a JSON boolean, not as a number.
			Json_root.Add(new JsonBooleanValue("clearNewFlag", clearNewFlag));

			return true;
		}

		//////member variable
		public UInt32		seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey	userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public Int32		taggedType;
		/// <summary>
		/// Stored in one byte in the binary form.
		/// </summary>
		public Boolean		clearNewFlag;

		/// <summary>
		/// Static, so every instance reports the same id and name.
		/// </summary>
		public static uint msgid_ = 0x37ffdf9c;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetReverseTaggedList_Req";
	}
}
