/*
 * Serializes a message that wraps a UserCreateNotiInfo together with a list of long watcher
 * values, to a binary stream and to JSON. Save writes an int count and each long, then the nested
 * notiInfo, which writes its own flag byte, then this message's own zero flag byte. Load reads in
 * the same order, then skips any optional fields announced by the outer flag byte. The
 * WithoutOptional variants leave out only the outer flag byte, because notiInfo is still written
 * and read with its full Save and Load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.Odin.UserManager
{
public class UserCreateNotiInfoWithWatcherInfo : IDarMsg
{

    public UserCreateNotiInfoWithWatcherInfo()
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
	/// Empties only watcherList; notiInfo keeps its state until Clear is called.
	/// </summary>
	public void Init()
	{
		watcherList.Clear();
	}
	public void Clear()
	{
		watcherList.Clear();
		notiInfo.Clear();
	}
	
	public IDarMsg NewInstance()
	{
		return new UserCreateNotiInfoWithWatcherInfo();
	}

    /// <summary>
    /// Counts 4 bytes for the count, 8 per watcher, notiInfo's own length (which already includes
    /// its flag byte) and 1 for this message's flag byte; three watchers give 4 + 24 = 28 before
    /// notiInfo and the final byte.
    /// </summary>
    public int GetLength()
    {
        int rv = 0;
		{
			rv += sizeof( int );
		    for( int ii = 0; ii < watcherList.Count; ii ++)
		    {
		        rv +=  8;
		    }		
		}
		{
			// notiInfo.
			rv += notiInfo.GetLength();
		}
		rv += 1;
        return rv;
    }

    public bool Save(BinaryWriter stream)
    {
		{
            // Save returns false only when notiInfo fails, because the count and watcher writes
            // are not checked.
            StreamHelper.Save(stream, watcherList.Count);
            for ( int ii = 0; ii < watcherList.Count; ii ++)
            {
			    StreamHelper.Save(stream, watcherList[ii]);
			}
		}
		if ( notiInfo.Save(stream) == false)
		    return false;
		// optional flag = 0
		byte optflags = 0;
		StreamHelper.Save(stream, optflags);
        return true;
    }
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		{
			StreamHelper.Save(stream, watcherList.Count);
			for ( int ii = 0; ii < watcherList.Count; ii ++)
			{
				StreamHelper.Save(stream, watcherList[ii]);
			}
		}
		// notiInfo uses its full Save, so its own flag byte is present even in this variant.
		if ( notiInfo.Save(stream) == false)
		    return false;
		return true;
	}
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
		{
			// Watchers are appended to the existing list, so call Clear before reusing an
			// instance.
			Int32 length = 0;
			if( !StreamHelper.Load(stream, out length, bRequareByteOrder) )
				return false;
			// A negative count fails the load rather than being read as empty.
			if( length < 0 )
				return false;
			for( int ii=0; ii < length; ii++)
			{
				long elem = 0;
				if( !StreamHelper.Load(stream, out elem, bRequareByteOrder) )
					return false;
				watcherList.Add(elem);
			}
		}
		// notiInfo's Load consumes its own flag byte and optional fields before the outer flag
		// byte is read.
		if ( !notiInfo.Load(stream, bRequareByteOrder) )
			return false;


		// optional flag processing
        {
			byte optflags = 0;
			if ( !StreamHelper.Load(stream, out optflags, bRequareByteOrder) )
				return false;
			// Applies the same skip rule by the header's low three bits: 0 to 3 skip 1, 2, 4 or 8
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
					if ( len < 0 )
						return false;
					StreamHelper.Skip( stream, len );
				}
			}
		}
		return true;
    }
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		{
			Int32 length = 0;
			if( !StreamHelper.Load(stream, out length, bRequareByteOrder) )
				return false;
			if( length < 0 )
				return false;
			for( int ii=0; ii < length; ii++)
			{
				long elem = 0;
				if( !StreamHelper.Load(stream, out elem, bRequareByteOrder) )
					return false;
				watcherList.Add(elem);
			}
		}
		// Here notiInfo still reads its own flag byte, because only the outer one is left out.
		if ( !notiInfo.Load(stream, bRequareByteOrder) )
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
	/// Watchers become an array of JSON strings named "watcherList" and notiInfo a nested object.
	/// If notiInfo fails, the call returns false after the array has already been added.
	/// </summary>
	public bool SaveJSON( JsonObjectCollection Json_root)
	{
		{
			JsonArrayCollection jsonCont_watcherList = new JsonArrayCollection("watcherList");
			for ( int ii = 0; ii < watcherList.Count; ii ++)
			{
			    jsonCont_watcherList.Add( new JsonStringValue( watcherList[ii].ToString() ) );
			}
			Json_root.Add( jsonCont_watcherList );
		}
		{
			JsonObjectCollection jsonElem_notiInfo = new JsonObjectCollection("notiInfo");
			if ( notiInfo.SaveJSON( jsonElem_notiInfo ) == false )
				return false;
			Json_root.Add( jsonElem_notiInfo );
		}
        return true;
    }
	public List<long> watcherList = new List<long>();
	public Telsavex.Quatano.Odin.UserManager.UserCreateNotiInfo notiInfo = new Telsavex.Quatano.Odin.UserManager.UserCreateNotiInfo();

	public static UInt32 msgid_ = 976001106;
	public static string msgname_ = "Odin::UserManager::UserCreateNotiInfoWithWatcherInfo";
}

}
