/*
 * Defines two poker-room notification messages that can each be written to a binary stream, read
 * back from one, and rendered as JSON. Each message keeps a static id and name, computes its
 * encoded size with GetLength, and writes its fields in declaration order followed by a one-byte
 * optional-field count, which is always zero here. Load reads the same fields in the same order,
 * then steps over any optional fields by the type held in each tag's low three bits. The
 * WithoutOptional pair omits that trailing count byte, so a stream must be read with the variant
 * that matches how it was written. Loading appends to the lists without clearing them first, so a
 * reused instance needs Clear before Load.
 */
#pragma warning disable 108

// This code is auto-generated. Changes to this file may cause incorrect behavior and will be lost if
// the code is regenerated.

using System.IO;
using System.Collections.Generic;
using System.Net.Json;
using Telsavex.Quatano.Service.Room;

namespace Telsavex.Quatano.Poker.Room
{
	/// <summary>
	/// End-of-game notice holding a numeric result, two flags, a list of winner strings and a list
	/// of per-player records; the field order below is the wire order used by every Save and Load
	/// method.
	/// </summary>
	public class EndGame_Noti : IDarMsg
	{
		/// <summary>
		/// Returned by GetMessageId and GetMessageName; the field is static and not readonly, so
		/// assigning it changes the value reported by every instance.
		/// </summary>
		public static uint msgid_ = 1262422402; 
		public static string msgname_ = "Poker::Room::EndGame_Noti";
	
	// 대결 종료 press
	public int eResult;
	public bool bIsAbstentionWin;
	public bool bIsLastResult;
	public List<string> lstWinners = new List<string>();
	public List<_EndGamePlayerInfo> lstEndGameInfo = new List<_EndGamePlayerInfo>();
	
		public EndGame_Noti()
		{
			Init();
		}
		
		public uint GetMessageId()
		{
			return EndGame_Noti.msgid_;
		}
		
		public string GetMessageName()
		{
			return EndGame_Noti.msgname_;
		}
		
		/// <summary>
		/// Called by the constructor; it resets the scalars and lstWinners only, whereas Clear also
		/// empties lstEndGameInfo.
		/// </summary>
		public void Init()
		{
			eResult = 0;
			bIsAbstentionWin = false;
			bIsLastResult = false;{
				lstWinners.Clear();
			}
		}
		
		public void Clear()
		{
			eResult = 0;
			bIsAbstentionWin = false;
			bIsLastResult = false;
			{
				lstWinners.Clear();
			}{
				lstEndGameInfo.Clear();
			}
		}
		
		/// <summary>
		/// Returns a new, empty message built through the constructor; no field values are carried
		/// over from this instance.
		/// </summary>
		public IDarMsg NewInstance()
		{
			EndGame_Noti ret = new EndGame_Noti();
			
			return ret;
		}
		
		/// <summary>
		/// Size of the output of Save, not SaveWithoutOptional, which is one byte shorter; with
		/// both lists empty the total is 4 + 1 + 1 + 4 + 4 + 1 = 15 bytes.
		/// </summary>
		public int GetLength()
		{
			int nSum = 0;
			nSum += 4;
			nSum += 1;
			nSum += 1;
			nSum += 4;
			for(int i = 0;i < lstWinners.Count; ++i)
			{
				// Each winner counts 4 bytes plus its encoded byte count under
				// StreamHelper.defaultEncoder_, so a name that encodes to 3 bytes adds 7; this
				// must stay in step with how StreamHelper.Save writes a string.
				nSum += 4;
				nSum += StreamHelper.defaultEncoder_.GetByteCount(lstWinners[i]);
			}
			nSum += 4;
			for(int i = 0;i < lstEndGameInfo.Count; ++i)
			{
				nSum += lstEndGameInfo[i].GetLength();
			}
			// Room for the optional-field count byte that Save appends.
			nSum += 1;
			return nSum;
		}
		
