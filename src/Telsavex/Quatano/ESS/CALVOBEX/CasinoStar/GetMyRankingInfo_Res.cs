/*
 * Serializes a message of a sequence key, an error code, a nested user key and seven RankInfo
 * records to and from a binary stream and into JSON. Every method that sizes, writes, reads,
 * clears or renders the message visits these fields in declaration order, so adding or moving one
 * means changing each of them the same way. Save ends with a zero count byte that Load reads and
 * uses to skip extra entries, and the WithoutOptional pair leaves it out. Any nested failure makes
 * the whole operation return false at once.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	public class GetMyRankingInfo_Res : IDarMsg
	{
		public uint seqKey; // 시퀀스키
		public uint errorCode; // 에러코드
		public UserKey userKey = new UserKey(); // 유저키
		/// <summary>
		/// The seven RankInfo fields share one type and are handled identically; only their
		/// position and JSON key tell them apart.
		/// </summary>
		public RankInfo coin = new RankInfo(); // 보유 KOIN
		public RankInfo netProfit = new RankInfo(); // 누적 수익
		public RankInfo biggestWon = new RankInfo(); // 최대 단일 코인
		public RankInfo biggestJackpot = new RankInfo(); // 최대 단일 잭팟
		public RankInfo tableFame = new RankInfo(); // 인기상승 테이블
		public RankInfo tableRevenue = new RankInfo(); // 매출상승 테이블
		public RankInfo tableEvent = new RankInfo(); // 이벤트 테이블
		public static uint msgid_ = 2939844178;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetMyRankingInfo_Res";
		public GetMyRankingInfo_Res()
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
		/// Run by the constructor; it resets only the two uints, leaving userKey and every RankInfo
		/// field as they are.
		/// </summary>
		public void Init()
		{
			seqKey = 0;
			errorCode = 0;
		}
		/// <summary>
		/// Resets every field, nested ones included, which Init does not do.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			errorCode = 0;
			userKey.Clear();
			coin.Clear();
			netProfit.Clear();
			biggestWon.Clear();
			biggestJackpot.Clear();
			tableFame.Clear();
			tableRevenue.Clear();
			tableEvent.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new GetMyRankingInfo_Res();
		}
		/// <summary>
		/// If userKey measured 8 bytes and each RankInfo 12, the total would be 4 + 4 + 8 + 7 × 12
		/// + 1 = 101.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 4;
			length += 4;
			length += userKey.GetLength();
			length += coin.GetLength();
			length += netProfit.GetLength();
			length += biggestWon.GetLength();
			length += biggestJackpot.GetLength();
			length += tableFame.GetLength();
			length += tableRevenue.GetLength();
			length += tableEvent.GetLength();
			length += 1;
			return length;
		}
		/// <summary>
		/// Writes the nested objects one by one and stops at the first failure, so later fields and
		/// the count byte are then not written.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey); // 시퀀스키
			StreamHelper.Save(stream, errorCode); // 에러코드
			if (!userKey.Save(stream)) // 유저키
			{
				return false;
			}
			if (!coin.Save(stream)) // 보유 KOIN
			{
				return false;
			}
			if (!netProfit.Save(stream)) // 누적 수익
			{
				return false;
			}
			if (!biggestWon.Save(stream)) // 최대 단일 코인
			{
				return false;
			}
			if (!biggestJackpot.Save(stream)) // 최대 단일 잭팟
			{
				return false;
			}
			if (!tableFame.Save(stream)) // 인기상승 테이블
			{
				return false;
			}
			if (!tableRevenue.Save(stream)) // 매출상승 테이블
			{
				return false;
			}
			if (!tableEvent.Save(stream)) // 이벤트 테이블
			{
				return false;
			}
			// Always zero, so Load run on this output skips nothing.
			byte opCount = 0;
			StreamHelper.Save(stream, opCount);
			return true;
		}
		/// <summary>
		/// Writes the same fields as Save without the trailing byte, so its output is one byte
		/// shorter than GetLength reports.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey); // 시퀀스키
			StreamHelper.Save(stream, errorCode); // 에러코드
			if (!userKey.Save(stream)) // 유저키
			{
				return false;
			}
			if (!coin.Save(stream)) // 보유 KOIN
			{
				return false;
			}
			if (!netProfit.Save(stream)) // 누적 수익
			{
				return false;
			}
			if (!biggestWon.Save(stream)) // 최대 단일 코인
			{
				return false;
			}
			if (!biggestJackpot.Save(stream)) // 최대 단일 잭팟
			{
				return false;
			}
			if (!tableFame.Save(stream)) // 인기상승 테이블
			{
				return false;
			}
			if (!tableRevenue.Save(stream)) // 매출상승 테이블
			{
				return false;
			}
			if (!tableEvent.Save(stream)) // 이벤트 테이블
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Each RankInfo is read in the order Save wrote it; a failure midway leaves earlier fields
		/// loaded and later ones holding their old values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) // 시퀀스키
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) // 에러코드
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder)) // 유저키
			{
				return false;
			}
			if (!coin.Load(stream, bRequareByteOrder)) // 보유 KOIN
			{
				return false;
			}
			if (!netProfit.Load(stream, bRequareByteOrder)) // 누적 수익
			{
				return false;
			}
			if (!biggestWon.Load(stream, bRequareByteOrder)) // 최대 단일 코인
			{
				return false;
			}
			if (!biggestJackpot.Load(stream, bRequareByteOrder)) // 최대 단일 잭팟
			{
				return false;
			}
			if (!tableFame.Load(stream, bRequareByteOrder)) // 인기상승 테이블
			{
				return false;
			}
			if (!tableRevenue.Load(stream, bRequareByteOrder)) // 매출상승 테이블
			{
				return false;
			}
			if (!tableEvent.Load(stream, bRequareByteOrder)) // 이벤트 테이블
			{
				return false;
			}
			// Read only after tableEvent; its absence fails Load even when every field was read.
			byte opCount = 0;
			if (!StreamHelper.Load(stream, out opCount, bRequareByteOrder))
			{
				return false;
			}
			for (uint i = 0; i < opCount; ++i)
			{
				ushort operatorField = 0;
				if (!StreamHelper.Load(stream, out operatorField, bRequareByteOrder))
				{
					return false;
				}
				// Only the low three bits matter: 0x0019 is 25, and 25 & 7 = 1, so 2 bytes are
				// skipped.
				ushort mask = (ushort)(operatorField & 7);
				if (mask == 0)
				{
					StreamHelper.Skip(stream, sizeof(byte));
				}
				else if (mask == 1)
				{
					StreamHelper.Skip(stream, sizeof(short));
				}
				else if (mask == 2)
				{
					StreamHelper.Skip(stream, sizeof(int));
				}
				else if (mask == 3)
				{
					StreamHelper.Skip(stream, sizeof(long));
				}
				else if (mask == 4)
				{
					// Here the entry's size comes from the stream, and that many bytes are
					// skipped.
					int opCollectionCount = 0;
					if (!StreamHelper.Load(stream, out opCollectionCount, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, opCollectionCount);
				}
			}
			return true;
		}
		/// <summary>
		/// Reads exactly the fields SaveWithoutOptional writes and nothing more.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) // 시퀀스키
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) // 에러코드
			{
				return false;
			}
			if (!userKey.Load(stream, bRequareByteOrder)) // 유저키
			{
				return false;
			}
			if (!coin.Load(stream, bRequareByteOrder)) // 보유 KOIN
			{
				return false;
			}
			if (!netProfit.Load(stream, bRequareByteOrder)) // 누적 수익
			{
				return false;
			}
			if (!biggestWon.Load(stream, bRequareByteOrder)) // 최대 단일 코인
			{
				return false;
			}
			if (!biggestJackpot.Load(stream, bRequareByteOrder)) // 최대 단일 잭팟
			{
				return false;
			}
			if (!tableFame.Load(stream, bRequareByteOrder)) // 인기상승 테이블
			{
				return false;
			}
			if (!tableRevenue.Load(stream, bRequareByteOrder)) // 매출상승 테이블
			{
				return false;
			}
			if (!tableEvent.Load(stream, bRequareByteOrder)) // 이벤트 테이블
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Any partial JSON from a failed SaveJSON is discarded in favour of "{}".
		/// </summary>
		public override string ToString ()
		{
			JsonObjectCollection colJson = new JsonObjectCollection();
			if (!SaveJSON (colJson))
			{
				return "{}";
			}
			return colJson.ToString ();
		}
		/// <summary>
		/// The uints are widened to long, and each nested object is keyed by its field name. If one
		/// nested SaveJSON fails, the entries already added stay in the caller's collection, and
		/// the rest are not added.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add (new JsonNumericValue("seqKey", (long)seqKey)); // 시퀀스키
			Json_root.Add (new JsonNumericValue("errorCode", (long)errorCode)); // 에러코드
			JsonObjectCollection Json_parent_userKey = new JsonObjectCollection ("userKey");
			if (!userKey.SaveJSON (Json_parent_userKey)) // 유저키
			{
				return false;
			}
			Json_root.Add (Json_parent_userKey);
			JsonObjectCollection Json_parent_coin = new JsonObjectCollection ("coin");
			if (!coin.SaveJSON (Json_parent_coin)) // 보유 KOIN
			{
				return false;
			}
			Json_root.Add (Json_parent_coin);
			JsonObjectCollection Json_parent_netProfit = new JsonObjectCollection ("netProfit");
			if (!netProfit.SaveJSON (Json_parent_netProfit)) // 누적 수익
			{
				return false;
			}
			Json_root.Add (Json_parent_netProfit);
			JsonObjectCollection Json_parent_biggestWon = new JsonObjectCollection ("biggestWon");
			if (!biggestWon.SaveJSON (Json_parent_biggestWon)) // 최대 단일 코인
			{
				return false;
			}
			Json_root.Add (Json_parent_biggestWon);
			JsonObjectCollection Json_parent_biggestJackpot = new JsonObjectCollection ("biggestJackpot");
			if (!biggestJackpot.SaveJSON (Json_parent_biggestJackpot)) // 최대 단일 잭팟
			{
				return false;
			}
			Json_root.Add (Json_parent_biggestJackpot);
			JsonObjectCollection Json_parent_tableFame = new JsonObjectCollection ("tableFame");
			if (!tableFame.SaveJSON (Json_parent_tableFame)) // 인기상승 테이블
			{
				return false;
			}
			Json_root.Add (Json_parent_tableFame);
			JsonObjectCollection Json_parent_tableRevenue = new JsonObjectCollection ("tableRevenue");
			if (!tableRevenue.SaveJSON (Json_parent_tableRevenue)) // 매출상승 테이블
			{
				return false;
			}
			Json_root.Add (Json_parent_tableRevenue);
			JsonObjectCollection Json_parent_tableEvent = new JsonObjectCollection ("tableEvent");
			if (!tableEvent.SaveJSON (Json_parent_tableEvent)) // 이벤트 테이블
			{
				return false;
			}
			// tableEvent is added last, matching its position in the binary layout.
			Json_root.Add (Json_parent_tableEvent);
			return true;
		}
	}
}
