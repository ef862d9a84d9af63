/*
 * Holds sixteen daily bonus values as one message and converts them between the object, a binary
 * stream and JSON. Save writes fifteen fixed fields in declaration order, then an optional section
 * made of a count byte followed by a ushort header and a value for each entry. Load reads the same
 * order back and skips optional entries whose id it does not know. The WithoutOptional pair reads
 * and writes only the fixed fields, so writer and reader must use matching methods. GetLength,
 * ToString and SaveJSON report the same state in other forms.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class DailyBonusInfo : IDarMsg
	{
		/// <summary>
		/// Shared by every instance and returned by GetMessageId; it is static and not readonly, so
		/// assigning it changes the id for all instances.
		/// </summary>
		public static uint msgid_ = (uint)0x8c666640;
		public static string msgname_ = "CALVOBEX::CasinoStar::DailyBonusInfo";
		/// <summary>
		/// The fields through wheelType make up the fixed binary part, which Save, Load and both
		/// WithoutOptional methods must all write or read in this same sequence.
		/// </summary>
		public long baseAmount;
		public int winningMultiple;
		public int winningAmountSum;
		public long totalAmount;
		public long totalShareAmount;
		public long levelBonus;
		public int activeFriendCnt;
		public long activeFriendPerBonus;
		public long activeFriendTotalBonus;
		public int isAppFriendCnt;
		public long isAppFriendPerBonus;
		public long isAppFriendTotalBonus;
		public int addBoxCnt;
		public int totBoxCnt;
		public int wheelType;
		/// <summary>
		/// The only optional field: it is written after the fixed ones behind a header, and Load
		/// leaves it unchanged when the stream's optional section lacks it.
		/// </summary>
		public int welcomebackMultiple;

		public DailyBonusInfo()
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
		/// Sets every field to zero; the constructor calls this, so objects from new and from
		/// NewInstance start all zero.
		/// </summary>
		public void Init()
		{
			baseAmount = 0;
			winningMultiple = 0;
			winningAmountSum = 0;
			totalAmount = 0;
			totalShareAmount = 0;
			levelBonus = 0;
			activeFriendCnt = 0;
			activeFriendPerBonus = 0;
			activeFriendTotalBonus = 0;
			isAppFriendCnt = 0;
			isAppFriendPerBonus = 0;
			isAppFriendTotalBonus = 0;
			addBoxCnt = 0;
			totBoxCnt = 0;
			wheelType = 0;
			welcomebackMultiple = 0;
		}

		/// <summary>
		/// Writes the same zeros as Init, so a cleared instance matches a new one; this matters
		/// before a Load, which keeps welcomebackMultiple's old value when its optional entry is
		/// absent.
		/// </summary>
		public void Clear()
		{
			baseAmount = 0;
			winningMultiple = 0;
			winningAmountSum = 0;
			totalAmount = 0;
			totalShareAmount = 0;
			levelBonus = 0;
			activeFriendCnt = 0;
			activeFriendPerBonus = 0;
			activeFriendTotalBonus = 0;
			isAppFriendCnt = 0;
			isAppFriendPerBonus = 0;
			isAppFriendTotalBonus = 0;
			addBoxCnt = 0;
			totBoxCnt = 0;
			wheelType = 0;
			welcomebackMultiple = 0;
		}

		/// <summary>
		/// Creates a fresh zeroed object of this same type, so code that holds only an IDarMsg can
		/// make another instance.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new DailyBonusInfo();
		}

		/// <summary>
		/// Counts bytes in the order Save writes them: eight longs (64) and seven ints (28) give 92
		/// for the fixed fields, plus 1 for the count byte, 2 for the header and 4 for
		/// welcomebackMultiple, 99 in all, which is 7 more than SaveWithoutOptional writes.
		/// </summary>
		public int GetLength()
		{
			int len = 0;
			len += sizeof(long);
			len += sizeof(int);
			len += sizeof(int);
			len += sizeof(long);
			len += sizeof(long);
			len += sizeof(long);
			len += sizeof(int);
			len += sizeof(long);
			len += sizeof(long);
			len += sizeof(int);
			len += sizeof(long);
			len += sizeof(long);
			len += sizeof(int);
			len += sizeof(int);
			len += sizeof(int);
			len += sizeof(byte);
			len += sizeof(ushort);
			len += sizeof(int);
			return len;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, baseAmount);
			StreamHelper.Save(stream, winningMultiple);
			StreamHelper.Save(stream, winningAmountSum);
			StreamHelper.Save(stream, totalAmount);
			StreamHelper.Save(stream, totalShareAmount);
			StreamHelper.Save(stream, levelBonus);
			StreamHelper.Save(stream, activeFriendCnt);
			StreamHelper.Save(stream, activeFriendPerBonus);
			StreamHelper.Save(stream, activeFriendTotalBonus);
			StreamHelper.Save(stream, isAppFriendCnt);
			StreamHelper.Save(stream, isAppFriendPerBonus);
			StreamHelper.Save(stream, isAppFriendTotalBonus);
			StreamHelper.Save(stream, addBoxCnt);
			StreamHelper.Save(stream, totBoxCnt);
			StreamHelper.Save(stream, wheelType);
			{
				// optional field count
				byte len = 1;
				// A count of 1 says exactly one header and value pair follows; adding another
				// optional field means raising this count and appending its pair.
				StreamHelper.Save(stream, len);
				// optional info <fieldid bits[0:12] type bits[13:15]>
				// welcomebackMultiple
				ushort info = ((863 - 1) << 3) | 2;
				// (863 - 1) << 3 is 6896, and OR 2 gives 6898; Load shifts that back to id 862 and
				// masks out type 2, an int, which lands in its case 862.
				StreamHelper.Save(stream, info);
				StreamHelper.Save(stream, welcomebackMultiple);
			}
			return true;
		}

		/* 기본 타입 변수만 저장. optional 변수는 별도 확장해서 직력화
		 **/
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// Stops after wheelType with no count byte, so the output is the 92-byte fixed part;
			// Load would instead take whatever bytes follow as the optional count.
			StreamHelper.Save(stream, baseAmount);
			StreamHelper.Save(stream, winningMultiple);
			StreamHelper.Save(stream, winningAmountSum);
			StreamHelper.Save(stream, totalAmount);
			StreamHelper.Save(stream, totalShareAmount);
			StreamHelper.Save(stream, levelBonus);
			StreamHelper.Save(stream, activeFriendCnt);
			StreamHelper.Save(stream, activeFriendPerBonus);
			StreamHelper.Save(stream, activeFriendTotalBonus);
			StreamHelper.Save(stream, isAppFriendCnt);
			StreamHelper.Save(stream, isAppFriendPerBonus);
			StreamHelper.Save(stream, isAppFriendTotalBonus);
			StreamHelper.Save(stream, addBoxCnt);
			StreamHelper.Save(stream, totBoxCnt);
			StreamHelper.Save(stream, wheelType);
			return true;
		}

		/* 기본 타입, optional 변수 직렬화 모두 지원
		 **/
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Every read forwards the byte-order flag and stops at the first failure with false;
			// fields read before that already hold new values, so a failed Load can leave the
			// object partly overwritten.
			if (!StreamHelper.Load(stream, out baseAmount, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out winningMultiple, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out winningAmountSum, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out totalAmount, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out totalShareAmount, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out levelBonus, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out activeFriendCnt, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out activeFriendPerBonus, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out activeFriendTotalBonus, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out isAppFriendCnt, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out isAppFriendPerBonus, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out isAppFriendTotalBonus, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out addBoxCnt, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out totBoxCnt, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out wheelType, bRequareByteOrder))
				return false;
			// The count is a single byte, so at most 255 optional entries can follow; a count of
			// zero means the loop never runs.
			byte len = 0;
			if (!StreamHelper.Load(stream, out len, bRequareByteOrder))
				return false;
			for (uint optionalIdx = 0; optionalIdx < len; optionalIdx++) {
				ushort info = 0;
				if (!StreamHelper.Load(stream, out info, bRequareByteOrder))
					return false;
				// The header keeps the type in its low three bits and the id in the bits above
				// them: 6898 yields id 862 and type 2.
				ushort fieldId = (ushort)(info >> 3);
				ushort fieldType = (ushort)(info & 0x7);
				// fieldid bits[0:12]
				// fieldtype bits[13:15]: 0(byte), 1(short), 2(int), 3(long), 4(string)
				switch (fieldId) {
					// Reads the value as an int, the type Save tags this id with.
					case 862:
						// welcomebackMultiple
						{
							if (!StreamHelper.Load(stream, out welcomebackMultiple, bRequareByteOrder))
								return false;
						}
						break;
					// Unknown ids are skipped by the width their type implies, 1, 2, 4 or 8, so a
					// stream from a writer with more optional fields still loads and the entries
					// after them stay aligned.
					default:
						{
							if (fieldType == 0) {
								StreamHelper.Skip(stream, 1);
							}
							else if (fieldType == 1) {
								StreamHelper.Skip(stream, 2);
							}
							else if (fieldType == 2) {
								StreamHelper.Skip(stream, 4);
							}
							else if (fieldType == 3) {
								StreamHelper.Skip(stream, 8);
							}
							else if (fieldType == 4) {
								// String entries carry an int length first, read with the same
								// byte-order flag, and then that many bytes are skipped.
								int strLen = 0;
								if (!StreamHelper.Load(stream, out strLen, bRequareByteOrder))
									return false;
								StreamHelper.Skip(stream, strLen);
							}
						}
					break;
				}
			}
			return true;
		}

		/* 기본 타입 변수만 로드. optional 변수는 별도 확장해서 로드해야하므로 주의
		 **/
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// Reads only the fifteen fixed fields and leaves any optional section unread in the
			// stream, so welcomebackMultiple keeps its current value.
			if (!StreamHelper.Load(stream, out baseAmount, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out winningMultiple, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out winningAmountSum, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out totalAmount, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out totalShareAmount, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out levelBonus, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out activeFriendCnt, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out activeFriendPerBonus, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out activeFriendTotalBonus, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out isAppFriendCnt, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out isAppFriendPerBonus, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out isAppFriendTotalBonus, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out addBoxCnt, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out totBoxCnt, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out wheelType, bRequareByteOrder))
				return false;
			return true;
		}

		public override string ToString()
		{
			// Fills a new JSON object through SaveJSON and prints it, giving a text form of all
			// sixteen fields.
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root)) {
				return "{}";
			}
			return Json_root.ToString();
		}


		/* JSON 형태로 변수 이름과 같은 필드에 값 저장해서 직렬화 불필요 */
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// Long fields go in as decimal strings and int fields as JSON numbers; a string keeps
			// every digit of a 64-bit value, which a reader holding numbers as doubles would lose
			// beyond 2^53.
			Json_root.Add(new JsonStringValue("baseAmount", baseAmount.ToString()));
			Json_root.Add(new JsonNumericValue("winningMultiple", winningMultiple));
			Json_root.Add(new JsonNumericValue("winningAmountSum", winningAmountSum));
			Json_root.Add(new JsonStringValue("totalAmount", totalAmount.ToString()));
			Json_root.Add(new JsonStringValue("totalShareAmount", totalShareAmount.ToString()));
			Json_root.Add(new JsonStringValue("levelBonus", levelBonus.ToString()));
			Json_root.Add(new JsonNumericValue("activeFriendCnt", activeFriendCnt));
			Json_root.Add(new JsonStringValue("activeFriendPerBonus", activeFriendPerBonus.ToString()));
			Json_root.Add(new JsonStringValue("activeFriendTotalBonus", activeFriendTotalBonus.ToString()));
			Json_root.Add(new JsonNumericValue("isAppFriendCnt", isAppFriendCnt));
			Json_root.Add(new JsonStringValue("isAppFriendPerBonus", isAppFriendPerBonus.ToString()));
			Json_root.Add(new JsonStringValue("isAppFriendTotalBonus", isAppFriendTotalBonus.ToString()));
			Json_root.Add(new JsonNumericValue("addBoxCnt", addBoxCnt));
			Json_root.Add(new JsonNumericValue("totBoxCnt", totBoxCnt));
			Json_root.Add(new JsonNumericValue("wheelType", wheelType));
			// JSON has no optional section, so welcomebackMultiple's key is added on every call,
			// like the fixed fields.
			Json_root.Add(new JsonNumericValue("welcomebackMultiple", welcomebackMultiple));
			return true;
		}
	};
} // end namespace Telsavex.Quatano.CALVOBEX.CasinoStar
