/*
 * Bundles one room's state for an IDarMsg notification: a Service.Room room record and player
 * list, a reservation order list, a Poker.Room room record and player list, and a further player
 * list. Save, Load and GetLength walk these six fields in the same fixed order, writing each
 * single record directly and each list as an int count followed by its items. That order is the
 * wire format, so reordering fields in one method breaks the others. Save and Load add a trailing
 * optional-field section that the WithoutOptional pair leaves out, and SaveJSON follows the same
 * order for debug text.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Service.Room;

namespace Telsavex.Quatano.FBCommon.Room
{
	public class RoomInfo_Noti : IDarMsg
	{
	/// <summary>
	/// GetMessageId reports this value. As a mutable public static, it is shared by every instance.
	/// </summary>
	public static uint msgid_ = 3775627071;
	public static string msgname_ = "FBCommon::Room::RoomInfo_Noti";
		/// <summary>
		/// The two single records are created with the message and never replaced. Clear and Load
		/// both act on these existing objects in place.
		/// </summary>
		public Service.Room._RoomInfo clRoomInfo = new Service.Room._RoomInfo();
		public List<Service.Room._GamePlayerInfo> lstGamePlayerInfo = new List<Service.Room._GamePlayerInfo>();
		public List<_ReserveSitdownOrder> lstReserveOrderInfo = new List<_ReserveSitdownOrder>();
		/// <summary>
		/// The Service.Room and Poker.Room prefixes fix which namespace's _RoomInfo and
		/// _GamePlayerInfo each field holds, since both namespaces are referred to here.
		/// </summary>
		public Poker.Room._RoomInfo clPokerRoomInfo = new Poker.Room._RoomInfo();
		public List<Poker.Room._GamePlayerInfo> lstPokerGamePlayerInfo = new List<Poker.Room._GamePlayerInfo>();
		public List<_GamePlayerInfo> lstFBCommonPlayerInfo = new List<_GamePlayerInfo>();
		public RoomInfo_Noti()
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
		/// There is nothing to set here, because every field is built by its initializer; Clear is
		/// what empties them.
		/// </summary>
		public void Init()
		{
		}
		/// <summary>
		/// Resets every field in place, keeping the same list and record objects. Load adds to the
		/// lists, so clearing first leaves a message that holds only the loaded data.
		/// </summary>
		public void Clear()
		{
			clRoomInfo.Clear();
			lstGamePlayerInfo.Clear();
			lstReserveOrderInfo.Clear();
			clPokerRoomInfo.Clear();
			lstPokerGamePlayerInfo.Clear();
			lstFBCommonPlayerInfo.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new RoomInfo_Noti();
		}
		public int GetLength()
		{
			// Adds each record's own length, 4 bytes per list count plus that list's items, and 1
			// for the optional-count byte, so the total matches Save rather than
			// SaveWithoutOptional. With all four lists empty, the result is the two record lengths
			// plus 4*4+1 = 17 bytes.
			int nLenSum = 0;
			nLenSum += clRoomInfo.GetLength();
			nLenSum += 4;
			for (int i = 0; i < lstGamePlayerInfo.Count; ++i)
			{
				nLenSum += lstGamePlayerInfo[i].GetLength();
			}
			nLenSum += 4;
			for (int i = 0; i < lstReserveOrderInfo.Count; ++i)
			{
				nLenSum += lstReserveOrderInfo[i].GetLength();
			}
			nLenSum += clPokerRoomInfo.GetLength();
			nLenSum += 4;
			for (int i = 0; i < lstPokerGamePlayerInfo.Count; ++i)
			{
				nLenSum += lstPokerGamePlayerInfo[i].GetLength();
			}
			nLenSum += 4;
			for (int i = 0; i < lstFBCommonPlayerInfo.Count; ++i)
			{
				nLenSum += lstFBCommonPlayerInfo[i].GetLength();
			}
			nLenSum += 1;
			return nLenSum;
		}
		public bool Save(BinaryWriter stream)
		{
			// Writes the six fields in the fixed order. It returns false at the first nested
			// failure, with earlier bytes already in the stream and no trailing byte written.
			if (!clRoomInfo.Save(stream)) { return false; }
			// The count is taken once and reused as the loop bound, so the number written always
			// equals the number of items saved.
			int nLstGamePlayerInfoSize = lstGamePlayerInfo.Count;
			StreamHelper.Save(stream, nLstGamePlayerInfoSize);
			for (int i = 0; i < nLstGamePlayerInfoSize; ++i)
			{
				if (!lstGamePlayerInfo[i].Save(stream)) { return false; }
			}
			int nLstReserveOrderInfoSize = lstReserveOrderInfo.Count;
			StreamHelper.Save(stream, nLstReserveOrderInfoSize);
			for (int i = 0; i < nLstReserveOrderInfoSize; ++i)
			{
				if (!lstReserveOrderInfo[i].Save(stream)) { return false; }
			}
			// The poker record sits between the reservation list and the poker player list, and
			// Load reads it at the same point.
			if (!clPokerRoomInfo.Save(stream)) { return false; }
			int nLstPokerGamePlayerInfoSize = lstPokerGamePlayerInfo.Count;
			StreamHelper.Save(stream, nLstPokerGamePlayerInfoSize);
			for (int i = 0; i < nLstPokerGamePlayerInfoSize; ++i)
			{
				if (!lstPokerGamePlayerInfo[i].Save(stream)) { return false; }
			}
			int nLstFBCommonPlayerInfoSize = lstFBCommonPlayerInfo.Count;
			StreamHelper.Save(stream, nLstFBCommonPlayerInfoSize);
			for (int i = 0; i < nLstFBCommonPlayerInfoSize; ++i)
			{
				if (!lstFBCommonPlayerInfo[i].Save(stream)) { return false; }
			}
			// 호환성을 위해 옵셔널 데이터를 기본으로 저장하자
			byte nOptional = 0;
			// A zero count means a Load reader skips no optional fields; GetLength counts this
			// byte.
			StreamHelper.Save(stream, nOptional);
			return true;
		}
		/// <summary>
		/// Writes the same bytes as Save minus the trailing optional-count byte. Of the two readers
		/// here, only LoadWithoutOptional reads this back in step.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			if (!clRoomInfo.Save(stream)) { return false; }
			int nLstGamePlayerInfoSize = lstGamePlayerInfo.Count;
			StreamHelper.Save(stream, nLstGamePlayerInfoSize);
			for (int i = 0; i < nLstGamePlayerInfoSize; ++i)
			{
				if (!lstGamePlayerInfo[i].Save(stream)) { return false; }
			}
			int nLstReserveOrderInfoSize = lstReserveOrderInfo.Count;
			StreamHelper.Save(stream, nLstReserveOrderInfoSize);
			for (int i = 0; i < nLstReserveOrderInfoSize; ++i)
			{
				if (!lstReserveOrderInfo[i].Save(stream)) { return false; }
			}
			if (!clPokerRoomInfo.Save(stream)) { return false; }
			int nLstPokerGamePlayerInfoSize = lstPokerGamePlayerInfo.Count;
			StreamHelper.Save(stream, nLstPokerGamePlayerInfoSize);
			for (int i = 0; i < nLstPokerGamePlayerInfoSize; ++i)
			{
				if (!lstPokerGamePlayerInfo[i].Save(stream)) { return false; }
			}
			int nLstFBCommonPlayerInfoSize = lstFBCommonPlayerInfo.Count;
			StreamHelper.Save(stream, nLstFBCommonPlayerInfoSize);
			for (int i = 0; i < nLstFBCommonPlayerInfoSize; ++i)
			{
				if (!lstFBCommonPlayerInfo[i].Save(stream)) { return false; }
			}
			return true;
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Reverses Save. Each record loads into its existing object, and each list reads an
			// int count, then creates and loads that many new items and adds them after any items
			// already present. A false return leaves the message partly filled.
			if (!clRoomInfo.Load(stream, bRequareByteOrder)) { return false; }
			int nLstGamePlayerInfoSize = 0;
			// A count of zero or less makes the following loop run no times, so nothing is added
			// to the list.
			if (!StreamHelper.Load(stream, out nLstGamePlayerInfoSize, bRequareByteOrder)) { return false; }
			for (int i = 0; i < nLstGamePlayerInfoSize; ++i)
			{
				// Each item is a new object, so loaded items never share state with one another.
				Service.Room._GamePlayerInfo v = new Service.Room._GamePlayerInfo();
				if (!v.Load(stream, bRequareByteOrder)) { return false; }
				lstGamePlayerInfo.Add(v);
			}
			int nLstReserveOrderInfoSize = 0;
			if (!StreamHelper.Load(stream, out nLstReserveOrderInfoSize, bRequareByteOrder)) { return false; }
			for (int i = 0; i < nLstReserveOrderInfoSize; ++i)
			{
				_ReserveSitdownOrder v = new _ReserveSitdownOrder();
				if (!v.Load(stream, bRequareByteOrder)) { return false; }
				lstReserveOrderInfo.Add(v);
			}
			if (!clPokerRoomInfo.Load(stream, bRequareByteOrder)) { return false; }
			int nLstPokerGamePlayerInfoSize = 0;
			if (!StreamHelper.Load(stream, out nLstPokerGamePlayerInfoSize, bRequareByteOrder)) { return false; }
			for (int i = 0; i < nLstPokerGamePlayerInfoSize; ++i)
			{
				Poker.Room._GamePlayerInfo v = new Poker.Room._GamePlayerInfo();
				if (!v.Load(stream, bRequareByteOrder)) { return false; }
				lstPokerGamePlayerInfo.Add(v);
			}
			int nLstFBCommonPlayerInfoSize = 0;
			if (!StreamHelper.Load(stream, out nLstFBCommonPlayerInfoSize, bRequareByteOrder)) { return false; }
			for (int i = 0; i < nLstFBCommonPlayerInfoSize; ++i)
			{
				_GamePlayerInfo v = new _GamePlayerInfo();
				if (!v.Load(stream, bRequareByteOrder)) { return false; }
				lstFBCommonPlayerInfo.Add(v);
			}
			byte nOptional = 0;
			// The optional section is a byte count, then for each option a ushort header followed
			// by data that is skipped rather than stored.
			if (!StreamHelper.Load(stream, out nOptional, bRequareByteOrder)) { return false; }
			for (uint i = 0; i < nOptional; ++i)
			{
				ushort nOptionHeader = 0;
				if (!StreamHelper.Load(stream, out nOptionHeader, bRequareByteOrder)) { return false; }
				// The low three bits of the header choose the skip. For example, header 0x0023
				// gives 0x23 & 0x7 = 3, so 8 bytes are skipped.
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
					// Type 4 alone needs a further read: an int length, then that many bytes are
					// skipped. If that read fails, Load returns false.
					if (!StreamHelper.Load(stream, out nOptionDataLength, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, nOptionDataLength);
				}
			}
			return true;
		}
		/// <summary>
		/// Reads the SaveWithoutOptional layout. On Save output it stops before the optional-count
		/// byte and leaves that byte in the stream.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!clRoomInfo.Load(stream, bRequareByteOrder)) { return false; }
			int nLstGamePlayerInfoSize = 0;
			if (!StreamHelper.Load(stream, out nLstGamePlayerInfoSize, bRequareByteOrder)) { return false; }
			for (int i = 0; i < nLstGamePlayerInfoSize; ++i)
			{
				Service.Room._GamePlayerInfo v = new Service.Room._GamePlayerInfo();
				if (!v.Load(stream, bRequareByteOrder)) { return false; }
				lstGamePlayerInfo.Add(v);
			}
			int nLstReserveOrderInfoSize = 0;
			if (!StreamHelper.Load(stream, out nLstReserveOrderInfoSize, bRequareByteOrder)) { return false; }
			for (int i = 0; i < nLstReserveOrderInfoSize; ++i)
			{
				_ReserveSitdownOrder v = new _ReserveSitdownOrder();
				if (!v.Load(stream, bRequareByteOrder)) { return false; }
				lstReserveOrderInfo.Add(v);
			}
			if (!clPokerRoomInfo.Load(stream, bRequareByteOrder)) { return false; }
			int nLstPokerGamePlayerInfoSize = 0;
			if (!StreamHelper.Load(stream, out nLstPokerGamePlayerInfoSize, bRequareByteOrder)) { return false; }
			for (int i = 0; i < nLstPokerGamePlayerInfoSize; ++i)
			{
				Poker.Room._GamePlayerInfo v = new Poker.Room._GamePlayerInfo();
				if (!v.Load(stream, bRequareByteOrder)) { return false; }
				lstPokerGamePlayerInfo.Add(v);
			}
			int nLstFBCommonPlayerInfoSize = 0;
			if (!StreamHelper.Load(stream, out nLstFBCommonPlayerInfoSize, bRequareByteOrder)) { return false; }
			for (int i = 0; i < nLstFBCommonPlayerInfoSize; ++i)
			{
				_GamePlayerInfo v = new _GamePlayerInfo();
				if (!v.Load(stream, bRequareByteOrder)) { return false; }
				lstFBCommonPlayerInfo.Add(v);
			}
			return true;
		}
		// this method only only using json debug
		public override string ToString()
		{
			JsonObjectCollection json = new JsonObjectCollection();
			// If any nested SaveJSON fails, the whole text becomes the literal "{}".
			if (!SaveJSON(json)) {
				return "{}";
			}
			return json.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// Single records become named JSON objects and lists become named arrays, added to
			// Json_root in the binary field order. A failure returns false with the earlier
			// entries already added.
			JsonObjectCollection Json_clRoomInfo = new JsonObjectCollection("clRoomInfo");
			if (!clRoomInfo.SaveJSON(Json_clRoomInfo)) { return false; }
			Json_root.Add(Json_clRoomInfo);
			JsonArrayCollection Json_lstGamePlayerInfo = new JsonArrayCollection("lstGamePlayerInfo");
			for (int i = 0; i < lstGamePlayerInfo.Count; ++i)
			{
				// Each list item writes into a fresh unnamed object, so items do not merge into
				// one another.
				JsonObjectCollection Json_tmp = new JsonObjectCollection();
				if (!lstGamePlayerInfo[i].SaveJSON(Json_tmp)) { return false; }
				Json_lstGamePlayerInfo.Add(Json_tmp);
			}
			Json_root.Add(Json_lstGamePlayerInfo);
			JsonArrayCollection Json_lstReserveOrderInfo = new JsonArrayCollection("lstReserveOrderInfo");
			for (int i = 0; i < lstReserveOrderInfo.Count; ++i)
			{
				JsonObjectCollection Json_tmp = new JsonObjectCollection();
				if (!lstReserveOrderInfo[i].SaveJSON(Json_tmp)) { return false; }
				Json_lstReserveOrderInfo.Add(Json_tmp);
			}
			Json_root.Add(Json_lstReserveOrderInfo);
			JsonObjectCollection Json_clPokerRoomInfo = new JsonObjectCollection("clPokerRoomInfo");
			if (!clPokerRoomInfo.SaveJSON(Json_clPokerRoomInfo)) { return false; }
			Json_root.Add(Json_clPokerRoomInfo);
			JsonArrayCollection Json_lstPokerGamePlayerInfo = new JsonArrayCollection("lstPokerGamePlayerInfo");
			for (int i = 0; i < lstPokerGamePlayerInfo.Count; ++i)
			{
				JsonObjectCollection Json_tmp = new JsonObjectCollection();
				if (!lstPokerGamePlayerInfo[i].SaveJSON(Json_tmp)) { return false; }
				Json_lstPokerGamePlayerInfo.Add(Json_tmp);
			}
			Json_root.Add(Json_lstPokerGamePlayerInfo);
			JsonArrayCollection Json_lstFBCommonPlayerInfo = new JsonArrayCollection("lstFBCommonPlayerInfo");
			for (int i = 0; i < lstFBCommonPlayerInfo.Count; ++i)
			{
				JsonObjectCollection Json_tmp = new JsonObjectCollection();
				if (!lstFBCommonPlayerInfo[i].SaveJSON(Json_tmp)) { return false; }
				Json_lstFBCommonPlayerInfo.Add(Json_tmp);
			}
			Json_root.Add(Json_lstFBCommonPlayerInfo);
			return true;
		}
	}
}
