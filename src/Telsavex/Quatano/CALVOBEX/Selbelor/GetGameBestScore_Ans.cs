/*
 * Defines the request and response for fetching best scores over a date range, using the same
 * binary and JSON scheme as the other messages. Save writes the fields in order plus a zero option
 * count, Load reads them back and skips any option entries, and the ...WithoutOptional methods
 * leave the count out. The response adds a list of GameBestScoreInfo, written as a 4-byte count
 * followed by each entry. Load appends the entries it reads to whatever the list already holds.
 * The nested types serialize themselves, and a false from any of them ends the call.
 */
using System.Collections.Generic;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	/// <summary>
	/// Request with a user key and a start and end date. The dates are written and read as plain
	/// 4-byte ints, with no check of their range or order.
	/// </summary>
	public class GetGameBestScore_Req : IDarMsg
	{
		public static uint msgid_ = 2342512881;
		public static string msgname_ = "CALVOBEX::Selbelor::GetGameBestScore_Req";

		public uint seqKey; // ｼｰｹﾝｽﾍﾟｲﾝ
		public UserKey userKey = new UserKey(); // ﾕｰｻﾞーを示すｷー
		public int startDate; // 開始日付(ﾕﾆｯﾄ:YYYYMMDD)
		public int endDate; // 終了日付(ﾕﾆｯﾄ:YYYYMMDD,-1ならｻｰﾊﾞー現在日付)


		public GetGameBestScore_Req()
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
		/// Resets the scalars only; userKey keeps whatever it holds, so Clear is the full reset.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			startDate = 0;
			endDate = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			startDate = 0;
			endDate = 0;
		}

		public IDarMsg NewInstance()
		{
			return new GetGameBestScore_Req();
		}


		/// <summary>
		/// The fixed part is 4 + 4 + 4 = 12 bytes, plus userKey's length, plus 1 for the option
		/// count byte that Save appends.
		/// </summary>
		public int GetLength()
		{

			int size = 0;
			size += 4; // seqKey
			size += userKey.GetLength(); // userKey
			size += 4; // startDate
			size += 4; // endDate

			size += 1;

			return size;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);

			if (userKey.Save(stream) == false)
			{
				return false;
			}

			// startDate and endDate follow userKey in the stream, so Load must read userKey before
			// them.
			StreamHelper.Save(stream, startDate);

			StreamHelper.Save(stream, endDate);


			byte cnt = 0; // ｵﾌﾟｼｮﾝ数
			StreamHelper.Save(stream, cnt);

			// ｵﾌﾟｼｮﾝﾊﾟﾗﾒｰﾀ構造...2byte x cnt
			// [15-3]:ﾊﾟﾗﾒｰﾀID [2-0]:ﾃﾞｰﾀTYPE(0..1byte,1..2byte,2..4byte,3..8byte,4..n byteﾃﾞｰﾀ)

			return true;
		}

		/// <summary>
		/// Same as Save without the trailing count byte, so its output is one byte shorter than
		/// GetLength.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);

			if (userKey.Save(stream) == false)
			{
				return false;
			}

			StreamHelper.Save(stream, startDate);

			StreamHelper.Save(stream, endDate);


			return true;
		}

		/// <summary>
		/// Returns false at the first failed read; fields read before that keep their new values.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}

			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out startDate, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out endDate, bRequareByteOrder) == false)
			{
				return false;
			}

			byte cnt = 0;
			if (StreamHelper.Load(stream, out cnt, bRequareByteOrder) == false)
			{
				return false;
			}

			// optional処理
			for (uint i = 0; i < cnt; i++)
			{
				// Same option walk as the other messages: the low 3 bits of each 2-byte header
				// select a skip of 1, 2, 4 or 8 bytes, or, for tag 4, a 4-byte length followed by
				// that many bytes.
				ushort uParam = 0;
				if (StreamHelper.Load(stream, out uParam, bRequareByteOrder) == false)
				{
					return false;
				}


				// Example: a header of 0x0021 gives 0x21 & 7 = 1, so 2 bytes are skipped. Values 5
				// to 7 skip nothing.
				ushort uTag = (ushort)(uParam & 7);
				if (uTag == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (uTag == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (uTag == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (uTag == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (uTag == 4)
				{
					int len = 0;
					if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, len);
				}
			}

			return true;
		}

		/// <summary>
		/// Reads no option count, so use it only on data from SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}

			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out startDate, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out endDate, bRequareByteOrder) == false)
			{
				return false;
			}


			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection root = new JsonObjectCollection();
			if (SaveJSON(root) == false)
			{
				return "{}";
			}
			return root.ToString();
		}

		/// <summary>
		/// Writes seqKey, then userKey as a named child object, then both dates as numbers, in the
		/// same order as the binary layout.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonNumericValue item_seqKey = new JsonNumericValue("seqKey", seqKey);
			Json_root.Add(item_seqKey);


			JsonObjectCollection node_userKey = new JsonObjectCollection("userKey");
			if (userKey.SaveJSON(node_userKey) == false)
			{
				return false;
			}
			Json_root.Add(node_userKey);

			JsonNumericValue item_startDate = new JsonNumericValue("startDate", startDate);
			Json_root.Add(item_startDate);

			JsonNumericValue item_endDate = new JsonNumericValue("endDate", endDate);
			Json_root.Add(item_endDate);



			return true;
		}
	};

	/// <summary>
	/// Response holding an error code and a list of best-score entries. Init resets only the
	/// numbers, and only Clear empties the list.
	/// </summary>
	public class GetGameBestScore_Res : IDarMsg
	{
		public static uint msgid_ = 1233480221;
		public static string msgname_ = "CALVOBEX::Selbelor::GetGameBestScore_Res";

		public uint seqKey; // ｼｰｹﾝｽﾍﾟｲﾝ
		public uint errorcode; // 処理不可能時に返すｴﾗｰｺｰﾄﾞ
		public UserKey userKey = new UserKey(); // ﾕｰｻﾞーを示すｷー
		public List<GameBestScoreInfo> gameBestScoreInfos = new List<GameBestScoreInfo>(); // ｹﾞｰﾑﾍﾞｽﾄｽｺｱ情報


		public GetGameBestScore_Res()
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


		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
		}

		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			gameBestScoreInfos.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetGameBestScore_Res();
		}


		/// <summary>
		/// Example: with two entries each of length E, the size is 4 + 4 + the userKey length + 4 +
		/// 2E + 1.
		/// </summary>
		public int GetLength()
		{

			int size = 0;
			size += 4; // seqKey
			size += 4; // errorcode
			size += userKey.GetLength(); // userKey
			size += 4; // gameBestScoreInfos.Count
			for (int i = 0; i < gameBestScoreInfos.Count; ++i)
			{
				size += gameBestScoreInfos[i].GetLength(); // gameBestScoreInfos[]
			}

			size += 1;

			return size;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);

			StreamHelper.Save(stream, errorcode);

			if (userKey.Save(stream) == false)
			{
				return false;
			}

			// The count goes out before the entries so Load knows how many to read. It is an int
			// written as 4 bytes, which matches GetLength.
			int n_gameBestScoreInfos = gameBestScoreInfos.Count;
			StreamHelper.Save(stream, n_gameBestScoreInfos);
			for (int i = 0; i < n_gameBestScoreInfos; ++i)
			{
				// A failing entry stops the write midway, so the stream already holds the count
				// and any earlier entries.
				if (gameBestScoreInfos[i].Save(stream) == false)
				{
					return false;
				}
			}


			byte cnt = 0; // ｵﾌﾟｼｮﾝ数
			StreamHelper.Save(stream, cnt);

			// ｵﾌﾟｼｮﾝﾊﾟﾗﾒｰﾀ構造...2byte x cnt
			// [15-3]:ﾊﾟﾗﾒｰﾀID [2-0]:ﾃﾞｰﾀTYPE(0..1byte,1..2byte,2..4byte,3..8byte,4..n byteﾃﾞｰﾀ)

			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);

			StreamHelper.Save(stream, errorcode);

			if (userKey.Save(stream) == false)
			{
				return false;
			}

			int n_gameBestScoreInfos = gameBestScoreInfos.Count;
			StreamHelper.Save(stream, n_gameBestScoreInfos);
			for (int i = 0; i < n_gameBestScoreInfos; ++i)
			{
				if (gameBestScoreInfos[i].Save(stream) == false)
				{
					return false;
				}
			}


			return true;
		}

		/// <summary>
		/// Entries are appended, not replaced: loading into an instance that already holds items
		/// keeps the old ones, so call Clear before reusing an object.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false)
			{
				return false;
			}

			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			// A count of zero or below never enters the loop and leaves the list unchanged.
			int n_gameBestScoreInfos = 0;
			if (StreamHelper.Load(stream, out n_gameBestScoreInfos, bRequareByteOrder) == false)
			{
				return false;
			}
			for (int i = 0; i < n_gameBestScoreInfos; ++i)
			{
				// Each entry is loaded into a new object and added only after its Load succeeds. A
				// failed entry is not kept, but the entries before it are.
				GameBestScoreInfo tmp = new GameBestScoreInfo();
				if (tmp.Load(stream, bRequareByteOrder) == false)
				{
					return false;
				}

				gameBestScoreInfos.Add(tmp);
			}

			byte cnt = 0;
			if (StreamHelper.Load(stream, out cnt, bRequareByteOrder) == false)
			{
				return false;
			}

			// optional処理
			for (uint i = 0; i < cnt; i++)
			{
				// Options after the list are skipped exactly as in the request.
				ushort uParam = 0;
				if (StreamHelper.Load(stream, out uParam, bRequareByteOrder) == false)
				{
					return false;
				}


				ushort uTag = (ushort)(uParam & 7);
				if (uTag == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (uTag == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (uTag == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (uTag == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (uTag == 4)
				{
					int len = 0;
					if (StreamHelper.Load(stream, out len, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, len);
				}
			}

			return true;
		}

		/// <summary>
		/// Reads the same fields and list as Load, appending to the list the same way, but stops
		/// before the option count.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out seqKey, bRequareByteOrder) == false)
			{
				return false;
			}

			if (StreamHelper.Load(stream, out errorcode, bRequareByteOrder) == false)
			{
				return false;
			}

			if (userKey.Load(stream, bRequareByteOrder) == false)
			{
				return false;
			}

			int n_gameBestScoreInfos = 0;
			if (StreamHelper.Load(stream, out n_gameBestScoreInfos, bRequareByteOrder) == false)
			{
				return false;
			}
			for (int i = 0; i < n_gameBestScoreInfos; ++i)
			{
				GameBestScoreInfo tmp = new GameBestScoreInfo();
				if (tmp.Load(stream, bRequareByteOrder) == false)
				{
					return false;
				}

				gameBestScoreInfos.Add(tmp);
			}


			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection root = new JsonObjectCollection();
			if (SaveJSON(root) == false)
			{
				return "{}";
			}
			return root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonNumericValue item_seqKey = new JsonNumericValue("seqKey", seqKey);
			Json_root.Add(item_seqKey);

			JsonNumericValue item_errorcode = new JsonNumericValue("errorcode", errorcode);
			Json_root.Add(item_errorcode);


			JsonObjectCollection node_userKey = new JsonObjectCollection("userKey");
			if (userKey.SaveJSON(node_userKey) == false)
			{
				return false;
			}
			Json_root.Add(node_userKey);

			// The list becomes a JSON array named gameBestScoreInfos whose elements are unnamed
			// objects, one per entry in list order. An empty list still yields an empty array.
			JsonArrayCollection array_gameBestScoreInfos = new JsonArrayCollection("gameBestScoreInfos");
			for (int i = 0; i < gameBestScoreInfos.Count; ++i)
			{
				JsonObjectCollection node_gameBestScoreInfos = new JsonObjectCollection();
				// A failing entry returns before the array is added, so the root keeps seqKey,
				// errorcode and userKey but gets no gameBestScoreInfos.
				if (gameBestScoreInfos[i].SaveJSON(node_gameBestScoreInfos) == false)
				{
					return false;
				}
				array_gameBestScoreInfos.Add(node_gameBestScoreInfos);
			}
			Json_root.Add(array_gameBestScoreInfos);



			return true;
		}
	};
}
