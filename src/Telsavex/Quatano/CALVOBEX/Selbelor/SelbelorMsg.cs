/*
 * Defines four message types that move their fields between memory, a binary stream and JSON text.
 * Each type writes its fields in declaration order through StreamHelper or the nested objects' own
 * Save, then a one-byte count of optional entries, which these types always write as zero. Load
 * reads the same order back, then steps over as many tagged optional entries as that count
 * announces, without keeping any of them. The WithoutOptional pair handles the same fields but has
 * no count byte, so a stream must be read with the method that matches how it was written.
 * GetLength predicts the size of the Save form, and ToString is built on SaveJSON.
 */
using System.Collections.Generic;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.Selbelor
{
	/// <summary>
	/// Carries a list of GPointExchangeMaster entries; on the wire the list is an int count
	/// followed by each entry's own encoding.
	/// </summary>
	public class GPointExchangeMasters : IDarMsg		{
		public uint GetMessageId(){ return msgid_; }
		public string GetMessageName(){ return msgname_; }
		public void Init(){}
			/// <summary>
			/// Id and name are static, so every instance of the type reports the same pair; they
			/// are public and writable, so assigning them changes what all instances return.
			/// </summary>
			public static uint msgid_ = 2876032325;
		public static string msgname_ = "CALVOBEX::Selbelor::GPointExchangeMasters";
		/// <summary>
		/// Starts empty rather than null, so GetLength, Save and SaveJSON can iterate without a
		/// null check.
		/// </summary>
		public List<GPointExchangeMaster> gPointExchangeMasterList = new List<GPointExchangeMaster>();
		public GPointExchangeMasters(){ Init(); }
		/// <summary>
		/// Empties the list in place. Load adds to whatever the list already holds, so a reused
		/// instance needs Clear before the next Load.
		/// </summary>
		public void Clear(){
			gPointExchangeMasterList.Clear();
		}
		
		/// <summary>
		/// Returns a new empty instance, letting code that holds only an IDarMsg create another
		/// message of the same type.
		/// </summary>
		public IDarMsg NewInstance(){ return new GPointExchangeMasters(); }
		
		/// <summary>
		/// Sums the 4-byte count, each entry's own reported length and the 1-byte option count that
		/// Save appends. For two entries of 10 bytes each the result is 4 + 20 + 1 = 25. It matches
		/// Save, not SaveWithoutOptional, which is one byte shorter.
		/// </summary>
		public int GetLength(){
			int size = 0;
			size += sizeof( int );
			for (int s = 0; s < gPointExchangeMasterList.Count; ++s){
				size += gPointExchangeMasterList[s].GetLength();
			}
			size += sizeof( byte );
			return size;
		}
		
		/// <summary>
		/// Writes the count, then each entry in list order, and returns false at the first entry
		/// that fails; bytes already written stay in the stream.
		/// </summary>
		public bool Save( System.IO.BinaryWriter stream ){
			int sz = gPointExchangeMasterList.Count;
			StreamHelper.Save( stream, sz );
			for ( int s = 0; s < sz; ++s ){
				if( !gPointExchangeMasterList[ s ].Save( stream ) ){ return false; }
			}
			// A zero option count tells Load that no tagged optional entries follow.
			byte optNoCnt = 0;//Subオプションなし
			StreamHelper.Save( stream, optNoCnt );
			return true;
		}

		/// <summary>
		/// Same layout as Save minus the trailing option-count byte. Read it back with
		/// LoadWithoutOptional, because Load would take the next byte in the stream as an option
		/// count.
		/// </summary>
		public bool SaveWithoutOptional( System.IO.BinaryWriter stream ){
			int sz = gPointExchangeMasterList.Count;
			StreamHelper.Save( stream, sz );
			for ( int s = 0; s < sz; ++s ){
				if( !gPointExchangeMasterList[ s ].Save( stream ) ){ return false; }
			}
			return true;
		}
		
		/// <summary>
		/// Builds a new entry for each counted item and adds it only after its Load succeeds, so a
		/// failed entry is never added, but entries loaded before it remain in the list. A zero or
		/// negative count leaves the list unchanged and goes straight to the option count.
		/// bRequareByteOrder is passed unchanged to every StreamHelper and nested Load call.
		/// </summary>
		public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder ){
			int __gPointExchangeMasterList_size = 0;
			if( !StreamHelper.Load( stream, out __gPointExchangeMasterList_size, bRequareByteOrder ) ){ return false; }
			for ( int s = 0; s < __gPointExchangeMasterList_size; ++s ){
				GPointExchangeMaster wrk = new GPointExchangeMaster();
				if( !wrk.Load( stream, bRequareByteOrder ) ){ return false; }
				gPointExchangeMasterList.Add( wrk );
			}
			byte optCount = 0;//Subオプション有効個数
			if( !StreamHelper.Load( stream, out optCount, bRequareByteOrder ) ){ return false; }
			// Each optional entry is a ushort tag whose low three bits give the payload size. The
			// payload is skipped and nothing is stored, so options this type does not read can
			// still be stepped over. For tag 0x000A, 0x000A & 0x7 is 2, so 4 bytes are skipped.
			for( uint i = 0; i < optCount; ++i ){
				// tag値と制御情報をあわせたもの
				ushort tag = 0;
				if( !StreamHelper.Load( stream, out tag, bRequareByteOrder ) ){ return false; }

				// タグ値検索. 制御情報を除いたタグ値. tag値のbit0～bit2
				ushort tagValue = (ushort)(tag & 0x7);

				// オフセット取得
				if( tagValue == 0 ){
				StreamHelper.Skip( stream, 1 ); 
				}else if( tagValue == 1 ){
				StreamHelper.Skip( stream, 2 ); 
				}else if( tagValue == 2 ){
				StreamHelper.Skip( stream, 4 ); 
				}else if( tagValue == 3 ){
				StreamHelper.Skip( stream, 8 ); 
				}else if( tagValue == 4 ){
				// Tag value 4 carries an int length before its payload, and that many bytes are
				// skipped. Tag values 5 to 7 match no branch, so nothing is skipped beyond the tag
				// itself.
				int __skip_size = 0;
				if( !StreamHelper.Load( stream, out __skip_size, bRequareByteOrder ) ){ return false; }
				StreamHelper.Skip( stream, __skip_size ); 
				}
			}
			return true;
		}

		/// <summary>
		/// Reads the list exactly as Load does but expects no option-count byte after it, matching
		/// SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder ){
			int __gPointExchangeMasterList_size = 0;
			if( !StreamHelper.Load( stream, out __gPointExchangeMasterList_size, bRequareByteOrder ) ){ return false; }
			for ( int s = 0; s < __gPointExchangeMasterList_size; ++s ){
				GPointExchangeMaster wrk = new GPointExchangeMaster();
				if( !wrk.Load( stream, bRequareByteOrder ) ){ return false; }
				gPointExchangeMasterList.Add( wrk );
			}
			return true;
		}
		
		/// <summary>
		/// Returns the JSON text that SaveJSON builds, or "{}" when any entry fails to convert.
		/// </summary>
		public override string ToString(){
			JsonObjectCollection col = new JsonObjectCollection();
			if ( !SaveJSON(col) ){ return "{}"; }
			return col.ToString();
		}
		
		/// <summary>
		/// Builds an array named gPointExchangeMasterList that holds one unnamed object per entry,
		/// in list order. The array is added to Json_root only after every entry succeeds, so when
		/// the method returns false the root is left as it was.
		/// </summary>
		public bool SaveJSON( JsonObjectCollection Json_root ){
			JsonArrayCollection __gPointExchangeMasterList_json_node = new JsonArrayCollection( "gPointExchangeMasterList" );
			for( int s = 0; s < gPointExchangeMasterList.Count; ++s ){
				JsonObjectCollection __JSON_WRK_gPointExchangeMasterList_0 = new JsonObjectCollection();
				if( !gPointExchangeMasterList[ s ].SaveJSON( __JSON_WRK_gPointExchangeMasterList_0 ) ){ return false; }
				__gPointExchangeMasterList_json_node.Add( __JSON_WRK_gPointExchangeMasterList_0 );
			}
			Json_root.Add(__gPointExchangeMasterList_json_node);
			return true;
		}
	}

	/// <summary>
	/// Request message made of a uint seqKey followed by a UserKey, a GameIdInfo and an AvatarInfo,
	/// each encoding itself in that order.
	/// </summary>
	public class InsertAvatarInfo_Req : IDarMsg		{
		public uint GetMessageId(){ return msgid_; }
		public string GetMessageName(){ return msgname_; }
		/// <summary>
		/// Resets only seqKey. The nested objects come fresh from their field initializers on
		/// construction, and Clear is the method that also resets them.
		/// </summary>
		public void Init(){ seqKey = 0; }
			public static uint msgid_ = 2660710184;
		public static string msgname_ = "CALVOBEX::Selbelor::InsertAvatarInfo_Req";
		public uint seqKey;
		public UserKey userKey = new UserKey();
		public GameIdInfo gameIdInfo = new GameIdInfo();
		public AvatarInfo avatarInfo = new AvatarInfo();
		public InsertAvatarInfo_Req(){ Init(); }
		public void Clear(){
			seqKey = 0;
			userKey.Clear();
			gameIdInfo.Clear();
			avatarInfo.Clear();
		}
		
		/// <summary>
		/// Factory used through the IDarMsg interface; the new instance has default fields, not
		/// copies of this one.
		/// </summary>
		public IDarMsg NewInstance(){ return new InsertAvatarInfo_Req(); }
		
		/// <summary>
		/// Counts 4 bytes for seqKey, each nested object's reported length, and the 1-byte option
		/// count written by Save.
		/// </summary>
		public int GetLength(){
			int size = 0;
			size += sizeof( uint );
			size += userKey.GetLength();
			size += gameIdInfo.GetLength();
			size += avatarInfo.GetLength();
			size += sizeof( byte );
			return size;
		}

		/// <summary>
		/// Field order here must match Load exactly, because the stream carries no field names. If
		/// a nested Save fails, the method returns false after seqKey and any earlier objects are
		/// already written.
		/// </summary>
		public bool Save( System.IO.BinaryWriter stream ){
			StreamHelper.Save( stream, seqKey );
			if( !userKey.Save( stream ) ){ return false; }
			if( !gameIdInfo.Save( stream ) ){ return false; }
			if( !avatarInfo.Save( stream ) ){ return false; }
			byte optNoCnt = 0;//Subオプションなし
			StreamHelper.Save( stream, optNoCnt );
			return true;
		}

		public bool SaveWithoutOptional( System.IO.BinaryWriter stream ){
			StreamHelper.Save( stream, seqKey );
			if( !userKey.Save( stream ) ){ return false; }
			if( !gameIdInfo.Save( stream ) ){ return false; }
			if( !avatarInfo.Save( stream ) ){ return false; }
			return true;
		}

		/// <summary>
		/// Reads fields in the order Save writes them and returns false at the first failure,
		/// leaving the fields read so far assigned. It then skips tagged optional entries the same
		/// way GPointExchangeMasters.Load does.
		/// </summary>
		public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder ){
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) ){ return false; }
			if( !userKey.Load( stream, bRequareByteOrder ) ){ return false; }
			if( !gameIdInfo.Load( stream, bRequareByteOrder ) ){ return false; }
			if( !avatarInfo.Load( stream, bRequareByteOrder ) ){ return false; }
			byte optCount = 0;//Subオプション有効個数
			if( !StreamHelper.Load( stream, out optCount, bRequareByteOrder ) ){ return false; }
			for( uint i = 0; i < optCount; ++i ){
				// tag値と制御情報をあわせたもの
				ushort tag = 0;
				if( !StreamHelper.Load( stream, out tag, bRequareByteOrder ) ){ return false; }

				// タグ値検索. 制御情報を除いたタグ値. tag値のbit0～bit2
				ushort tagValue = (ushort)(tag & 0x7);

				// オフセット取得
				if( tagValue == 0 ){
				StreamHelper.Skip( stream, 1 ); 
				}else if( tagValue == 1 ){
				StreamHelper.Skip( stream, 2 ); 
				}else if( tagValue == 2 ){
				StreamHelper.Skip( stream, 4 ); 
				}else if( tagValue == 3 ){
				StreamHelper.Skip( stream, 8 ); 
				}else if( tagValue == 4 ){
				int __skip_size = 0;
				if( !StreamHelper.Load( stream, out __skip_size, bRequareByteOrder ) ){ return false; }
				StreamHelper.Skip( stream, __skip_size ); 
				}
			}
			return true;
		}

		/// <summary>
		/// Counterpart of SaveWithoutOptional: it stops after avatarInfo and does not read an
		/// option-count byte.
		/// </summary>
		public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder ){
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) ){ return false; }
			if( !userKey.Load( stream, bRequareByteOrder ) ){ return false; }
			if( !gameIdInfo.Load( stream, bRequareByteOrder ) ){ return false; }
			if( !avatarInfo.Load( stream, bRequareByteOrder ) ){ return false; }
			return true;
		}
		
		public override string ToString(){
			JsonObjectCollection col = new JsonObjectCollection();
			if ( !SaveJSON(col) ){ return "{}"; }
			return col.ToString();
		}

		/// <summary>
		/// Adds seqKey as a number and each nested object as a named child object. If a nested
		/// object fails, the method returns false with the earlier members already added to
		/// Json_root, so the caller's collection is left partly filled.
		/// </summary>
		public bool SaveJSON( JsonObjectCollection Json_root ){
				Json_root.Add(new JsonNumericValue("seqKey", seqKey ) );

				JsonObjectCollection __userKey_json_node = new JsonObjectCollection( "userKey" );
				if( !userKey.SaveJSON( __userKey_json_node ) ){ return false; }
				Json_root.Add(__userKey_json_node);

				JsonObjectCollection __gameIdInfo_json_node = new JsonObjectCollection( "gameIdInfo" );
				if( !gameIdInfo.SaveJSON( __gameIdInfo_json_node ) ){ return false; }
				Json_root.Add(__gameIdInfo_json_node);

				JsonObjectCollection __avatarInfo_json_node = new JsonObjectCollection( "avatarInfo" );
				if( !avatarInfo.SaveJSON( __avatarInfo_json_node ) ){ return false; }
				Json_root.Add(__avatarInfo_json_node);

			return true;
		}
	}

	/// <summary>
	/// Response message with the same fields as InsertAvatarInfo_Req plus a uint errorcode placed
	/// right after seqKey, both in the stream and in the JSON.
	/// </summary>
	public class InsertAvatarInfo_Res : IDarMsg		{
		public uint GetMessageId(){ return msgid_; }
		public string GetMessageName(){ return msgname_; }
		/// <summary>
		/// Resets the two scalars only; the nested objects are reset by Clear.
		/// </summary>
		public void Init(){ seqKey = 0; errorcode = 0; }
			public static uint msgid_ = 1809993232;
		public static string msgname_ = "CALVOBEX::Selbelor::InsertAvatarInfo_Res";
		public uint seqKey;
		public uint errorcode;
		public UserKey userKey = new UserKey();
		public GameIdInfo gameIdInfo = new GameIdInfo();
		public AvatarInfo avatarInfo = new AvatarInfo();
		public InsertAvatarInfo_Res(){ Init(); }
		public void Clear(){
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			gameIdInfo.Clear();
			avatarInfo.Clear();
		}
		
		public IDarMsg NewInstance(){ return new InsertAvatarInfo_Res(); }
		
		/// <summary>
		/// Two 4-byte scalars, the three nested lengths and the trailing option-count byte.
		/// </summary>
		public int GetLength(){
			int size = 0;
			size += sizeof( uint );
			size += sizeof( uint );
			size += userKey.GetLength();
			size += gameIdInfo.GetLength();
			size += avatarInfo.GetLength();
			size += sizeof( byte );
			return size;
		}

		/// <summary>
		/// errorcode must stay between seqKey and userKey here and in both Load methods, or every
		/// later field would be read from the wrong offset.
		/// </summary>
		public bool Save( System.IO.BinaryWriter stream ){
			StreamHelper.Save( stream, seqKey );
			StreamHelper.Save( stream, errorcode );
			if( !userKey.Save( stream ) ){ return false; }
			if( !gameIdInfo.Save( stream ) ){ return false; }
			if( !avatarInfo.Save( stream ) ){ return false; }
			byte optNoCnt = 0;//Subオプションなし
			StreamHelper.Save( stream, optNoCnt );
			return true;
		}

		public bool SaveWithoutOptional( System.IO.BinaryWriter stream ){
			StreamHelper.Save( stream, seqKey );
			StreamHelper.Save( stream, errorcode );
			if( !userKey.Save( stream ) ){ return false; }
			if( !gameIdInfo.Save( stream ) ){ return false; }
			if( !avatarInfo.Save( stream ) ){ return false; }
			return true;
		}

		/// <summary>
		/// Mirror of Save: two uints, three nested objects, then the optional-entry count and the
		/// skipping loop.
		/// </summary>
		public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder ){
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) ){ return false; }
			if( !StreamHelper.Load( stream, out errorcode, bRequareByteOrder ) ){ return false; }
			if( !userKey.Load( stream, bRequareByteOrder ) ){ return false; }
			if( !gameIdInfo.Load( stream, bRequareByteOrder ) ){ return false; }
			if( !avatarInfo.Load( stream, bRequareByteOrder ) ){ return false; }
			byte optCount = 0;//Subオプション有効個数
			if( !StreamHelper.Load( stream, out optCount, bRequareByteOrder ) ){ return false; }
			for( uint i = 0; i < optCount; ++i ){
				// tag値と制御情報をあわせたもの
				ushort tag = 0;
				if( !StreamHelper.Load( stream, out tag, bRequareByteOrder ) ){ return false; }

				// タグ値検索. 制御情報を除いたタグ値. tag値のbit0～bit2
				ushort tagValue = (ushort)(tag & 0x7);

				// オフセット取得
				if( tagValue == 0 ){
				StreamHelper.Skip( stream, 1 ); 
				}else if( tagValue == 1 ){
				StreamHelper.Skip( stream, 2 ); 
				}else if( tagValue == 2 ){
				StreamHelper.Skip( stream, 4 ); 
				}else if( tagValue == 3 ){
				StreamHelper.Skip( stream, 8 ); 
				}else if( tagValue == 4 ){
				int __skip_size = 0;
				if( !StreamHelper.Load( stream, out __skip_size, bRequareByteOrder ) ){ return false; }
				StreamHelper.Skip( stream, __skip_size ); 
				}
			}
			return true;
		}

		public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder ){
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) ){ return false; }
			if( !StreamHelper.Load( stream, out errorcode, bRequareByteOrder ) ){ return false; }
			if( !userKey.Load( stream, bRequareByteOrder ) ){ return false; }
			if( !gameIdInfo.Load( stream, bRequareByteOrder ) ){ return false; }
			if( !avatarInfo.Load( stream, bRequareByteOrder ) ){ return false; }
			return true;
		}
		
		public override string ToString(){
			JsonObjectCollection col = new JsonObjectCollection();
			if ( !SaveJSON(col) ){ return "{}"; }
			return col.ToString();
		}

		/// <summary>
		/// errorcode is written right after seqKey. As in the request, a failing nested object
		/// returns false with the earlier members already in Json_root.
		/// </summary>
		public bool SaveJSON( JsonObjectCollection Json_root ){
				Json_root.Add(new JsonNumericValue("seqKey", seqKey ) );
				Json_root.Add(new JsonNumericValue("errorcode", errorcode ) );

				JsonObjectCollection __userKey_json_node = new JsonObjectCollection( "userKey" );
				if( !userKey.SaveJSON( __userKey_json_node ) ){ return false; }
				Json_root.Add(__userKey_json_node);

				JsonObjectCollection __gameIdInfo_json_node = new JsonObjectCollection( "gameIdInfo" );
				if( !gameIdInfo.SaveJSON( __gameIdInfo_json_node ) ){ return false; }
				Json_root.Add(__gameIdInfo_json_node);

				JsonObjectCollection __avatarInfo_json_node = new JsonObjectCollection( "avatarInfo" );
				if( !avatarInfo.SaveJSON( __avatarInfo_json_node ) ){ return false; }
				Json_root.Add(__avatarInfo_json_node);

			return true;
		}
	}

	/// <summary>
	/// Request message of seqKey, UserKey and GameIdInfo only, with no AvatarInfo field.
	/// </summary>
	public class PayDailyCharge_Req : IDarMsg		{
		public uint GetMessageId(){ return msgid_; }
		public string GetMessageName(){ return msgname_; }
		public void Init(){ seqKey = 0; }
			public static uint msgid_ = 1253962056;
		public static string msgname_ = "CALVOBEX::Selbelor::PayDailyCharge_Req";
		public uint seqKey;
		public UserKey userKey = new UserKey();
		public GameIdInfo gameIdInfo = new GameIdInfo();
		public PayDailyCharge_Req(){ Init(); }
		public void Clear(){
			seqKey = 0;
			userKey.Clear();
			gameIdInfo.Clear();
		}
		
		public IDarMsg NewInstance(){ return new PayDailyCharge_Req(); }
		
		/// <summary>
		/// For example, if userKey reports 8 bytes and gameIdInfo reports 12, the size is 4 + 8 +
		/// 12 + 1 = 25.
		/// </summary>
		public int GetLength(){
			int size = 0;
			size += sizeof( uint );
			size += userKey.GetLength();
			size += gameIdInfo.GetLength();
			size += sizeof( byte );
			return size;
		}

		/// <summary>
		/// Writes seqKey, the two nested objects and a zero option count; GetLength includes that
		/// last byte.
		/// </summary>
		public bool Save( System.IO.BinaryWriter stream ){
			StreamHelper.Save( stream, seqKey );
			if( !userKey.Save( stream ) ){ return false; }
			if( !gameIdInfo.Save( stream ) ){ return false; }
			byte optNoCnt = 0;//Subオプションなし
			StreamHelper.Save( stream, optNoCnt );
			return true;
		}

		public bool SaveWithoutOptional( System.IO.BinaryWriter stream ){
			StreamHelper.Save( stream, seqKey );
			if( !userKey.Save( stream ) ){ return false; }
			if( !gameIdInfo.Save( stream ) ){ return false; }
			return true;
		}

		/// <summary>
		/// Reads the same three fields, then the option count and the tagged entries it announces,
		/// skipping each one by the size its low three bits select.
		/// </summary>
		public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder ){
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) ){ return false; }
			if( !userKey.Load( stream, bRequareByteOrder ) ){ return false; }
			if( !gameIdInfo.Load( stream, bRequareByteOrder ) ){ return false; }
			byte optCount = 0;//Subオプション有効個数
			if( !StreamHelper.Load( stream, out optCount, bRequareByteOrder ) ){ return false; }
			for( uint i = 0; i < optCount; ++i ){
				// tag値と制御情報をあわせたもの
				ushort tag = 0;
				if( !StreamHelper.Load( stream, out tag, bRequareByteOrder ) ){ return false; }

				// タグ値検索. 制御情報を除いたタグ値. tag値のbit0～bit2
				ushort tagValue = (ushort)(tag & 0x7);

				// オフセット取得
				if( tagValue == 0 ){
				StreamHelper.Skip( stream, 1 ); 
				}else if( tagValue == 1 ){
				StreamHelper.Skip( stream, 2 ); 
				}else if( tagValue == 2 ){
				StreamHelper.Skip( stream, 4 ); 
				}else if( tagValue == 3 ){
				StreamHelper.Skip( stream, 8 ); 
				}else if( tagValue == 4 ){
				int __skip_size = 0;
				if( !StreamHelper.Load( stream, out __skip_size, bRequareByteOrder ) ){ return false; }
				StreamHelper.Skip( stream, __skip_size ); 
				}
			}
			return true;
		}

		/// <summary>
		/// Reads the three fields and nothing more, matching SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder ){
			if( !StreamHelper.Load( stream, out seqKey, bRequareByteOrder ) ){ return false; }
			if( !userKey.Load( stream, bRequareByteOrder ) ){ return false; }
			if( !gameIdInfo.Load( stream, bRequareByteOrder ) ){ return false; }
			return true;
		}
		
		public override string ToString(){
			JsonObjectCollection col = new JsonObjectCollection();
			if ( !SaveJSON(col) ){ return "{}"; }
			return col.ToString();
		}

		/// <summary>
		/// Two named child objects follow seqKey; the method returns false at the first nested
		/// failure, with earlier members already added.
		/// </summary>
		public bool SaveJSON( JsonObjectCollection Json_root ){
				Json_root.Add(new JsonNumericValue("seqKey", seqKey ) );

				JsonObjectCollection __userKey_json_node = new JsonObjectCollection( "userKey" );
				if( !userKey.SaveJSON( __userKey_json_node ) ){ return false; }
				Json_root.Add(__userKey_json_node);

				JsonObjectCollection __gameIdInfo_json_node = new JsonObjectCollection( "gameIdInfo" );
				if( !gameIdInfo.SaveJSON( __gameIdInfo_json_node ) ){ return false; }
				Json_root.Add(__gameIdInfo_json_node);

			return true;
		}
	}

}
