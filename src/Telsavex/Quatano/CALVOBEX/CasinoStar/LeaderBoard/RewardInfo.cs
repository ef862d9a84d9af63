/*
 * Holds one leaderboard reward record and moves it to and from a binary stream and a JSON object.
 * The layout puts the key string first, then five long fields. Save adds a zero optional-count
 * byte that Load reads back before skipping any optional entries. The WithoutOptional pair write
 * and read the fields alone.
 */
using System;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.LeaderBoard
{
	/// <summary>
	/// Field order is the wire layout used by GetLength, both Save methods, both Load methods and
	/// SaveJSON, so any change must be made in all of them together.
	/// </summary>
	public class RewardInfo : IDarMsg
	{
		public string key;
		public long uid;
		public long score;
		public long ranking;
		public long reward;
		public long rewardDate;

		public RewardInfo()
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
			this.key = string.Empty;
			this.uid = 0;
			this.score = 0;
			this.ranking = 0;
			this.reward = 0;
			this.rewardDate = 0;

		}

		public void Clear()
		{
			this.key = string.Empty;
			this.uid = 0;
			this.score = 0;
			this.ranking = 0;
			this.reward = 0;
			this.rewardDate = 0;

		}


		public IDarMsg NewInstance()
		{
			return new RewardInfo();
		}

		/// <summary>
		/// Counts a 4-byte int plus the key's encoded bytes, 8 for each of the five longs, and 1
		/// for the count byte. That is 45 plus the key, so a key that encodes to 12 bytes gives 57.
		/// </summary>
		public int GetLength()
		{
			int length = 0;

			length += sizeof( System.Int32 );
			length += StreamHelper.defaultEncoder_.GetByteCount( key );
			length += sizeof( System.Int64 );
			length += sizeof( System.Int64 );
			length += sizeof( System.Int64 );
			length += sizeof( System.Int64 );
			length += sizeof( System.Int64 );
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
			StreamHelper.Save(stream , key );					// (1/6) 
			StreamHelper.Save(stream , uid  );					// (2/6) 
			StreamHelper.Save(stream , score );					// (3/6) 
			StreamHelper.Save(stream , ranking );					// (4/6) 
			StreamHelper.Save(stream , reward );					// (5/6) 
			StreamHelper.Save(stream , rewardDate );					// (6/6) 

			//
			// optional
			//
			
			// とりあえずnum of args
			System.Byte optionalNum = 0;
			// The count is always zero, so Load on the reading side skips nothing.
			StreamHelper.Save(stream, optionalNum);

			return true;
		}


		/// <summary>
		/// Writes one byte less than Save and pairs only with LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save(stream , key );					// (1/6) 
			StreamHelper.Save(stream , uid  );					// (2/6) 
			StreamHelper.Save(stream , score );					// (3/6) 
			StreamHelper.Save(stream , ranking );					// (4/6) 
			StreamHelper.Save(stream , reward );					// (5/6) 
			StreamHelper.Save(stream , rewardDate );					// (6/6) 

			return true;
		}

		//
		// optionalを読まない
		//
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// The key is read first, matching Save, and the first failed read returns false with
			// earlier fields already replaced.
			if (!StreamHelper.Load(stream, out this.key, bRequareByteOrder))			// (1/6)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.uid, bRequareByteOrder))			// (2/6)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.score, bRequareByteOrder))			// (3/6)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.ranking, bRequareByteOrder))			// (4/6)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.reward, bRequareByteOrder))			// (5/6)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.rewardDate, bRequareByteOrder))			// (6/6)
			{
				return false;
			}	


			byte optionalNum;
			// Up to 255 optional entries are passed over after rewardDate without keeping any
			// value.
			if (!StreamHelper.Load(stream, out optionalNum, bRequareByteOrder)) { return false; }
			
			for (uint i = 0; i < optionalNum; ++i)
			{
				ushort header;
				if (!StreamHelper.Load(stream, out header, bRequareByteOrder)) { return false; }

				// As in the writer's format, the low three bits pick the skip: 0 to 3 mean 1, 2, 4
				// or 8 bytes, and 4 means an int length comes first. Values 5 to 7 skip nothing.
				ushort optlength = (ushort)(header & 0x07);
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
							// A failed length read returns false, and otherwise that many bytes
							// are skipped.
							if (!StreamHelper.Load(stream, out size, bRequareByteOrder)) { return false; }

							StreamHelper.Skip(stream, size);
						}
						break;

				}

			}
			return true;
		}

		/// <summary>
		/// Expects no count byte after rewardDate.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.key, bRequareByteOrder))			// (1/6)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.uid, bRequareByteOrder))			// (2/6)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.score, bRequareByteOrder))			// (3/6)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.ranking, bRequareByteOrder))			// (4/6)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.reward, bRequareByteOrder))			// (5/6)
			{
				return false;
			}	
			if (!StreamHelper.Load(stream, out this.rewardDate, bRequareByteOrder))			// (6/6)
			{
				return false;
			}	

			return true;
		}

		public override System.String ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
	
			// The "{}" fallback is never reached here, because SaveJSON always returns true.
			if (!SaveJSON(Json_root))
			{
				return "{}";
			}
	
			return Json_root.ToString();
		}
	

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			
			Json_root.Add(new JsonStringValue("key", this.key));
			// Each long, rewardDate included, is written as a string of its digits, so all six
			// JSON values are strings.
			Json_root.Add(new JsonStringValue("uid", this.uid.ToString()));
			Json_root.Add(new JsonStringValue("score", this.score.ToString()));
			Json_root.Add(new JsonStringValue("ranking", this.ranking.ToString()));
			Json_root.Add(new JsonStringValue("reward", this.reward.ToString()));
			Json_root.Add(new JsonStringValue("rewardDate", this.rewardDate.ToString()));
						
			return true;
		}
	
		// ------------
		// メッセージid
		// ------------
		public static uint msgid_ = 1581964993;
		
		// --------------
		// メッセージ名称
		// --------------
		public static string msgname_ = "CALVOBEX::CasinoStar::LeaderBoard::RewardInfo";
	}
}
