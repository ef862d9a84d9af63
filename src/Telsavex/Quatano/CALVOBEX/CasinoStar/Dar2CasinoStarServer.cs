/*
 * Five IDarMsg message classes that convert themselves to and from a binary stream through
 * StreamHelper and to a JSON tree for display. Each Save writes its fixed fields in declared
 * order, nested objects included, and then one optional-count byte that is always zero. Each Load
 * reads the same fields in the same order, then reads that count and skips any optional entries
 * using the type tag in their ids. GetLength predicts the byte size of Save's output. Save, Load,
 * LoadWithoutOptional and GetLength must list the fields in the same order, or the stream goes out
 * of step.
 */
using System.IO;
using Telsavex.Quatano.Odin.UserManager;
using System.Net.Json;

// AccomplishPromotion_Req
namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
	/// <summary>
	/// Request carrying a sequence value, a UserKey, a promotion key string and two integer values;
	/// its wire layout is seqKey, userKey, promotionKey, val1, val2, then the optional-count byte.
	/// </summary>
	public class AccomplishPromotion_Req : IDarMsg {
		public AccomplishPromotion_Req() {
			// Field initializers run before this body, so userKey already exists and Init only has
			// to reset the scalar fields.
			Init();
		}

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		/// <summary>
		/// Leaves userKey alone because on a new instance it was just created by its initializer;
		/// to reset a reused instance, call Clear instead.
		/// </summary>
		public void Init() {
			seqKey = 0;
			promotionKey = string.Empty;
			val1 = 0;
			val2 = 0;
		}

		/// <summary>
		/// Unlike Init, this also resets the nested userKey in place, so a pooled or reused
		/// instance goes back to a fully empty state without allocating.
		/// </summary>
		public void Clear() {
			seqKey = 0;
			userKey.Clear();
			promotionKey = string.Empty;
			val1 = 0;
			val2 = 0;
		}

		/// <summary>
		/// Returns a new default object of the same concrete type, so code that holds only an
		/// IDarMsg can create a blank message of that kind to Load into.
		/// </summary>
		public IDarMsg NewInstance() {
			return new AccomplishPromotion_Req();
		}

		/// <summary>
		/// Sums fixed sizes in Save order: 4 for seqKey, the UserKey size, 4 plus the encoded byte
		/// count for promotionKey, 4 each for val1 and val2, and 1 for the count byte. If
		/// promotionKey encodes to 3 bytes, the result is 20 plus userKey.GetLength().
		/// </summary>
		public int GetLength() {
			int len = 0;
			len += 4;
			len += userKey.GetLength();
			len += 4;
			len += StreamHelper.defaultEncoder_.GetByteCount(promotionKey);
			len += 4;
			len += 4;
			// This byte is the optional count written by Save, so SaveWithoutOptional produces
			// exactly one byte less than this total.
			len += 1;
			return len;
		}

		/// <summary>
		/// Returns false only when userKey.Save fails; by then seqKey has already been written, so
		/// the caller must discard the partly written stream.
		/// </summary>
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, promotionKey);
			StreamHelper.Save(stream, val1);
			StreamHelper.Save(stream, val2);
			// No optional fields are ever sent, so the count is always zero; readers still have to
			// consume this byte.
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}

		/// <summary>
		/// Same layout as Save without the trailing count byte; pair it only with
		/// LoadWithoutOptional, because Load would read the next byte in the stream as the count.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, promotionKey);
			StreamHelper.Save(stream, val1);
			StreamHelper.Save(stream, val2);
			return true;
		}

		/// <summary>
		/// Reads in the exact Save order and passes bRequareByteOrder to every read. On a false
		/// return, the fields read before the failure keep their new values, so the object may be
		/// partly filled.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out promotionKey, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out val1, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out val2, bRequareByteOrder)) { return false; }
			byte optionalCount = 0;
			if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) { return false; }
			// Optional entries are skipped, not stored, so a sender that adds optional fields can
			// still be read by this class.
			for (uint i = 0; i < optionalCount; ++i) {
				ushort optionalId = 0;
				if (!StreamHelper.Load(stream, out optionalId, bRequareByteOrder)) { return false; }
				// The low three bits of the id give the payload size: 0 means 1 byte, 1 means 2, 2
				// means 4, 3 means 8, and 4 means a 4-byte length followed by that many bytes. For
				// example, id 0x0012 gives 0x12 & 7 = 2, so 4 bytes are skipped. Tags 5 to 7 skip
				// nothing.
				ushort datatype = (ushort)(optionalId & 0x7);
				if (datatype == 0) {
					StreamHelper.Skip(stream, 1);
				} else if (datatype == 1) {
					StreamHelper.Skip(stream, 2);
				} else if (datatype == 2) {
					StreamHelper.Skip(stream, 4);
				} else if (datatype == 3) {
					StreamHelper.Skip(stream, 8);
				} else if (datatype == 4) {
					// A tag-4 entry carries its own int length, which is read with the same
					// byte-order flag before the payload is skipped.
					int len = 0;
					if (!StreamHelper.Load(stream, out len, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, len);
				}
			}
			return true;
		}

		/// <summary>
		/// Reads only the fixed fields and leaves any count byte in the stream; use it for data
		/// written by SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out promotionKey, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out val1, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out val2, bRequareByteOrder)) { return false; }
			return true;
		}

		/// <summary>
		/// If any nested SaveJSON fails, the partial collection is dropped and the literal "{}" is
		/// returned.
		/// </summary>
		public override string ToString() {
			JsonObjectCollection jdata = new JsonObjectCollection();
			if (!this.SaveJSON(jdata)) { return "{}"; }
			return jdata.ToString();
		}

		/// <summary>
		/// Adds members in wire order; if userKey.SaveJSON fails it returns false, and Json_root
		/// already holds seqKey.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root) {
			{
				// Widened to long because a uint can exceed the int range.
				JsonNumericValue jv_seqKey = new JsonNumericValue(
					"seqKey",
					(long )(seqKey)
				);
				Json_root.Add(jv_seqKey);
			}
			{
				JsonObjectCollection jv_userKey = new JsonObjectCollection("userKey");
				if (!userKey.SaveJSON(jv_userKey)) { return false; }
				Json_root.Add(jv_userKey);
			}
			{
				JsonStringValue jv_promotionKey = new JsonStringValue(
					"promotionKey",
					promotionKey
				);
				Json_root.Add(jv_promotionKey);
			}
			{
				JsonNumericValue jv_val1 = new JsonNumericValue(
					"val1",
					(int )(val1)
				);
				Json_root.Add(jv_val1);
			}
			{
				JsonNumericValue jv_val2 = new JsonNumericValue(
					"val2",
					(int )(val2)
				);
				Json_root.Add(jv_val2);
			}
			return true;
		}

		/// <summary>
		/// Static and public, so reassigning it changes what GetMessageId returns for every
		/// instance of this class.
		/// </summary>
		public static uint msgid_ = 0xD47DDEB9;
		public static string msgname_ = "CALVOBEX::CasinoStar::AccomplishPromotion_Req";
		public uint seqKey;
		public UserKey userKey = new UserKey();
		public string promotionKey;
		public int val1;
		public int val2;
	}
}

