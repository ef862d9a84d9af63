/*
 * Defines three message types that implement IDarMsg, each able to write its fields to a binary
 * stream through StreamHelper, read them back, report its encoded size and render itself as JSON
 * text. Each class pairs a static numeric id and name, returned by GetMessageId and
 * GetMessageName, and NewInstance hands out a fresh object that Init has set to defaults. Save
 * writes the fields in declaration order followed by a zero byte that counts the optional entries.
 * Load reads the same fields in the same order, then reads that count and skips each optional
 * entry by the size its tag implies. The WithoutOptional variants neither write nor read that
 * trailing count, so a stream must be read with the variant that matches how it was written.
 */
using System;
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.GLSServer;
using Telsavex.Quatano;
namespace Telsavex.Quatano.GLSServer {
/// <summary>
/// QueryOption 쿼리 기능을 지원하기 위해 쿼리용 오퍼레이터를 정의한다.
/// </summary>
public class QueryOption : IDarMsg
{
		// 메시지ID
	public static uint msgid_ = 2913574823;
			// 메시지 이름
	public static string msgname_ = "GLSServer::QueryOption";
	
	/// <summary>
	/// GetLength counts CompareFunc and CompareDataIndex as 4 bytes each and CompareData as 8.
	/// </summary>
	public int CompareFunc;
	public int CompareDataIndex;
	public System.Int64 CompareData;
	
	
		public QueryOption()
	{
		// Calling Init here means NewInstance and plain construction both start with every field
		// at zero.
		this.Init();
	}	//constructor
	
	
	public uint GetMessageId() { return QueryOption.msgid_; }
		
		public string GetMessageName() { return QueryOption.msgname_; }
	
	
	
		public void Init()
	{
		this.CompareFunc = 0;
		this.CompareDataIndex = 0;
		this.CompareData = 0;
		
	}		// Init
	
		/// <summary>
		/// Clear sets the same values as Init, so if a field is added, both methods need the new
		/// line.
		/// </summary>
		public void Clear()
	{
		this.CompareFunc = 0;
		this.CompareDataIndex = 0;
		this.CompareData = 0;
		
	}		// Clear
	
	
	public IDarMsg NewInstance()
	{
		return new QueryOption();
	}		// NewInstance
	
	
	
	/// <summary>
	/// The sum matches what Save writes, not SaveWithoutOptional: 4 + 4 + 8 for the fields plus 1
	/// for the count byte gives 17, while SaveWithoutOptional writes only 16.
	/// </summary>
	public int GetLength()
	{
		int length = 0;
		
				length += 4;
		length += 4;
		length += 8;
		
		length++; // for Optional priority_code
		
		return length;
	}	// GetLength
	
		
	/// <summary>
	/// Writes in the same order that Load and LoadWithoutOptional read. The method returns true
	/// without checking any write.
	/// </summary>
	public bool Save(System.IO.BinaryWriter stream)
	{
				StreamHelper.Save(stream, this.CompareFunc);
		StreamHelper.Save(stream, this.CompareDataIndex);
		StreamHelper.Save(stream, this.CompareData);
		
		
		// A count of zero tells the reader that no optional entries follow, so the loop in Load
		// runs zero times on this data.
		byte Optional = 0;
		StreamHelper.Save(stream, Optional);		
		
		return true;
	}	// Save
	
	
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
	{
				StreamHelper.Save(stream, this.CompareFunc);
		StreamHelper.Save(stream, this.CompareDataIndex);
		StreamHelper.Save(stream, this.CompareData);
		
		
		return true;
	}	// SaveWithoutOptional
	
	
		/// <summary>
		/// Reads the fields in Save's order and returns false at the first failed read. Fields read
		/// before that point keep their new values. bRequareByteOrder is passed unchanged to every
		/// StreamHelper.Load call.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
				if(false == StreamHelper.Load(stream, out this.CompareFunc, bRequareByteOrder)){ return false; }
		if(false == StreamHelper.Load(stream, out this.CompareDataIndex, bRequareByteOrder)){ return false; }
		if(false == StreamHelper.Load(stream, out this.CompareData, bRequareByteOrder)){ return false; }
		
