/*
 * Carries one prize amount as a binary message. Save writes prizeMoney and a zero element count,
 * and Load reads both back and then skips any tagged elements that follow. The WithoutOptional
 * methods leave out the count byte, so reader and writer must use the same pair.
 */
using System.Net.Json;
namespace Telsavex.Quatano.Odin.SlotTournament {
public class AcceptPrizeResult
	:	IDarMsg 
{
	public	static	uint		msgid_			                    = 1544715802;
	public	static	string	    msgname_		                    = "Odin::SlotTournament::AcceptPrizeResult";
	
	public	long	prizeMoney ;
	public	uint	GetMessageId()
	{
		return msgid_;
	}

	public	string	GetMessageName()
	{
		return msgname_;
	}
	
	public AcceptPrizeResult()
	{
		Init();
	}
	
	
	public	void	Init()
	{
		        prizeMoney = 0 ;
	}
	
	public	void	Clear()
	{
		        prizeMoney = 0 ;
	}
	
	public	IDarMsg	NewInstance()
	{
		return	new	AcceptPrizeResult();
	}

	/// <summary>
	/// 8 bytes for prizeMoney plus 1 for the count byte gives 9, the size of Save's output;
	/// SaveWithoutOptional writes only 8.
	/// </summary>
	public	int	GetLength()
	{
		int _len = 0;
		        _len += 8 ;
		        _len += 1;
		return _len;
	}

	public	bool	Save(System.IO.BinaryWriter stream)
	{
		        StreamHelper.Save(stream, prizeMoney);
		        byte ele_count = 0;
        StreamHelper.Save(stream, ele_count);
		return	true;
	}

	public	bool	SaveWithoutOptional(System.IO.BinaryWriter stream)
	{
		        StreamHelper.Save(stream, prizeMoney);
		return true;
	}
	
	/// <summary>
	/// Returns false at the first failed read, so prizeMoney may already be set when only the count
	/// read fails.
	/// </summary>
	public	bool	Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		if( false == StreamHelper.Load( stream, out prizeMoney, bRequareByteOrder ) ) return false;
		byte ele_count=0;
		if( false == StreamHelper.Load( stream, out ele_count, bRequareByteOrder ) ) return false;
		else
		for( uint i=0 ; i < ele_count ; ++i )
		{

			ushort ele_id;
			if( false == StreamHelper.Load( stream, out ele_id, bRequareByteOrder ) ) return false;
			// The low three bits of the id give the wire type that decides how far to skip: 0 to 3
			// mean 1, 2, 4 and 8 bytes, and 4 means an int length followed by that many bytes.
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
		if( false == StreamHelper.Load( stream, out prizeMoney, bRequareByteOrder ) ) return false;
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
		// prizeMoney is added as a decimal string, so 250000 becomes "250000".
		Json_root.Add( new JsonStringValue( "prizeMoney" , prizeMoney.ToString()));
		return	true;
	}
	
}
}
