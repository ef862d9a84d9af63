/*
 * Four message types are defined here, each holding public fields and turning them to and from a
 * binary stream through StreamHelper and into JSON text. Save writes the mandatory fields in
 * declared order and then one zero byte, the count of optional entries. Load reads the same fields
 * in the same order, then reads that count and skips each optional entry according to the low
 * three bits of its two-byte type. GetLength adds up the same layout that Save writes, field by
 * field. The WithoutOptional pair leaves out the trailing count byte, so a stream must be read
 * with the variant that wrote it, or every later field is misaligned.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Wire order is seqKey, uid, sid, oid, reward_amount, location, gameId, subGameId,
	/// channelCode. Save, Load, GetLength and SaveJSON all walk this same order, so a new field
	/// must be added at the same position in each of them.
	/// </summary>
	public class TrialPayCharge_Req : IDarMsg
	{
		#region
		public uint seqKey;
		public long uid;
		public string sid;
		public string oid;
		public long reward_amount;
		public string location;
		public string gameId;
		public string subGameId;
		public int channelCode;
		/// <summary>
		/// Static, so every instance shares one id and name, and GetMessageId and GetMessageName
		/// return them without touching instance state.
		/// </summary>
		public static UInt32 msgid_ = 3604015148u;
		public static string msgname_ = "CALVOBEX::CasinoStar::TrialPayCharge_Req";
		#endregion
		
		/// <summary>
		/// Going through Init means a new message starts with zero numbers and string.Empty rather
		/// than null strings, so GetLength and Save can take byte counts of every string at once.
		/// </summary>
		public TrialPayCharge_Req()
		{
			Init();
		}
		
		public UInt32 GetMessageId()
		{
			return msgid_;
		}
		
		public String GetMessageName()
		{
			return msgname_;
		}
		
		public void Init()
		{
			seqKey = 0;
			uid = 0;
			sid = string.Empty;
			oid = string.Empty;
			reward_amount = 0;
			location = string.Empty;
			gameId = string.Empty;
			subGameId = string.Empty;
			channelCode = 0;
		}
		
		/// <summary>
		/// Sets exactly the values Init sets; when a field is added, both lists need the new line.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			uid = 0;
			sid = string.Empty;
			oid = string.Empty;
			reward_amount = 0;
			location = string.Empty;
			gameId = string.Empty;
			subGameId = string.Empty;
			channelCode = 0;
		}
		
		/// <summary>
		/// Returns a new default-valued instance of the same type, not a copy of this instance's
		/// fields.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new TrialPayCharge_Req();
		}
		
		/// <summary>
		/// With every string empty the total is 4+8+4+4+8+4+4+4+4+1 = 45 bytes. Each string adds
		/// its byte count under StreamHelper.defaultEncoder_ on top of its 4-byte length, so a sid
		/// that encodes to 3 bytes makes it 48.
		/// </summary>
		public Int32 GetLength()
		{
			int nSize = 0;
			
			// seqKey
			nSize += 4; // uint
			
			// uid
			nSize += sizeof(Int64); //long
			
			// sid
			nSize += 4;	// string(Length)
			nSize += StreamHelper.defaultEncoder_.GetByteCount(sid);
			
			// oid
			nSize += 4;	// string(Length)
			nSize += StreamHelper.defaultEncoder_.GetByteCount(oid);
			
			// reward_amount
			nSize += sizeof(Int64); //long
			
			// location
			nSize += 4;	// string(Length)
			nSize += StreamHelper.defaultEncoder_.GetByteCount(location);
			
			// gameId
			nSize += 4;	// string(Length)
			nSize += StreamHelper.defaultEncoder_.GetByteCount(gameId);
			
			// subGameId
			nSize += 4;	// string(Length)
			nSize += StreamHelper.defaultEncoder_.GetByteCount(subGameId);
			
			// channelCode
			nSize += 4; // int
			
			//WriteOptionalSize
			nSize += sizeof(byte);

			// The final single byte is the optional-entry count that Save writes;
			// SaveWithoutOptional output is one byte shorter, 44 in the all-empty case.
			return nSize;
		}

		/// <summary>
		/// Fields are written in the declared wire order, and the trailing count byte is written
		/// last so that Load finds it right after channelCode.
		/// </summary>
		public Boolean Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			
			StreamHelper.Save(stream, uid);
			
			StreamHelper.Save(stream, sid);
			
			StreamHelper.Save(stream, oid);
			
			StreamHelper.Save(stream, reward_amount);
			
			StreamHelper.Save(stream, location);
			
			StreamHelper.Save(stream, gameId);
			
			StreamHelper.Save(stream, subGameId);
			
			StreamHelper.Save(stream, channelCode);
			
			//WriteOptionalParam
			byte wROP = 0;
			// A count of zero means no optional entries follow, so when Load reads this output its
			// skip loop runs zero times.
			StreamHelper.Save(stream, wROP);
			
			return true;
		}
		
		/// <summary>
		/// Same field sequence as Save without the count byte; only LoadWithoutOptional reads this
		/// layout back.
		/// </summary>
		public Boolean SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			
			StreamHelper.Save(stream, uid);
			
			StreamHelper.Save(stream, sid);
			
			StreamHelper.Save(stream, oid);
			
			StreamHelper.Save(stream, reward_amount);
			
			StreamHelper.Save(stream, location);
			
			StreamHelper.Save(stream, gameId);
			
			StreamHelper.Save(stream, subGameId);
			
			StreamHelper.Save(stream, channelCode);
			
			return true;
		}


		/// <summary>
		/// bRequareByteOrder is handed unchanged to every StreamHelper.Load call. The method
		/// returns false at the first read that fails: fields before it keep their new values, the
		/// failing field holds whatever StreamHelper assigned to the out parameter, and later
		/// fields keep their earlier contents.
		/// </summary>
		public Boolean Load(BinaryReader stream, Boolean bRequareByteOrder)
		{
			////// Mandatory
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out uid, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out sid, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out oid, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out reward_amount, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out location, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out gameId, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out subGameId, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out channelCode, bRequareByteOrder) == false)
			{
				return false;
			}
			
			
			
			////// Optional
			
			//ReadOptionalParam
			byte MANDATORY_MSG_ROP = 0;
			// This byte is the number of optional entries that follow, from 0 to 255; with 0 the
			// method returns true right after it.
			if (StreamHelper.Load(stream, out MANDATORY_MSG_ROP, bRequareByteOrder) == false)
			{
				return false;
			}
			
			// Each entry is read and thrown away, so entries this class does not know can follow
			// the mandatory fields without breaking the read.
			for (uint i = 0; i < MANDATORY_MSG_ROP; i++)
			{
				UInt16 type = 0;
				if (StreamHelper.Load(stream, out type, bRequareByteOrder) == false)
				{
					return false;
				}
				// Only the low three bits pick the payload shape. For example, type 0x000C gives
				// 12 & 7 = 4, the length-prefixed case, and type 0x000A gives 2, a 4-byte payload.
				// Values 5 to 7 match no branch, so only the two-byte type itself is consumed for
				// them.
				UInt16 wType = (UInt16)(type & 7);
				
				if (wType == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (wType == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (wType == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (wType == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (wType == 4)
				{
					// A length-prefixed entry carries an int byte count first, then that many
					// bytes. For example, a count of 6 skips 6 bytes after the 4-byte count.
					int nSize = 0;
					if (StreamHelper.Load(stream, out nSize, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, nSize);
				}
			}
			
			return true;
		}

		/// <summary>
		/// Pairs with SaveWithoutOptional. Used on Save output, it stops before the count byte,
		/// which then stays unread in the stream.
		/// </summary>
		public Boolean LoadWithoutOptional(BinaryReader stream, Boolean bRequareByteOrder)
		{
			////// Mandatory
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out uid, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out sid, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out oid, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out reward_amount, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out location, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out gameId, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out subGameId, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out channelCode, bRequareByteOrder) == false)
			{
				return false;
			}
			
			return true;
		}

		#region System.Object member

		/// <summary>
		/// SaveJSON here always returns true, so the "{}" fallback is never reached for this class.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false)
			{
				return "{}";
			}

			return Json_root.ToString();
		}

		/// <summary>
		/// The 64-bit fields uid and reward_amount are added as decimal strings through ToString,
		/// while seqKey and channelCode are added as JSON numbers.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// seqKey
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			
			// uid
			Json_root.Add(new JsonStringValue("uid", uid.ToString()));
			
			// sid
			Json_root.Add(new JsonStringValue("sid", sid));
			
			// oid
			Json_root.Add(new JsonStringValue("oid", oid));
			
			// reward_amount
			Json_root.Add(new JsonStringValue("reward_amount", reward_amount.ToString()));
			
			// location
			Json_root.Add(new JsonStringValue("location", location));
			
			// gameId
			Json_root.Add(new JsonStringValue("gameId", gameId));
			
			// subGameId
			Json_root.Add(new JsonStringValue("subGameId", subGameId));
			
			// channelCode
			Json_root.Add(new JsonNumericValue("channelCode", channelCode));
			
			return true;
		}
		#endregion
	}
	
	/// <summary>
	/// Wire order is seqKey, errorcode, uid, sid, oid; errorcode sits second, so it is read before
	/// any id or string.
	/// </summary>
	public class TrialPayCharge_Res : IDarMsg
	{
		#region
		public uint seqKey;
		public uint errorcode;
		public long uid;
		public string sid;
		public string oid;
		/// <summary>
		/// Shared by all instances, like the request's id and name; the two messages are told apart
		/// by these static values.
		/// </summary>
		public static UInt32 msgid_ = 684486209u;
		public static string msgname_ = "CALVOBEX::CasinoStar::TrialPayCharge_Res";
		#endregion
		
		public TrialPayCharge_Res()
		{
			Init();
		}
		
		public UInt32 GetMessageId()
		{
			return msgid_;
		}
		
		public String GetMessageName()
		{
			return msgname_;
		}
		
		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
			uid = 0;
			sid = string.Empty;
			oid = string.Empty;
		}
		
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			uid = 0;
			sid = string.Empty;
			oid = string.Empty;
		}
		
		public IDarMsg NewInstance()
		{
			return new TrialPayCharge_Res();
		}
		
		/// <summary>
		/// With sid and oid empty the total is 4+4+8+4+4+1 = 25 bytes, one of them the optional
		/// count that Save writes.
		/// </summary>
		public Int32 GetLength()
		{
			int nSize = 0;
			
			// seqKey
			nSize += 4; // uint
			
			// errorcode
			nSize += 4; // uint
			
			// uid
			nSize += sizeof(Int64); //long
			
			// sid
			nSize += 4;	// string(Length)
			nSize += StreamHelper.defaultEncoder_.GetByteCount(sid);
			
			// oid
			nSize += 4;	// string(Length)
			nSize += StreamHelper.defaultEncoder_.GetByteCount(oid);
			
			//WriteOptionalSize
			nSize += sizeof(byte);

			return nSize;
		}

		/// <summary>
		/// Writes the five fields in wire order and then the zero optional count.
		/// </summary>
		public Boolean Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			
			StreamHelper.Save(stream, errorcode);
			
			StreamHelper.Save(stream, uid);
			
			StreamHelper.Save(stream, sid);
			
			StreamHelper.Save(stream, oid);
			
			//WriteOptionalParam
			byte wROP = 0;
			StreamHelper.Save(stream, wROP);
			
			return true;
		}
		
		public Boolean SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			
			StreamHelper.Save(stream, errorcode);
			
			StreamHelper.Save(stream, uid);
			
			StreamHelper.Save(stream, sid);
			
			StreamHelper.Save(stream, oid);
			
			return true;
		}


		/// <summary>
		/// Same scheme as the request's Load: the mandatory fields in order, then a count byte and
		/// a skip for each optional entry by its low three type bits.
		/// </summary>
		public Boolean Load(BinaryReader stream, Boolean bRequareByteOrder)
		{
			////// Mandatory
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out uid, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out sid, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out oid, bRequareByteOrder) == false)
			{
				return false;
			}
			
			////// Optional
			
			//ReadOptionalParam
			byte MANDATORY_MSG_ROP = 0;
			if (StreamHelper.Load(stream, out MANDATORY_MSG_ROP, bRequareByteOrder) == false)
			{
				return false;
			}
			
			// The loop counter is uint but is compared with a byte count, so it runs at most 255
			// times.
			for (uint i = 0; i < MANDATORY_MSG_ROP; i++)
			{
				UInt16 type = 0;
				if (StreamHelper.Load(stream, out type, bRequareByteOrder) == false)
				{
					return false;
				}
				UInt16 wType = (UInt16)(type & 7);
				
				if (wType == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (wType == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (wType == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (wType == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (wType == 4)
				{
					int nSize = 0;
					if (StreamHelper.Load(stream, out nSize, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, nSize);
				}
			}
			
			return true;
		}

		/// <summary>
		/// Reads only the five fields; used on Save output, it leaves the optional count byte
		/// unread.
		/// </summary>
		public Boolean LoadWithoutOptional(BinaryReader stream, Boolean bRequareByteOrder)
		{
			////// Mandatory
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out uid, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out sid, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out oid, bRequareByteOrder) == false)
			{
				return false;
			}
			
			return true;
		}

		#region System.Object member

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false)
			{
				return "{}";
			}

			return Json_root.ToString();
		}

		/// <summary>
		/// errorcode and seqKey are written as JSON numbers, and uid as a string.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// seqKey
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			
			// errorcode
			Json_root.Add(new JsonNumericValue("errorcode", errorcode));
			
			// uid
			Json_root.Add(new JsonStringValue("uid", uid.ToString()));
			
			// sid
			Json_root.Add(new JsonStringValue("sid", sid));
			
			// oid
			Json_root.Add(new JsonStringValue("oid", oid));
			
			return true;
		}
		#endregion
	}
	
	/// <summary>
	/// Two mandatory fields, tableUid then bonusMoney, with no strings, so its encoded length does
	/// not depend on content.
	/// </summary>
	public class TutorialPrizeInfo : IDarMsg
	{
		#region
		public long tableUid;
		public int bonusMoney;
		public static UInt32 msgid_ = 2269019482u;
		public static string msgname_ = "CALVOBEX::CasinoStar::TutorialPrizeInfo";
		#endregion
		
		public TutorialPrizeInfo()
		{
			Init();
		}
		
		public UInt32 GetMessageId()
		{
			return msgid_;
		}
		
		public String GetMessageName()
		{
			return msgname_;
		}
		
		public void Init()
		{
			tableUid = 0;
			bonusMoney = 0;
		}
		
		public void Clear()
		{
			tableUid = 0;
			bonusMoney = 0;
		}
		
		public IDarMsg NewInstance()
		{
			return new TutorialPrizeInfo();
		}
		
		/// <summary>
		/// The size is always 8+4+1 = 13 bytes, or 12 as written by SaveWithoutOptional.
		/// </summary>
		public Int32 GetLength()
		{
			int nSize = 0;
			
			// tableUid
			nSize += sizeof(Int64); //long
			
			// bonusMoney
			nSize += 4; // int
			
			//WriteOptionalSize
			nSize += sizeof(byte);

			return nSize;
		}

		public Boolean Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, tableUid);
			
			StreamHelper.Save(stream, bonusMoney);
			
			//WriteOptionalParam
			byte wROP = 0;
			StreamHelper.Save(stream, wROP);
			
			return true;
		}
		
		public Boolean SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, tableUid);
			
			StreamHelper.Save(stream, bonusMoney);
			
			return true;
		}


		/// <summary>
		/// Reads tableUid and then bonusMoney, then the optional count and the skip loop as in the
		/// other messages.
		/// </summary>
		public Boolean Load(BinaryReader stream, Boolean bRequareByteOrder)
		{
			////// Mandatory
			if (StreamHelper.Load(stream, out tableUid, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out bonusMoney, bRequareByteOrder) == false)
			{
				return false;
			}
			
			////// Optional
			
			//ReadOptionalParam
			byte MANDATORY_MSG_ROP = 0;
			if (StreamHelper.Load(stream, out MANDATORY_MSG_ROP, bRequareByteOrder) == false)
			{
				return false;
			}
			
			for (uint i = 0; i < MANDATORY_MSG_ROP; i++)
			{
				UInt16 type = 0;
				if (StreamHelper.Load(stream, out type, bRequareByteOrder) == false)
				{
					return false;
				}
				UInt16 wType = (UInt16)(type & 7);
				
				if (wType == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (wType == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (wType == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (wType == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (wType == 4)
				{
					int nSize = 0;
					if (StreamHelper.Load(stream, out nSize, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, nSize);
				}
			}
			
			return true;
		}

		public Boolean LoadWithoutOptional(BinaryReader stream, Boolean bRequareByteOrder)
		{
			////// Mandatory
			if (StreamHelper.Load(stream, out tableUid, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out bonusMoney, bRequareByteOrder) == false)
			{
				return false;
			}
			
			return true;
		}

		#region System.Object member

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false)
			{
				return "{}";
			}

			return Json_root.ToString();
		}

		/// <summary>
		/// tableUid is written as a decimal string and bonusMoney as a JSON number.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// tableUid
			Json_root.Add(new JsonStringValue("tableUid", tableUid.ToString()));
			
			// bonusMoney
			Json_root.Add(new JsonNumericValue("bonusMoney", bonusMoney));
			
			return true;
		}
		#endregion
	}
	
	/// <summary>
	/// Three fixed-width fields in the order uid, jobSeq, state, followed by the optional count in
	/// the full Save format.
	/// </summary>
	public class UpdateNotificationUserHist_Dlv : IDarMsg
	{
		#region
		public long uid;
		public int jobSeq;
		public int state;
		public static UInt32 msgid_ = 2741258448u;
		public static string msgname_ = "CALVOBEX::CasinoStar::UpdateNotificationUserHist_Dlv";
		#endregion
		
		public UpdateNotificationUserHist_Dlv()
		{
			Init();
		}
		
		public UInt32 GetMessageId()
		{
			return msgid_;
		}
		
		public String GetMessageName()
		{
			return msgname_;
		}
		
		public void Init()
		{
			uid = 0;
			jobSeq = 0;
			state = 0;
		}
		
		public void Clear()
		{
			uid = 0;
			jobSeq = 0;
			state = 0;
		}
		
		public IDarMsg NewInstance()
		{
			return new UpdateNotificationUserHist_Dlv();
		}
		
		/// <summary>
		/// The size is always 8+4+4+1 = 17 bytes, or 16 as written by SaveWithoutOptional.
		/// </summary>
		public Int32 GetLength()
		{
			int nSize = 0;
			
			// uid
			nSize += sizeof(Int64); //long
			
			// jobSeq
			nSize += 4; // int
			
			// state
			nSize += 4; // int
			
			//WriteOptionalSize
			nSize += sizeof(byte);

			return nSize;
		}

		public Boolean Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, uid);
			
			StreamHelper.Save(stream, jobSeq);
			
			StreamHelper.Save(stream, state);
			
			//WriteOptionalParam
			byte wROP = 0;
			StreamHelper.Save(stream, wROP);
			
			return true;
		}
		
		public Boolean SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, uid);
			
			StreamHelper.Save(stream, jobSeq);
			
			StreamHelper.Save(stream, state);
			
			return true;
		}


		/// <summary>
		/// On a short stream it stops at the first failed read and returns false, so the optional
		/// count is read only after all three fields have loaded.
		/// </summary>
		public Boolean Load(BinaryReader stream, Boolean bRequareByteOrder)
		{
			////// Mandatory
			if (StreamHelper.Load(stream, out uid, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out jobSeq, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out state, bRequareByteOrder) == false)
			{
				return false;
			}
			
			////// Optional
			
			//ReadOptionalParam
			byte MANDATORY_MSG_ROP = 0;
			if (StreamHelper.Load(stream, out MANDATORY_MSG_ROP, bRequareByteOrder) == false)
			{
				return false;
			}
			
			for (uint i = 0; i < MANDATORY_MSG_ROP; i++)
			{
				UInt16 type = 0;
				if (StreamHelper.Load(stream, out type, bRequareByteOrder) == false)
				{
					return false;
				}
				UInt16 wType = (UInt16)(type & 7);
				
				if (wType == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (wType == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (wType == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (wType == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (wType == 4)
				{
					int nSize = 0;
					if (StreamHelper.Load(stream, out nSize, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, nSize);
				}
			}
			
			return true;
		}

		/// <summary>
		/// Reads the three fixed fields only, matching SaveWithoutOptional's 16-byte layout.
		/// </summary>
		public Boolean LoadWithoutOptional(BinaryReader stream, Boolean bRequareByteOrder)
		{
			////// Mandatory
			if (StreamHelper.Load(stream, out uid, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out jobSeq, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out state, bRequareByteOrder) == false)
			{
				return false;
			}
			
			return true;
		}

		#region System.Object member

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (SaveJSON(Json_root) == false)
			{
				return "{}";
			}

			return Json_root.ToString();
		}

		/// <summary>
		/// uid is written as a string, while jobSeq and state are written as JSON numbers.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// uid
			Json_root.Add(new JsonStringValue("uid", uid.ToString()));
			
			// jobSeq
			Json_root.Add(new JsonNumericValue("jobSeq", jobSeq));
			
			// state
			Json_root.Add(new JsonNumericValue("state", state));
			
			return true;
		}
		#endregion
	}
}