		// The count is a single byte, so a message can announce at most 255 optional entries.
		byte OptionalSize = 0;
		if( false == StreamHelper.Load(stream, out OptionalSize, bRequareByteOrder)) { return false; }
		
		for(uint OptionalCount = 0; OptionalCount < OptionalSize; OptionalCount++)
		{
			System.UInt16 tag = 0;
			if( false == StreamHelper.Load(stream, out tag, bRequareByteOrder)) 
				return false;
			
			// Only the low three bits of the tag pick the entry size. For example, tag 0x0013
			// gives type 3, and 8 bytes are skipped. Types 5 to 7 match no branch, so only the
			// 2-byte tag is consumed.
			System.UInt16 type = (System.UInt16)(tag & 0x00000007);			
			if(type == 0) 
				StreamHelper.Skip(stream, 1);
			else if(type == 1) 
				StreamHelper.Skip(stream, 2);
			else if(type == 2) 
				StreamHelper.Skip(stream, 4);
			else if(type == 3) 
				StreamHelper.Skip(stream, 8);
			else if(type == 4)
			{
				// Type 4 entries are length-prefixed: an int gives the byte count, and that many
				// bytes are then skipped.
				int varlen = 0;
				if( false == StreamHelper.Load(stream, out varlen, bRequareByteOrder)) { return false; }					
				StreamHelper.Skip(stream, varlen);
			}
			
		}
		
		return true;
	}		// Load
	
	
		/// <summary>
		/// Stops right after CompareData. It suits data from SaveWithoutOptional, because data from
		/// Save would leave the count byte unread.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
				if(false == StreamHelper.Load(stream, out this.CompareFunc, bRequareByteOrder)){ return false; }
		if(false == StreamHelper.Load(stream, out this.CompareDataIndex, bRequareByteOrder)){ return false; }
		if(false == StreamHelper.Load(stream, out this.CompareData, bRequareByteOrder)){ return false; }
		
		return true;
	}		// LoadWithoutOptional
	
	/// <summary>
	/// Falls back to "{}" only if SaveJSON reports failure. The SaveJSON methods shown here all
	/// return true.
	/// </summary>
	public override string ToString() 
	{
		JsonObjectCollection OutJsonObject = new JsonObjectCollection();
		if(false == this.SaveJSON(OutJsonObject))
			return "{}";
		return OutJsonObject.ToString();
	}				// ToString
	
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
				Json_root.Add(new JsonNumericValue("CompareFunc", this.CompareFunc));
		Json_root.Add(new JsonNumericValue("CompareDataIndex", this.CompareDataIndex));
		// The 64-bit value goes in as its decimal string, while the two int fields are added as
		// JSON numbers.
		Json_root.Add(new JsonStringValue("CompareData", this.CompareData.ToString()));
		
		return true;
	}		//SaveJSON
				
}		// class QueryOption





/// <summary>
/// 서버 상태 정보 구조체
/// </summary>
public class ServerStatus : IDarMsg
{
		// 메시지ID
	public static uint msgid_ = 760367227;
			// 메시지 이름
	public static string msgname_ = "GLSServer::ServerStatus";
	
	public int nMaxCapacity;
	public int nCurCapacity;
	public int nWeightingFactor;
	/// <summary>
	/// Held as an enum in memory but written and read as a 4-byte int.
	/// </summary>
	public CURRENT_SERVER_ERROR_STATUS nCurStatus;
	/// <summary>
	/// The only variable-length field, so the message size depends on it.
	/// </summary>
	public string strIP;
	public System.UInt32 nPort;
	public int nServerVer;
	public PIGEON_SERVER_KIND nKind;
	
	
		public ServerStatus()
	{
		this.Init();
	}	//constructor
	
	
	public uint GetMessageId() { return ServerStatus.msgid_; }
		
		public string GetMessageName() { return ServerStatus.msgname_; }
	
	
	
