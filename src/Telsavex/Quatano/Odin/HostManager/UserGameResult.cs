/*
 * Carries one account's game outcome (an account id, a win/lose code and three money amounts) as a
 * binary message that ends with a count of tagged optional elements. Save writes the five fields
 * in declaration order, then a zero count. Load reads the fields back in the same order, then
 * steps over any tagged elements it finds. The WithoutOptional pair reads and writes only the five
 * fields, so a stream must be read with the method that matches the one that wrote it. GetLength
 * sizes Save's output, and SaveJSON and ToString give a JSON view for display.
 */
using System.Net.Json;
namespace Telsavex.Quatano.Odin.HostManager {
public class UserGameResult
	:	IDarMsg 
{
	/// <summary>
	/// GetMessageId and GetMessageName return this id and name; both are static, so every instance
	/// reports the same pair.
	/// </summary>
	public	static	uint		msgid_			                    = 869724854;
	public	static	string	    msgname_		                    = "Odin::HostManager::UserGameResult";
	
	public	long	accountUid ;
	public	int	winLoseResult ;
	public	long	addMoney ;
	public	long	rakebackMoney ;
	public	long	eventMoney ;

	public UserGameResult()
	{
		Init();
	}
	public	uint	GetMessageId()
	{
		return msgid_;
	}

	public	string	GetMessageName()
	{
		return msgname_;
	}
	
	
	/// <summary>
	/// Init and Clear set the same zeros, and the constructor runs Init, so a new message starts
	/// with every field at zero.
	/// </summary>
	public	void	Init()
	{
		        accountUid = 0 ;
        winLoseResult = 0 ;
        addMoney = 0 ;
        rakebackMoney = 0 ;
        eventMoney = 0 ;
	}
	
	public	void	Clear()
	{
		        accountUid = 0 ;
        winLoseResult = 0 ;
        addMoney = 0 ;
        rakebackMoney = 0 ;
        eventMoney = 0 ;
	}
	
	public	IDarMsg	NewInstance()
	{
		return	new	UserGameResult();
	}

	/// <summary>
	/// Sums the bytes Save writes: 8+4+8+8+8 for the fields plus 1 for the element count, giving
	/// 37. SaveWithoutOptional writes no count byte, so its output is 36 and this length does not
	/// match it.
	/// </summary>
	public	int	GetLength()
	{
		int _len = 0;
		        _len += 8 ;
        _len += 4 ;
        _len += 8 ;
        _len += 8 ;
        _len += 8 ;
		        _len += 1;
		return _len;
	}

	public	bool	Save(System.IO.BinaryWriter stream)
	{
		        StreamHelper.Save(stream, accountUid);
        StreamHelper.Save(stream, winLoseResult);
        StreamHelper.Save(stream, addMoney);
        StreamHelper.Save(stream, rakebackMoney);
        StreamHelper.Save(stream, eventMoney);
		        // A zero count tells Load that no tagged elements follow the fixed fields.
		        byte ele_count = 0;
        StreamHelper.Save(stream, ele_count);
		return	true;
	}

	public	bool	SaveWithoutOptional(System.IO.BinaryWriter stream)
	{
		        StreamHelper.Save(stream, accountUid);
        StreamHelper.Save(stream, winLoseResult);
        StreamHelper.Save(stream, addMoney);
        StreamHelper.Save(stream, rakebackMoney);
        StreamHelper.Save(stream, eventMoney);
		return true;
	}
	
	/// <summary>
	/// Returns false at the first failed read. Fields read before the failure keep their new values
	/// and later ones keep their old ones.
	/// </summary>
	public	bool	Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		if( false == StreamHelper.Load( stream, out accountUid, bRequareByteOrder ) ) return false;
		if( false == StreamHelper.Load( stream, out winLoseResult, bRequareByteOrder ) ) return false;
		if( false == StreamHelper.Load( stream, out addMoney, bRequareByteOrder ) ) return false;
		if( false == StreamHelper.Load( stream, out rakebackMoney, bRequareByteOrder ) ) return false;
		if( false == StreamHelper.Load( stream, out eventMoney, bRequareByteOrder ) ) return false;
		byte ele_count=0;
		if( false == StreamHelper.Load( stream, out ele_count, bRequareByteOrder ) ) return false;
		else
		for( uint i=0 ; i < ele_count ; ++i )
		{

			ushort ele_id;
			if( false == StreamHelper.Load( stream, out ele_id, bRequareByteOrder ) ) return false;
			// The low three bits of each element id give its wire type, which sets how far to
			// skip: types 0 to 3 skip 1, 2, 4 and 8 bytes, and type 4 reads an int length and
			// skips that many bytes.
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
		if( false == StreamHelper.Load( stream, out accountUid, bRequareByteOrder ) ) return false;
		if( false == StreamHelper.Load( stream, out winLoseResult, bRequareByteOrder ) ) return false;
		if( false == StreamHelper.Load( stream, out addMoney, bRequareByteOrder ) ) return false;
		if( false == StreamHelper.Load( stream, out rakebackMoney, bRequareByteOrder ) ) return false;
		if( false == StreamHelper.Load( stream, out eventMoney, bRequareByteOrder ) ) return false;
		return	true;
	}
	
	
	public override string	ToString() {
		JsonObjectCollection json_root = new JsonObjectCollection();
		if( false == SaveJSON( json_root ) )
			return "{}";
		return	json_root.ToString();
	}
	
	/// <summary>
	/// The long fields are added as decimal strings and winLoseResult as a number; for example,
	/// addMoney = 1500 appears as the string "1500".
	/// </summary>
	public	bool	SaveJSON( JsonObjectCollection Json_root )
	{
		Json_root.Add( new JsonStringValue( "accountUid" , accountUid.ToString()));
		Json_root.Add( new JsonNumericValue( "winLoseResult" , winLoseResult));
		Json_root.Add( new JsonStringValue( "addMoney" , addMoney.ToString()));
		Json_root.Add( new JsonStringValue( "rakebackMoney" , rakebackMoney.ToString()));
		Json_root.Add( new JsonStringValue( "eventMoney" , eventMoney.ToString()));
		return	true;
	}
	
}
}
