/*
 * Request message that carries a player, game and sub-game identity, a bet (line count, per-line
 * amount, denomination count) and a list of _ItemInfo entries. It can be encoded to and from a
 * binary stream, or rendered as JSON. Save writes the fields in one fixed order and Load reads
 * them back in that same order, so a change to one must be mirrored in the other. Save ends with a
 * zero optional-count byte; Load reads that byte and skips any tagged optional values after it.
 * The WithoutOptional pair leaves that trailer out, and GetLength predicts the size of Save's
 * output.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Telsavex.Quatano.FBCommon.Room;
using System.Net.Json;


namespace Telsavex.Quatano.SlotMachine.Room
{
/// <summary>
/// msgid_ and msgname_ are static, so every instance reports the same id and name.
/// </summary>
public class StartSpinEx_Req : IDarMsg
{

public String strPlayerId;
public String strGameId;
public String strSubGameId;
public uint nBetLineCount;
public Int64 llBetPerLine;
public uint nDenominationBetCount;
public List<_ItemInfo> lstUsingItem = new List<_ItemInfo>();
		public StartSpinEx_Req()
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
		/// Resets the scalar fields only and, unlike Clear, leaves lstUsingItem alone; in the
		/// constructor that is enough because the field initializer has just created the list
		/// empty.
		/// </summary>
		public void Init()
		{
			strPlayerId = String.Empty;
			strGameId = String.Empty;
			strSubGameId = String.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			nDenominationBetCount = 0;
		}

		public void Clear()
		{
			strPlayerId = String.Empty;
			strGameId = String.Empty;
			strSubGameId = String.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			nDenominationBetCount = 0;
			lstUsingItem.Clear();
		}


		public IDarMsg NewInstance()
		{
			return new StartSpinEx_Req();
		}

		/// <summary>
		/// Byte count of what Save writes. Each string is counted as 4 plus its encoded size, then
		/// 4 for nBetLineCount, 8 for llBetPerLine, 4 for nDenominationBetCount, 4 for the item
		/// count, each item's own length, and 1 for the trailer. For example, strings of 5, 3 and 2
		/// encoded bytes and no items give 4+5+4+3+4+2+4+8+4+4+1 = 43.
		/// </summary>
		public int GetLength()
		{
			int length = 0;

			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(strGameId);
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(strSubGameId);
			length += 4;
			length += 8;
			length += 4;
			length += 4;
			int countlstUsingItem = lstUsingItem.Count;
			for(int i = 0; i < countlstUsingItem; ++i)
			{
				length += (lstUsingItem[i]).GetLength();
			}
			// This byte is the trailer written by Save, so SaveWithoutOptional output is one byte
			// shorter than this total.
			length += 1;			

			return length;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, strGameId);
			StreamHelper.Save(stream, strSubGameId);
			StreamHelper.Save(stream, nBetLineCount);
			StreamHelper.Save(stream, llBetPerLine);
			StreamHelper.Save(stream, nDenominationBetCount);
			int length = lstUsingItem.Count;
			StreamHelper.Save(stream, length);
			for(int i = 0; i < length; ++i)
			{			    
				// A failing item stops the write at once, leaving a partial message in the stream
				// with no trailer byte.
				if (!lstUsingItem[i].Save(stream))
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
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, strGameId);
			StreamHelper.Save(stream, strSubGameId);
			StreamHelper.Save(stream, nBetLineCount);
			StreamHelper.Save(stream, llBetPerLine);
			StreamHelper.Save(stream, nDenominationBetCount);
			int length = lstUsingItem.Count;
			StreamHelper.Save(stream, length);
			for(int i = 0; i < length; ++i)
			{			    
				if (!lstUsingItem[i].Save(stream))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Reads the fields in Save's order and returns false at the first failed read; fields
		/// already read keep their new values. Items are appended to lstUsingItem, so a reused
		/// instance needs Clear first or old entries remain.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) 
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out strGameId, bRequareByteOrder)) 
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out strSubGameId, bRequareByteOrder)) 
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder)) 
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder)) 
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out nDenominationBetCount, bRequareByteOrder)) 
			{
				return false;
			}
			int sizelstUsingItem = 0;
			if(!StreamHelper.Load(stream, out sizelstUsingItem, bRequareByteOrder))
			{
				return false;
			}
			for(int i = 0; i < sizelstUsingItem; ++i)
			{
				_ItemInfo newlstUsingItem1 = new _ItemInfo();
				if(!newlstUsingItem1.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				lstUsingItem.Add(newlstUsingItem1);
			}
			byte optionalcount = 0;
			if(!StreamHelper.Load(stream, out optionalcount, bRequareByteOrder))
			{
				return false;
			}
			// Optional values are stepped over, not stored. Each starts with a ushort tag whose
			// masked vary type gives the width: 1, 2, 4 or 8 bytes, or for LENGTH a 4-byte int
			// saying how many bytes follow. A LENGTH tag followed by 6 consumes the int and then
			// skips 6 bytes.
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
		/// Reads the same required fields as Load but no trailing count byte, so it matches
		/// SaveWithoutOptional output and not Save output.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) 
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out strGameId, bRequareByteOrder)) 
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out strSubGameId, bRequareByteOrder)) 
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder)) 
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder)) 
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out nDenominationBetCount, bRequareByteOrder)) 
			{
				return false;
			}
			int sizelstUsingItem = 0;
			if(!StreamHelper.Load(stream, out sizelstUsingItem, bRequareByteOrder))
			{
				return false;
			}
			for(int i = 0; i < sizelstUsingItem; ++i)
			{
				_ItemInfo newlstUsingItem1 = new _ItemInfo();
				if(!newlstUsingItem1.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				lstUsingItem.Add(newlstUsingItem1);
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
		/// llBetPerLine is added as a decimal string while the uint fields go in as numbers. If an
		/// item's SaveJSON fails, this returns false with Json_root partly filled, and ToString
		/// then returns "{}" instead.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			Json_root.Add(new JsonStringValue("strGameId", strGameId));
			Json_root.Add(new JsonStringValue("strSubGameId", strSubGameId));
			Json_root.Add(new JsonNumericValue("nBetLineCount", (long)nBetLineCount));
			Json_root.Add(new JsonStringValue("llBetPerLine", llBetPerLine.ToString()));
			Json_root.Add(new JsonNumericValue("nDenominationBetCount", (long)nDenominationBetCount));
			JsonArrayCollection Json_lstUsingItem = new JsonArrayCollection("lstUsingItem");
			int countlstUsingItem = lstUsingItem.Count;
			for(int i = 0; i < countlstUsingItem; ++i)
			{
				JsonObjectCollection Json_objlstUsingItem = new JsonObjectCollection();
				bool retlstUsingItem = lstUsingItem[i].SaveJSON(Json_objlstUsingItem);
				if(!retlstUsingItem) {return false;}
				Json_lstUsingItem.Add(Json_objlstUsingItem);
			}
			Json_root.Add(Json_lstUsingItem);


			return true;
		}

		public static uint msgid_ = 1164888337;//client send msgid
		public static string msgname_ = "SlotMachine::Room::StartSpinEx_Req";//client send msgname
}

}