		/// <summary>
		/// Writes eResult, the two flags, then each list as an int count followed by its elements,
		/// in the same order that Load reads them.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, bIsAbstentionWin);
			StreamHelper.Save(stream, bIsLastResult);{
				int save_count = lstWinners.Count;
				StreamHelper.Save(stream, save_count);
				for(int i = 0; i < save_count; ++i)
				{
					StreamHelper.Save(stream, lstWinners[i]);
				}
			}{
				int save_count = lstEndGameInfo.Count;
				StreamHelper.Save(stream, save_count);
				for(int i = 0; i < save_count; ++i)
				{
					// A failed nested save returns false at once; any bytes already written stay
					// in the stream.
					if(!lstEndGameInfo[i].Save(stream))
					{
						return false;
					}
				}
			}
			// No optional fields are emitted, so the count is zero and Load reads no tags after
			// it.
			byte bOptionalCount = 0;
			StreamHelper.Save(stream,bOptionalCount);
			return true;
		}
		
		/// <summary>
		/// Same layout as Save without the trailing count byte; the result must be read with
		/// LoadWithoutOptional.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, bIsAbstentionWin);
			StreamHelper.Save(stream, bIsLastResult);{
				int save_count = lstWinners.Count;
				StreamHelper.Save(stream, save_count);
				for(int i = 0; i < save_count; ++i)
				{
					StreamHelper.Save(stream, lstWinners[i]);
				}
			}{
				int save_count = lstEndGameInfo.Count;
				StreamHelper.Save(stream, save_count);
				for(int i = 0; i < save_count; ++i)
				{
					if(!lstEndGameInfo[i].Save(stream))
					{
						return false;
					}
				}
			}
			return true;
		}
		
		/// <summary>
		/// Fields are assigned as they are read, so a false return can leave the message partly
		/// filled; bRequareByteOrder is passed unchanged to every nested read.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{

			if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out bIsAbstentionWin, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out bIsLastResult, bRequareByteOrder))
			{
				return false;
			}
			{
				int load_count = 0;
				if (!StreamHelper.Load(stream, out load_count, bRequareByteOrder))
				{
					return false;
				}
				// The count comes straight from the stream; a zero or negative value leaves the
				// loop body unrun and adds nothing.
				for(int i = 0; i < load_count; ++i)
				{
					string LoadTemp_lstWinners = string.Empty;
					if (!StreamHelper.Load(stream, out LoadTemp_lstWinners, bRequareByteOrder))
					{
						return false;
					}
					lstWinners.Add(LoadTemp_lstWinners);
				}
			}
			{
				int load_count = 0;
				if (!StreamHelper.Load(stream, out load_count, bRequareByteOrder))
				{
					return false;
				}
				for(int i = 0; i < load_count; ++i)
				{
					_EndGamePlayerInfo LoadTemp_lstEndGameInfo = new _EndGamePlayerInfo();
					if(!LoadTemp_lstEndGameInfo.Load(stream, bRequareByteOrder))
					{
						return false;
					}
					lstEndGameInfo.Add(LoadTemp_lstEndGameInfo);
				}
			}
			
			// After the known fields, a count byte gives the number of tagged optional fields,
			// each of which is skipped rather than stored.
			byte bOptionalCount = 0;
			if (!StreamHelper.Load(stream, out bOptionalCount, bRequareByteOrder))
			{
				return false;
			}
			
			// Tag types 5 to 7 match no branch below, so no payload bytes are skipped for them and
			// the next bytes are read as the following tag.
			for (uint i = 0; i < bOptionalCount; ++i)
			{
				ushort hOptionalTag = 0;
				if (!StreamHelper.Load(stream, out hOptionalTag, bRequareByteOrder))
				{
					return false;
				}

				// The low three bits of the tag pick the payload size; for example tag 11 gives 11
				// & 7 = 3, so 8 bytes are skipped.
				ushort wProtocolType = (ushort)(hOptionalTag & 7);
				if (wProtocolType == 0)
				{
					StreamHelper.Skip(stream,1);
				}
				else if (wProtocolType == 1)
				{
					StreamHelper.Skip(stream,2);
				}
				else if (wProtocolType == 2)
				{
					StreamHelper.Skip(stream,4);
				}
				else if (wProtocolType == 3)
				{
					StreamHelper.Skip(stream,8);
				}
				else if (wProtocolType == 4)
				{
					// Type 4 has a variable payload: an int length is read first, then that many
					// bytes are skipped, so tag 20 (20 & 7 = 4) with length 6 consumes 2 + 4 + 6
					// bytes.
					int nReadBytes = 0;
					if (!StreamHelper.Load(stream, out nReadBytes, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream,(int)nReadBytes);
				}
			}
			return true;
		}
		
		/// <summary>
		/// Reads the layout written by SaveWithoutOptional; it expects no count byte at the end and
		/// leaves the stream positioned right after the last list element.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{

			if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out bIsAbstentionWin, bRequareByteOrder))
			{
				return false;
			}

			if (!StreamHelper.Load(stream, out bIsLastResult, bRequareByteOrder))
			{
				return false;
			}
			{
				int load_count = 0;
				if (!StreamHelper.Load(stream, out load_count, bRequareByteOrder))
				{
					return false;
				}
				for(int i = 0; i < load_count; ++i)
				{
					string LoadTemp_lstWinners = string.Empty;
					if (!StreamHelper.Load(stream, out LoadTemp_lstWinners, bRequareByteOrder))
					{
						return false;
					}
					lstWinners.Add(LoadTemp_lstWinners);
				}
			}
			{
				int load_count = 0;
				if (!StreamHelper.Load(stream, out load_count, bRequareByteOrder))
				{
					return false;
				}
				for(int i = 0; i < load_count; ++i)
				{
					_EndGamePlayerInfo LoadTemp_lstEndGameInfo = new _EndGamePlayerInfo();
					if(!LoadTemp_lstEndGameInfo.Load(stream, bRequareByteOrder))
					{
						return false;
					}
					lstEndGameInfo.Add(LoadTemp_lstEndGameInfo);
				}
			}
			return true;
		}
		
		/// <summary>
		/// Builds the JSON through SaveJSON and returns "{}" if any nested record fails to
		/// serialize.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection jsonCollection = new JsonObjectCollection();
			
			if(false == SaveJSON(jsonCollection))
			{
				return "{}";
			}
			
			return jsonCollection.ToString();
		}
		
		/// <summary>
		/// Adds one named entry per field to Json_root; on a nested failure it returns false, and
		/// entries added before that point stay in Json_root.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("eResult", eResult));

			Json_root.Add(new JsonBooleanValue("bIsAbstentionWin", bIsAbstentionWin));

			Json_root.Add(new JsonBooleanValue("bIsLastResult", bIsLastResult));
			{
				JsonArrayCollection stringArray = new JsonArrayCollection("lstWinners");
				for(int i = 0; i < lstWinners.Count; ++i)
				{
					// Each array element carries the field name lstWinners as its own name as
					// well.
					stringArray.Add(new JsonStringValue("lstWinners", lstWinners[i]));
				}
				Json_root.Add(stringArray);
			}
			{
				JsonArrayCollection classArray = new JsonArrayCollection("lstEndGameInfo");
				for(int i = 0; i < lstEndGameInfo.Count; ++i)
				{
					// Array elements are unnamed objects filled by the nested record's own
					// SaveJSON.
					JsonObjectCollection jsonObject = new JsonObjectCollection();
					if (!lstEndGameInfo[i].SaveJSON(jsonObject))
					{
						return false;
					}
					classArray.Add(jsonObject);
				}
				Json_root.Add(classArray);
			}
			return true;
		}
		
	}	
	
	/// <summary>
	/// Room snapshot notice carrying two room-info records and three lists; the first room record
	/// and first player list use the Telsavex.Quatano.Service.Room types, while clPokerRoomInfo and
	/// lstPokerGamePlayerInfo use this namespace's types of the same short names.
	/// </summary>
	public class RoomInfo_Noti : IDarMsg
	{
		public static uint msgid_ = 2669441792; 
		public static string msgname_ = "Poker::Room::RoomInfo_Noti";
	// 방정보
	public Telsavex.Quatano.Service.Room._RoomInfo clRoomInfo = new Telsavex.Quatano.Service.Room._RoomInfo();
	// 플레이어 정보
	public List<Telsavex.Quatano.Service.Room._GamePlayerInfo> lstGamePlayerInfo = new List<Telsavex.Quatano.Service.Room._GamePlayerInfo>();
	// 자리예약 정보
	public List<Telsavex.Quatano.Service.Room._ReserveSitdownOrder> lstReserveOrderInfo = new List<Telsavex.Quatano.Service.Room._ReserveSitdownOrder>();
	// 방정보
	public _RoomInfo clPokerRoomInfo = new _RoomInfo();
	// 플레이어 정보
	public List<_GamePlayerInfo> lstPokerGamePlayerInfo = new List<_GamePlayerInfo>();
	
		public RoomInfo_Noti()
		{
			Init();
		}
		
		public uint GetMessageId()
		{
			return RoomInfo_Noti.msgid_;
		}
		
		public string GetMessageName()
		{
			return RoomInfo_Noti.msgname_;
		}
		
		/// <summary>
		/// Empty because every field is created at declaration; Clear is the way to reset an
		/// existing instance.
		/// </summary>
		public void Init()
		{
		}
		
		/// <summary>
		/// Delegates to each nested room record's Clear and empties all three lists.
		/// </summary>
		public void Clear()
		{
			clRoomInfo.Clear();
			{
				lstGamePlayerInfo.Clear();
			}{
				lstReserveOrderInfo.Clear();
			}
			clPokerRoomInfo.Clear();
			{
				lstPokerGamePlayerInfo.Clear();
			}
		}
		
		public IDarMsg NewInstance()
		{
			RoomInfo_Noti ret = new RoomInfo_Noti();
			
			return ret;
		}
		
		/// <summary>
		/// Sum of both room records' own lengths, 4 count bytes for each of the three lists, each
		/// element's length and the trailing optional-count byte; with empty lists that is the two
		/// room lengths plus 13.
		/// </summary>
		public int GetLength()
		{
			int nSum = 0;
			nSum += clRoomInfo.GetLength();
			nSum += 4;
			for(int i = 0;i < lstGamePlayerInfo.Count; ++i)
			{
				nSum += lstGamePlayerInfo[i].GetLength();
			}
			nSum += 4;
			for(int i = 0;i < lstReserveOrderInfo.Count; ++i)
			{
				nSum += lstReserveOrderInfo[i].GetLength();
			}
			nSum += clPokerRoomInfo.GetLength();
			nSum += 4;
			for(int i = 0;i < lstPokerGamePlayerInfo.Count; ++i)
			{
				nSum += lstPokerGamePlayerInfo[i].GetLength();
			}
			nSum += 1;
			return nSum;
		}
		
		/// <summary>
		/// Order is room record, player list, reservation list, poker room record, poker player
		/// list, then the optional-count byte; Load depends on exactly this order.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			if(!clRoomInfo.Save(stream))
			{
				return false;
			}
			{
				int save_count = lstGamePlayerInfo.Count;
				StreamHelper.Save(stream, save_count);
				for(int i = 0; i < save_count; ++i)
				{
					if(!lstGamePlayerInfo[i].Save(stream))
					{
						return false;
					}
				}
			}
			{
				int save_count = lstReserveOrderInfo.Count;
				StreamHelper.Save(stream, save_count);
				for(int i = 0; i < save_count; ++i)
				{
					if(!lstReserveOrderInfo[i].Save(stream))
					{
						return false;
					}
				}
			}
			if(!clPokerRoomInfo.Save(stream))
			{
				return false;
			}
			{
				int save_count = lstPokerGamePlayerInfo.Count;
				StreamHelper.Save(stream, save_count);
				for(int i = 0; i < save_count; ++i)
				{
					if(!lstPokerGamePlayerInfo[i].Save(stream))
					{
						return false;
					}
				}
			}
			byte bOptionalCount = 0;
			StreamHelper.Save(stream,bOptionalCount);
			return true;
		}
		
		/// <summary>
		/// Same sequence as Save minus the trailing count byte.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			if(!clRoomInfo.Save(stream))
			{
				return false;
			}
			{
				int save_count = lstGamePlayerInfo.Count;
				StreamHelper.Save(stream, save_count);
				for(int i = 0; i < save_count; ++i)
				{
					if(!lstGamePlayerInfo[i].Save(stream))
					{
						return false;
					}
				}
			}
			{
				int save_count = lstReserveOrderInfo.Count;
				StreamHelper.Save(stream, save_count);
				for(int i = 0; i < save_count; ++i)
				{
					if(!lstReserveOrderInfo[i].Save(stream))
					{
						return false;
					}
				}
			}
			if(!clPokerRoomInfo.Save(stream))
			{
				return false;
			}
			{
				int save_count = lstPokerGamePlayerInfo.Count;
				StreamHelper.Save(stream, save_count);
				for(int i = 0; i < save_count; ++i)
				{
					if(!lstPokerGamePlayerInfo[i].Save(stream))
					{
						return false;
					}
				}
			}
			return true;
		}
		
		/// <summary>
		/// Mirrors Save field by field; lists are appended to, and a false return can leave earlier
		/// fields already loaded.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!clRoomInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			{
				int load_count = 0;
				if (!StreamHelper.Load(stream, out load_count, bRequareByteOrder))
				{
					return false;
				}
				for(int i = 0; i < load_count; ++i)
				{
					// Service.Room player records are read here, and the poker-namespace player
					// type is used for the last list.
					Telsavex.Quatano.Service.Room._GamePlayerInfo LoadTemp_lstGamePlayerInfo = new Telsavex.Quatano.Service.Room._GamePlayerInfo();
					if(!LoadTemp_lstGamePlayerInfo.Load(stream, bRequareByteOrder))
					{
						return false;
					}
					lstGamePlayerInfo.Add(LoadTemp_lstGamePlayerInfo);
				}
			}
			{
				int load_count = 0;
				if (!StreamHelper.Load(stream, out load_count, bRequareByteOrder))
				{
					return false;
				}
				for(int i = 0; i < load_count; ++i)
				{
					Telsavex.Quatano.Service.Room._ReserveSitdownOrder LoadTemp_lstReserveOrderInfo = new Telsavex.Quatano.Service.Room._ReserveSitdownOrder();
					if(!LoadTemp_lstReserveOrderInfo.Load(stream, bRequareByteOrder))
					{
						return false;
					}
					lstReserveOrderInfo.Add(LoadTemp_lstReserveOrderInfo);
				}
			}
			if(!clPokerRoomInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			{
				int load_count = 0;
				if (!StreamHelper.Load(stream, out load_count, bRequareByteOrder))
				{
					return false;
				}
				for(int i = 0; i < load_count; ++i)
				{
					_GamePlayerInfo LoadTemp_lstPokerGamePlayerInfo = new _GamePlayerInfo();
					if(!LoadTemp_lstPokerGamePlayerInfo.Load(stream, bRequareByteOrder))
					{
						return false;
					}
					lstPokerGamePlayerInfo.Add(LoadTemp_lstPokerGamePlayerInfo);
				}
			}
			
			byte bOptionalCount = 0;
			if (!StreamHelper.Load(stream, out bOptionalCount, bRequareByteOrder))
			{
				return false;
			}
			
			// Optional fields are skipped by the same tag rules as in EndGame_Noti.Load.
			for (uint i = 0; i < bOptionalCount; ++i)
			{
				ushort hOptionalTag = 0;
				if (!StreamHelper.Load(stream, out hOptionalTag, bRequareByteOrder))
				{
					return false;
				}

				ushort wProtocolType = (ushort)(hOptionalTag & 7);
				if (wProtocolType == 0)
				{
					StreamHelper.Skip(stream,1);
				}
				else if (wProtocolType == 1)
				{
					StreamHelper.Skip(stream,2);
				}
				else if (wProtocolType == 2)
				{
					StreamHelper.Skip(stream,4);
				}
				else if (wProtocolType == 3)
				{
					StreamHelper.Skip(stream,8);
				}
				else if (wProtocolType == 4)
				{
					int nReadBytes = 0;
					if (!StreamHelper.Load(stream, out nReadBytes, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream,(int)nReadBytes);
				}
			}
			return true;
		}
		
		/// <summary>
		/// Counterpart of SaveWithoutOptional; it reads no trailing count byte.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!clRoomInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			{
				int load_count = 0;
				if (!StreamHelper.Load(stream, out load_count, bRequareByteOrder))
				{
					return false;
				}
				for(int i = 0; i < load_count; ++i)
				{
					Telsavex.Quatano.Service.Room._GamePlayerInfo LoadTemp_lstGamePlayerInfo = new Telsavex.Quatano.Service.Room._GamePlayerInfo();
					if(!LoadTemp_lstGamePlayerInfo.Load(stream, bRequareByteOrder))
					{
						return false;
					}
					lstGamePlayerInfo.Add(LoadTemp_lstGamePlayerInfo);
				}
			}
			{
				int load_count = 0;
				if (!StreamHelper.Load(stream, out load_count, bRequareByteOrder))
				{
					return false;
				}
				for(int i = 0; i < load_count; ++i)
				{
					Telsavex.Quatano.Service.Room._ReserveSitdownOrder LoadTemp_lstReserveOrderInfo = new Telsavex.Quatano.Service.Room._ReserveSitdownOrder();
					if(!LoadTemp_lstReserveOrderInfo.Load(stream, bRequareByteOrder))
					{
						return false;
					}
					lstReserveOrderInfo.Add(LoadTemp_lstReserveOrderInfo);
				}
			}
			if(!clPokerRoomInfo.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			{
				int load_count = 0;
				if (!StreamHelper.Load(stream, out load_count, bRequareByteOrder))
				{
					return false;
				}
				for(int i = 0; i < load_count; ++i)
				{
					_GamePlayerInfo LoadTemp_lstPokerGamePlayerInfo = new _GamePlayerInfo();
					if(!LoadTemp_lstPokerGamePlayerInfo.Load(stream, bRequareByteOrder))
					{
						return false;
					}
					lstPokerGamePlayerInfo.Add(LoadTemp_lstPokerGamePlayerInfo);
				}
			}
			return true;
		}
		
		/// <summary>
		/// Returns "{}" when SaveJSON reports a failure in any nested record.
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection jsonCollection = new JsonObjectCollection();
			
			if(false == SaveJSON(jsonCollection))
			{
				return "{}";
			}
			
			return jsonCollection.ToString();
		}
		
		/// <summary>
		/// Nested records become named objects, and lists become named arrays of unnamed objects;
		/// the first nested failure stops the build and returns false.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			{
				JsonObjectCollection classObject = new JsonObjectCollection("clRoomInfo");
				if (!clRoomInfo.SaveJSON(classObject))
				{
					return false;
				}
				Json_root.Add(classObject);
			}
			{
				JsonArrayCollection classArray = new JsonArrayCollection("lstGamePlayerInfo");
				for(int i = 0; i < lstGamePlayerInfo.Count; ++i)
				{
					JsonObjectCollection jsonObject = new JsonObjectCollection();
					if (!lstGamePlayerInfo[i].SaveJSON(jsonObject))
					{
						return false;
					}
					classArray.Add(jsonObject);
				}
				Json_root.Add(classArray);
			}
			{
				JsonArrayCollection classArray = new JsonArrayCollection("lstReserveOrderInfo");
				for(int i = 0; i < lstReserveOrderInfo.Count; ++i)
				{
					JsonObjectCollection jsonObject = new JsonObjectCollection();
					if (!lstReserveOrderInfo[i].SaveJSON(jsonObject))
					{
						return false;
					}
					classArray.Add(jsonObject);
				}
				Json_root.Add(classArray);
			}
			{
				JsonObjectCollection classObject = new JsonObjectCollection("clPokerRoomInfo");
				if (!clPokerRoomInfo.SaveJSON(classObject))
				{
					return false;
				}
				Json_root.Add(classObject);
			}
			{
				JsonArrayCollection classArray = new JsonArrayCollection("lstPokerGamePlayerInfo");
				for(int i = 0; i < lstPokerGamePlayerInfo.Count; ++i)
				{
					JsonObjectCollection jsonObject = new JsonObjectCollection();
					if (!lstPokerGamePlayerInfo[i].SaveJSON(jsonObject))
					{
						return false;
					}
					classArray.Add(jsonObject);
				}
				Json_root.Add(classArray);
			}
			return true;
		}
		
	}	
} // namespace Telsavex.Quatano.Poker.Room
