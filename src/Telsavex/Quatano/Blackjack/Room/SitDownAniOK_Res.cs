/*
 * Holds a result code, a player id, a room id and a seat id, and moves them between this object, a
 * binary stream and JSON. The result code comes first on the stream. Save then adds a zero
 * optional-count byte that Load reads to decide how many optional entries to skip, while the
 * WithoutOptional methods carry only the four fields. GetLength matches what Save writes.
 */
using System;

using System.Net.Json;
using System.Net.WebSockets;
using Telsavex.Quatano.Blackjack.Room;
namespace Telsavex.Quatano.Blackjack.Room {
public class SitDownAniOK_Res : IDarMsg
{
	public int		eResult;
	public string		strPlayerId;
	public uint		nRoomId;
	public uint		nSeatId;

	public static UInt32 msgid_ = 2878712819;
	public static string msgname_ = "Blackjack::Room::SitDownAniOK_Res";
	/// <summary>
	/// Starts from Init's defaults: zero for the numbers and an empty strPlayerId.
	/// </summary>
	public SitDownAniOK_Res()
	{
		Init();
	}

	public UInt32 GetMessageId()
	{
		return msgid_;
	}
	public string GetMessageName()
	{
		return msgname_;
	}


	// init all variables
	public void Init()
	{
		eResult		= 0;
		strPlayerId		= System.String.Empty;
		nRoomId		= 0;
		nSeatId		= 0;

	}

	/// <summary>
	/// Resets to the same values as Init.
	/// </summary>
	public void Clear()
	{
		eResult		= 0;
		strPlayerId		= System.String.Empty;
		nRoomId		= 0;
		nSeatId		= 0;

	}

		public IDarMsg NewInstance()
	{
		return new SitDownAniOK_Res();
	}

	/// <summary>
	/// Counts 4 for eResult, 4 plus the encoded length of strPlayerId, 4 and 4 for the two ids, and
	/// 1 for the count byte. With an empty id that is 17.
	/// </summary>
	public int GetLength() 
	{
		int len = 0;

		len += 4;	// int size
		len += 4;	// int size
		len += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
		len += 4;	// int size
		len += 4;	// int size
		len += 1;	// optional 를 사용하는 object 검출

		return len;
	}

	public bool Save(System.IO.BinaryWriter stream) 
	{
		StreamHelper.Save(stream, eResult);
		StreamHelper.Save(stream, strPlayerId);
		StreamHelper.Save(stream, nRoomId);
		StreamHelper.Save(stream, nSeatId);
		// This message writes no optional entries, yet Load still expects this byte.
		byte optional_count = 0;	StreamHelper.Save(stream, optional_count);
		return true;
	}

	public bool SaveWithoutOptional(System.IO.BinaryWriter stream) 
	{
		StreamHelper.Save(stream, eResult);
		StreamHelper.Save(stream, strPlayerId);
		StreamHelper.Save(stream, nRoomId);
		StreamHelper.Save(stream, nSeatId);
		return true;
	}

	/// <summary>
	/// bRequareByteOrder is passed unchanged to every read, including the tag and length reads in
	/// the optional loop.
	/// </summary>
	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) 
	{
		if(!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) { return false; }
		if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) { return false; }
		if(!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder)) { return false; }
		if(!StreamHelper.Load(stream, out nSeatId, bRequareByteOrder)) { return false; }

		byte optional_count;	if(!StreamHelper.Load(stream, out optional_count, bRequareByteOrder)) { return false; }
		for (uint i = 0; i < optional_count; i++)
		{
				ushort b;
				if (!StreamHelper.Load(stream, out b, bRequareByteOrder)) 
				{ 
					return false; 
				}
				// Only the low three bits select the skip; tag 0x2A gives 0x2A & 7 = 2, so four
				// bytes are skipped.
				ushort wiretype = (ushort)(b & 7);
				if (wiretype == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (wiretype == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (wiretype == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (wiretype == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (wiretype == 4)
				{
					int skipcount = 0;
					if (!StreamHelper.Load(stream, out skipcount, bRequareByteOrder)) 
					{ 
						return false; 
					}
					StreamHelper.Skip(stream, skipcount);
				}
			}
		return true;
	}

	/// <summary>
	/// Must read a stream written by SaveWithoutOptional, since no count byte is consumed.
	/// </summary>
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) 
	{
		if(!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) { return false; }
		if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) { return false; }
		if(!StreamHelper.Load(stream, out nRoomId, bRequareByteOrder)) { return false; }
		if(!StreamHelper.Load(stream, out nSeatId, bRequareByteOrder)) { return false; }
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
		public bool SaveJSON(JsonObjectCollection Json_root)
	{
		// eResult and both ids are added as JSON numbers, strPlayerId as a string.
		Json_root.Add(new JsonNumericValue("eResult", eResult));
		Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
		Json_root.Add(new JsonNumericValue("nRoomId", nRoomId));
		Json_root.Add(new JsonNumericValue("nSeatId", nSeatId));

		return true;
	}

}
}
