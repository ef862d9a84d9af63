/*
 * Defines request and response messages that implement IDarMsg and move their fields through a
 * fixed-order binary layout via StreamHelper, and through a JSON tree via System.Net.Json. Save
 * writes the scalar fields, strings and nested objects in a set order and then a single zero byte
 * as the optional-field count. Load reads them back in the same order, then reads that count and
 * skips each optional entry by the type code in its key. GetLength must stay equal to the byte
 * count Save writes. The constructor calls Init, which resets scalars and strings only, while
 * Clear also clears the nested objects.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// Response holding seqKey, errorcode and a nested JackpotInfo. On the wire it is 4 bytes of
    /// seqKey, then 4 bytes of errorcode, then the bytes jackpotInfo writes, then one
    /// optional-count byte.
    /// </summary>
    public class GetJackpotInfo_Res : IDarMsg
    {
        /// <summary>
        /// Public static and not readonly, so GetMessageId returns whatever value this field holds
        /// at call time.
        /// </summary>
        public static uint msgid_ = 372793226;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetJackpotInfo_Res";

        public uint seqKey;
        public uint errorcode;
        /// <summary>
        /// Created by the field initializer, so it is never null after construction unless
        /// reassigned; Init does not touch it.
        /// </summary>
        public JackpotInfo jackpotInfo = new JackpotInfo();
        
        public GetJackpotInfo_Res() 
        {	
            // Runs after the field initializers, so jackpotInfo already exists when Init starts.
            Init(); 
        }
        
        public UInt32 GetMessageId() 
        {
            return msgid_;
        }
        
        public string GetMessageName() 
        {
            return msgname_;
        }

        /// <summary>
        /// Resets only the scalars and leaves jackpotInfo's contents as they were; call Clear to
        /// reset a reused instance fully.
        /// </summary>
        public void Init()
        {
            seqKey = 0;
            errorcode = 0;
        }

        public void Clear()
        {
            seqKey = 0;
            errorcode = 0;
            // Without this, a reused message would keep the previous jackpot data after Clear.
            jackpotInfo.Clear();
        }

        /// <summary>
        /// Returns a fresh default instance, not a copy of this one's values.
        /// </summary>
        public IDarMsg NewInstance() { return new GetJackpotInfo_Res(); }

        /// <summary>
        /// Adds up the bytes Save writes, in Save's order. For example, if jackpotInfo.GetLength()
        /// returns 10, the result is 4 + 4 + 10 + 1 = 19.
        /// </summary>
        public int GetLength() 
        {
            int nSize = 0;
        
            nSize += 4; // seqKey
			nSize += 4; // errorcode
			nSize += jackpotInfo.GetLength(); // jackpotInfo
	
            // This byte is the optional-field count that Save writes. SaveWithoutOptional omits
            // it, so its output is one byte shorter than this length.
            nSize += 1; // OPTMAX;
			return nSize;
        }

        /// <summary>
        /// Field order here must match Load exactly. It returns false only when the nested save
        /// fails, and by then seqKey and errorcode are already in the stream.
        /// </summary>
        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream,seqKey);
            StreamHelper.Save(stream,errorcode);
            
            if ( false == jackpotInfo.Save( stream ) ) return false;		
            
            // This type defines no optional fields, so the count is always zero.
            byte nSize = 0;
            StreamHelper.Save(stream, (byte)nSize);
            return true;
        }

        /// <summary>
        /// Writes the same layout without the trailing count byte, and must be read with
        /// LoadWithoutOptional.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream,seqKey);
            StreamHelper.Save(stream,errorcode);
            
            if ( false == jackpotInfo.Save( stream ) ) return false;
            
            return true;
        }
        
        /// <summary>
        /// Passes bRequareByteOrder to every read, including the nested Load. It stops at the first
        /// failed read and returns false; fields read before that keep their new values.
        /// </summary>
        public bool Load(BinaryReader stream, bool bRequareByteOrder )
        {
            if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
			if(false == jackpotInfo.Load( stream, bRequareByteOrder ) ) return false;		
			
			// The count is one byte, so at most 255 entries follow. Each entry is a 2-byte key
			// followed by a payload whose size depends on the key's low three bits.
			byte nSize;
			if( !StreamHelper.Load( stream, out nSize, bRequareByteOrder ) ) return false;
			for(uint i=0; i<nSize; ++i)
			{
				UInt16 keyData;
				if(!StreamHelper.Load( stream, out keyData, bRequareByteOrder ) ) return false;
				
				// For example, keyData 0x0012 gives 0x0012 & 7 = 2, so 4 payload bytes are
				// skipped. Codes 5 to 7 match no branch, so only the key is consumed.
				UInt16 type = (UInt16)(keyData & 7);
				if(type==0)
				{
					StreamHelper.Skip( stream, 1 );
				}
				else if(type==1)
				{
					StreamHelper.Skip( stream, 2 );
				}
				else if(type==2)
				{
					StreamHelper.Skip( stream, 4 );
				}
				else if(type==3)
				{
					StreamHelper.Skip( stream, 8 );
				}
				else if(type==4)
				{
					// Code 4 is length-prefixed: a 4-byte int is read first, then that many bytes
					// are skipped.
					int nTypeSize;
					if( !StreamHelper.Load( stream, out nTypeSize, bRequareByteOrder ) ) return false;
					StreamHelper.Skip( stream, nTypeSize );
				}
			}
			
            return true;
        }
        
        /// <summary>
        /// Reads no count byte. Using Load on SaveWithoutOptional output would instead take the
        /// next byte in the stream as the count.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder )
        {
            if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
			if(false == jackpotInfo.Load( stream, bRequareByteOrder ) ) return false;		
			
            return true;
        }
        
        /// <summary>
        /// Returns "{}" when SaveJSON fails, so a partly filled tree is never printed.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if ( false == SaveJSON( Json_root ) ) return "{}";
            return Json_root.ToString();
        }
		
		/// <summary>
		/// Appends to the caller's collection rather than making a new one. The uint fields are
		/// widened to Int64 so values above int.MaxValue stay positive. The nested object is added
		/// only after its own SaveJSON succeeds; on failure, the entries already added stay in
		/// Json_root.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{    Json_root.Add(new JsonNumericValue( "seqKey", (Int64) seqKey ));
			Json_root.Add(new JsonNumericValue( "errorcode", (Int64) errorcode ));
			{ 
				JsonObjectCollection Json_jackpotInfo = new JsonObjectCollection("jackpotInfo");
				if ( false == jackpotInfo.SaveJSON(Json_jackpotInfo) ) return false;
                Json_root.Add(Json_jackpotInfo);
            }
		    return true;
		}
    }
    /// <summary>
    /// Response like the jackpot one, with a gameId string placed between errorcode and the nested
    /// JackpotWinningHistory on the wire.
    /// </summary>
    public class GetJackPotWinningHistory_Res : IDarMsg
    {
        public static uint msgid_ = 3306221446;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetJackPotWinningHistory_Res";

        public uint seqKey;
        public uint errorcode;
        /// <summary>
        /// Init sets this to string.Empty, so a new instance never has a null gameId for GetLength
        /// or Save to encode.
        /// </summary>
        public string gameId;
        public JackpotWinningHistory jackpotWinningHistory = new JackpotWinningHistory();
        
        public GetJackPotWinningHistory_Res() 
        {	
            Init(); 
        }
        
        public UInt32 GetMessageId() 
        {
            return msgid_;
        }
        
        public string GetMessageName() 
        {
            return msgname_;
        }

        public void Init()
        {
            seqKey = 0;
            errorcode = 0;
            gameId = string.Empty;
        }

        public void Clear()
        {
            seqKey = 0;
            errorcode = 0;
            gameId = string.Empty;
            // Clears the nested history as well, which Init does not do.
            jackpotWinningHistory.Clear();
        }

        public IDarMsg NewInstance() { return new GetJackPotWinningHistory_Res(); }

        public int GetLength() 
        {
            int nSize = 0;
        
            nSize += 4; // seqKey
			nSize += 4; // errorcode
			// A string counts its bytes in defaultEncoder_ plus 4 more, which Save's string write
			// must match. For example, a gameId of 5 encoded bytes adds 9; with a history length
			// of 12 the total is 4 + 4 + 9 + 12 + 1 = 30.
			nSize += StreamHelper.defaultEncoder_.GetByteCount(gameId) + 4 ; // gameId
			nSize += jackpotWinningHistory.GetLength(); // jackpotWinningHistory
	
            nSize += 1; // OPTMAX;
			return nSize;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream,seqKey);
            StreamHelper.Save(stream,errorcode);
            // Written before the nested history, so Load must read gameId before calling
            // jackpotWinningHistory.Load.
            StreamHelper.Save(stream,gameId);
            
            // If this fails, the scalars and gameId have already been written and no count byte
            // follows.
            if ( false == jackpotWinningHistory.Save( stream ) ) return false;		
            
            byte nSize = 0;
            StreamHelper.Save(stream, (byte)nSize);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream,seqKey);
            StreamHelper.Save(stream,errorcode);
            StreamHelper.Save(stream,gameId);
            
            if ( false == jackpotWinningHistory.Save( stream ) ) return false;
            
            return true;
        }
        
        public bool Load(BinaryReader stream, bool bRequareByteOrder )
        {
            if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
			// The string is read with the same byte-order flag as the integer fields, in the
			// position Save wrote it.
			if(!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) return false;
			if(false == jackpotWinningHistory.Load( stream, bRequareByteOrder ) ) return false;		
			
			byte nSize;
			// Reading the count here keeps the stream aligned for the next message, even though
			// this type ignores every optional entry it finds.
			if( !StreamHelper.Load( stream, out nSize, bRequareByteOrder ) ) return false;
			for(uint i=0; i<nSize; ++i)
			{
				UInt16 keyData;
				if(!StreamHelper.Load( stream, out keyData, bRequareByteOrder ) ) return false;
				
				UInt16 type = (UInt16)(keyData & 7);
				if(type==0)
				{
					StreamHelper.Skip( stream, 1 );
				}
				else if(type==1)
				{
					StreamHelper.Skip( stream, 2 );
				}
				else if(type==2)
				{
					StreamHelper.Skip( stream, 4 );
				}
				else if(type==3)
				{
					StreamHelper.Skip( stream, 8 );
				}
				else if(type==4)
				{
					int nTypeSize;
					// nTypeSize is a signed int read from the stream, and its value goes to Skip
					// as it is.
					if( !StreamHelper.Load( stream, out nTypeSize, bRequareByteOrder ) ) return false;
					StreamHelper.Skip( stream, nTypeSize );
				}
			}
			
            return true;
        }
        
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder )
        {
            if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
			// Reads the same order as Load but stops before the count byte.
			if(!StreamHelper.Load(stream, out gameId, bRequareByteOrder)) return false;
			if(false == jackpotWinningHistory.Load( stream, bRequareByteOrder ) ) return false;		
			
            return true;
        }
        
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if ( false == SaveJSON( Json_root ) ) return "{}";
            return Json_root.ToString();
        }
		
		/// <summary>
		/// gameId is written as a JSON string value and the nested history as a named sub-object,
		/// in wire order.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{    Json_root.Add(new JsonNumericValue( "seqKey", (Int64) seqKey ));
			Json_root.Add(new JsonNumericValue( "errorcode", (Int64) errorcode ));
			Json_root.Add(new JsonStringValue( "gameId", gameId ));
			{ 
				JsonObjectCollection Json_jackpotWinningHistory = new JsonObjectCollection("jackpotWinningHistory");
				if ( false == jackpotWinningHistory.SaveJSON(Json_jackpotWinningHistory) ) return false;
                Json_root.Add(Json_jackpotWinningHistory);
            }
		    return true;
		}
    }
    /// <summary>
    /// Request carrying seqKey and a UserKey from the Odin UserManager namespace, with no errorcode
    /// field.
    /// </summary>
    public class GetJallezaAccountInfo_Req : IDarMsg
    {
        public static uint msgid_ = 1916423258;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetJallezaAccountInfo_Req";

        public uint seqKey;
        /// <summary>
        /// Init resets only seqKey, so userKey keeps its contents until Clear is called.
        /// </summary>
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        
        public GetJallezaAccountInfo_Req() 
        {	
            Init(); 
        }
        
        public UInt32 GetMessageId() 
        {
            return msgid_;
        }
        
        public string GetMessageName() 
        {
            return msgname_;
        }

        public void Init()
        {
            seqKey = 0;
        }

        public void Clear()
        {
            seqKey = 0;
            userKey.Clear();
        }

        public IDarMsg NewInstance() { return new GetJallezaAccountInfo_Req(); }

        public int GetLength() 
        {
            int nSize = 0;
        
            nSize += 4; // seqKey
			// The 4 + userKey length + 1 total depends on UserKey.GetLength matching what
			// UserKey.Save writes.
			nSize += userKey.GetLength(); // userKey
	
            nSize += 1; // OPTMAX;
			return nSize;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream,seqKey);
            
            // The key is written immediately after seqKey, and then the zero count byte follows.
            if ( false == userKey.Save( stream ) ) return false;		
            
            byte nSize = 0;
            StreamHelper.Save(stream, (byte)nSize);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream,seqKey);
            
            if ( false == userKey.Save( stream ) ) return false;
            
            return true;
        }
        
        public bool Load(BinaryReader stream, bool bRequareByteOrder )
        {
            if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			// A failed key read returns false with seqKey already overwritten.
			if(false == userKey.Load( stream, bRequareByteOrder ) ) return false;		
			
			byte nSize;
			if( !StreamHelper.Load( stream, out nSize, bRequareByteOrder ) ) return false;
			// Each loop pass consumes a 2-byte key plus its payload; a truncated stream ends the
			// loop early with false when the next key cannot be read.
			for(uint i=0; i<nSize; ++i)
			{
				UInt16 keyData;
				if(!StreamHelper.Load( stream, out keyData, bRequareByteOrder ) ) return false;
				
				UInt16 type = (UInt16)(keyData & 7);
				if(type==0)
				{
					StreamHelper.Skip( stream, 1 );
				}
				else if(type==1)
				{
					StreamHelper.Skip( stream, 2 );
				}
				else if(type==2)
				{
					StreamHelper.Skip( stream, 4 );
				}
				else if(type==3)
				{
					StreamHelper.Skip( stream, 8 );
				}
				else if(type==4)
				{
					int nTypeSize;
					if( !StreamHelper.Load( stream, out nTypeSize, bRequareByteOrder ) ) return false;
					StreamHelper.Skip( stream, nTypeSize );
				}
			}
			
            return true;
        }
        
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder )
        {
            if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			// Stops after the key, with no count byte read.
			if(false == userKey.Load( stream, bRequareByteOrder ) ) return false;		
			
            return true;
        }
        
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if ( false == SaveJSON( Json_root ) ) return "{}";
            return Json_root.ToString();
        }
		
		/// <summary>
		/// userKey appears as a named sub-object under "userKey".
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{    Json_root.Add(new JsonNumericValue( "seqKey", (Int64) seqKey ));
			{ 
				JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
				if ( false == userKey.SaveJSON(Json_userKey) ) return false;
                Json_root.Add(Json_userKey);
            }
		    return true;
		}
    }
    /// <summary>
    /// Response echoing the caller's userKey and carrying a JallezaAccountInfo result. On the wire:
    /// seqKey, errorcode, userKey, result, count byte.
    /// </summary>
    public class GetJallezaAccountInfo_Res : IDarMsg
    {
        public static uint msgid_ = 4074355444;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetJallezaAccountInfo_Res";

        public uint seqKey;
        public uint errorcode;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        /// <summary>
        /// Like userKey, this is created once by the field initializer, and only Clear resets it.
        /// </summary>
        public JallezaAccountInfo result = new JallezaAccountInfo();
        
        public GetJallezaAccountInfo_Res() 
        {	
            Init(); 
        }
        
        public UInt32 GetMessageId() 
        {
            return msgid_;
        }
        
        public string GetMessageName() 
        {
            return msgname_;
        }

        public void Init()
        {
            seqKey = 0;
            errorcode = 0;
        }

        public void Clear()
        {
            seqKey = 0;
            errorcode = 0;
            userKey.Clear();
            result.Clear();
        }

        public IDarMsg NewInstance() { return new GetJallezaAccountInfo_Res(); }

        public int GetLength() 
        {
            int nSize = 0;
        
            nSize += 4; // seqKey
			nSize += 4; // errorcode
			nSize += userKey.GetLength(); // userKey
			// For example, with a userKey length of 8 and a result length of 20, the total is 4 +
			// 4 + 8 + 20 + 1 = 37.
			nSize += result.GetLength(); // result
	
            nSize += 1; // OPTMAX;
			return nSize;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream,seqKey);
            StreamHelper.Save(stream,errorcode);
            
            if ( false == userKey.Save( stream ) ) return false;		
            // Written only if the key saved successfully; the order userKey, then result, must
            // match Load.
            if ( false == result.Save( stream ) ) return false;		
            
            byte nSize = 0;
            StreamHelper.Save(stream, (byte)nSize);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream,seqKey);
            StreamHelper.Save(stream,errorcode);
            
            if ( false == userKey.Save( stream ) ) return false;
            if ( false == result.Save( stream ) ) return false;
            
            return true;
        }
        
        public bool Load(BinaryReader stream, bool bRequareByteOrder )
        {
            if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
			if(false == userKey.Load( stream, bRequareByteOrder ) ) return false;		
			// result is read only after userKey succeeded, so a failure here leaves userKey
			// already filled in.
			if(false == result.Load( stream, bRequareByteOrder ) ) return false;		
			
			byte nSize;
			if( !StreamHelper.Load( stream, out nSize, bRequareByteOrder ) ) return false;
			for(uint i=0; i<nSize; ++i)
			{
				UInt16 keyData;
				if(!StreamHelper.Load( stream, out keyData, bRequareByteOrder ) ) return false;
				
				UInt16 type = (UInt16)(keyData & 7);
				if(type==0)
				{
					StreamHelper.Skip( stream, 1 );
				}
				else if(type==1)
				{
					StreamHelper.Skip( stream, 2 );
				}
				else if(type==2)
				{
					StreamHelper.Skip( stream, 4 );
				}
				else if(type==3)
				{
					StreamHelper.Skip( stream, 8 );
				}
				else if(type==4)
				{
					int nTypeSize;
					if( !StreamHelper.Load( stream, out nTypeSize, bRequareByteOrder ) ) return false;
					// Same skip rule as the other messages: only the payload size matters, and the
					// key's other bits are not looked at.
					StreamHelper.Skip( stream, nTypeSize );
				}
			}
			
            return true;
        }
        
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder )
        {
            if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
			if(false == userKey.Load( stream, bRequareByteOrder ) ) return false;		
			// Both nested objects are read with the same byte-order flag passed to this method.
			if(false == result.Load( stream, bRequareByteOrder ) ) return false;		
			
            return true;
        }
        
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if ( false == SaveJSON( Json_root ) ) return "{}";
            return Json_root.ToString();
        }
		
		/// <summary>
		/// Both sub-objects go under their own names, and the JSON is abandoned at the first nested
		/// failure.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{    Json_root.Add(new JsonNumericValue( "seqKey", (Int64) seqKey ));
			Json_root.Add(new JsonNumericValue( "errorcode", (Int64) errorcode ));
			{ 
				JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
				if ( false == userKey.SaveJSON(Json_userKey) ) return false;
                Json_root.Add(Json_userKey);
            }
			{ 
				JsonObjectCollection Json_result = new JsonObjectCollection("result");
				if ( false == result.SaveJSON(Json_result) ) return false;
                Json_root.Add(Json_result);
            }
		    return true;
		}
    }
    /// <summary>
    /// Request carrying seqKey, a UserKey and a notiKey string. On the wire, notiKey comes after
    /// userKey even though it is declared before it.
    /// </summary>
    public class GetMobileNotiConfigInfo_Req : IDarMsg
    {
        public static uint msgid_ = 2905924213;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetMobileNotiConfigInfo_Req";

        public uint seqKey;
        /// <summary>
        /// Set to string.Empty by Init, so its length and encoding never see null on a fresh
        /// instance.
        /// </summary>
        public string notiKey;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        
        public GetMobileNotiConfigInfo_Req() 
        {	
            Init(); 
        }
        
        public UInt32 GetMessageId() 
        {
            return msgid_;
        }
        
        public string GetMessageName() 
        {
            return msgname_;
        }

        public void Init()
        {
            seqKey = 0;
            notiKey = string.Empty;
        }

        public void Clear()
        {
            // The order of resets here does not matter; only Save and Load fix the wire order.
            seqKey = 0;
            userKey.Clear();
            notiKey = string.Empty;
        }

        public IDarMsg NewInstance() { return new GetMobileNotiConfigInfo_Req(); }

        public int GetLength() 
        {
            int nSize = 0;
        
            nSize += 4; // seqKey
			nSize += userKey.GetLength(); // userKey
			// The notiKey size is its encoded byte count plus the 4 extra bytes counted for every
			// string.
			nSize += StreamHelper.defaultEncoder_.GetByteCount(notiKey) + 4 ; // notiKey
	
            nSize += 1; // OPTMAX;
			return nSize;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream,seqKey);
            
            if ( false == userKey.Save( stream ) ) return false;		
            // Follows the nested key, so moving this line would break every reader that uses Load.
            StreamHelper.Save(stream,notiKey);
            
            byte nSize = 0;
            StreamHelper.Save(stream, (byte)nSize);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream,seqKey);
            
            if ( false == userKey.Save( stream ) ) return false;
            StreamHelper.Save(stream,notiKey);
            
            return true;
        }
        
        public bool Load(BinaryReader stream, bool bRequareByteOrder )
        {
            if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(false == userKey.Load( stream, bRequareByteOrder ) ) return false;		
			// Read after userKey, matching Save's order rather than the field declarations.
			if(!StreamHelper.Load(stream, out notiKey, bRequareByteOrder)) return false;
			
			byte nSize;
			if( !StreamHelper.Load( stream, out nSize, bRequareByteOrder ) ) return false;
			for(uint i=0; i<nSize; ++i)
			{
				UInt16 keyData;
				if(!StreamHelper.Load( stream, out keyData, bRequareByteOrder ) ) return false;
				
				UInt16 type = (UInt16)(keyData & 7);
				if(type==0)
				{
					StreamHelper.Skip( stream, 1 );
				}
				else if(type==1)
				{
					StreamHelper.Skip( stream, 2 );
				}
				else if(type==2)
				{
					StreamHelper.Skip( stream, 4 );
				}
				else if(type==3)
				{
					StreamHelper.Skip( stream, 8 );
				}
				else if(type==4)
				{
					int nTypeSize;
					if( !StreamHelper.Load( stream, out nTypeSize, bRequareByteOrder ) ) return false;
					StreamHelper.Skip( stream, nTypeSize );
				}
			}
			
            return true;
        }
        
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder )
        {
            // The same three fields are read as in Load, but without the optional section.
            if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(false == userKey.Load( stream, bRequareByteOrder ) ) return false;		
			if(!StreamHelper.Load(stream, out notiKey, bRequareByteOrder)) return false;
			
            return true;
        }
        
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if ( false == SaveJSON( Json_root ) ) return "{}";
            return Json_root.ToString();
        }
		
		/// <summary>
		/// The JSON keys follow wire order: seqKey, userKey, then notiKey.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{    Json_root.Add(new JsonNumericValue( "seqKey", (Int64) seqKey ));
			{ 
				JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
				if ( false == userKey.SaveJSON(Json_userKey) ) return false;
                Json_root.Add(Json_userKey);
            }
			Json_root.Add(new JsonStringValue( "notiKey", notiKey ));
		    return true;
		}
    }
    /// <summary>
    /// Response returning seqKey, errorcode, the echoed userKey and notiKey, and a
    /// MobileNotiConfigInfo result. On the wire: seqKey, errorcode, userKey, notiKey, result, count
    /// byte.
    /// </summary>
    public class GetMobileNotiConfigInfo_Res : IDarMsg
    {
        public static uint msgid_ = 3128996273;
        public static string msgname_ = "CALVOBEX::CasinoStar::GetMobileNotiConfigInfo_Res";

        public uint seqKey;
        public uint errorcode;
        public string notiKey;
        public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
        /// <summary>
        /// Only Clear resets this nested object; Init leaves it untouched.
        /// </summary>
        public MobileNotiConfigInfo result = new MobileNotiConfigInfo();
        
        public GetMobileNotiConfigInfo_Res() 
        {	
            Init(); 
        }
        
        public UInt32 GetMessageId() 
        {
            return msgid_;
        }
        
        public string GetMessageName() 
        {
            return msgname_;
        }

        public void Init()
        {
            seqKey = 0;
            errorcode = 0;
            notiKey = string.Empty;
        }

        public void Clear()
        {
            seqKey = 0;
            errorcode = 0;
            userKey.Clear();
            notiKey = string.Empty;
            result.Clear();
        }

        public IDarMsg NewInstance() { return new GetMobileNotiConfigInfo_Res(); }

        public int GetLength() 
        {
            int nSize = 0;
        
            nSize += 4; // seqKey
			nSize += 4; // errorcode
			nSize += userKey.GetLength(); // userKey
			// For example, with a userKey of 8 bytes, a notiKey of 6 encoded bytes and a result of
			// 16 bytes, the total is 4 + 4 + 8 + 10 + 16 + 1 = 43.
			nSize += StreamHelper.defaultEncoder_.GetByteCount(notiKey) + 4 ; // notiKey
			nSize += result.GetLength(); // result
	
            nSize += 1; // OPTMAX;
			return nSize;
        }

        public bool Save(BinaryWriter stream)
        {
            StreamHelper.Save(stream,seqKey);
            StreamHelper.Save(stream,errorcode);
            
            if ( false == userKey.Save( stream ) ) return false;		
            StreamHelper.Save(stream,notiKey);
            
            // Written last before the count byte. If it fails, everything before it is already in
            // the stream.
            if ( false == result.Save( stream ) ) return false;		
            
            byte nSize = 0;
            StreamHelper.Save(stream, (byte)nSize);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
            StreamHelper.Save(stream,seqKey);
            StreamHelper.Save(stream,errorcode);
            
            if ( false == userKey.Save( stream ) ) return false;
            StreamHelper.Save(stream,notiKey);
            
            if ( false == result.Save( stream ) ) return false;
            
            return true;
        }
        
        public bool Load(BinaryReader stream, bool bRequareByteOrder )
        {
            if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
			if(false == userKey.Load( stream, bRequareByteOrder ) ) return false;		
			if(!StreamHelper.Load(stream, out notiKey, bRequareByteOrder)) return false;
			
			// result is read only after notiKey, so the string must be fully read first for the
			// stream to stay aligned.
			if(false == result.Load( stream, bRequareByteOrder ) ) return false;		
			
			byte nSize;
			if( !StreamHelper.Load( stream, out nSize, bRequareByteOrder ) ) return false;
			for(uint i=0; i<nSize; ++i)
			{
				UInt16 keyData;
				if(!StreamHelper.Load( stream, out keyData, bRequareByteOrder ) ) return false;
				
				UInt16 type = (UInt16)(keyData & 7);
				if(type==0)
				{
					StreamHelper.Skip( stream, 1 );
				}
				else if(type==1)
				{
					StreamHelper.Skip( stream, 2 );
				}
				else if(type==2)
				{
					StreamHelper.Skip( stream, 4 );
				}
				else if(type==3)
				{
					StreamHelper.Skip( stream, 8 );
				}
				else if(type==4)
				{
					int nTypeSize;
					if( !StreamHelper.Load( stream, out nTypeSize, bRequareByteOrder ) ) return false;
					// The skipped payload lies after result, so skipping it cannot change any
					// field already loaded.
					StreamHelper.Skip( stream, nTypeSize );
				}
			}
			
            return true;
        }
        
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder )
        {
            if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)) return false;
			if(false == userKey.Load( stream, bRequareByteOrder ) ) return false;		
			if(!StreamHelper.Load(stream, out notiKey, bRequareByteOrder)) return false;
			
			// Ends after result, leaving any following bytes for the caller.
			if(false == result.Load( stream, bRequareByteOrder ) ) return false;		
			
            return true;
        }
        
        public override string ToString()
        {
            JsonObjectCollection Json_root = new JsonObjectCollection();
            if ( false == SaveJSON( Json_root ) ) return "{}";
            return Json_root.ToString();
        }
		
		/// <summary>
		/// The JSON mirrors wire order: two numbers, then userKey, notiKey and result, and it stops
		/// at the first nested SaveJSON that fails.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{    Json_root.Add(new JsonNumericValue( "seqKey", (Int64) seqKey ));
			Json_root.Add(new JsonNumericValue( "errorcode", (Int64) errorcode ));
			{ 
				JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
				if ( false == userKey.SaveJSON(Json_userKey) ) return false;
                Json_root.Add(Json_userKey);
            }
			Json_root.Add(new JsonStringValue( "notiKey", notiKey ));
			{ 
				JsonObjectCollection Json_result = new JsonObjectCollection("result");
				if ( false == result.SaveJSON(Json_result) ) return false;
                Json_root.Add(Json_result);
            }
		    return true;
		}
    }
}
