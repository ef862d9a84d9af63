/*
 * Carries a charge record of five strings and four Int32 values as a message with a numeric id and
 * a name, and converts it to and from a binary stream and a JSON collection. Save writes the nine
 * fields in declaration order followed by a zero optional-item count. Load reads them back in that
 * same order, returns false at the first field that fails, then reads the count and skips optional
 * items. The WithoutOptional pair leaves the count byte out on both sides, so writer and reader
 * must match. GetLength gives the byte size that Save produces, and ToString renders the fields
 * through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class JallezaStarChargeInfo : IDarMsg
	{
		public static UInt32 msgid_ = 1389518771;
		public static string msgname_ = "CALVOBEX::CasinoStar::JallezaStarChargeInfo";
		public UInt32 GetMessageId(){return msgid_;}
		public String GetMessageName(){return msgname_;}
		public string chargeno;
		public string productId;
		public Int32 useKCoin;
		public Int32 remainKCoinCashReal;
		public Int32 remainKCoinCashBonus;
		public string location;
		public string gameId;
		public string subGameId;
		public Int32 channelCode;
		public JallezaStarChargeInfo()
		{
			Init();
		}
		/// <summary>
		/// Sets every string to empty and every number to zero; the constructor calls it, and Clear
		/// resets to the same values.
		/// </summary>
		public void Init()
		{
			chargeno = System.String.Empty;
			productId = System.String.Empty;
			useKCoin = 0;
			remainKCoinCashReal = 0;
			remainKCoinCashBonus = 0;
			location = System.String.Empty;
			gameId = System.String.Empty;
			subGameId = System.String.Empty;
			channelCode = 0;
		}
		public void Clear()
		{
			chargeno = System.String.Empty;
			productId = System.String.Empty;
			useKCoin = 0;
			remainKCoinCashReal = 0;
			remainKCoinCashBonus = 0;
			location = System.String.Empty;
			gameId = System.String.Empty;
			subGameId = System.String.Empty;
			channelCode = 0;
		}
		public IDarMsg NewInstance()
		{
			return new JallezaStarChargeInfo();
		}
		public Int32 GetLength()
		{
			Int32 length = 0;
			// chargeno - length
			length += 4;
			// chargeno - data
			length += StreamHelper.defaultEncoder_.GetByteCount(chargeno);
			// productId - length
			length += 4;
			// productId - data
			length += StreamHelper.defaultEncoder_.GetByteCount(productId);
			//useKCoin
			length += 4;
			//remainKCoinCashReal
			length += 4;
			//remainKCoinCashBonus
			length += 4;
			// location - length
			length += 4;
			// location - data
			length += StreamHelper.defaultEncoder_.GetByteCount(location);
			// gameId - length
			length += 4;
			// gameId - data
			length += StreamHelper.defaultEncoder_.GetByteCount(gameId);
			// subGameId - length
			length += 4;
			// subGameId - data
			length += StreamHelper.defaultEncoder_.GetByteCount(subGameId);
			//channelCode
			length += 4;
			// The fixed part is five 4-byte string lengths, four 4-byte integers and this 1 count
			// byte, 37 bytes in all; if the strings encode to 10, 4, 2, 3 and 3 bytes, the total
			// is 37 + 22 = 59.
			++length;
			return length;
		}
		/// <summary>
		/// The field order here must match Load and GetLength, because moving or inserting a field
		/// changes the byte layout that readers expect.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			// chargeno
			StreamHelper.Save(stream, chargeno);
			// productId
			StreamHelper.Save(stream, productId);
			// useKCoin
			StreamHelper.Save(stream, useKCoin);
			// remainKCoinCashReal
			StreamHelper.Save(stream, remainKCoinCashReal);
			// remainKCoinCashBonus
			StreamHelper.Save(stream, remainKCoinCashBonus);
			// location
			StreamHelper.Save(stream, location);
			// gameId
			StreamHelper.Save(stream, gameId);
			// subGameId
			StreamHelper.Save(stream, subGameId);
			// channelCode
			StreamHelper.Save(stream, channelCode);
			// optional flag
			byte optionalFlag = 0;
			// This means zero optional items, and Load uses this byte as its loop count.
			StreamHelper.Save(stream, optionalFlag);

			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// chargeno
			StreamHelper.Save(stream, chargeno);
			// productId
			StreamHelper.Save(stream, productId);
			// useKCoin
			StreamHelper.Save(stream, useKCoin);
			// remainKCoinCashReal
			StreamHelper.Save(stream, remainKCoinCashReal);
			// remainKCoinCashBonus
			StreamHelper.Save(stream, remainKCoinCashBonus);
			// location
			StreamHelper.Save(stream, location);
			// gameId
			StreamHelper.Save(stream, gameId);
			// subGameId
			StreamHelper.Save(stream, subGameId);
			// channelCode
			StreamHelper.Save(stream, channelCode);

			return true;
		}
		/// <summary>
		/// Returns false as soon as any field or optional header fails to load, and the fields
		/// after it keep their earlier values. A stream written by SaveWithoutOptional lacks the
		/// count byte this method expects.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// chargeno
			if (!StreamHelper.Load(stream, out chargeno, bRequareByteOrder)) return false;

			// productId
			if (!StreamHelper.Load(stream, out productId, bRequareByteOrder)) return false;

			// useKCoin
			if (!StreamHelper.Load(stream, out useKCoin, bRequareByteOrder)) return false;

			// remainKCoinCashReal
			if (!StreamHelper.Load(stream, out remainKCoinCashReal, bRequareByteOrder)) return false;

			// remainKCoinCashBonus
			if (!StreamHelper.Load(stream, out remainKCoinCashBonus, bRequareByteOrder)) return false;

			// location
			if (!StreamHelper.Load(stream, out location, bRequareByteOrder)) return false;

			// gameId
			if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) return false;

			// subGameId
			if (!StreamHelper.Load(stream, out subGameId, bRequareByteOrder)) return false;

			// channelCode
			if (!StreamHelper.Load(stream, out channelCode, bRequareByteOrder)) return false;

			// optional load
			byte optionalItemNumList = 0;
			// This is the number of optional items to skip; each has a 16-bit header whose low
			// three bits choose the data size.
			if (!StreamHelper.Load(stream, out optionalItemNumList, bRequareByteOrder)) return false;

			for (uint i = 0; i < optionalItemNumList; ++i)
			{
				// optional header load
				UInt16 optionalHeader = 0;
				if (!StreamHelper.Load(stream, out optionalHeader, bRequareByteOrder)) return false;
				// For example, a header of 0x0012 masks to 2, so four bytes are skipped; types 0
				// to 3 skip 1, 2, 4 and 8 bytes, and types 5 to 7 skip nothing beyond the header.
				UInt16 optionalDataType = (UInt16)(optionalHeader & 0x7);
				if (optionalDataType == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (optionalDataType == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (optionalDataType == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (optionalDataType == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (optionalDataType == 4)
				{
					// Type 4 starts its data with an Int32 byte count, which is read and then that
					// many bytes are skipped.
					Int32 skipLength = 0;
					if (!StreamHelper.Load(stream, out skipLength, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, skipLength);
				}
			}

			return true;
		}
		/// <summary>
		/// Reads only the nine fields, for streams written by SaveWithoutOptional; a count byte
		/// left in the stream is not consumed.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// chargeno
			if (!StreamHelper.Load(stream, out chargeno, bRequareByteOrder)) return false;
			// productId
			if (!StreamHelper.Load(stream, out productId, bRequareByteOrder)) return false;
			// useKCoin
			if (!StreamHelper.Load(stream, out useKCoin, bRequareByteOrder)) return false;
			// remainKCoinCashReal
			if (!StreamHelper.Load(stream, out remainKCoinCashReal, bRequareByteOrder)) return false;
			// remainKCoinCashBonus
			if (!StreamHelper.Load(stream, out remainKCoinCashBonus, bRequareByteOrder)) return false;
			// location
			if (!StreamHelper.Load(stream, out location, bRequareByteOrder)) return false;
			// gameId
			if (!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) return false;
			// subGameId
			if (!StreamHelper.Load(stream, out subGameId, bRequareByteOrder)) return false;
			// channelCode
			if (!StreamHelper.Load(stream, out channelCode, bRequareByteOrder)) return false;

			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			if (!SaveJSON(json_root)) return "{}";
			return json_root.ToString();
		}
		/// <summary>
		/// Strings become JSON string values and the four Int32 fields become numeric values, keyed
		/// by field name in the same order as the binary layout, and the method returns true.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			//chargeno
			Json_root.Add(new JsonStringValue("chargeno", chargeno));  
			//productId
			Json_root.Add(new JsonStringValue("productId", productId));  
			//useKCoin
			Json_root.Add(new JsonNumericValue("useKCoin", useKCoin));  
			//remainKCoinCashReal
			Json_root.Add(new JsonNumericValue("remainKCoinCashReal", remainKCoinCashReal));  
			//remainKCoinCashBonus
			Json_root.Add(new JsonNumericValue("remainKCoinCashBonus", remainKCoinCashBonus));  
			//location
			Json_root.Add(new JsonStringValue("location", location));  
			//gameId
			Json_root.Add(new JsonStringValue("gameId", gameId));  
			//subGameId
			Json_root.Add(new JsonStringValue("subGameId", subGameId));  
			//channelCode
			Json_root.Add(new JsonNumericValue("channelCode", channelCode));  

			return true;
		}
	};
	
}
