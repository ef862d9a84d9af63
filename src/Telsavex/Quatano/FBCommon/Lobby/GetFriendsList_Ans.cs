/*
 * A network message that answers a friends-list request with a result code, a player id and a list
 * of friend records, and serializes them to binary and JSON. The binary layout is an int result,
 * then the player string, then an int count followed by each _FriendInfo, then a one-byte count of
 * optional fields. Save writes that trailing count as zero. Load reads it and skips any optional
 * fields, while the WithoutOptional pair neither writes nor reads it. Load appends to
 * lstFriendsList, so call Clear before reusing an instance.
 */
using System.IO;
using System.Net.Json;

using System.Collections.Generic;

	
namespace Telsavex.Quatano.FBCommon.Lobby
{
	public class GetFriendsList_Ans : IDarMsg
	{
		public static uint msgid_ = 740543808;
		public static string msgname_ = "FBCommon::Lobby::GetFriendsList_Ans";
		public int		    eResult;
		public string		strPlayerId;
		public List<_FriendInfo>		lstFriendsList = new List<_FriendInfo>();
		
		public 
		GetFriendsList_Ans()
		{
			// Init leaves lstFriendsList alone; the field initializer has already created it
			// empty.
			Init();
		}
		
		public uint
		GetMessageId()
		{
			return msgid_;
		}
		
		public string
		GetMessageName()
		{
			return msgname_;
		}
    		
		public void
		Init()
    	    {
    			eResult = 0;
    			strPlayerId = string.Empty;
    	    }
    	    
    	    /// <summary>
    	    /// Unlike Init, this also empties lstFriendsList, which Load needs before an instance
    	    /// is refilled.
    	    /// </summary>
    	    public void
    	    Clear()
    	    {
    			eResult = 0;
    			strPlayerId = string.Empty;
    			lstFriendsList.Clear();
    	    }
    	    
    	    public IDarMsg
    	    NewInstance()
    	    {
    			return new GetFriendsList_Ans();
    	    }
    	    public int
    	    GetLength()
    	    {
    	        // Mirrors Save byte for byte: with an empty player id and no friends, the size is
    	        // 4 + 4 + 0 + 4 + 1 = 13 bytes.
    	        int Length = 0;

			Length += sizeof(int); // eResult
    			// Four bytes counted ahead of the encoded string bytes, matching what StreamHelper
    			// writes for strPlayerId.
    			Length += sizeof(int);
    			Length += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
        		Length += sizeof(int);
    	    	for(int i=0;i<lstFriendsList.Count;++i)
    	    	{
    	    	    Length += lstFriendsList[i].GetLength();
    	    	}
    			// The trailing byte is the optional-field count written by Save, so this is one
    			// byte more than SaveWithoutOptional produces.
    			Length += 1;
    	        return Length;
    	    }
    	    public bool
		Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);	// eResult
			StreamHelper.Save(stream, strPlayerId);
		
    		int		lstFriendsList_count = (int)lstFriendsList.Count;
    		StreamHelper.Save(stream, lstFriendsList_count);	// lstFriendsList의  Size
        	for(int i=0;i<lstFriendsList_count;++i)
        	{
    	    	    // If an element fails, false is returned with the earlier bytes already
    	    	    // written to the stream.
    	    	    if(!lstFriendsList[i].Save(stream) ) 
    	    		{
    	    			return false;
    	    		}
    		    }
				
			// A zero count tells Load there are no optional fields to skip.
			byte j = 0;
			StreamHelper.Save(stream, j);
	            
