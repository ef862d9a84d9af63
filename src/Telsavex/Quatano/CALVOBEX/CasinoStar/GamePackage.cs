/*
 * Defines three message types that each write their fields in a fixed order to a BinaryWriter
 * through StreamHelper, read them back in the same order from a BinaryReader, and render them as
 * JSON text for ToString. Save ends with an option-count byte, which is always zero here. Load
 * reads that count and passes over each option's value according to the type bits in its 16-bit
 * id. The WithoutOptional variants leave the count byte out on both sides, so the variants must be
 * paired: Load on SaveWithoutOptional output reads one byte past the fields. GetLength predicts
 * the byte size of Save's output.
 */
using System.IO;
using System.IO.Compression;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
/// <summary>
/// Message carrying a uint seqKey, a udid string and a long uid. Its id and name come from the
/// static fields below.
/// </summary>
public class SetGuestUserMaster_Req : IDarMsg
{
	public uint seqKey; 
	public string udid; 
	public long uid;  	
	/// <summary>
	/// This is shared by all instances and returned by GetMessageId; msgname_ is the matching text
	/// name.
	/// </summary>
	public static uint msgid_ = (uint)0xd3147e1f;
	public static string msgname_ = "CALVOBEX::CasinoStar::SetGuestUserMaster_Req";

	/// <summary>
	/// Init sets the numbers to zero and udid to an empty string, so a new message never starts
	/// with a null udid.
	/// </summary>
	public SetGuestUserMaster_Req()
		: base()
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
		seqKey = 0;
		udid = string.Empty;
		uid = 0;
	}

	public void Clear()
	{
		seqKey = 0;
		udid = string.Empty;
		uid = 0;
	}

	/// <summary>
	/// Gives a caller that holds only an IDarMsg a fresh default instance of this same concrete
	/// type.
	/// </summary>
	public IDarMsg NewInstance()
	{
		return new SetGuestUserMaster_Req();
	}

    /// <summary>
    /// Sums the size of Save's output: 4 for seqKey, 4 plus the encoded byte count for udid, 8 for
    /// uid and 1 for the option-count byte. A udid of 10 encoded bytes gives 4 + 4 + 10 + 8 + 1 =
    /// 27. SaveWithoutOptional writes one byte fewer than this total.
    /// </summary>
    public int GetLength()
    {
		int length = 0;
		length += 4;
		length += 4;
		length += StreamHelper.defaultEncoder_.GetByteCount(udid);
		length += 8;
		length += 1;

		return length;
    }

	/// <summary>
	/// Writes seqKey, udid and uid in the order Load reads them, so reordering either side breaks
	/// the other.
	/// </summary>
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, ( uint)seqKey);
		StreamHelper.Save(stream, ( string)udid);
		StreamHelper.Save(stream, ( long)uid);

		//option 갯수
		byte optionsize = 0;
		// No options are written, so Load on this output reads a count of zero and never enters
		// its option loop.
		StreamHelper.Save(stream, (byte)optionsize);
		return true;
	}

	/// <summary>
	/// Writes the same fields without the count byte, so only LoadWithoutOptional reads this output
	/// back in step.
	/// </summary>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, ( uint)seqKey);
		StreamHelper.Save(stream, ( string)udid);
		StreamHelper.Save(stream, ( long)uid);

		return true;
	}

	//optional 을 skip 처리할때;
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		// Each read ends the load with false on failure. Fields read before that point already
		// hold their new values, so the object can be left partly filled. bRequareByteOrder is
		// passed unchanged to every read.
		if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out this.udid, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out this.uid, bRequareByteOrder))
			return false;

		byte optionsize = 0;
		if (!StreamHelper.Load(stream, out optionsize, bRequareByteOrder))
			return false;

		// Option values are not stored, only passed over, so input that carries options still
		// leaves the reader positioned after this message.
		for (uint i = 0; i < optionsize; ++i)
		{
			ushort optid = 0;
			if (!StreamHelper.Load(stream, out optid, bRequareByteOrder))
				return false;

			// The masked type bits choose how many bytes to pass: 1 for bool, 2 for 16-bit, 4 for
			// 32-bit and 8 for 64-bit. For example, an id whose type bits equal type_byte_32bit
			// skips 4 bytes, whatever the other bits of the id hold.
			ushort type = (ushort)(optid & EType.mask_option_type);
			if (type == (ushort)(EType.type_bool))
			{
				StreamHelper.Skip(stream, 1);
			}
			else if (type == (ushort)(EType.type_byte_16bit))
			{
				StreamHelper.Skip(stream, 2);
			}
			else if (type == (ushort)(EType.type_byte_32bit))
			{
				StreamHelper.Skip(stream, 4);
			}
			else if (type == (ushort)(EType.type_byte_64bit))
			{
				StreamHelper.Skip(stream, 8);
			}
			else if (type == (ushort)(EType.type_string))
			{
				// A string option carries an int length first. A length of 5 reads those 4 bytes
				// and then skips 5 more.
				int length = 0;
				if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
					return false;
				StreamHelper.Skip(stream, length);
			}
		}
		return true;
	}

	/// <summary>
	/// Reads the same three fields with no count byte, as the counterpart of SaveWithoutOptional.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out this.udid, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out this.uid, bRequareByteOrder))
			return false;
		return true;
	}

	/// <summary>
	/// SaveJSON here always returns true, so the "{}" branch is never taken and the result is the
	/// collection's text.
	/// </summary>
	public override string ToString()
	{
		JsonObjectCollection collection = new JsonObjectCollection();
		if ( !SaveJSON(collection))
			return "{}";
		else
			return collection.ToString();
	}

	public bool SaveJSON(JsonObjectCollection Json_root)
	{	
		Json_root.Add( new JsonNumericValue("seqKey", (long)seqKey));
		Json_root.Add( new JsonStringValue("udid", udid));
		// uid is written as decimal text, so 42 becomes "42", while seqKey above is widened to
		// long and written as a number.
		Json_root.Add( new JsonStringValue("uid", uid.ToString()));
		 
		return true;
	}
}