// AccomplishPromotion_Res
namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
	/// <summary>
	/// Response to AccomplishPromotion_Req. Its wire layout is seqKey, errorcode, userKey,
	/// promotionKey, val1, val2, promotionInfo, then the count byte; errorcode sits directly after
	/// seqKey.
	/// </summary>
	public class AccomplishPromotion_Res : IDarMsg {
		public AccomplishPromotion_Res() {
			Init();
		}

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		public void Init() {
			seqKey = 0;
			errorcode = 0;
			promotionKey = string.Empty;
			val1 = 0;
			val2 = 0;
		}

		/// <summary>
		/// Also resets promotionInfo, which Init leaves as constructed for the same reason it
		/// leaves userKey.
		/// </summary>
		public void Clear() {
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			promotionKey = string.Empty;
			val1 = 0;
			val2 = 0;
			promotionInfo.Clear();
		}

		public IDarMsg NewInstance() {
			return new AccomplishPromotion_Res();
		}

		/// <summary>
		/// The request's sizes plus 4 for errorcode and promotionInfo's own size. With a 3-byte
		/// promotionKey the result is 24 plus userKey and promotionInfo lengths.
		/// </summary>
		public int GetLength() {
			int len = 0;
			len += 4;
			len += 4;
			len += userKey.GetLength();
			len += 4;
			len += StreamHelper.defaultEncoder_.GetByteCount(promotionKey);
			len += 4;
			len += 4;
			len += promotionInfo.GetLength();
			len += 1;
			return len;
		}

		/// <summary>
		/// A failure in either nested Save returns false after earlier fields are already written;
		/// promotionInfo must come after val2 and before the count byte.
		/// </summary>
		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, promotionKey);
			StreamHelper.Save(stream, val1);
			StreamHelper.Save(stream, val2);
			if (!promotionInfo.Save(stream)) { return false; }
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, promotionKey);
			StreamHelper.Save(stream, val1);
			StreamHelper.Save(stream, val2);
			if (!promotionInfo.Save(stream)) { return false; }
			return true;
		}

		/// <summary>
		/// Same skip logic as the request. promotionInfo is loaded before the count byte, matching
		/// Save.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out promotionKey, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out val1, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out val2, bRequareByteOrder)) { return false; }
			if (!promotionInfo.Load(stream, bRequareByteOrder)) { return false; }
			byte optionalCount = 0;
			if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) { return false; }
			for (uint i = 0; i < optionalCount; ++i) {
				ushort optionalId = 0;
				if (!StreamHelper.Load(stream, out optionalId, bRequareByteOrder)) { return false; }
				ushort datatype = (ushort)(optionalId & 0x7);
				if (datatype == 0) {
					StreamHelper.Skip(stream, 1);
				} else if (datatype == 1) {
					StreamHelper.Skip(stream, 2);
				} else if (datatype == 2) {
					StreamHelper.Skip(stream, 4);
				} else if (datatype == 3) {
					StreamHelper.Skip(stream, 8);
				} else if (datatype == 4) {
					int len = 0;
					if (!StreamHelper.Load(stream, out len, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, len);
				}
			}
			return true;
		}

		/// <summary>
		/// Stops after promotionInfo without touching the count byte.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out promotionKey, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out val1, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out val2, bRequareByteOrder)) { return false; }
			if (!promotionInfo.Load(stream, bRequareByteOrder)) { return false; }
			return true;
		}

		public override string ToString() {
			JsonObjectCollection jdata = new JsonObjectCollection();
			if (!this.SaveJSON(jdata)) { return "{}"; }
			return jdata.ToString();
		}

		/// <summary>
		/// Nested objects become named sub-collections, and a failure in userKey or promotionInfo
		/// aborts with false.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root) {
			{
				JsonNumericValue jv_seqKey = new JsonNumericValue(
					"seqKey",
					(long )(seqKey)
				);
				Json_root.Add(jv_seqKey);
			}
			{
				// Widened to long like seqKey, because errorcode is a uint.
				JsonNumericValue jv_errorcode = new JsonNumericValue(
					"errorcode",
					(long )(errorcode)
				);
				Json_root.Add(jv_errorcode);
			}
			{
				JsonObjectCollection jv_userKey = new JsonObjectCollection("userKey");
				if (!userKey.SaveJSON(jv_userKey)) { return false; }
				Json_root.Add(jv_userKey);
			}
			{
				JsonStringValue jv_promotionKey = new JsonStringValue(
					"promotionKey",
					promotionKey
				);
				Json_root.Add(jv_promotionKey);
			}
			{
				JsonNumericValue jv_val1 = new JsonNumericValue(
					"val1",
					(int )(val1)
				);
				Json_root.Add(jv_val1);
			}
			{
				JsonNumericValue jv_val2 = new JsonNumericValue(
					"val2",
					(int )(val2)
				);
				Json_root.Add(jv_val2);
			}
			{
				JsonObjectCollection jv_promotionInfo = new JsonObjectCollection("promotionInfo");
				if (!promotionInfo.SaveJSON(jv_promotionInfo)) { return false; }
				Json_root.Add(jv_promotionInfo);
			}
			return true;
		}

		public static uint msgid_ = 0xC29A4765;
		public static string msgname_ = "CALVOBEX::CasinoStar::AccomplishPromotion_Res";
		public uint seqKey;
		public uint errorcode;
		public UserKey userKey = new UserKey();
		public string promotionKey;
		public int val1;
		public int val2;
		public PromotionInfo promotionInfo = new PromotionInfo();
	}
}

