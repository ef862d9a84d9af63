/*
 * Notification message with a current step, two money amounts and two lists of Int64 amounts,
 * serialized field by field to a binary stream and back, and to JSON. Save, GetLength and Load
 * share one layout: step, earned money, reward money, then each list as an int count followed by
 * 8-byte values, then a single optional-count byte. The WithoutOptional pair drops that last byte.
 * Load reads it and skips any tagged optional values that follow. Init here also empties both
 * lists, so Init and Clear do the same work.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net.Json;


namespace Telsavex.Quatano.SlotMachine.Room
{
	public class UserCareInfo_Noti : IDarMsg
	{

		public UInt32 nCurStep;
		public Int64 llCurEarnedMoney;
		public Int64 llRewardMoney;
		public List<Int64> lstGoalMoney = new List<Int64>();
		public List<Int64> lstBonusMoney = new List<Int64>();

		public UserCareInfo_Noti()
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
			nCurStep = 0;
			llCurEarnedMoney = 0;
			llRewardMoney = 0;
			lstGoalMoney.Clear();
			lstBonusMoney.Clear();
		}

		public void Clear()
		{
			nCurStep = 0;
			llCurEarnedMoney = 0;
			llRewardMoney = 0;
			lstGoalMoney.Clear();
			lstBonusMoney.Clear();
		}


		public IDarMsg NewInstance()
		{
			return new UserCareInfo_Noti();
		}

		/// <summary>
		/// The scalars take 4+8+8 bytes, each list takes 4 for its count plus 8 per value, and 1
		/// more covers the trailer. With 2 goal values and 3 bonus values the total is
		/// 4+8+8+4+16+4+24+1 = 69.
		/// </summary>
		public int GetLength()
		{
			int length = 0;

			length += 4;
			length += 8;
			length += 8;
			length += 4;
			length += lstGoalMoney.Count*8;
			length += 4;
			length += lstBonusMoney.Count*8;
			length += 1;			

			return length;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, nCurStep);
			StreamHelper.Save(stream, llCurEarnedMoney);
			StreamHelper.Save(stream, llRewardMoney);

			// The count is written as an int, which matches the 4 bytes in GetLength and the int
			// that Load reads back.
			StreamHelper.Save(stream, lstGoalMoney.Count);
			for(int i = 0; i < lstGoalMoney.Count; ++i)
			{			    
				StreamHelper.Save(stream, lstGoalMoney[i]);
			}


			StreamHelper.Save(stream, lstBonusMoney.Count);
			for(int i = 0; i < lstBonusMoney.Count; ++i)
			{			    
				StreamHelper.Save(stream, lstBonusMoney[i]);
			}

			
			// No optional values are ever written, so the trailer is a single zero count byte,
			// which Load reads as an empty optional section.
			byte count = 0;
			StreamHelper.Save(stream, count);

			return true;
		}

		/// <summary>
		/// Same layout as Save minus the trailing count byte, so its output must be read with
		/// LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, nCurStep);
			StreamHelper.Save(stream, llCurEarnedMoney);
			StreamHelper.Save(stream, llRewardMoney);

			StreamHelper.Save(stream, lstGoalMoney.Count);
			for(int i = 0; i < lstGoalMoney.Count; ++i)
			{			    
				StreamHelper.Save(stream, lstGoalMoney[i]);
			}


			StreamHelper.Save(stream, lstBonusMoney.Count);
			for(int i = 0; i < lstBonusMoney.Count; ++i)
			{			    
				StreamHelper.Save(stream, lstBonusMoney[i]);
			}


			return true;
		}

		/// <summary>
		/// Reads in Save's order and returns false at the first failed read; scalars and list
		/// values read before the failure are kept. Values are appended to both lists, so a reused
		/// instance should be cleared first.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out nCurStep, bRequareByteOrder)) 
			{
				return false;
			}

			if(!StreamHelper.Load(stream, out llCurEarnedMoney, bRequareByteOrder)) 
			{
				return false;
			}

			if(!StreamHelper.Load(stream, out llRewardMoney, bRequareByteOrder)) 
			{
				return false;
			}

			// lstGoalMoney
			{
				int sizelstGoalMoney = 0;
				if(!StreamHelper.Load(stream, out sizelstGoalMoney, bRequareByteOrder))
				{
					return false;
				}
				// A zero or negative count adds no values, and the loop reads nothing more for
				// that list.
				for(int i = 0; i < sizelstGoalMoney; ++i)
				{
					Int64 newlstGoalMoney1 = 0;
					if(!StreamHelper.Load(stream, out newlstGoalMoney1, bRequareByteOrder))
					{
						return false;
					}
					lstGoalMoney.Add(newlstGoalMoney1);
				}
			}

			// lstBonusMoney
			{
				int sizelstBonusMoney = 0;
				if(!StreamHelper.Load(stream, out sizelstBonusMoney, bRequareByteOrder))
				{
					return false;
				}
				for(int i = 0; i < sizelstBonusMoney; ++i)
				{
					Int64 newlstBonusMoney1 = 0;
					if(!StreamHelper.Load(stream, out newlstBonusMoney1, bRequareByteOrder))
					{
						return false;
					}
					lstBonusMoney.Add(newlstBonusMoney1);
				}
			}

			byte optionalcount = 0;
			if(!StreamHelper.Load(stream, out optionalcount, bRequareByteOrder))
			{
				return false;
			}
			// Each optional value is skipped by the width its tag's masked vary type gives: 1, 2,
			// 4 or 8 bytes, or a 4-byte length followed by that many bytes.
			for(uint j = 0; j < optionalcount; ++j)
			{
				ushort optionaltag1 = 0;
				if(!StreamHelper.Load(stream, out optionaltag1, bRequareByteOrder))
				{
					return false;
				}
				ushort optionalvaryType = (ushort)(optionaltag1 & (int)TAG_TYPE.MASK_VARY_TYPE);
				if(optionalvaryType == (ushort)VARY_TYPE.INT8)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if(optionalvaryType == (ushort)VARY_TYPE.INT16)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if(optionalvaryType == (ushort)VARY_TYPE.INT32)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if(optionalvaryType == (ushort)VARY_TYPE.INT64)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if(optionalvaryType == (ushort)VARY_TYPE.LENGTH)
				{
					int optionallength = 0;
					if(!StreamHelper.Load(stream, out optionallength, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, optionallength);
				}
			}


			return true;
		}

		/// <summary>
		/// Reads the same required fields as Load but stops before any trailer byte.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out nCurStep, bRequareByteOrder)) 
			{
				return false;
			}

			if(!StreamHelper.Load(stream, out llCurEarnedMoney, bRequareByteOrder)) 
			{
				return false;
			}

			if(!StreamHelper.Load(stream, out llRewardMoney, bRequareByteOrder)) 
			{
				return false;
			}

			// lstGoalMoney
			{
				int sizelstGoalMoney = 0;
				if(!StreamHelper.Load(stream, out sizelstGoalMoney, bRequareByteOrder))
				{
					return false;
				}
				for(int i = 0; i < sizelstGoalMoney; ++i)
				{
					Int64 newlstGoalMoney1 = 0;
					if(!StreamHelper.Load(stream, out newlstGoalMoney1, bRequareByteOrder))
					{
						return false;
					}
					lstGoalMoney.Add(newlstGoalMoney1);
				}
			}

			// lstBonusMoney
			{
				int sizelstBonusMoney = 0;
				if(!StreamHelper.Load(stream, out sizelstBonusMoney, bRequareByteOrder))
				{
					return false;
				}
				for(int i = 0; i < sizelstBonusMoney; ++i)
				{
					Int64 newlstBonusMoney1 = 0;
					if(!StreamHelper.Load(stream, out newlstBonusMoney1, bRequareByteOrder))
					{
						return false;
					}
					lstBonusMoney.Add(newlstBonusMoney1);
				}
			}

			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			
			if(!SaveJSON(Json_root))
			{
				return "{}";
			}

			return Json_root.ToString();
		}

		/// <summary>
		/// The Int64 amounts, both scalar and listed, are added as decimal strings, and only
		/// nCurStep as a number. List values become unnamed string entries inside arrays named
		/// after the lists. This always returns true, so ToString never falls back to "{}" for this
		/// type.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("nCurStep", (long)nCurStep));
			Json_root.Add(new JsonStringValue("llCurEarnedMoney", llCurEarnedMoney.ToString()));
			Json_root.Add(new JsonStringValue("llRewardMoney", llRewardMoney.ToString()));
			JsonArrayCollection Json_lstGoalMoney = new JsonArrayCollection("lstGoalMoney");
			int countlstGoalMoney = lstGoalMoney.Count;
			for(int i = 0; i < countlstGoalMoney; ++i)
			{
				Json_lstGoalMoney.Add(new JsonStringValue(lstGoalMoney[i].ToString()));
			}
			Json_root.Add(Json_lstGoalMoney);

			JsonArrayCollection Json_lstBonusMoney = new JsonArrayCollection("lstBonusMoney");
			int countlstBonusMoney = lstBonusMoney.Count;
			for(int i = 0; i < countlstBonusMoney; ++i)
			{
				Json_lstBonusMoney.Add(new JsonStringValue(lstBonusMoney[i].ToString()));
			}
			Json_root.Add(Json_lstBonusMoney);


			return true;
		}

		public static uint msgid_ = 3445430287;//client recv msgid
		public static string msgname_ = "SlotMachine::Room::UserCareInfo_Noti";//client recv msgname
	}

}