		    return true;
		}
    	    
    	    public bool
		SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);	// eResult
			StreamHelper.Save(stream, strPlayerId);
			int lstFriendsList_count = (int)lstFriendsList.Count;	//	lstFriendsList
			StreamHelper.Save(stream, lstFriendsList_count);	// lstFriendsList의  Size
			for(int i=0;i<lstFriendsList_count;++i)
			{
				if(!lstFriendsList[i].Save(stream) ) 
				{
					return false;
				}
			}
	        	
			return true;
		}
    	    public bool
		Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out eResult, bRequareByteOrder))	// eResult
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))	return false;
    		int	lstFriendsList_count = 0;
    		if(!StreamHelper.Load(stream, out lstFriendsList_count, bRequareByteOrder))	return false;
        	// Entries are added to whatever the list already holds, and a count of zero or less
        	// reads no entries.
        	for(int i=0; i<lstFriendsList_count; ++i) 
        	{
    		    _FriendInfo __lstFriendsList = new _FriendInfo();
    		    if(!__lstFriendsList.Load(stream, bRequareByteOrder))	return false;
    		    
    		    lstFriendsList.Add(__lstFriendsList);
        	}
    
			byte optionalDataLen = 0;
			if(!StreamHelper.Load(stream, out optionalDataLen, bRequareByteOrder) ) 
			{
				return false;
			}
			
			
			// Each optional field starts with a ushort tag whose low three bits give its kind, and
			// its value is skipped, not kept; for example, tag 0x12 & 7 is 2, so four bytes are
			// skipped. Kinds 5 to 7 skip nothing past the tag.
			for (uint i=0;i<optionalDataLen; ++i) 
			{
	        	ushort optionalFieldTag = 0;
				if(!StreamHelper.Load(stream, out optionalFieldTag, bRequareByteOrder) )	return false;
				ushort optionalFieldType = (ushort)(optionalFieldTag & (0x7));
				if( optionalFieldType == 0 ) // Byte
				{
					StreamHelper.Skip(stream, 1);
				}
				else if( optionalFieldType == 1 ) // Short
				{
					StreamHelper.Skip(stream, 2);
				}
				else if( optionalFieldType == 2 ) // Int
				{
					StreamHelper.Skip(stream, 4);
				}
				else if( optionalFieldType == 3 ) // Long
				{
					StreamHelper.Skip(stream, 8);
				}
				else if( optionalFieldType == 4 ) // Variable
				{
					// A variable field carries its own int length, and that many bytes are
					// skipped.
					int variableLen = 0;
					if(!StreamHelper.Load(stream, out variableLen, bRequareByteOrder) ) 		return false;
					StreamHelper.Skip(stream, variableLen);
				}
			}
			
		        
			return true;
		}
    	    /// <summary>
    	    /// Pairs with SaveWithoutOptional; reading a Save stream this way leaves its trailing
    	    /// count byte unread.
    	    /// </summary>
    	    public bool
		LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out eResult, bRequareByteOrder))	// eResult
			{
				return false;
			}
			if(!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder))	return false;
			int	lstFriendsList_count = 0;
			if(!StreamHelper.Load(stream, out lstFriendsList_count, bRequareByteOrder))	return false;
			for(int i=0; i<lstFriendsList_count; ++i) 
			{
				_FriendInfo __lstFriendsList = new _FriendInfo();
				if(!__lstFriendsList.Load(stream, bRequareByteOrder))	return false;
				
				lstFriendsList.Add(__lstFriendsList);
			}
	
		        
			return true;
		}    	    
			public override string 
			ToString()
			{			
				JsonObjectCollection Json_root = new JsonObjectCollection();
				// Any friend that fails to serialize turns the whole result into an empty object.
				if(!SaveJSON( Json_root ) ) return "{}";
				return Json_root.ToString();
			}
			
			public bool
			
			SaveJSON(JsonObjectCollection Json_root)
			{
			    Json_root.Add(new JsonNumericValue("eResult", eResult));
			    Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));

				
				JsonArrayCollection	jsonArrayObj_lstFriendsList = new JsonArrayCollection("lstFriendsList");
			    
				for(int i=0; i<lstFriendsList.Count; ++i) 
				{
					JsonObjectCollection Json_lstFriendsList = new JsonObjectCollection();
					if(!lstFriendsList[i].SaveJSON( Json_lstFriendsList ) )	
					{
						return false;
					}
					jsonArrayObj_lstFriendsList.Add(Json_lstFriendsList);
				}	    
				
			
				// The array is attached only after every friend has serialized, although eResult
				// and strPlayerId are already in Json_root if this method returns false.
				Json_root.Add(jsonArrayObj_lstFriendsList);

			    
				return true;
			}
			
			    	
	}
}