		public void Init()
	{
		this.nMaxCapacity = 0;
		this.nCurCapacity = 0;
		this.nWeightingFactor = 0;
		// Init and Clear reset the two enum fields to these named members.
		this.nCurStatus = CURRENT_SERVER_ERROR_STATUS.SERVER_NORMAL;
		this.strIP = string.Empty;
		this.nPort = 0;
		this.nServerVer = 0;
		this.nKind = PIGEON_SERVER_KIND.PIGEON_SS;
		
	}		// Init
	
		public void Clear()
	{
		this.nMaxCapacity = 0;
		this.nCurCapacity = 0;
		this.nWeightingFactor = 0;
		this.nCurStatus = CURRENT_SERVER_ERROR_STATUS.SERVER_NORMAL;
		this.strIP = string.Empty;
		this.nPort = 0;
		this.nServerVer = 0;
		this.nKind = PIGEON_SERVER_KIND.PIGEON_SS;
		
	}		// Clear
	
	
	public IDarMsg NewInstance()
	{
		return new ServerStatus();
	}		// NewInstance
	
	
	
	/// <summary>
	/// Adds eight 4-byte terms for seven fixed-width fields, so one extra 4 is counted next to
	/// strIP's encoded bytes. If defaultEncoder_ yields 8 bytes for strIP, the total is 32 + 8 + 1
	/// = 41.
	/// </summary>
	public int GetLength()
	{
		int length = 0;
		
				length += 4;
		length += 4;
		length += 4;
		length += 4;
		length += 4;
		length += StreamHelper.defaultEncoder_.GetByteCount(this.strIP);
		length += 4;
		length += 4;
		length += 4;
		
		length++; // for Optional priority_code
		
		return length;
	}	// GetLength
	
		
	public bool Save(System.IO.BinaryWriter stream)
	{
				StreamHelper.Save(stream, this.nMaxCapacity);
		StreamHelper.Save(stream, this.nCurCapacity);
		StreamHelper.Save(stream, this.nWeightingFactor);
		// Casting to int sends the enum through the int overload, which matches the 4 bytes
		// GetLength counts.
		int tmp_nCurStatus = (int)this.nCurStatus;
		StreamHelper.Save(stream, tmp_nCurStatus);
		// strIP goes through the string overload of StreamHelper.Save, and the string overload of
		// StreamHelper.Load reads it back.
		StreamHelper.Save(stream, this.strIP);
		StreamHelper.Save(stream, this.nPort);
		StreamHelper.Save(stream, this.nServerVer);
		int tmp_nKind = (int)this.nKind;
		StreamHelper.Save(stream, tmp_nKind);
		
		
		byte Optional = 0;
		StreamHelper.Save(stream, Optional);		
		
		return true;
	}	// Save
	
	
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
	{
				StreamHelper.Save(stream, this.nMaxCapacity);
		StreamHelper.Save(stream, this.nCurCapacity);
		StreamHelper.Save(stream, this.nWeightingFactor);
		int tmp_nCurStatus = (int)this.nCurStatus;
		StreamHelper.Save(stream, tmp_nCurStatus);
		StreamHelper.Save(stream, this.strIP);
		StreamHelper.Save(stream, this.nPort);
		StreamHelper.Save(stream, this.nServerVer);
		int tmp_nKind = (int)this.nKind;
		StreamHelper.Save(stream, tmp_nKind);
		
		
		return true;
	}	// SaveWithoutOptional
	
	
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
				if(false == StreamHelper.Load(stream, out this.nMaxCapacity, bRequareByteOrder)){ return false; }
		if(false == StreamHelper.Load(stream, out this.nCurCapacity, bRequareByteOrder)){ return false; }
		if(false == StreamHelper.Load(stream, out this.nWeightingFactor, bRequareByteOrder)){ return false; }
		// The int is read into a temporary and then cast, because an out argument cannot be passed
		// as a different type. The cast does no range check, so an unknown number becomes an
		// unnamed enum value.
		int tmp_nCurStatus = 0;
		if(false == StreamHelper.Load(stream, out tmp_nCurStatus, bRequareByteOrder)){ return false; }
		this.nCurStatus = (CURRENT_SERVER_ERROR_STATUS)tmp_nCurStatus;
		if(false == StreamHelper.Load(stream, out this.strIP, bRequareByteOrder)){ return false; }
		if(false == StreamHelper.Load(stream, out this.nPort, bRequareByteOrder)){ return false; }
		if(false == StreamHelper.Load(stream, out this.nServerVer, bRequareByteOrder)){ return false; }
		// nKind follows the same read-then-cast path as nCurStatus.
		int tmp_nKind = 0;
		if(false == StreamHelper.Load(stream, out tmp_nKind, bRequareByteOrder)){ return false; }
		this.nKind = (PIGEON_SERVER_KIND)tmp_nKind;
		
