/*
 * Serializes a message of four long amounts and a list of UpdateSubPotResult entries to a binary
 * stream and to JSON. Save writes the four longs in declared order, then an int element count,
 * then each element through its own Save, then a zero optional-flag byte. Load reads in the same
 * order and then skips any optional fields that the flag byte announces. The WithoutOptional pair
 * uses the same layout minus the flag byte, so writer and reader must use matching variants.
 * GetLength gives the byte size that Save produces.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.Odin.UserManager
{
public class UpdateSubPotResultList : IDarMsg
{

    public UpdateSubPotResultList()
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
	/// Resets only the scalar fields and leaves resultList alone; in the constructor the field
	/// initializer has just made the list empty.
	/// </summary>
	public void Init()
	{
		subPotKey = 0;
		addMoney = 0;
		subPotMoney = 0;
		totPotMoney = 0;
	}
	/// <summary>
	/// Unlike Init, this also empties resultList. Call it before reusing an instance for Load,
	/// because Load appends to the list.
	/// </summary>
	public void Clear()
	{
		subPotKey = 0;
		addMoney = 0;
		subPotMoney = 0;
		totPotMoney = 0;
		resultList.Clear();
	}
	
	public IDarMsg NewInstance()
	{
		return new UpdateSubPotResultList();
	}

    /// <summary>
    /// Counts 8 bytes per long, 4 for the element count, each element's own length and 1 for the
    /// optional-flag byte; with an empty list that is 32 + 4 + 1 = 37.
    /// </summary>
    public int GetLength()
    {
        int rv = 0;
		{
			// long
			rv += 8;
		}
		{
			// long
			rv += 8;
		}
		{
			// long
			rv += 8;
		}
		{
			// long
			rv += 8;
		}
		{
			rv += sizeof( int );
			for( int ii=0; ii < resultList.Count; ii++)
		    {
				rv += resultList[ii].GetLength();
		    }		
		}
		rv += 1;
        return rv;
    }

    public bool Save(BinaryWriter stream)
    {
		StreamHelper.Save(stream, subPotKey);
		StreamHelper.Save(stream, addMoney);
		StreamHelper.Save(stream, subPotMoney);
		StreamHelper.Save(stream, totPotMoney);
		{
            int _length = resultList.Count;
            // The count goes first so Load knows how many elements to read.
            StreamHelper.Save(stream, _length);
		    for( int ii=0; ii < _length; ii++)
		    {
		        // Stops at the first element that fails, so the stream is left partly written.
		        if ( resultList[ii].Save(stream) == false )
		            return false;
		    }		
		}
		// optional flag = 0
		byte optflags = 0;
		// A zero flag byte tells the reader that no optional fields follow.
		StreamHelper.Save(stream, optflags);
        return true;
    }
	/// <summary>
	/// Writes Save's layout without the trailing flag byte, so the output is one byte shorter than
	/// GetLength reports and must be read back with LoadWithoutOptional.
	/// </summary>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save(stream, subPotKey);
		StreamHelper.Save(stream, addMoney);
		StreamHelper.Save(stream, subPotMoney);
		StreamHelper.Save(stream, totPotMoney);
		{
		StreamHelper.Save(stream, resultList.Count);
			for( int ii=0; ii < resultList.Count; ii++)
			{
				if ( resultList[ii].Save(stream) == false )
					return false;
			}		
		}
		return true;
	}
    /// <summary>
    /// Any failed read returns false at once; fields already read stay set and elements already
    /// loaded stay in resultList.
    /// </summary>
    public bool Load(BinaryReader stream, bool bRequareByteOrder)
    {
		if ( !StreamHelper.Load(stream, out subPotKey, bRequareByteOrder) )
			return false;
		if ( !StreamHelper.Load(stream, out addMoney, bRequareByteOrder) )
			return false;
		if ( !StreamHelper.Load(stream, out subPotMoney, bRequareByteOrder) )
			return false;
		if ( !StreamHelper.Load(stream, out totPotMoney, bRequareByteOrder) )
			return false;
		{
			Int32 _length = 0;
            if( !StreamHelper.Load(stream, out _length, bRequareByteOrder) )
                return false;
            // A negative count fails the load rather than being treated as an empty list.
            if( _length < 0 )
                return false;
		    for( int ii=0; ii < _length; ii++)
		    {
		        UpdateSubPotResult elem = new UpdateSubPotResult();
				if( !elem.Load(stream, bRequareByteOrder) )
					return false;
                resultList.Add(elem);
		    }		
		}


		// optional flag processing
        {
			byte optflags = 0;
			if ( !StreamHelper.Load(stream, out optflags, bRequareByteOrder) )
				return false;
			// Each optional field starts with a ushort header whose low three bits choose the
			// skip: 0, 1, 2 and 3 skip 1, 2, 4 and 8 bytes, 4 reads an int length and skips that
			// many bytes, and 5 to 7 skip nothing. For a header of 0x000B, 0x000B & 7 = 3, so 8
			// bytes are skipped.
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
					// A negative length fails the load instead of being passed to Skip.
					if ( len < 0 )
						return false;
					StreamHelper.Skip( stream, len );
				}
			}
		}
		return true;
    }
	/// <summary>
	/// Reads only data from SaveWithoutOptional, because a trailing flag byte would be left unread
	/// here.
	/// </summary>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		if ( !StreamHelper.Load(stream, out subPotKey, bRequareByteOrder) )
			return false;
		if ( !StreamHelper.Load(stream, out addMoney, bRequareByteOrder) )
			return false;
		if ( !StreamHelper.Load(stream, out subPotMoney, bRequareByteOrder) )
			return false;
		if ( !StreamHelper.Load(stream, out totPotMoney, bRequareByteOrder) )
			return false;
		{
			Int32 length = 0;
			if( !StreamHelper.Load(stream, out length, bRequareByteOrder) )
				return false;
			if( length < 0 )
				return false;
			for( int ii=0; ii < length; ii++)
			{
				UpdateSubPotResult elem = new UpdateSubPotResult();
				if( !elem.Load(stream, bRequareByteOrder) )
					return false;
				resultList.Add(elem);
			}		
		}


		return true;
	}
    /// <summary>
    /// Returns "{}" when any element fails to produce JSON and discards the fields already added.
    /// </summary>
    public override string ToString()
    {
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if ( SaveJSON( Json_root ) == false )
			return "{}";
        return Json_root.ToString();
    }


	/// <summary>
	/// Each long is written as a JSON string, not a number, and each list element becomes a nested
	/// object inside the "resultList" array.
	/// </summary>
	public bool SaveJSON( JsonObjectCollection Json_root)
	{
		Json_root.Add( new JsonStringValue( "subPotKey", subPotKey.ToString() ) );
		Json_root.Add( new JsonStringValue( "addMoney", addMoney.ToString() ) );
		Json_root.Add( new JsonStringValue( "subPotMoney", subPotMoney.ToString() ) );
		Json_root.Add( new JsonStringValue( "totPotMoney", totPotMoney.ToString() ) );
		{
			JsonArrayCollection jsonCont_resultList = new JsonArrayCollection("resultList");
		    for( int ii=0; ii < resultList.Count; ii++)
		    {
				JsonObjectCollection jsonElem_resultList = new JsonObjectCollection();
		        if ( resultList[ii].SaveJSON( jsonElem_resultList ) == false )
		            return false;
				jsonCont_resultList.Add( jsonElem_resultList );
		    }
			Json_root.Add( jsonCont_resultList );
		}
        return true;
    }
	public long subPotKey;
	public long addMoney;
	public long subPotMoney;
	public long totPotMoney;
	public List<UpdateSubPotResult> resultList = new List<UpdateSubPotResult>();

	public static UInt32 msgid_ = 3078905252;
	public static string msgname_ = "Odin::UserManager::UpdateSubPotResultList";
}

}