// AchieveAdVideo_Req
namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
	/// <summary>
	/// Request holding a sequence value, a UserKey and a 16-bit index; it has no string fields, so
	/// its size depends only on UserKey.
	/// </summary>
	public class AchieveAdVideo_Req : IDarMsg {
		public AchieveAdVideo_Req() {
			Init();
		}

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		public void Init() {
			seqKey = 0;
			index = 0;
		}

		public void Clear() {
			seqKey = 0;
			userKey.Clear();
			index = 0;
		}

		public IDarMsg NewInstance() {
			return new AchieveAdVideo_Req();
		}

		/// <summary>
		/// 4 for seqKey, the UserKey size, 2 for the short index and 1 for the count byte, which
		/// gives 7 plus userKey.GetLength().
		/// </summary>
		public int GetLength() {
			int len = 0;
			len += 4;
			len += userKey.GetLength();
			len += 2;
			len += 1;
			return len;
		}

		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, index);
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, index);
			return true;
		}

		/// <summary>
		/// The index is read as a 2-byte short; any mismatch in width with the writer shifts every
		/// later read, including the count byte.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out index, bRequareByteOrder)) { return false; }
			byte optionalCount = 0;
			if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) { return false; }
			for (uint i = 0; i < optionalCount; ++i) {
				ushort optionalId = 0;
				if (!StreamHelper.Load(stream, out optionalId, bRequareByteOrder)) { return false; }
				ushort datatype = (ushort)(optionalId & 0x7);
				if (datatype == 0) {
					StreamHelper.Skip(stream, 1);
				} else if (datatype == 1) {
					StreamHelper.Skip(stream, 2);
				} else if (datatype == 2) {
					StreamHelper.Skip(stream, 4);
				} else if (datatype == 3) {
					StreamHelper.Skip(stream, 8);
				} else if (datatype == 4) {
					int len = 0;
					if (!StreamHelper.Load(stream, out len, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, len);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out index, bRequareByteOrder)) { return false; }
			return true;
		}

		public override string ToString() {
			JsonObjectCollection jdata = new JsonObjectCollection();
			if (!this.SaveJSON(jdata)) { return "{}"; }
			return jdata.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root) {
			{
				JsonNumericValue jv_seqKey = new JsonNumericValue(
					"seqKey",
					(long )(seqKey)
				);
				Json_root.Add(jv_seqKey);
			}
			{
				JsonObjectCollection jv_userKey = new JsonObjectCollection("userKey");
				if (!userKey.SaveJSON(jv_userKey)) { return false; }
				Json_root.Add(jv_userKey);
			}
			{
				// Widened to int for the JSON value; the number itself is unchanged.
				JsonNumericValue jv_index = new JsonNumericValue(
					"index",
					(int )(index)
				);
				Json_root.Add(jv_index);
			}
			return true;
		}

		public static uint msgid_ = 0x0C6650E2;
		public static string msgname_ = "CALVOBEX::CasinoStar::AchieveAdVideo_Req";
		public uint seqKey;
		public UserKey userKey = new UserKey();
		public short index;
	}
}