		byte OptionalSize = 0;
		if( false == StreamHelper.Load(stream, out OptionalSize, bRequareByteOrder)) { return false; }
		
		// Skips unknown optional entries in the same way as QueryOption.Load, leaving the stream
		// positioned after this message.
		for(uint OptionalCount = 0; OptionalCount < OptionalSize; OptionalCount++)
		{
			System.UInt16 tag = 0;
			if( false == StreamHelper.Load(stream, out tag, bRequareByteOrder)) 
				return false;
			
			System.UInt16 type = (System.UInt16)(tag & 0x00000007);			
			if(type == 0) 
				StreamHelper.Skip(stream, 1);
			else if(type == 1) 
				StreamHelper.Skip(stream, 2);
			else if(type == 2) 
				StreamHelper.Skip(stream, 4);
			else if(type == 3) 
				StreamHelper.Skip(stream, 8);
			else if(type == 4)
			{
				int varlen = 0;
				if( false == StreamHelper.Load(stream, out varlen, bRequareByteOrder)) { return false; }					
				StreamHelper.Skip(stream, varlen);
			}
			
		}
		
		return true;
	}		// Load
	
	
		/// <summary>
		/// Reads the eight fields only. Pair it with SaveWithoutOptional, whose output has no count
		/// byte.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
				if(false == StreamHelper.Load(stream, out this.nMaxCapacity, bRequareByteOrder)){ return false; }
		if(false == StreamHelper.Load(stream, out this.nCurCapacity, bRequareByteOrder)){ return false; }
		if(false == StreamHelper.Load(stream, out this.nWeightingFactor, bRequareByteOrder)){ return false; }
		int tmp_nCurStatus = 0;
		if(false == StreamHelper.Load(stream, out tmp_nCurStatus, bRequareByteOrder)){ return false; }
		this.nCurStatus = (CURRENT_SERVER_ERROR_STATUS)tmp_nCurStatus;
		if(false == StreamHelper.Load(stream, out this.strIP, bRequareByteOrder)){ return false; }
		if(false == StreamHelper.Load(stream, out this.nPort, bRequareByteOrder)){ return false; }
		if(false == StreamHelper.Load(stream, out this.nServerVer, bRequareByteOrder)){ return false; }
		int tmp_nKind = 0;
		if(false == StreamHelper.Load(stream, out tmp_nKind, bRequareByteOrder)){ return false; }
		this.nKind = (PIGEON_SERVER_KIND)tmp_nKind;
		
		return true;
	}		// LoadWithoutOptional
	
	public override string ToString() 
	{
		JsonObjectCollection OutJsonObject = new JsonObjectCollection();
		if(false == this.SaveJSON(OutJsonObject))
			return "{}";
		return OutJsonObject.ToString();
	}				// ToString
	
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
				Json_root.Add(new JsonNumericValue("nMaxCapacity", this.nMaxCapacity));
		Json_root.Add(new JsonNumericValue("nCurCapacity", this.nCurCapacity));
		Json_root.Add(new JsonNumericValue("nWeightingFactor", this.nWeightingFactor));
		// Enums are emitted as their int values, not their names.
		Json_root.Add(new JsonNumericValue("nCurStatus", (int)this.nCurStatus));
		Json_root.Add(new JsonStringValue("strIP", this.strIP));
		// Casting the UInt32 port to long keeps values above int's maximum from being misread as
		// negative.
		Json_root.Add(new JsonNumericValue("nPort", (long)this.nPort));
		Json_root.Add(new JsonNumericValue("nServerVer", this.nServerVer));
		Json_root.Add(new JsonNumericValue("nKind", (int)this.nKind));
		
		return true;
	}		//SaveJSON
				
}		// class ServerStatus





