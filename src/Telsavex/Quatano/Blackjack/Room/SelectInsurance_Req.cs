/*
 * Holds a player id, a game id, a key, a betting seat and a selected button, and converts them to
 * and from a binary stream and JSON. Save and Load share one field order, and Save adds a zero
 * optional-count byte that Load reads and uses to skip optional entries. SaveWithoutOptional and
 * LoadWithoutOptional leave that byte out and must be used together. GetLength gives the byte size
 * Save writes.
 */
using System;

using System.Net.Json;
using System.Net.WebSockets;
using Telsavex.Quatano.Blackjack.Room;
namespace Telsavex.Quatano.Blackjack.Room {
public class SelectInsurance_Req : IDarMsg
{
	public string		strPlayerId;
	public string		strGameId;
	public uint		nKey;
	public uint		nBettingSeatId;
	public int		nSelectedButton;

	public static UInt32 msgid_ = 407616877;
	public static string msgname_ = "Blackjack::Room::SelectInsurance_Req";
	/// <summary>
	/// Init runs here so strPlayerId and strGameId are never null right after construction.
	/// </summary>
	public SelectInsurance_Req()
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
		strPlayerId		= System.String.Empty;
		strGameId		= System.String.Empty;
		nKey		= 0;
		nBettingSeatId		= 0;
		nSelectedButton		= 0;

	}

	/// <summary>
	/// Restores the values Init sets, letting one instance be reused with fresh defaults.
	/// </summary>
	public void Clear()
	{
		strPlayerId		= System.String.Empty;
		strGameId		= System.String.Empty;
		nKey		= 0;
		nBettingSeatId		= 0;
		nSelectedButton		= 0;

	}

		public IDarMsg NewInstance()
	{
		return new SelectInsurance_Req();
	}

	/// <summary>
	/// Each of the two strings costs four bytes plus its encoded bytes, each of the three 32-bit
	/// fields costs four, and the count byte costs one. With empty strings that is 4+4+4+4+4+1 =
	/// 21.
	/// </summary>
	public int GetLength() 
	{
		int len = 0;

		len += 4;	// int size
		len += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
		len += 4;	// int size
		len += StreamHelper.defaultEncoder_.GetByteCount(strGameId);
		len += 4;	// int size
		len += 4;	// int size
		len += 4;	// int size
		len += 1;	// optional 를 사용하는 object 검출

		return len;
	}

	/// <summary>
	/// strPlayerId, strGameId, nKey, nBettingSeatId, nSelectedButton is the order Load relies on;
	/// inserting or reordering a field changes the wire layout for both sides.
	/// </summary>
	public bool Save(System.IO.BinaryWriter stream) 
	{
		StreamHelper.Save(stream, strPlayerId);
		StreamHelper.Save(stream, strGameId);
		StreamHelper.Save(stream, nKey);
		StreamHelper.Save(stream, nBettingSeatId);
		StreamHelper.Save(stream, nSelectedButton);
		byte optional_count = 0;	StreamHelper.Save(stream, optional_count);
		return true;
	}

	public bool SaveWithoutOptional(System.IO.BinaryWriter stream) 
	{
		StreamHelper.Save(stream, strPlayerId);
		StreamHelper.Save(stream, strGameId);
		StreamHelper.Save(stream, nKey);
		StreamHelper.Save(stream, nBettingSeatId);
		StreamHelper.Save(stream, nSelectedButton);
		return true;
	}

	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) 
	{
		if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) { return false; }
		if(!StreamHelper.Load(stream, out strGameId, bRequareByteOrder)) { return false; }
		if(!StreamHelper.Load(stream, out nKey, bRequareByteOrder)) { return false; }
		if(!StreamHelper.Load(stream, out nBettingSeatId, bRequareByteOrder)) { return false; }
		if(!StreamHelper.Load(stream, out nSelectedButton, bRequareByteOrder)) { return false; }

		// A count of zero, which is what Save writes, skips the loop entirely; a nonzero count
		// makes the loop read past that many optional entries without storing them.
		byte optional_count;	if(!StreamHelper.Load(stream, out optional_count, bRequareByteOrder)) { return false; }
		for (uint i = 0; i < optional_count; i++)
		{
				ushort b;
				if (!StreamHelper.Load(stream, out b, bRequareByteOrder)) 
				{ 
					return false; 
				}
				// Example: tag 11 gives 11 & 7 = 3, an eight-byte value, so eight bytes are
				// skipped.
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
	/// Reads no count byte after nSelectedButton, matching SaveWithoutOptional.
	/// </summary>
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) 
	{
		if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) { return false; }
		if(!StreamHelper.Load(stream, out strGameId, bRequareByteOrder)) { return false; }
		if(!StreamHelper.Load(stream, out nKey, bRequareByteOrder)) { return false; }
		if(!StreamHelper.Load(stream, out nBettingSeatId, bRequareByteOrder)) { return false; }
		if(!StreamHelper.Load(stream, out nSelectedButton, bRequareByteOrder)) { return false; }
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
		Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
		Json_root.Add(new JsonStringValue("strGameId", strGameId));
		// nKey and the seat and button fields are added as JSON numbers, the two ids as strings.
		Json_root.Add(new JsonNumericValue("nKey", nKey));
		Json_root.Add(new JsonNumericValue("nBettingSeatId", nBettingSeatId));
		Json_root.Add(new JsonNumericValue("nSelectedButton", nSelectedButton));

		return true;
	}

}
}
