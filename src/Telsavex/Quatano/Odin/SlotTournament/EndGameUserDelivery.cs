/*
 * Carries two 64-bit identifiers as a binary message and as JSON text. Save and Load write and
 * read gameUid and then uid, followed by a one-byte count of optional entries. Save always writes
 * a count of zero, while Load skips any entries a sender adds. The WithoutOptional pair drops that
 * count byte, so a stream must be read with the variant that wrote it.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.SlotTournament{
public class EndGameUserDelivery : IDarMsg
{
	public static uint msgid_ = 2554090642;
	public static string msgname_ = "Odin::SlotTournament::EndGameUserDelivery";
	public long gameUid;
	public long uid;

	public EndGameUserDelivery()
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
		gameUid = 0;
		uid = 0;
	}

	public void Clear()
	{
		gameUid = 0;
		uid = 0;
	}

	public IDarMsg NewInstance()
	{
		return new EndGameUserDelivery();
	}
	/// <summary>
	/// Counts the bytes Save writes: 8 + 8 + 1 = 17, one more than the 16 that SaveWithoutOptional
	/// writes.
	/// </summary>
	public int GetLength()
	{
		int length = 0;
		length += 8;//gameUid
		length += 8;//uid
		length += 1;//opt_param
		return length;
	}

	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, this.gameUid);
		StreamHelper.Save(stream, this.uid);
		Byte optionalParam = 0;
		StreamHelper.Save(stream, optionalParam);
		return true;
	}

	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, this.gameUid);
		StreamHelper.Save(stream, this.uid);
		return true;
	}

	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		if(!StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.uid, bRequareByteOrder)){
			return false;
		}
		Byte optionalParam = 0;
		if(!StreamHelper.Load(stream, out optionalParam, bRequareByteOrder)){
			return false;
		}
		// Each optional entry starts with a 16-bit prefix whose low three bits hold a type code.
		// This message defines no optional fields, so each entry is skipped by that code: 0, 1, 2
		// and 3 skip 1, 2, 4 and 8 bytes, and 4 reads an int length and then skips that many
		// bytes.
		for(uint i = 0; i < optionalParam; ++i)
		{
			UInt16 opt_param = 0;
			if(!StreamHelper.Load(stream, out opt_param, bRequareByteOrder)){
				return false;
			}
			UInt16 opt_type = (UInt16)(opt_param & 7);
			if(opt_type == 0) { StreamHelper.Skip(stream, 1); }
			else if(opt_type == 1) { StreamHelper.Skip(stream, 2); }
			else if(opt_type == 2) { StreamHelper.Skip(stream, 4); }
			else if(opt_type == 3) { StreamHelper.Skip(stream, 8); }
			else if(opt_type == 4) {
				int length = 0;
				if(!StreamHelper.Load(stream, out length, bRequareByteOrder)){
					return false;
				}
				StreamHelper.Skip(stream, length);
			}
		}
		return true;
	}

	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if(!StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder)){
			return false;
		}
		if(!StreamHelper.Load(stream, out this.uid, bRequareByteOrder)){
			return false;
		}
		return true;
	}
	//============= string =================
	public override String ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if( !SaveJSON(Json_root) ) {
			return "{}";
		}
		return Json_root.ToString();
	}

	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonStringValue("gameUid", this.gameUid.ToString()));
		Json_root.Add(new JsonStringValue("uid", this.uid.ToString()));

		return true;
	}

}
}
