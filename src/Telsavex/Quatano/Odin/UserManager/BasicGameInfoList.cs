using System.IO;
using System.Collections.Generic;
using System.Net.Json;
using Telsavex.Quatano;
using Telsavex.Quatano.Odin.UserManager;
namespace Telsavex.Quatano.Odin.UserManager {
/// <summary>
/// Wire form is an Int32 element count, each BasicGameInfo in list order, then a one-byte
/// optional-field count.
/// </summary>
public class BasicGameInfoList : IDarMsg
{
		public static uint msgid_ = 2330399569;
		public static string msgname_ = "Odin::UserManager::BasicGameInfoList";
		public List<BasicGameInfo> infoList = new List<BasicGameInfo> ();


	public BasicGameInfoList()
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
		return new BasicGameInfoList();
	}

	/// <summary>
	/// One Int32 count, each element's own length, and the trailing optional-count byte; an empty
	/// list gives 4 + 1 = 5 bytes.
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
			// Each element is written with its full Save, so it carries its own optional-count
			// byte.
			if (!this.infoList [i].Save (stream)) {
				return false;
			}
		}
		// Always zero: no optional fields are written at this level.
		byte optinum = 0;
		StreamHelper.Save ( stream, optinum );

		return true;
	}

	/// <summary>
	/// Only the list's own trailing byte is omitted; elements still use Save and keep theirs.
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
	/// Appends to infoList without clearing it, so call Clear first to avoid keeping entries from
	/// an earlier load.
	/// </summary>
	public bool Load(BinaryReader stream , bool bRequareByteOrder )
	{
		{
			int Container_size = 0;
			if (!StreamHelper.Load (stream, out Container_size, bRequareByteOrder)) { return false; }
			// A zero or negative count reads no elements.
			for ( int i = 0; i < Container_size; i++ ) {
				BasicGameInfo tempObj = new BasicGameInfo();
				// A failed element load returns false, leaving earlier elements already added.
				if (!tempObj.Load(stream,bRequareByteOrder)) { return false; }
				infoList.Add(tempObj);
			}
		}

		byte optinum = 0;
		if ( false == StreamHelper.Load ( stream, out optinum, bRequareByteOrder ) ) { return false; }
		for ( uint i = 0; i < optinum; ++ i ) {
			ushort uTypeId = 0;

		
		
		
		if ( false == StreamHelper.Load ( stream, out uTypeId, bRequareByteOrder ) ) { return false; }
		// Same skip rule as BasicGameInfo.Load: the low three bits select the payload width, and
		// type 4 is length-prefixed.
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
				BasicGameInfo tempObj = new BasicGameInfo();
				// Elements are read with the full Load, matching SaveWithoutOptional, which writes
				// them with full Save.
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
	/// Any element that fails to serialize aborts the whole array, so ToString falls back to "{}".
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
