/*
 * Carries a player id and a list of _PromotionInfo entries as an IDarMsg. It writes them to and
 * reads them from a binary stream, and turns them into JSON for debugging. Save and Load share one
 * wire layout: the string, an int count, each entry in order, then a one-byte count of optional
 * fields. The WithoutOptional pair uses the same layout without that trailing part. GetLength
 * predicts the size of the Save layout, and ToString builds its text through SaveJSON.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.FBCommon.Room
{
	public class PromotionInfo_Noti : IDarMsg
	{
	/// <summary>
	/// GetMessageId returns this value. It is a public static field rather than a constant, so
	/// every instance shares it and a write to it changes the id for all of them.
	/// </summary>
	public static uint msgid_ = 1723925363;
	public static string msgname_ = "FBCommon::Room::PromotionInfo_Noti";
		public string strPlayerId;
		public List<_PromotionInfo> lstInfo = new List<_PromotionInfo>();
		public PromotionInfo_Noti()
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
			strPlayerId = string.Empty;
		}
		public void Clear()
		{
			strPlayerId = string.Empty;
			lstInfo.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new PromotionInfo_Noti();
		}
		public int GetLength()
		{
			int nLenSum = 0;
			// Sums the Save layout: 4 bytes counted with the string plus its encoded byte count, 4
			// for the list count, each entry's own length, and 1 for the optional-count byte. A
			// 3-byte player id with an empty list gives 4+3+4+0+1 = 12, one more than
			// SaveWithoutOptional writes.
			nLenSum += 4;
			nLenSum += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			nLenSum += 4;
			for (int i = 0; i < lstInfo.Count; ++i)
			{
				nLenSum += lstInfo[i].GetLength();
			}
			nLenSum += 1;
			return nLenSum;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId);
			int nLstInfoSize = lstInfo.Count;
			StreamHelper.Save(stream, nLstInfoSize);
			for (int i = 0; i < nLstInfoSize; ++i)
			{
				// A failed entry stops the write at once, and the string, count and earlier
				// entries are already in the stream.
				if (!lstInfo[i].Save(stream)) { return false; }
			}
			// 호환성을 위해 옵셔널 데이터를 기본으로 저장하자
			byte nOptional = 0;
			// Save always writes zero here, so a Load reader finds no optional fields to skip;
			// GetLength's trailing 1 counts this byte.
			StreamHelper.Save(stream, nOptional);
			return true;
		}
		/// <summary>
		/// Writes the same bytes as Save without the final optional-count byte. The reader must be
		/// LoadWithoutOptional, because Load expects that extra byte.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strPlayerId);
			int nLstInfoSize = lstInfo.Count;
			StreamHelper.Save(stream, nLstInfoSize);
			for (int i = 0; i < nLstInfoSize; ++i)
			{
				if (!lstInfo[i].Save(stream)) { return false; }
			}
			return true;
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Reads in Save's order and passes bRequareByteOrder to every StreamHelper and nested
			// Load call. Entries are appended after any already in lstInfo, and a false return
			// keeps whatever was read before the failure.
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) { return false; }
			int nLstInfoSize = 0;
			if (!StreamHelper.Load(stream, out nLstInfoSize, bRequareByteOrder)) { return false; }
			for (int i = 0; i < nLstInfoSize; ++i)
			{
				_PromotionInfo v = new _PromotionInfo();
				if (!v.Load(stream, bRequareByteOrder)) { return false; }
				lstInfo.Add(v);
			}
			byte nOptional = 0;
			// After the fixed fields comes a count of optional fields. Each one is a ushort header
			// followed by data that this class reads past without keeping.
			if (!StreamHelper.Load(stream, out nOptional, bRequareByteOrder)) { return false; }
			for (uint i = 0; i < nOptional; ++i)
			{
				ushort nOptionHeader = 0;
				if (!StreamHelper.Load(stream, out nOptionHeader, bRequareByteOrder)) { return false; }
				// The low three bits of the header pick the data size. For header 0x0012, 0x12 &
				// 0x7 = 2, so 4 bytes are skipped; type 4 carries its own int length before the
				// data.
				ushort nOptionDataType = (ushort)(0x0007 & nOptionHeader);
				if (nOptionDataType == 0) {  // 1 byte
					StreamHelper.Skip(stream, 1);
				} else if (nOptionDataType == 1) {  // 2 byte
					StreamHelper.Skip(stream, 2);
				} else if (nOptionDataType == 2) {  // 4 byte
					StreamHelper.Skip(stream, 4);
				} else if (nOptionDataType == 3) {  // 8byte
					StreamHelper.Skip(stream, 8);
				} else if (nOptionDataType == 4) {  // etc
					int nOptionDataLength = 0;
					if (!StreamHelper.Load(stream, out nOptionDataLength, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, nOptionDataLength);
				}
			}
			return true;
		}
		/// <summary>
		/// Pairs with SaveWithoutOptional output. On Save output it stops before the optional-count
		/// byte and leaves that byte unread.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) { return false; }
			int nLstInfoSize = 0;
			if (!StreamHelper.Load(stream, out nLstInfoSize, bRequareByteOrder)) { return false; }
			for (int i = 0; i < nLstInfoSize; ++i)
			{
				_PromotionInfo v = new _PromotionInfo();
				if (!v.Load(stream, bRequareByteOrder)) { return false; }
				lstInfo.Add(v);
			}
			return true;
		}
		// this method only only using json debug
		public override string ToString()
		{
			JsonObjectCollection json = new JsonObjectCollection();
			// Any nested SaveJSON failure yields the literal "{}" instead of a partial object.
			if (!SaveJSON(json)) {
				return "{}";
			}
			return json.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// Adds strPlayerId first, then a lstInfo array with one unnamed object per entry. On
			// failure, Json_root keeps whatever was already added.
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			JsonArrayCollection Json_lstInfo = new JsonArrayCollection("lstInfo");
			for (int i = 0; i < lstInfo.Count; ++i)
			{
				JsonObjectCollection Json_tmp = new JsonObjectCollection();
				if (!lstInfo[i].SaveJSON(Json_tmp)) { return false; }
				Json_lstInfo.Add(Json_tmp);
			}
			Json_root.Add(Json_lstInfo);
			return true;
		}
	}
}
