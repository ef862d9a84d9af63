/*
 * Notification message holding a list of _TradeGoodsInfo entries. It is encoded as an int count
 * followed by each entry, and Save adds a zero optional-count byte that Load reads and uses to
 * skip tagged optional values. The WithoutOptional methods omit that byte, so output from one must
 * be read by the other. SaveJSON renders the list as a JSON array named lstInfo, and ToString
 * builds on it.
 */
using System.IO;
using System.Collections.Generic;
using System.Net.Json;


namespace Telsavex.Quatano.SlotMachine.Room
{
	public class TradeGoodsInfo_Noti : IDarMsg
	{
		public List<_TradeGoodsInfo> lstInfo = new List<_TradeGoodsInfo>();

		public TradeGoodsInfo_Noti()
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
		/// Nothing to reset here, because the only field is the list and its initializer creates it
		/// empty.
		/// </summary>
		public void Init()
		{
		}

		public void Clear()
		{
			lstInfo.Clear();
		}


		public IDarMsg NewInstance()
		{
			return new TradeGoodsInfo_Noti();
		}

		/// <summary>
		/// Counts 4 for the entry count, each entry's own length, and 1 for the trailer byte, so an
		/// empty list gives 4+1 = 5.
		/// </summary>
		public int GetLength()
		{
			int length = 0;

			length += 4;
			int countlstInfo = lstInfo.Count;
			for(int i = 0; i < countlstInfo; ++i)
			{
				length += (lstInfo[i]).GetLength();
			}
			length += 1;			

			return length;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			int length = lstInfo.Count;
			StreamHelper.Save(stream, length);
			for(int i = 0; i < length; ++i)
			{			    
				// A failing entry ends the write immediately, leaving a partial message and no
				// trailer byte in the stream.
				if (!lstInfo[i].Save(stream))
				{
					return false;
				}
			}
			
			byte count = 0;
			StreamHelper.Save(stream, count);

			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			int length = lstInfo.Count;
			StreamHelper.Save(stream, length);
			for(int i = 0; i < length; ++i)
			{			    
				if (!lstInfo[i].Save(stream))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Entries are appended to lstInfo, so reusing an instance without Clear mixes old and new
		/// entries. On the first failed read it returns false, and the entries read so far stay in
		/// the list.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			int sizelstInfo = 0;
			if(!StreamHelper.Load(stream, out sizelstInfo, bRequareByteOrder))
			{
				return false;
			}
			for(int i = 0; i < sizelstInfo; ++i)
			{
				_TradeGoodsInfo newlstInfo1 = new _TradeGoodsInfo();
				if(!newlstInfo1.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				lstInfo.Add(newlstInfo1);
			}
			byte optionalcount = 0;
			if(!StreamHelper.Load(stream, out optionalcount, bRequareByteOrder))
			{
				return false;
			}
			// Each optional value is skipped by the width its tag's vary type gives: 1, 2, 4 or 8
			// bytes, or a 4-byte length followed by that many bytes. Nothing is stored.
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
		/// Expects no trailer byte, so it pairs with SaveWithoutOptional; given Save output it
		/// would leave the zero count byte unread.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			int sizelstInfo = 0;
			if(!StreamHelper.Load(stream, out sizelstInfo, bRequareByteOrder))
			{
				return false;
			}
			for(int i = 0; i < sizelstInfo; ++i)
			{
				_TradeGoodsInfo newlstInfo1 = new _TradeGoodsInfo();
				if(!newlstInfo1.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				lstInfo.Add(newlstInfo1);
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
		/// Returns false only when an entry's SaveJSON fails; Json_root may then already hold
		/// partial data, which ToString discards.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonArrayCollection Json_lstInfo = new JsonArrayCollection("lstInfo");
			int countlstInfo = lstInfo.Count;
			for(int i = 0; i < countlstInfo; ++i)
			{
				JsonObjectCollection Json_objlstInfo = new JsonObjectCollection();
				bool retlstInfo = lstInfo[i].SaveJSON(Json_objlstInfo);
				if(!retlstInfo) {return false;}
				Json_lstInfo.Add(Json_objlstInfo);
			}
			Json_root.Add(Json_lstInfo);


			return true;
		}

		public static uint msgid_ = 1981197223;//client recv msgid
		public static string msgname_ = "SlotMachine::Room::TradeGoodsInfo_Noti";//client recv msgname
	}

}
