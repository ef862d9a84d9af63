/*
 * Carries two int counts, one for prizes and one for refunds, as a binary message followed by a
 * count of tagged optional elements. Save writes both counts and then a zero element count. Load
 * reads them back in the same order and then skips each tagged element by its wire type. The
 * WithoutOptional pair reads and writes only the two ints and must be matched on both ends.
 * ToString builds its JSON through SaveJSON.
 */
using System.Net.Json;
namespace Telsavex.Quatano.Odin.SlotTournament {
public class AcceptableMoneyInfo
	:	IDarMsg 
{
	public	static	uint		msgid_			                    = 3218340206;
	public	static	string	    msgname_		                    = "Odin::SlotTournament::AcceptableMoneyInfo";
	
	public	int	acceptablePrizeCnt ;
	public	int	acceptableRefundCnt ;
	public	uint	GetMessageId()
	{
		return msgid_;
	}

	public	string	GetMessageName()
	{
		return msgname_;
	}
	
	public AcceptableMoneyInfo()
	{
		Init();
	}
	
	
	public	void	Init()
	{
		        acceptablePrizeCnt = 0 ;
        acceptableRefundCnt = 0 ;
	}
	
	public	void	Clear()
	{
		        acceptablePrizeCnt = 0 ;
        acceptableRefundCnt = 0 ;
	}
	
	public	IDarMsg	NewInstance()
	{
		return	new	AcceptableMoneyInfo();
	}

	/// <summary>
	/// 4 + 4 for the two counts plus 1 for the element count gives 9 bytes from Save, while
	/// SaveWithoutOptional writes 8.
	/// </summary>
	public	int	GetLength()
	{
		int _len = 0;
		        _len += 4 ;
        _len += 4 ;
		        _len += 1;
		return _len;
	}

	/// <summary>
	/// Fields are written in the order Load reads them; swapping the two calls would swap the
	/// counts on the reading side.
	/// </summary>
	public	bool	Save(System.IO.BinaryWriter stream)
	{
		        StreamHelper.Save(stream, acceptablePrizeCnt);
        StreamHelper.Save(stream, acceptableRefundCnt);
		        byte ele_count = 0;
        StreamHelper.Save(stream, ele_count);
		return	true;
	}

	public	bool	SaveWithoutOptional(System.IO.BinaryWriter stream)
	{
		        StreamHelper.Save(stream, acceptablePrizeCnt);
        StreamHelper.Save(stream, acceptableRefundCnt);
		return true;
	}
	
	/// <summary>
	/// Returns false at the first failed read. A count already read keeps its new value, and the
	/// other keeps its old one.
	/// </summary>
	public	bool	Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		if( false == StreamHelper.Load( stream, out acceptablePrizeCnt, bRequareByteOrder ) ) return false;
		if( false == StreamHelper.Load( stream, out acceptableRefundCnt, bRequareByteOrder ) ) return false;
		byte ele_count=0;
		if( false == StreamHelper.Load( stream, out ele_count, bRequareByteOrder ) ) return false;
		else
		for( uint i=0 ; i < ele_count ; ++i )
		{

			ushort ele_id;
			if( false == StreamHelper.Load( stream, out ele_id, bRequareByteOrder ) ) return false;
			// Low three bits select the skip width: types 0 to 3 skip 1, 2, 4 and 8 bytes, and
			// type 4 reads an int length and skips that many bytes.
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
		}
		return	true;
	}
	
	public	bool	LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		if( false == StreamHelper.Load( stream, out acceptablePrizeCnt, bRequareByteOrder ) ) return false;
		if( false == StreamHelper.Load( stream, out acceptableRefundCnt, bRequareByteOrder ) ) return false;
		return	true;
	}
	
	public override string	ToString() {
		JsonObjectCollection json_root = new JsonObjectCollection();
		if( false == SaveJSON( json_root ) )
			return "{}";
		return	json_root.ToString();
	}
	
	/// <summary>
	/// Both counts are added as JSON numbers, unlike the long fields in the other messages here,
	/// which are written as strings.
	/// </summary>
	public	bool	SaveJSON( JsonObjectCollection Json_root )
	{
		Json_root.Add( new JsonNumericValue( "acceptablePrizeCnt" , acceptablePrizeCnt));
		Json_root.Add( new JsonNumericValue( "acceptableRefundCnt" , acceptableRefundCnt));
		return	true;
	}
	
}
}
