/*
 * Holds one leaderboard ranker's record and moves it to and from a binary stream and a JSON
 * object. Save writes the ten fields in a fixed order plus a trailing optional-count byte. Load
 * reads the fields back, then steps over as many optional entries as that count gives. The
 * WithoutOptional pair do the same with no count byte. GetLength gives the size Save writes, and
 * ToString builds its text through SaveJSON.
 */
using System;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.LeaderBoard
{
	/// <summary>
	/// The field order below is the wire layout, and GetLength, both Save methods, both Load
	/// methods and SaveJSON each follow it, so a field added, removed or moved must be changed in
	/// all of them together.
	/// </summary>
	public class RankerInfo : IDarMsg
	{
		public long uid;
		public long score;
		public long ranking;
		public long reward;
		public int level;
		public long maxTotalMoney;
		public int pendant;
		public string context;
		public string fbId;
		public string userName;

		/// <summary>
		/// Init runs at construction, so a new instance starts with zero numbers and empty,
		/// non-null strings.
		/// </summary>
		public RankerInfo()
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
			this.uid = 0;
			this.score = 0;
			this.ranking = 0;
			this.reward = 0;
			this.level = 0;
			this.maxTotalMoney = 0;
			this.pendant = 0;
			this.context = string.Empty;
			this.fbId = string.Empty;
			this.userName = string.Empty;

		}

		/// <summary>
		/// Sets the same defaults as Init, so the two field lists have to stay in step.
		/// </summary>
		public void Clear()
		{
			this.uid = 0;
			this.score = 0;
			this.ranking = 0;
			this.reward = 0;
			this.level = 0;
			this.maxTotalMoney = 0;
			this.pendant = 0;
			this.context = string.Empty;
			this.fbId = string.Empty;
			this.userName = string.Empty;

		}


		/// <summary>
		/// Returns a new, default-valued RankerInfo and copies nothing from this instance.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new RankerInfo();
		}

		/// <summary>
		/// Sums what Save writes: 8 bytes for each of the five long fields, 4 for each of the two
		/// int fields, a 4-byte int before each of the three strings plus their encoded bytes, and
		/// 1 for the count byte. The fixed part is 40 + 8 + 12 + 1 = 61, so strings that encode to
		/// 5, 10 and 6 bytes give 82. This matches Save, not SaveWithoutOptional, which writes one
		/// byte less.
		/// </summary>
		public int GetLength()
		{
			int length = 0;

			length += sizeof( System.Int64 );
			length += sizeof( System.Int64 );
			length += sizeof( System.Int64 );
			length += sizeof( System.Int64 );
			length += sizeof( System.Int32 );
			length += sizeof( System.Int64 );
			length += sizeof( System.Int32 );
			length += sizeof( System.Int32 );
			length += StreamHelper.defaultEncoder_.GetByteCount( context );
			length += sizeof( System.Int32 );
			length += StreamHelper.defaultEncoder_.GetByteCount( fbId );
			length += sizeof( System.Int32 );
			length += StreamHelper.defaultEncoder_.GetByteCount( userName );
			length += sizeof( Byte );	// for num of optionals
			return length;
		}

		// ----------------------
		// サーバーストリーム用
		// バイナリストリームにデータを書き込む
		// optionalは書かない
		// ----------------------
		public bool Save( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save(stream , uid  );					// (1/10) 
			StreamHelper.Save(stream , score );					// (2/10) 
			StreamHelper.Save(stream , ranking );					// (3/10) 
			StreamHelper.Save(stream , reward );					// (4/10) 
			StreamHelper.Save(stream , level );					// (5/10) 
			StreamHelper.Save(stream , maxTotalMoney );					// (6/10) 
			StreamHelper.Save(stream , pendant );					// (7/10) 
			StreamHelper.Save(stream , context );					// (8/10) 
			StreamHelper.Save(stream , fbId );					// (9/10) 
			StreamHelper.Save(stream , userName );					// (10/10) 

			//
			// optional
			//
			
			// とりあえずnum of args
			System.Byte optionalNum = 0;
			// A zero count is always written, so Load on the reading side finds the count and
			// skips nothing.
			StreamHelper.Save(stream, optionalNum);

			return true;
		}


		/// <summary>
		/// Its output has no count byte and must be read with LoadWithoutOptional, because Load
		/// would take the next byte in the stream as the count.
		/// </summary>
		public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save(stream , uid  );					// (1/10) 
			StreamHelper.Save(stream , score );					// (2/10) 
			StreamHelper.Save(stream , ranking );					// (3/10) 
			StreamHelper.Save(stream , reward );					// (4/10) 
			StreamHelper.Save(stream , level );					// (5/10) 
			StreamHelper.Save(stream , maxTotalMoney );					// (6/10) 
			StreamHelper.Save(stream , pendant );					// (7/10) 
			StreamHelper.Save(stream , context );					// (8/10) 
			StreamHelper.Save(stream , fbId );					// (9/10) 
			StreamHelper.Save(stream , userName );					// (10/10) 

			return true;
		}

		//
		// optionalを読まない
		//
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Fields are read in Save's order, and the first failed read returns false with the
			// earlier fields already replaced.
			if (!StreamHelper.Load(stream, out this.uid, bRequareByteOrder))			// (1/10)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.score, bRequareByteOrder))			// (2/10)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.ranking, bRequareByteOrder))			// (3/10)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.reward, bRequareByteOrder))			// (4/10)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.level, bRequareByteOrder))			// (5/10)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.maxTotalMoney, bRequareByteOrder))			// (6/10)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.pendant, bRequareByteOrder))			// (7/10)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.context, bRequareByteOrder))			// (8/10)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.fbId, bRequareByteOrder))			// (9/10)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.userName, bRequareByteOrder))			// (10/10)
			{
				return false;
			}	


			// The count follows userName, and each of up to 255 entries is read only far enough to
			// pass over it, so no value is kept.
			byte optionalNum;
			if (!StreamHelper.Load(stream, out optionalNum, bRequareByteOrder)) { return false; }
			
			for (uint i = 0; i < optionalNum; ++i)
			{
				ushort header;
				if (!StreamHelper.Load(stream, out header, bRequareByteOrder)) { return false; }

				// The low three bits give the payload size: 0, 1, 2 and 3 skip 1, 2, 4 and 8
				// bytes, and 4 reads an int length first. For a header of 0x0013, 0x13 & 0x07 is
				// 3, so 8 bytes are skipped.
				ushort optlength = (ushort)(header & 0x07);
				// Values 5 to 7 match no case, so no payload is skipped for them and the next
				// header is read at once.
				switch (optlength)
				{
					case 0:
						{
							StreamHelper.Skip(stream, 1);
						}
						break;

					case 1:
						{
							StreamHelper.Skip(stream, 2);
						}
						break;

					case 2:
						{
							StreamHelper.Skip(stream, 4);
						}
						break;
					case 3:
						{
							StreamHelper.Skip(stream, 8);
						}
						break;

					case 4:
						{
							int size;
							// A failed length read ends the load with false, and otherwise that
							// many bytes are skipped.
							if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) { return false; }

							StreamHelper.Skip(stream, size);
						}
						break;

				}

			}
			return true;
		}

		/// <summary>
		/// Reads what SaveWithoutOptional writes and expects no count byte after userName.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.uid, bRequareByteOrder))			// (1/10)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.score, bRequareByteOrder))			// (2/10)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.ranking, bRequareByteOrder))			// (3/10)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.reward, bRequareByteOrder))			// (4/10)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.level, bRequareByteOrder))			// (5/10)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.maxTotalMoney, bRequareByteOrder))			// (6/10)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.pendant, bRequareByteOrder))			// (7/10)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.context, bRequareByteOrder))			// (8/10)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.fbId, bRequareByteOrder))			// (9/10)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.userName, bRequareByteOrder))			// (10/10)
			{
				return false;
			}	

			return true;
		}

		/// <summary>
		/// The "{}" result is reached only if SaveJSON returns false, which this SaveJSON never
		/// does.
		/// </summary>
		public override System.String ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
	
			if (!SaveJSON(Json_root))
			{
				return "{}";
			}
	
			return Json_root.ToString();
		}
	

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			
			// Long fields go in as strings of their digits, while level and pendant go in as JSON
			// numbers, so uid 42 appears as "42" but level 3 as 3.
			Json_root.Add(new JsonStringValue("uid", this.uid.ToString()));
			Json_root.Add(new JsonStringValue("score", this.score.ToString()));
			Json_root.Add(new JsonStringValue("ranking", this.ranking.ToString()));
			Json_root.Add(new JsonStringValue("reward", this.reward.ToString()));
			Json_root.Add(new JsonNumericValue("level", this.level));
			Json_root.Add(new JsonStringValue("maxTotalMoney", this.maxTotalMoney.ToString()));
			Json_root.Add(new JsonNumericValue("pendant", this.pendant));
			Json_root.Add(new JsonStringValue("context", this.context));
			Json_root.Add(new JsonStringValue("fbId", this.fbId));
			Json_root.Add(new JsonStringValue("userName", this.userName));
						
			return true;
		}
	
		// ------------
		// メッセージid
		// ------------
		public static uint msgid_ = 2145774239;
		
		// --------------
		// メッセージ名称
		// --------------
		public static string msgname_ = "CALVOBEX::CasinoStar::LeaderBoard::RankerInfo";
	}
}
