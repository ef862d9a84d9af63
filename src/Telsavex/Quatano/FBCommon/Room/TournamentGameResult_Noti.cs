/*
 * Carries a list of _TournamentGameResult entries as an IDarMsg, with binary save and load and
 * JSON output for debugging. The binary layout is an int count followed by each entry in order.
 * Save and Load add a trailing one-byte optional-field count, which the WithoutOptional pair
 * leaves out, and GetLength measures the Save form. ToString builds its text through SaveJSON.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Service.Room;

namespace Telsavex.Quatano.FBCommon.Room
{
	public class TournamentGameResult_Noti : IDarMsg
	{
	/// <summary>
	/// GetMessageId reports this value. As a public static, it is shared by all instances.
	/// </summary>
	public static uint msgid_ = 468138756;
	public static string msgname_ = "FBCommon::Room::TournamentGameResult_Noti";
		public List<_TournamentGameResult> lstFBGameResult = new List<_TournamentGameResult>();
		public TournamentGameResult_Noti()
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
		}
		public void Clear()
		{
			lstFBGameResult.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new TournamentGameResult_Noti();
		}
		public int GetLength()
		{
			// An empty list gives 4 for the count plus 1 for the optional byte, 5 bytes in all;
			// each entry adds its own GetLength.
			int nLenSum = 0;
			nLenSum += 4;
			for (int i = 0; i < lstFBGameResult.Count; ++i)
			{
				nLenSum += lstFBGameResult[i].GetLength();
			}
			nLenSum += 1;
			return nLenSum;
		}
		public bool Save(BinaryWriter stream)
		{
			int nLstFBGameResultSize = lstFBGameResult.Count;
			// The count goes first so a reader knows how many entries follow. A failed entry
			// returns false with the earlier bytes already written.
			StreamHelper.Save(stream, nLstFBGameResultSize);
			for (int i = 0; i < nLstFBGameResultSize; ++i)
			{
				if (!lstFBGameResult[i].Save(stream)) { return false; }
			}
			// 호환성을 위해 옵셔널 데이터를 기본으로 저장하자
			byte nOptional = 0;
			// This is always zero, so Load finds no options to skip after this message's own data.
			StreamHelper.Save(stream, nOptional);
			return true;
		}
		/// <summary>
		/// Pairs with LoadWithoutOptional, and its output is one byte shorter than GetLength
		/// reports.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			int nLstFBGameResultSize = lstFBGameResult.Count;
			StreamHelper.Save(stream, nLstFBGameResultSize);
			for (int i = 0; i < nLstFBGameResultSize; ++i)
			{
				if (!lstFBGameResult[i].Save(stream)) { return false; }
			}
			return true;
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			int nLstFBGameResultSize = 0;
			// Appends loaded entries after any already in lstFBGameResult. A failed entry ends the
			// load with the earlier entries kept.
			if (!StreamHelper.Load(stream, out nLstFBGameResultSize, bRequareByteOrder)) { return false; }
			for (int i = 0; i < nLstFBGameResultSize; ++i)
			{
				_TournamentGameResult v = new _TournamentGameResult();
				if (!v.Load(stream, bRequareByteOrder)) { return false; }
				lstFBGameResult.Add(v);
			}
			byte nOptional = 0;
			if (!StreamHelper.Load(stream, out nOptional, bRequareByteOrder)) { return false; }
			for (uint i = 0; i < nOptional; ++i)
			{
				ushort nOptionHeader = 0;
				if (!StreamHelper.Load(stream, out nOptionHeader, bRequareByteOrder)) { return false; }
				// The low three bits choose the skip: types 0, 1, 2 and 3 mean 1, 2, 4 and 8
				// bytes. Type 4 means an int length follows, so a length of 10 skips the next 10
				// bytes.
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
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// Stops right after the last entry, matching SaveWithoutOptional.
			int nLstFBGameResultSize = 0;
			if (!StreamHelper.Load(stream, out nLstFBGameResultSize, bRequareByteOrder)) { return false; }
			for (int i = 0; i < nLstFBGameResultSize; ++i)
			{
				_TournamentGameResult v = new _TournamentGameResult();
				if (!v.Load(stream, bRequareByteOrder)) { return false; }
				lstFBGameResult.Add(v);
			}
			return true;
		}
		// this method only only using json debug
		public override string ToString()
		{
			JsonObjectCollection json = new JsonObjectCollection();
			if (!SaveJSON(json)) {
				// A failed entry gives "{}" rather than part of the list.
				return "{}";
			}
			return json.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// The output is one named array holding an unnamed object per entry, in list order.
			JsonArrayCollection Json_lstFBGameResult = new JsonArrayCollection("lstFBGameResult");
			for (int i = 0; i < lstFBGameResult.Count; ++i)
			{
				JsonObjectCollection Json_tmp = new JsonObjectCollection();
				if (!lstFBGameResult[i].SaveJSON(Json_tmp)) { return false; }
				Json_lstFBGameResult.Add(Json_tmp);
			}
			Json_root.Add(Json_lstFBGameResult);
			return true;
		}
	}
}