// AchieveAdVideo_Res
namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
	/// <summary>
	/// Response carrying errorcode and an AdInfo after the echoed request fields, in the order
	/// seqKey, errorcode, userKey, index, adInfo, count byte.
	/// </summary>
	public class AchieveAdVideo_Res : IDarMsg {
		public AchieveAdVideo_Res() {
			Init();
		}

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		public void Init() {
			seqKey = 0;
			errorcode = 0;
			index = 0;
		}

		/// <summary>
		/// Resets adInfo in place as well, which Init does not do.
		/// </summary>
		public void Clear() {
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			index = 0;
			adInfo.Clear();
		}

		public IDarMsg NewInstance() {
			return new AchieveAdVideo_Res();
		}

		/// <summary>
		/// 11 plus the UserKey and AdInfo sizes: 4 + 4 + 2 + 1 fixed bytes.
		/// </summary>
		public int GetLength() {
			int len = 0;
			len += 4;
			len += 4;
			len += userKey.GetLength();
			len += 2;
			len += adInfo.GetLength();
			len += 1;
			return len;
		}

		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, index);
			if (!adInfo.Save(stream)) { return false; }
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, index);
			if (!adInfo.Save(stream)) { return false; }
			return true;
		}

		/// <summary>
		/// adInfo follows index and comes before the count byte, as in Save; nested load failures
		/// return false with earlier fields already set.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out index, bRequareByteOrder)) { return false; }
			if (!adInfo.Load(stream, bRequareByteOrder)) { return false; }
			byte optionalCount = 0;
			if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) { return false; }
			for (uint i = 0; i < optionalCount; ++i) {
				ushort optionalId = 0;
				if (!StreamHelper.Load(stream, out optionalId, bRequareByteOrder)) { return false; }
				ushort datatype = (ushort)(optionalId & 0x7);
				if (datatype == 0) {
					StreamHelper.Skip(stream, 1);
				} else if (datatype == 1) {
					StreamHelper.Skip(stream, 2);
				} else if (datatype == 2) {
					StreamHelper.Skip(stream, 4);
				} else if (datatype == 3) {
					StreamHelper.Skip(stream, 8);
				} else if (datatype == 4) {
					int len = 0;
					if (!StreamHelper.Load(stream, out len, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, len);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) { return false; }
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out index, bRequareByteOrder)) { return false; }
			if (!adInfo.Load(stream, bRequareByteOrder)) { return false; }
			return true;
		}

		public override string ToString() {
			JsonObjectCollection jdata = new JsonObjectCollection();
			if (!this.SaveJSON(jdata)) { return "{}"; }
			return jdata.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root) {
			{
				JsonNumericValue jv_seqKey = new JsonNumericValue(
					"seqKey",
					(long )(seqKey)
				);
				Json_root.Add(jv_seqKey);
			}
			{
				JsonNumericValue jv_errorcode = new JsonNumericValue(
					"errorcode",
					(long )(errorcode)
				);
				Json_root.Add(jv_errorcode);
			}
			{
				JsonObjectCollection jv_userKey = new JsonObjectCollection("userKey");
				if (!userKey.SaveJSON(jv_userKey)) { return false; }
				Json_root.Add(jv_userKey);
			}
			{
				JsonNumericValue jv_index = new JsonNumericValue(
					"index",
					(int )(index)
				);
				Json_root.Add(jv_index);
			}
			{
				// Emitted as a nested collection named adInfo, and a failure there makes ToString
				// return "{}".
				JsonObjectCollection jv_adInfo = new JsonObjectCollection("adInfo");
				if (!adInfo.SaveJSON(jv_adInfo)) { return false; }
				Json_root.Add(jv_adInfo);
			}
			return true;
		}

		public static uint msgid_ = 0x68F800E6;
		public static string msgname_ = "CALVOBEX::CasinoStar::AchieveAdVideo_Res";
		public uint seqKey;
		public uint errorcode;
		public UserKey userKey = new UserKey();
		public short index;
		public AdInfo adInfo = new AdInfo();
	}
}