/// <summary>
/// Unregister_Server 가볍게 처리하기 위해 구성하지 않을 GLS요구 메시지
/// </summary>
public class GMS_UnRegister_Server : IDarMsg
{
		// 메시지ID
	public static uint msgid_ = 2103761926;
			// 메시지 이름
	public static string msgname_ = "GLSServer::GMS_UnRegister_Server";
	
	
	
		public GMS_UnRegister_Server()
	{
		this.Init();
	}	//constructor
	
	
	public uint GetMessageId() { return GMS_UnRegister_Server.msgid_; }
		
		public string GetMessageName() { return GMS_UnRegister_Server.msgname_; }
	
	
	
		public void Init()
	{
		
	}		// Init
	
		public void Clear()
	{
		
	}		// Clear
	
	
	public IDarMsg NewInstance()
	{
		return new GMS_UnRegister_Server();
	}		// NewInstance
	
	
	
	/// <summary>
	/// With no fields, the encoded size is just the 1-byte optional count.
	/// </summary>
	public int GetLength()
	{
		int length = 0;
		
		length++; // for Optional priority_code
		
		return length;
	}	// GetLength
	
		
	/// <summary>
	/// The whole message on the wire is the single zero count byte.
	/// </summary>
	public bool Save(System.IO.BinaryWriter stream)
	{
		
		
		byte Optional = 0;
		StreamHelper.Save(stream, Optional);		
		
		return true;
	}	// Save
	
	
		/// <summary>
		/// Writes nothing, so this form of the message is zero bytes long.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
	{
		
		
		return true;
	}	// SaveWithoutOptional
	
	
		/// <summary>
		/// Consumes only the optional count and its entries, so entries a writer adds are skipped
		/// without error.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		
		byte OptionalSize = 0;
		if( false == StreamHelper.Load(stream, out OptionalSize, bRequareByteOrder)) { return false; }
		
		for(uint OptionalCount = 0; OptionalCount < OptionalSize; OptionalCount++)
		{
			System.UInt16 tag = 0;
			if( false == StreamHelper.Load(stream, out tag, bRequareByteOrder)) 
				return false;
			
			System.UInt16 type = (System.UInt16)(tag & 0x00000007);			
			if(type == 0) 
				StreamHelper.Skip(stream, 1);
			else if(type == 1) 
				StreamHelper.Skip(stream, 2);
			else if(type == 2) 
				StreamHelper.Skip(stream, 4);
			else if(type == 3) 
				StreamHelper.Skip(stream, 8);
			else if(type == 4)
			{
				int varlen = 0;
				if( false == StreamHelper.Load(stream, out varlen, bRequareByteOrder)) { return false; }					
				StreamHelper.Skip(stream, varlen);
			}
			
		}
		
		return true;
	}		// Load
	
	
		/// <summary>
		/// Reads nothing and leaves the stream where it was.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
	{
		
		return true;
	}		// LoadWithoutOptional
	
	public override string ToString() 
	{
		JsonObjectCollection OutJsonObject = new JsonObjectCollection();
		if(false == this.SaveJSON(OutJsonObject))
			return "{}";
		return OutJsonObject.ToString();
	}				// ToString
	
	/// <summary>
	/// Adds no members, so ToString renders an empty JSON object.
	/// </summary>
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		
		
		return true;
	}		//SaveJSON
				
}		// class GMS_UnRegister_Server



}
