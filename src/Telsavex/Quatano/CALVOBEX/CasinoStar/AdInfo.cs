/*
 * Holds a record of four ad-viewing fields plus a list of AdRewardInfo entries, and converts it to
 * and from a binary stream and a JSON object. Save and Load handle the fields in declared order,
 * then the list as an int count followed by each entry's own encoding, then a one-byte count of
 * optional trailing fields. The WithoutOptional pair use the same order but drop that trailing
 * byte, so a stream must be read back with the matching pair. GetLength sums the sizes Save
 * writes, trailer included.
 */
using System;
using System.Collections.Generic;
using System.Net.Json;


namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class AdInfo : IDarMsg
	{
		/// <summary>
		/// Returned by GetMessageId and GetMessageName and shared by every instance.
		/// </summary>
		static public uint	msgid_ = 3943628806;
		static public string	msgname_ = "CALVOBEX::CasinoStar::AdInfo";

		public		int	viewCnt;
		public		bool	isReward;
		public		int	maxViewCnt;
		public		int	remainTime;
		public		List<AdRewardInfo> rewardInfoList = new List<AdRewardInfo>();

		public		AdInfo()
		{
			Init();
		}

		public		uint	GetMessageId()
		{
			return msgid_;
		}

		public		string	GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// Resets only the scalar fields, so rewardInfoList keeps its entries; Clear also empties
		/// the list.
		/// </summary>
		public		void	Init()
		{
			viewCnt = 0;
			isReward = false;
			maxViewCnt = 0;
			remainTime = 0;
		}

		public		void	Clear()
		{
			viewCnt = 0;
			isReward = false;
			maxViewCnt = 0;
			remainTime = 0;
			rewardInfoList.Clear();
		}

		public		IDarMsg	NewInstance()
		{
			return new AdInfo();
		}

		/// <summary>
		/// Byte size of the Save output: 17 fixed bytes for the four fields and the list count,
		/// plus each entry's own length, plus 1 for the optional-count byte. An empty list gives
		/// 18, and two entries of 10 bytes each give 38. SaveWithoutOptional writes one byte fewer
		/// than this.
		/// </summary>
		public		int	GetLength()
		{
			int		length	= 0;

			length	+= 4;	// viewCnt
			length	+= 1;	// isReward
			length	+= 4;	// maxViewCnt
			length	+= 4;	// remainTime
			length	+= 4;	// rewardInfoList count
			for (int i = 0; i < rewardInfoList.Count; ++i)
			{
				length	+= rewardInfoList[i].GetLength();
			}
			length	+= 1;

			return length;
		}

		public		bool	Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, viewCnt);
			StreamHelper.Save(stream, isReward);
			StreamHelper.Save(stream, maxViewCnt);
			StreamHelper.Save(stream, remainTime);
			{
				int		count = rewardInfoList.Count;
				StreamHelper.Save(stream, count);

				for (int i=0 ; i<count ; ++i)
				{
					// A failing entry stops the write at once, and the fields and earlier entries
					// stay in the stream.
					if (rewardInfoList[i].Save(stream) == false)
					{
						return false;
					}
				}
			}

			// No optional fields are written, but the zero count is still emitted so that Load's
			// trailer read finds a byte.
			byte	OptionalNum = 0;
			StreamHelper.Save(stream, OptionalNum);

			return true;
		}

		public		bool	SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, viewCnt);
			StreamHelper.Save(stream, isReward);
			StreamHelper.Save(stream, maxViewCnt);
			StreamHelper.Save(stream, remainTime);
			{
				int		count = rewardInfoList.Count;
				StreamHelper.Save(stream, count);

				for (int i=0 ; i<count ; ++i)
				{
					if (rewardInfoList[i].Save(stream) == false)
					{
						return false;
					}
				}
			}

			return true;
		}

		public		bool	Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out viewCnt, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out isReward, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out maxViewCnt, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out remainTime, bRequareByteOrder) == false)
			{
				return false;
			}
			
			{
				int	count = 0;
				if (StreamHelper.Load(stream, out count, bRequareByteOrder) == false)
				{
					return false;
				}

				// Decoded entries are appended to whatever rewardInfoList already holds, so a
				// reused instance needs Clear first if old entries must not remain.
				for (int i=0 ; i<count ; ++i)
				{
					AdRewardInfo	item = new AdRewardInfo();
					if (item.Load(stream, bRequareByteOrder) == false)
					{
						return false;
					}
					rewardInfoList.Add(item);
				}
			}

			byte		OptionalNum = 0;
			if (StreamHelper.Load(stream, out OptionalNum, bRequareByteOrder) == false)
			{
				return false;
			}
			
			// Each optional field starts with a ushort header whose low three bits give its size.
			// Types 0 to 3 skip 1, 2, 4 or 8 bytes, type 4 reads an int length and skips that many
			// bytes, and other types skip nothing. None of the values are kept.
			for (uint i=0 ; i<OptionalNum ; ++i)
			{
				ushort	OptionalHeader = 0;
				if (StreamHelper.Load(stream, out OptionalHeader, bRequareByteOrder) == false)
				{
					return false;
				}
				ushort	Type	= (ushort)(OptionalHeader & 0x0007);
				if (Type == 0)	StreamHelper.Skip(stream, 1);
				else if (Type == 1)	StreamHelper.Skip(stream, 2);
				else if (Type == 2)	StreamHelper.Skip(stream, 4);
				else if (Type == 3)	StreamHelper.Skip(stream, 8);
				else if (Type == 4)
				{
					int		length = 0;
					if (StreamHelper.Load(stream, out length, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, length);
				}
			}

			return true;
		}

		public		bool	LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load(stream, out viewCnt, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out isReward, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out maxViewCnt, bRequareByteOrder) == false)
			{
				return false;
			}
			if (StreamHelper.Load(stream, out remainTime, bRequareByteOrder) == false)
			{
				return false;
			}
			
			{
				int	count = 0;
				if (StreamHelper.Load(stream, out count, bRequareByteOrder) == false)
				{
					return false;
				}

				for (int i=0 ; i<count ; ++i)
				{
					AdRewardInfo	item = new AdRewardInfo();
					if (item.Load(stream, bRequareByteOrder) == false)
					{
						return false;
					}
					rewardInfoList.Add(item);
				}
			}

			return true;
		}
		
		/// <summary>
		/// Returns "{}" if any reward entry fails to serialize, and the partly built JSON is
		/// dropped.
		/// </summary>
		public		override string	ToString()
		{
			JsonObjectCollection	jRoot = new JsonObjectCollection();
			if (this.SaveJSON(jRoot) == false)
			{
				return "{}";
			}

			return jRoot.ToString();
		}

		public		bool	SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("viewCnt", viewCnt));
			Json_root.Add(new JsonBooleanValue("isReward", isReward));
			Json_root.Add(new JsonNumericValue("maxViewCnt", maxViewCnt));
			Json_root.Add(new JsonNumericValue("remainTime", remainTime));
			{
				// The list becomes a named JSON array with one object per entry, each filled by
				// that entry's SaveJSON.
				JsonArrayCollection	jObj_rewardInfoList = new JsonArrayCollection("rewardInfoList");
				for (int i = 0; i < rewardInfoList.Count; ++i)
				{
					JsonObjectCollection	arrayItem = new JsonObjectCollection();
					if (rewardInfoList[i].SaveJSON(arrayItem) == false)
					{
						return false;
					}
					jObj_rewardInfoList.Add(arrayItem);
				}
				Json_root.Add(jObj_rewardInfoList);
			}

			return true;
		}
	};
}
