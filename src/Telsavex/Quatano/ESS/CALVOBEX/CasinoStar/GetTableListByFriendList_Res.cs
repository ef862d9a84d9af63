/*
 * Holds one reply message that carries paged table data for a list of target users, and converts
 * it to and from a binary stream and a JSON view. Save and Load walk the fields in one fixed
 * order, and the nested user key, user key list and table list write and read their own parts in
 * the middle of that order. After the mandatory fields comes a one-byte count of optional entries.
 * This message writes 0 there. Load still reads and skips any entries a sender adds. The
 * WithoutOptional pair leaves out that trailing section altogether, so each writer has to be
 * matched with the reader of the same kind.
 */
using System;
using System.IO;
using System.Net.Json;

using Telsavex.Quatano.Odin.HostManager;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Implements IDarMsg. Each public field is a wire field, and the fields are declared in the
	/// same order that Save and Load process them.
	/// </summary>
	public class GetTableListByFriendList_Res : IDarMsg
	{
		/* ESS::CALVOBEX::CasinoStar::GetTableListByFriendList_Res */

		public uint seqKey; /* SeqKey */
		public uint errorCode; /* ErrorCode */
		/// <summary>
		/// Built when the field is initialised, before the constructor runs Init. After that it is
		/// reset only through Clear, so Load and Save can always call into it.
		/// </summary>
		public UserKey userKey = new UserKey(); /* UserKey */
		public string gameId; /* GameId */
		public int startRankIndex; /* StartRankIndex */
		public int getCnt; /* GetCnt */
		public UserKeyList targetUserKeyList = new UserKeyList(); /* TargetUserKeyList */
		public int totTableCnt; /* TotTableCnt */
		public Odin.HostManager.TableList tableList = new Odin.HostManager.TableList(); /* TableList */

		/// <summary>
		/// Runs Init, so a new instance starts with zero numbers and empty strings.
		/// </summary>
		public GetTableListByFriendList_Res()
		{
			Init();
		}

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// Resets only the scalar and string fields. The nested key, key list and table list keep
		/// whatever they hold, so use Clear to reset everything.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorCode = 0;
			gameId = String.Empty;
			startRankIndex = 0;
			getCnt = 0;
			totTableCnt = 0;
		}

		/// <summary>
		/// Resets every field, including the three nested objects, through their own Clear methods.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			gameId = String.Empty;
			startRankIndex = 0;
			getCnt = 0;
			targetUserKeyList.Clear();
			totTableCnt = 0;
			tableList.Clear();
		}

		/// <summary>
		/// Returns a fresh instance that has been initialised. No field values are copied from this
		/// one.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new GetTableListByFriendList_Res();
		}

		/// <summary>
		/// Adds up the byte size that Save writes. With an empty gameId the fixed part is 25 bytes
		/// (six 4-byte fields, plus 1 count byte), plus the lengths of the nested userKey,
		/// targetUserKeyList and tableList.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4; // seqKey
			length += 4; // errorCode
			length += userKey.GetLength();
			// Counts 4 bytes that come before the encoded bytes of gameId, then the encoder's byte
			// count for the string.
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(gameId);
			length += 4; // startRankIndex
			length += 4; // getCnt
			length += targetUserKeyList.GetLength();
			length += 4; // totTableCnt
			length += tableList.GetLength();
			// Counts the optional-entry byte. No headers follow it, because this message defines
			// no optional fields.
			length += 1; //number of optionaly loaded fields
			return length;
		}

		/// <summary>
		/// The write order here must match Load exactly. If a nested Save fails, the method returns
		/// false, and the bytes already written stay in the stream.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			StreamHelper.Save(stream, gameId);
			StreamHelper.Save(stream, startRankIndex);
			StreamHelper.Save(stream, getCnt);
			if (targetUserKeyList.Save(stream) == false)
			{
				return false;
			}
			StreamHelper.Save(stream, totTableCnt);
			if (tableList.Save(stream) == false)
			{
				return false;
			}
			// Writes 0 as the optional count, so a reader's loop over optional entries runs zero
			// times.
			byte optionalLoadCnt = (byte)0;
			StreamHelper.Save(stream, optionalLoadCnt);

			return true;
		}

		/// <summary>
		/// Writes the same fields as Save but omits the count byte, so the output is 1 byte shorter
		/// than GetLength. Only LoadWithoutOptional reads this layout.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if (userKey.Save(stream) == false)
			{
				return false;
			}
			StreamHelper.Save(stream, gameId);
			StreamHelper.Save(stream, startRankIndex);
			StreamHelper.Save(stream, getCnt);
			if (targetUserKeyList.Save(stream) == false)
			{
				return false;
			}
			StreamHelper.Save(stream, totTableCnt);
			if (tableList.Save(stream) == false)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Reads the fields in Save's order. On the first failure it returns false, and the fields
		/// read before that point have already been overwritten.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false)
			{
				return false;
			}
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out gameId, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out getCnt, bRequareByteOrder) == false)
			{
				return false;
			}
			if (targetUserKeyList.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out totTableCnt, bRequareByteOrder) == false)
			{
				return false;
			}
			if (tableList.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			// Reads the optional count. Every entry it announces is skipped, because this message
			// keeps no optional field.
			byte optionalLoadCnt = (byte)0;
			if (StreamHelper.Load(stream, out optionalLoadCnt, bRequareByteOrder) == false)
			{
				return false;
			}
			for (uint i = 0; i < optionalLoadCnt; ++i)
			{
				ushort elementHeader;
				if( StreamHelper.Load(stream, out elementHeader, bRequareByteOrder) == false )
				{
					return false;
				}

				// The low 3 bits of the header choose how much to skip. Values 0 to 3 skip 1, 2, 4
				// or 8 bytes. Value 4 reads a 4-byte int and skips that many bytes. Values 5 to 7
				// skip nothing beyond the header. For example, header 19202 gives 19202 & 7 = 2,
				// so 4 bytes are skipped.
				ushort wireId = (ushort)(elementHeader & 0x7);
				switch( wireId )
				{
				case 0: StreamHelper.Skip(stream, 1); break;
				case 1: StreamHelper.Skip(stream, 2); break;
				case 2: StreamHelper.Skip(stream, 4); break;
				case 3: StreamHelper.Skip(stream, 8); break;
				case 4:
					int length;
					if( StreamHelper.Load(stream, out length, bRequareByteOrder) == false )
					{
						return false;
					}
					StreamHelper.Skip(stream, length);
					break;
				default:
					break;
				}
			}

			return true;
		}

		/// <summary>
		/// Stops after tableList and expects no count byte, which matches SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out errorCode, bRequareByteOrder) == false)
			{
				return false;
			}
			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out gameId, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out startRankIndex, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out getCnt, bRequareByteOrder) == false)
			{
				return false;
			}
			if (targetUserKeyList.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out totTableCnt, bRequareByteOrder) == false)
			{
				return false;
			}
			if (tableList.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns "{}" if SaveJSON fails anywhere, and discards any values it had already
		/// collected.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection collection = new JsonObjectCollection();
			if( SaveJSON(collection) == false)
			{
				return "{}";
			}
			return collection.ToString();
		}
		
		/// <summary>
		/// Nests userKey, targetUserKeyList and tableList under their own keys. It stops at the
		/// first nested failure, and entries already added to Json_root stay there.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", errorCode));
			JsonObjectCollection userKey_collection = new JsonObjectCollection("userKey");
			if (userKey.SaveJSON(userKey_collection) == false)
			{
				return false;
			}
			Json_root.Add(userKey_collection);
			Json_root.Add(new JsonStringValue("gameId", gameId));
			Json_root.Add(new JsonNumericValue("startRankIndex", startRankIndex));
			Json_root.Add(new JsonNumericValue("getCnt", getCnt));
			JsonObjectCollection targetUserKeyList_collection = new JsonObjectCollection("targetUserKeyList");
			if (targetUserKeyList.SaveJSON(targetUserKeyList_collection) == false)
			{
				return false;
			}
			Json_root.Add(targetUserKeyList_collection);
			Json_root.Add(new JsonNumericValue("totTableCnt", totTableCnt));
			JsonObjectCollection tableList_collection = new JsonObjectCollection("tableList");
			if (tableList.SaveJSON(tableList_collection) == false)
			{
				return false;
			}
			Json_root.Add(tableList_collection);
			return true;
		}

		/// <summary>
		/// GetMessageId and GetMessageName return these shared static fields, so changing one
		/// affects every instance.
		/// </summary>
		public static uint msgid_ = 119604193;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetTableListByFriendList_Res";
	}
}
