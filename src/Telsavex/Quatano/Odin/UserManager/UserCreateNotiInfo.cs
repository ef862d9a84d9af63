/*
 * Serializes a message of a long uid and a nested UserId to a binary stream and to JSON. Save
 * writes uid, then lets userId write itself, then a zero optional-flag byte. Load reads in the
 * same order and skips any optional fields that the flag byte announces. The WithoutOptional
 * variants drop that byte, so writer and reader must use the same pair.
 */
using System;
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.Odin.UserManager
{
public class UserCreateNotiInfo : IDarMsg
{

    public UserCreateNotiInfo()
    {
		Init();
    }
    public UInt32 GetMessageId()
    {
        return msgid_;
    }
    public string GetMessageName()
    {
        return msgname_ ;
    }
	/// <summary>
	/// Leaves userId untouched; only Clear resets it as well.
	/// </summary>
	public void Init()
	{
		uid = 0;
	}
	public void Clear()
	{
		uid = 0;
		userId.Clear();
	}
	
	public IDarMsg NewInstance()
	{
		return new UserCreateNotiInfo();
	}

    /// <summary>
    /// Counts 8 for uid, whatever userId reports, and 1 for the optional-flag byte.
    /// </summary>
    public int GetLength()
    {
        int rv = 0;
		{
			// long
			rv += 8;
		}
		{
			// userId.
			rv += userId.GetLength();
		}
		rv += 1;
        return rv;
    }

    public bool Save(BinaryWriter stream)
    {
		StreamHelper.Save(stream, uid);
		// If userId fails to write, no flag byte is written and the call returns false.
		if ( userId.Save(stream) == false)
		    return false;
		// optional flag = 0
		byte optflags = 0;
		StreamHelper.Save(stream, optflags);
        return true;
    }
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, uid);
		if ( userId.Save(stream) == false)
		    return false;
		return true;
	}
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
		if ( !StreamHelper.Load(stream, out uid, bRequareByteOrder) )
			return false;
		if ( !userId.Load(stream, bRequareByteOrder) )
			return false;


		// optional flag processing
        {
			byte optflags = 0;
			if ( !StreamHelper.Load(stream, out optflags, bRequareByteOrder) )
				return false;
			// The low three bits of each ushort header choose the skip: 0 to 3 skip 1, 2, 4 or 8
			// bytes, 4 skips an int-prefixed run, and 5 to 7 skip nothing.
			for ( uint fi = 0 ; fi < optflags ; fi++)
			{
				ushort fsz = 0;
				if ( !StreamHelper.Load(stream, out fsz, bRequareByteOrder) )
					return false;
				ushort fix = (ushort)( fsz & 0x7 );
				if ( fix == 0)
				{
					StreamHelper.Skip( stream, 1);
				}
				else if ( fix == 1)
				{
					StreamHelper.Skip( stream, 2);
				}
				else if ( fix == 2)
				{
					StreamHelper.Skip( stream, 4);
				}
				else if ( fix == 3)
				{
					StreamHelper.Skip( stream, 8);
				}
				else if ( fix == 4)
				{
					int len = 0;
					if ( !StreamHelper.Load( stream, out len, bRequareByteOrder ) )
						return false;
					// A negative length fails the load rather than being skipped.
					if ( len < 0 )
						return false;
					StreamHelper.Skip( stream, len );
				}
			}
		}
		return true;
    }
	/// <summary>
	/// Reads only data from SaveWithoutOptional, because no flag byte is consumed here.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if ( !StreamHelper.Load(stream, out uid, bRequareByteOrder) )
			return false;
		if ( !userId.Load(stream, bRequareByteOrder) )
			return false;


		return true;
	}
    public override string ToString()
    {
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if ( SaveJSON( Json_root ) == false )
			return "{}";
        return Json_root.ToString();
    }


	/// <summary>
	/// uid is written as a JSON string and userId as a nested object named "userId"; if userId
	/// fails here, ToString returns "{}".
	/// </summary>
	public bool SaveJSON( JsonObjectCollection Json_root)
	{
		Json_root.Add( new JsonStringValue( "uid", uid.ToString() ) );
		{
			JsonObjectCollection jsonElem_userId = new JsonObjectCollection("userId");
			if ( userId.SaveJSON( jsonElem_userId ) == false )
				return false;
			Json_root.Add( jsonElem_userId );
		}
        return true;
    }
	public long uid;
	public UserId userId = new UserId();

	public static UInt32 msgid_ = 4097305638;
	public static string msgname_ = "Odin::UserManager::UserCreateNotiInfo";
}

}