/// <summary>
/// Uses the same layout as SetGuestUserMaster_Req, with a uint errorcode placed after seqKey in
/// every save, load, length and JSON step.
/// </summary>
public class SetGuestUserMaster_Res : IDarMsg
{
	public uint seqKey; 
	public uint errorcode; 
	public string udid; 
	public long uid;  	
	public static uint msgid_ = (uint)0xf2f197e7;
	public static string msgname_ = "CALVOBEX::CasinoStar::SetGuestUserMaster_Res";

	public SetGuestUserMaster_Res()
		: base()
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
		seqKey = 0;
		errorcode = 0;
		udid = string.Empty;
		uid = 0;
	}

	public void Clear()
	{
		seqKey = 0;
		errorcode = 0;
		udid = string.Empty;
		uid = 0;
	}

	public IDarMsg NewInstance()
	{
		return new SetGuestUserMaster_Res();
	}

    /// <summary>
    /// This is the Req length plus 4 for errorcode. An empty udid gives 4 + 4 + 4 + 0 + 8 + 1 = 21.
    /// </summary>
    public int GetLength()
    {
		int length = 0;
		length += 4;
		length += 4;
		length += 4;
		length += StreamHelper.defaultEncoder_.GetByteCount(udid);
		length += 8;
		length += 1;

		return length;
    }

	/// <summary>
	/// The write order seqKey, errorcode, udid, uid must match both Load methods below.
	/// </summary>
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save(stream, ( uint)seqKey);
		StreamHelper.Save(stream, ( uint)errorcode);
		StreamHelper.Save(stream, ( string)udid);
		StreamHelper.Save(stream, ( long)uid);

		//option 갯수
		byte optionsize = 0;
		StreamHelper.Save(stream, (byte)optionsize);
		return true;
	}

	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, ( uint)seqKey);
		StreamHelper.Save(stream, ( uint)errorcode);
		StreamHelper.Save(stream, ( string)udid);
		StreamHelper.Save(stream, ( long)uid);

		return true;
	}

	//optional 을 skip 처리할때;
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		// Reads in Save's order, then reads the option count and skips options as
		// SetGuestUserMaster_Req.Load does.
		if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out this.udid, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out this.uid, bRequareByteOrder))
			return false;

		byte optionsize = 0;
		if (!StreamHelper.Load(stream, out optionsize, bRequareByteOrder))
			return false;

		for (uint i = 0; i < optionsize; ++i)
		{
			ushort optid = 0;
			if (!StreamHelper.Load(stream, out optid, bRequareByteOrder))
				return false;

			ushort type = (ushort)(optid & EType.mask_option_type);
			if (type == (ushort)(EType.type_bool))
			{
				StreamHelper.Skip(stream, 1);
			}
			else if (type == (ushort)(EType.type_byte_16bit))
			{
				StreamHelper.Skip(stream, 2);
			}
			else if (type == (ushort)(EType.type_byte_32bit))
			{
				StreamHelper.Skip(stream, 4);
			}
			else if (type == (ushort)(EType.type_byte_64bit))
			{
				StreamHelper.Skip(stream, 8);
			}
			else if (type == (ushort)(EType.type_string))
			{
				int length = 0;
				if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
					return false;
				StreamHelper.Skip(stream, length);
			}
		}
		return true;
	}

	/// <summary>
	/// Counterpart of SaveWithoutOptional, so it reads no count byte.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out this.errorcode, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out this.udid, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out this.uid, bRequareByteOrder))
			return false;
		return true;
	}

	public override string ToString()
	{
		JsonObjectCollection collection = new JsonObjectCollection();
		if ( !SaveJSON(collection))
			return "{}";
		else
			return collection.ToString();
	}

	/// <summary>
	/// errorcode is widened to long and written as a number, while uid again goes out as text.
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{	
		Json_root.Add( new JsonNumericValue("seqKey", (long)seqKey));
		Json_root.Add( new JsonNumericValue("errorcode", (long)errorcode));
		Json_root.Add( new JsonStringValue("udid", udid));
		Json_root.Add( new JsonStringValue("uid", uid.ToString()));
		 
		return true;
	}
}

