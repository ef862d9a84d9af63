/*
 * Builds and parses a request for a recommended table, holding a sequence key, a user key, two
 * text identifiers and two Int32 codes. Fields travel in a fixed order (seqKey, userKey, gameId,
 * subGameId, channelCode, recommandType) and every save and load method keeps that order, since
 * the stream carries no field tags. GetLength predicts the size of Save's output, counting each
 * string as a four-byte length plus its bytes under StreamHelper.defaultEncoder_. Load also
 * consumes an option block after the fixed fields, skipping each option by the size its format
 * code gives. SaveJSON renders the same fields as JSON, which ToString returns as text.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class GetRecommendedTableInfo_Req : IDarMsg
	{
		//--------------------------------------------------
		public GetRecommendedTableInfo_Req()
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
			// Strings start empty rather than null; GetLength passes them to
			// Encoding.GetByteCount, which throws on a null string.
			gameId = string.Empty;
			subGameId = string.Empty;
			channelCode = 0;
			recommandType = 0;
		}

		// Clear the data in each variable.
		//---------------------------------------------
		public void Clear()
		{
			// Clear resets the same fields as Init and also the nested userKey, which Init leaves
			// alone.
			seqKey = 0;
			userKey.Clear();
			gameId = string.Empty;
			subGameId = string.Empty;
			channelCode = 0;
			recommandType = 0;
		}

		//---------------------------------------------
		public IDarMsg NewInstance()
		{
			// Returns a new, empty request of this type through the IDarMsg interface.
			return new GetRecommendedTableInfo_Req();
		}

		// Returns the value acquired by turning all variables into byte sequences.
		/// <summary>
		/// すべての変数をbyte列にしたときに値を取得します。
		/// </summary>
		//---------------------------------------------
		public Int32 GetLength()
		{
			// For example, with a k-byte user key and gameId and subGameId encoding to 5 and 3
			// bytes, the total is 4 + k + (4 + 5) + (4 + 3) + 4 + 4 + 1 = k + 29.
			Int32 length = 0;

			length += 4;	// seqKey
			length += userKey.GetLength();
			// gameId のlength.
			length += 4;
			// Counts bytes as defaultEncoder_ produces them, not characters; under a multi-byte
			// encoding the two can differ.
			length += StreamHelper.defaultEncoder_.GetByteCount(gameId);
			// subGameId のlength.
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(subGameId);
			length += 4;	// channelCode
			length += 4;	// recommandType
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
			// gameId
			StreamHelper.Save( stream, gameId );
			// subGameId
			StreamHelper.Save( stream, subGameId );
			// channelCode
			StreamHelper.Save( stream, channelCode );
			// recommandType
			StreamHelper.Save( stream, recommandType );

			// Number of option IDs
			Byte optionId; 
			// No options are sent, so only the zero count byte follows recommandType.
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
			// gameId
			StreamHelper.Save( stream, gameId );
			// subGameId
			StreamHelper.Save( stream, subGameId );
			// channelCode
			StreamHelper.Save( stream, channelCode );
			// recommandType
			StreamHelper.Save( stream, recommandType );

			// Writes the same six fields as Save but no option-count byte, so its output is one
			// byte shorter than GetLength reports.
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
			// gameId
			if( !StreamHelper.Load( stream, out gameId, bRequareByteOrder ) )
				return false;
			// subGameId
			if( !StreamHelper.Load( stream, out subGameId, bRequareByteOrder ) )
				return false;
			// channelCode
			if( !StreamHelper.Load( stream, out channelCode, bRequareByteOrder ) )
				return false;
			// recommandType
			if( !StreamHelper.Load( stream, out recommandType, bRequareByteOrder ) )
				return false;

			// Number of option IDs
			Byte optionNum;
			// The option block is a one-byte count followed by that many entries, each with a
			// 16-bit header ahead of its value.
			if (!StreamHelper.Load(stream, out optionNum, bRequareByteOrder))
				return false;

			for (int i = 0; i < optionNum; ++i)
			{
				// option ID and format.
				UInt16 optionIdFormat = 0;
				if (!StreamHelper.Load(stream, out optionIdFormat, bRequareByteOrder))
					return false;

				// The low three bits choose the value's size; a header of 0x0014 gives 4, the
				// length-prefixed case.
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
						// For format 4 an Int32 length is read first and that many bytes are then
						// skipped; a failed read of the length ends the load.
						if (!StreamHelper.Load(stream, out optionLength, bRequareByteOrder))
							return false;
						StreamHelper.Skip(stream, optionLength);
						break;
				}
			}
			// Option contents are skipped, so only the six fixed fields change on a successful
			// Load.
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
			// gameId
			if( !StreamHelper.Load( stream, out gameId, bRequareByteOrder ) )
				return false;
			// subGameId
			if( !StreamHelper.Load( stream, out subGameId, bRequareByteOrder ) )
				return false;
			// channelCode
			if( !StreamHelper.Load( stream, out channelCode, bRequareByteOrder ) )
				return false;
			// recommandType
			if( !StreamHelper.Load( stream, out recommandType, bRequareByteOrder ) )
				return false;

			// Ends after recommandType with no option-count byte, the counterpart of
			// SaveWithoutOptional.
			return true;
		}

		//////
		//---------------------------------------------
		public override string ToString()
		{
			JsonObjectCollection jsonRoot = new JsonObjectCollection();
			if (!SaveJSON(jsonRoot))
			{
				// When SaveJSON fails, the half-built root is thrown away and an empty object is
				// returned.
				return "{}";
			}
			return jsonRoot.ToString();
		}

		//---------------------------------------------
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			// A failure inside UserKey.SaveJSON aborts before any of the later fields are added.
			if (!userKey.SaveJSON(Json_userKey))
			{
				return false;
			}
			Json_root.Add(Json_userKey);
			// Strings are emitted as JSON strings and the two Int32 codes as numbers, in the same
			// order as the binary fields.
			Json_root.Add(new JsonStringValue("gameId", gameId));
			Json_root.Add(new JsonStringValue("subGameId", subGameId));
			Json_root.Add(new JsonNumericValue("channelCode", channelCode));
			Json_root.Add(new JsonNumericValue("recommandType", recommandType));

			return true;
		}

		//////member variable
		public UInt32		seqKey;
		public Telsavex.Quatano.Odin.UserManager.UserKey	userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		/// <summary>
		/// Must not be null when GetLength runs; Init and Clear reset it to an empty string.
		/// </summary>
		public String		gameId;
		public String		subGameId;
		public Int32		channelCode;
		public Int32		recommandType;

		/// <summary>
		/// Static, so GetMessageId and GetMessageName report the same values for every instance.
		/// </summary>
		public static uint msgid_ = 0xf1399424;
		public static string msgname_ = "CALVOBEX::CasinoStar::GetRecommendedTableInfo_Req";
	}
}