// AchievementRewardInfo
namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
	/// <summary>
	/// Record with no seqKey or errorcode: it starts directly with userKey, followed by two ints
	/// and a 64-bit reward.
	/// </summary>
	public class AchievementRewardInfo : IDarMsg {
		public AchievementRewardInfo() {
			Init();
		}

		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }

		public void Init() {
			code = 0;
			medalKind = 0;
			reward = 0;
		}

		/// <summary>
		/// Init leaves userKey alone, so this is the only reset that covers it.
		/// </summary>
		public void Clear() {
			userKey.Clear();
			code = 0;
			medalKind = 0;
			reward = 0;
		}

		public IDarMsg NewInstance() {
			return new AchievementRewardInfo();
		}

		/// <summary>
		/// userKey's size plus 4 + 4 + 8 + 1, which is userKey.GetLength() + 17.
		/// </summary>
		public int GetLength() {
			int len = 0;
			len += userKey.GetLength();
			len += 4;
			len += 4;
			len += 8;
			len += 1;
			return len;
		}

		public bool Save(BinaryWriter stream) {
			if (!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, code);
			StreamHelper.Save(stream, medalKind);
			StreamHelper.Save(stream, reward);
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream) {
			if (!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, code);
			StreamHelper.Save(stream, medalKind);
			StreamHelper.Save(stream, reward);
			return true;
		}

		/// <summary>
		/// The reward is read as an 8-byte long, so the writer must use the same width.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out code, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out medalKind, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out reward, bRequareByteOrder)) { return false; }
			byte optionalCount = 0;
			if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) { return false; }
			for (uint i = 0; i < optionalCount; ++i) {
				ushort optionalId = 0;
				if (!StreamHelper.Load(stream, out optionalId, bRequareByteOrder)) { return false; }
				ushort datatype = (ushort)(optionalId & 0x7);
				if (datatype == 0) {
					StreamHelper.Skip(stream, 1);
				} else if (datatype == 1) {
					StreamHelper.Skip(stream, 2);
				} else if (datatype == 2) {
					StreamHelper.Skip(stream, 4);
				} else if (datatype == 3) {
					StreamHelper.Skip(stream, 8);
				} else if (datatype == 4) {
					int len = 0;
					if (!StreamHelper.Load(stream, out len, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, len);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out code, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out medalKind, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out reward, bRequareByteOrder)) { return false; }
			return true;
		}

		public override string ToString() {
			JsonObjectCollection jdata = new JsonObjectCollection();
			if (!this.SaveJSON(jdata)) { return "{}"; }
			return jdata.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root) {
			{
				JsonObjectCollection jv_userKey = new JsonObjectCollection("userKey");
				if (!userKey.SaveJSON(jv_userKey)) { return false; }
				Json_root.Add(jv_userKey);
			}
			{
				JsonNumericValue jv_code = new JsonNumericValue(
					"code",
					(int )(code)
				);
				Json_root.Add(jv_code);
			}
			{
				JsonNumericValue jv_medalKind = new JsonNumericValue(
					"medalKind",
					(int )(medalKind)
				);
				Json_root.Add(jv_medalKind);
			}
			{
				// Written as a decimal string rather than a number, so JSON readers get the full
				// 64-bit value as text and must parse it.
				JsonStringValue jv_reward = new JsonStringValue(
					"reward",
					reward.ToString()
				);
				Json_root.Add(jv_reward);
			}
			return true;
		}

		public static uint msgid_ = 0x8AADBBDD;
		public static string msgname_ = "CALVOBEX::CasinoStar::AchievementRewardInfo";
		public UserKey userKey = new UserKey();
		public int code;
		public int medalKind;
		/// <summary>
		/// Uses 8 bytes on the wire, matching the 8 counted in GetLength.
		/// </summary>
		public long reward;
	}
}
