/*
 * Holds filter settings for a list request: flags that turn a mode-name filter and an entry-cost
 * filter on, their values, and a display-limit flag. The first four fields are written and read in
 * fixed order, while useDisplayLimitFilter travels as a tagged optional element after a count
 * byte. Load recognises that element by id 633 and skips any other tagged element by its wire
 * type, leaving the fields untouched. The WithoutOptional pair drops the count and the
 * display-limit flag entirely.
 */
using System.Net.Json;
namespace Telsavex.Quatano.Odin.SlotTournament {
public class CurrentProgressGameInfoListFilter
	:	IDarMsg 
{
	public	static	uint		msgid_			                    = 348340198;
	public	static	string	    msgname_		                    = "Odin::SlotTournament::CurrentProgressGameInfoListFilter";
	
	/// <summary>
	/// Each use flag says whether the value after it applies, but that value is still written and
	/// read when its flag is false.
	/// </summary>
	public	bool	useModeNameFilter ;
	public	string	modeNameFilter ;
	public	bool	useEntryCostFilter ;
	public	long	entryCostFilter ;
	public	bool	useDisplayLimitFilter ;
	public	uint	GetMessageId()
	{
		return msgid_;
	}

	public	string	GetMessageName()
	{
		return msgname_;
	}
	
	public CurrentProgressGameInfoListFilter()
	{
		Init();
	}
	
	
	public	void	Init()
	{
		        useModeNameFilter = false ;
        modeNameFilter = string.Empty ;
        useEntryCostFilter = false ;
        entryCostFilter = 0 ;
        useDisplayLimitFilter = false ;
	}
	
	public	void	Clear()
	{
		        useModeNameFilter = false ;
        modeNameFilter = string.Empty ;
        useEntryCostFilter = false ;
        entryCostFilter = 0 ;
        useDisplayLimitFilter = false ;
	}
	
	public	IDarMsg	NewInstance()
	{
		return	new	CurrentProgressGameInfoListFilter();
	}

	/// <summary>
	/// Counts 1 (flag) + 4 + the encoded string bytes + 1 (flag) + 8 (cost) + 1 (count) + 2
	/// (element id) + 1 (display flag); a name the encoder turns into 5 bytes gives 23.
	/// </summary>
	public	int	GetLength()
	{
		int _len = 0;
		        _len += 1 ;
        _len += 4 ;
        _len += StreamHelper.defaultEncoder_.GetByteCount( modeNameFilter) ;
        _len += 1 ;
        _len += 8 ;
        _len += 1 ;
        _len += 2 ;
        _len += 1 ;
		return _len;
	}

	public	bool	Save(System.IO.BinaryWriter stream)
	{
		        StreamHelper.Save(stream, useModeNameFilter);
        StreamHelper.Save(stream, modeNameFilter);
        StreamHelper.Save(stream, useEntryCostFilter);
        StreamHelper.Save(stream, entryCostFilter);
		        // The count must equal the number of tagged elements written after it, or Load
		        // will read the wrong bytes as element ids.
		        byte ele_count = 1;
        StreamHelper.Save(stream, ele_count);
        {
            // The element id sits above three low type bits: 633 << 3 = 5064 leaves type 0, which
            // matches the single-byte bool written next.
            ushort ele_id = 633;
            ele_id <<= 3;
            StreamHelper.Save(stream, ele_id);
        }
        StreamHelper.Save(stream, useDisplayLimitFilter);
		return	true;
	}

	public	bool	SaveWithoutOptional(System.IO.BinaryWriter stream)
	{
		        StreamHelper.Save(stream, useModeNameFilter);
        StreamHelper.Save(stream, modeNameFilter);
        StreamHelper.Save(stream, useEntryCostFilter);
        StreamHelper.Save(stream, entryCostFilter);
		return true;
	}
	
	public	bool	Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		if( false == StreamHelper.Load( stream, out useModeNameFilter, bRequareByteOrder ) ) return false;
		if( false == StreamHelper.Load( stream, out modeNameFilter, bRequareByteOrder ) ) return false;
		if( false == StreamHelper.Load( stream, out useEntryCostFilter, bRequareByteOrder ) ) return false;
		if( false == StreamHelper.Load( stream, out entryCostFilter, bRequareByteOrder ) ) return false;
		byte ele_count=0;
		if( false == StreamHelper.Load( stream, out ele_count, bRequareByteOrder ) ) return false;
		else
		for( uint i=0 ; i < ele_count ; ++i )
		{

			ushort ele_id;
			if( false == StreamHelper.Load( stream, out ele_id, bRequareByteOrder ) ) return false;
			// Shifting right by 3 undoes the shift made on save, so 5064 gives back 633.
			ushort e_id = (ushort)(ele_id >> 3);
			switch(e_id)
			{
			case 633 :
				// This is the only place useDisplayLimitFilter is set from the stream; when no
				// such element arrives it keeps its prior value, which is false after Init or
				// Clear.
				if( false == StreamHelper.Load( stream, out useDisplayLimitFilter, bRequareByteOrder ) )return false;
				break;
			default :
				// Unknown ids are skipped by the width their low three bits give: types 0 to 3
				// skip 1, 2, 4 and 8 bytes, and type 4 skips an int-prefixed run of bytes.
				ushort e_type = (ushort)(ele_id & 7);
#pragma warning disable 0162
				if( 0 == e_type + 0 )
					StreamHelper.Skip(stream, 1 );
				else if( 1 == e_type + 0 )
					StreamHelper.Skip(stream, 2 );
				else if( 2 == e_type + 0 )
					StreamHelper.Skip(stream, 4 );
				else if( 3 == e_type + 0 )
					StreamHelper.Skip(stream, 8 );
				else if( 4 == e_type + 0 )
				{
					int len_ = 0 ;
					if( false == StreamHelper.Load( stream, out len_, bRequareByteOrder ) ) return false;
					StreamHelper.Skip(stream, len_);
				}
#pragma warning restore 0162
				break;
			}
		}
		return	true;
	}
	
	/// <summary>
	/// Leaves useDisplayLimitFilter as it was, since that field is carried only as an optional
	/// element.
	/// </summary>
	public	bool	LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		if( false == StreamHelper.Load( stream, out useModeNameFilter, bRequareByteOrder ) ) return false;
		if( false == StreamHelper.Load( stream, out modeNameFilter, bRequareByteOrder ) ) return false;
		if( false == StreamHelper.Load( stream, out useEntryCostFilter, bRequareByteOrder ) ) return false;
		if( false == StreamHelper.Load( stream, out entryCostFilter, bRequareByteOrder ) ) return false;
		return	true;
	}
	
	public override string	ToString() {
		JsonObjectCollection json_root = new JsonObjectCollection();
		if( false == SaveJSON( json_root ) )
			return "{}";
		return	json_root.ToString();
	}
	
	public	bool	SaveJSON( JsonObjectCollection Json_root )
	{
		// The flags and the name are added as JSON booleans and a string, while entryCostFilter is
		// added as a decimal string.
		Json_root.Add( new JsonBooleanValue( "useModeNameFilter" , useModeNameFilter));
		Json_root.Add( new JsonStringValue( "modeNameFilter" , modeNameFilter));
		Json_root.Add( new JsonBooleanValue( "useEntryCostFilter" , useEntryCostFilter));
		Json_root.Add( new JsonStringValue( "entryCostFilter" , entryCostFilter.ToString()));
		Json_root.Add( new JsonBooleanValue( "useDisplayLimitFilter" , useDisplayLimitFilter));
		return	true;
	}
	
}
}
