using System.IO;
using System.Collections.Generic;
using System.Net.Json;
using Telsavex.Quatano;
using Telsavex.Quatano.Odin.UserManager;
namespace Telsavex.Quatano.Odin.UserManager {
/// <summary>
/// Wire form is an Int32 element count, each BonusRewardUserInfo in order, then a one-byte
/// optional-field count.
/// </summary>
public class BonusRewardUserInfoList : IDarMsg
{
		public static uint msgid_ = 264172314;
		public static string msgname_ = "Odin::UserManager::BonusRewardUserInfoList";
		public List<BonusRewardUserInfo> infoList = new List<BonusRewardUserInfo> ();


	public BonusRewardUserInfoList()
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
	}

	public void Clear()
	{

		infoList.Clear();
	}

	public IDarMsg NewInstance()
	{
		return new BonusRewardUserInfoList();
	}

	/// <summary>
	/// The sum is 4 for the count, each element's GetLength, and 1 for the optional-count byte; an
	/// empty list comes to 5 bytes.
	/// </summary>
	public int GetLength()
	{
		var length = 0;
		length += sizeof(System.Int32);
		for ( int i = 0; i < infoList.Count; i++ ) {
			length += infoList[i].GetLength();
		}
		length += sizeof(byte);

		return length;
	}

	public bool Save(BinaryWriter stream)
	{
		var infoList_count = infoList.Count;
		StreamHelper.Save ( stream, infoList_count );
		for(int i = 0; i < infoList_count; i++ ){
			// A failing element stops the write, possibly after part of the message is already on
			// the stream.
			if (!this.infoList [i].Save (stream)) {
				return false;
			}
		}
		// Always written as zero so readers using Load find the count byte they expect.
		byte optinum = 0;
		StreamHelper.Save ( stream, optinum );

		return true;
	}

	/// <summary>
	/// Drops only the list-level optional byte; elements are still written with full Save.
	/// </summary>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		var infoList_count = infoList.Count;
		StreamHelper.Save ( stream, infoList_count );
		for(int i = 0; i < infoList_count; i++ ){
			if (!this.infoList [i].Save (stream)) {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Adds to whatever infoList already holds; Clear before reusing an instance.
	/// </summary>
	public bool Load(BinaryReader stream , bool bRequareByteOrder )
	{
		{
			int Container_size = 0;
			if (!StreamHelper.Load (stream, out Container_size, bRequareByteOrder)) { return false; }
			// A count of zero or less leaves the list unchanged apart from earlier contents.
			for ( int i = 0; i < Container_size; i++ ) {
				BonusRewardUserInfo tempObj = new BonusRewardUserInfo();
				if (!tempObj.Load(stream,bRequareByteOrder)) { return false; }
				infoList.Add(tempObj);
			}
		}

		byte optinum = 0;
		if ( false == StreamHelper.Load ( stream, out optinum, bRequareByteOrder ) ) { return false; }
		for ( uint i = 0; i < optinum; ++ i ) {
			ushort uTypeId = 0;

		
		
		
		if ( false == StreamHelper.Load ( stream, out uTypeId, bRequareByteOrder ) ) { return false; }
		// Types 0 to 3 skip 1, 2, 4 or 8 bytes; type 4 reads an Int32 size and skips that many.
		ushort type = (ushort)(uTypeId&0x0007);
		if ( type == 0 ) {
			StreamHelper.Skip ( stream, 1 );
		} else if ( type == 1 ) {
			StreamHelper.Skip ( stream, 2 );
		} else if ( type == 2 ) {
			StreamHelper.Skip ( stream, 4 );
		} else if ( type == 3 ) {
			StreamHelper.Skip ( stream, 8 );
		} else if ( type == 4 ) {
			int size = 0;
			if ( false == StreamHelper.Load ( stream, out size, bRequareByteOrder ) ) { return false; }
			StreamHelper.Skip ( stream, (int)size );
		}
		}

		return true;
	}

	public bool LoadWithoutOptional(BinaryReader stream , bool bRequareByteOrder )
	{
		{
			int Container_size = 0;
			if (!StreamHelper.Load (stream, out Container_size, bRequareByteOrder)) { return false; }
			for ( int i = 0; i < Container_size; i++ ) {
				BonusRewardUserInfo tempObj = new BonusRewardUserInfo();
				// Elements use full Load because SaveWithoutOptional writes them with full Save.
				if (!tempObj.Load(stream,bRequareByteOrder)) { return false; }
				infoList.Add(tempObj);
			}
		}
		return true;
	}

	public override string ToString()
	{
		JsonObjectCollection Json_root = new JsonObjectCollection();
		if( SaveJSON(Json_root) == false ){
			return "{}";
		}
		return Json_root.ToString();
	}

	/// <summary>
	/// A failed element returns false before infoList is added to the root.
	/// </summary>
	public bool SaveJSON (JsonObjectCollection Json_root) 
	{
		JsonArrayCollection Json_infoList = new JsonArrayCollection("infoList");
		for( int i = 0; i < this.infoList.Count; i++ )
		{
			JsonObjectCollection Json_tmpObj = new JsonObjectCollection();
			if( this.infoList[i].SaveJSON( Json_tmpObj) == false )
			{
				return false;
			}
			Json_infoList.Add( Json_tmpObj );
		}
		Json_root.Add( Json_infoList );

		return true;
	}
};

}