/// <summary>
/// Message carrying an int DeviceOSType, a DeviceToken string and a long UID, serialized with the
/// same scheme as the two classes above.
/// </summary>
public class SetMobileDeviceNotiInfo_All : IDarMsg
{
	public int DeviceOSType; 
	public string DeviceToken; 
	public long UID;  	
	public static uint msgid_ = (uint)0x09518a03;
	public static string msgname_ = "CALVOBEX::CasinoStar::SetMobileDeviceNotiInfo_All";

	public SetMobileDeviceNotiInfo_All()
		: base()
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
		DeviceOSType = 0;
		DeviceToken = string.Empty;
		UID = 0;
	}

	public void Clear()
	{
		DeviceOSType = 0;
		DeviceToken = string.Empty;
		UID = 0;
	}

	public IDarMsg NewInstance()
	{
		return new SetMobileDeviceNotiInfo_All();
	}

    /// <summary>
    /// The total is 4 for DeviceOSType, 4 plus DeviceToken's encoded bytes, 8 for UID and 1 for the
    /// count byte. A token of 64 encoded bytes gives 4 + 4 + 64 + 8 + 1 = 81.
    /// </summary>
    public int GetLength()
    {
		int length = 0;
		length += 4;
		length += 4;
		length += StreamHelper.defaultEncoder_.GetByteCount(DeviceToken);
		length += 8;
		length += 1;

		return length;
    }

	public bool Save(BinaryWriter stream)
	{
		// DeviceOSType is written as a signed int, and Load reads it back through the int overload
		// in the same first position.
		StreamHelper.Save(stream, ( int)DeviceOSType);
		StreamHelper.Save(stream, ( string)DeviceToken);
		StreamHelper.Save(stream, ( long)UID);

		//option 갯수
		byte optionsize = 0;
		StreamHelper.Save(stream, (byte)optionsize);
		return true;
	}

	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, ( int)DeviceOSType);
		StreamHelper.Save(stream, ( string)DeviceToken);
		StreamHelper.Save(stream, ( long)UID);

		return true;
	}

	//optional 을 skip 처리할때;
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		// Follows the same stop-on-first-failure rule and option-skipping loop as the Load methods
		// of the other two classes.
		if (!StreamHelper.Load(stream, out this.DeviceOSType, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out this.DeviceToken, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out this.UID, bRequareByteOrder))
			return false;

		byte optionsize = 0;
		if (!StreamHelper.Load(stream, out optionsize, bRequareByteOrder))
			return false;

		for (uint i = 0; i < optionsize; ++i)
		{
			ushort optid = 0;
			if (!StreamHelper.Load(stream, out optid, bRequareByteOrder))
				return false;

			ushort type = (ushort)(optid & EType.mask_option_type);
			if (type == (ushort)(EType.type_bool))
			{
				StreamHelper.Skip(stream, 1);
			}
			else if (type == (ushort)(EType.type_byte_16bit))
			{
				StreamHelper.Skip(stream, 2);
			}
			else if (type == (ushort)(EType.type_byte_32bit))
			{
				StreamHelper.Skip(stream, 4);
			}
			else if (type == (ushort)(EType.type_byte_64bit))
			{
				StreamHelper.Skip(stream, 8);
			}
			else if (type == (ushort)(EType.type_string))
			{
				int length = 0;
				if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
					return false;
				StreamHelper.Skip(stream, length);
			}
		}
		return true;
	}

	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if (!StreamHelper.Load(stream, out this.DeviceOSType, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out this.DeviceToken, bRequareByteOrder))
			return false;
		if (!StreamHelper.Load(stream, out this.UID, bRequareByteOrder))
			return false;
		return true;
	}

	public override string ToString()
	{
		JsonObjectCollection collection = new JsonObjectCollection();
		if ( !SaveJSON(collection))
			return "{}";
		else
			return collection.ToString();
	}

	public bool SaveJSON(JsonObjectCollection Json_root)
	{	
		// DeviceOSType is already an int, so it goes in as a number without a cast; UID below goes
		// out as text.
		Json_root.Add( new JsonNumericValue("DeviceOSType", DeviceOSType));
		Json_root.Add( new JsonStringValue("DeviceToken", DeviceToken));
		Json_root.Add( new JsonStringValue("UID", UID.ToString()));
		 
		return true;
	}
}
}
