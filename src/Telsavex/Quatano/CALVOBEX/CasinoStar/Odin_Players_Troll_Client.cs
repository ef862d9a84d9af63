/*
 * Defines request and response messages that implement IDarMsg and share one binary layout scheme.
 * Each class writes its required fields in declaration order through StreamHelper and nested
 * UserKey or MobileNotiConfigInfo objects, then appends a one-byte count of optional elements,
 * which Save always writes as zero. Load reads the same order, then steps over any optional
 * elements in the stream, using the low three bits of each element key to decide how many bytes to
 * skip. GetLength predicts the size of Save's output, and SaveJSON backs ToString with a JSON view
 * of the same fields.
 */
using System.IO;
using Telsavex.Quatano.Odin.UserManager;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// Response layout on the wire: seqKey, errorcode, userKey, setInfo, then the optional-element
	/// count byte. Nested objects are serialized by their own Save and Load, so their size comes
	/// from their own GetLength.
	/// </summary>
	public class SetMobileNotiConfigInfo_Res : IDarMsg 
	{
		/* BINARY START */
		public static uint msgid_ = 1622348672;
		/// <summary>
		/// GetMessageName returns this value and GetMessageId returns msgid_ above. Both are public
		/// static fields, so assigning either one changes the result for every instance.
		/// </summary>
		public static string msgname_ = "CALVOBEX::CasinoStar::SetMobileNotiConfigInfo_Res";
		/// <summary>
		/// First field on the wire; GetLength counts it as 4 bytes.
		/// </summary>
		public uint seqKey;
		/// <summary>
		/// Second field on the wire, read before userKey; GetLength counts it as 4 bytes.
		/// </summary>
		public uint errorcode;
		/// <summary>
		/// Created together with the message, so it is never null after construction. Load and
		/// Clear work on this existing instance rather than replacing it.
		/// </summary>
		public UserKey userKey = new UserKey(); // User Key
		/// <summary>
		/// Last required field. Its byte size is whatever its own GetLength reports.
		/// </summary>
		public MobileNotiConfigInfo setInfo = new MobileNotiConfigInfo();

		public SetMobileNotiConfigInfo_Res()
		{ 
			// Field initializers run before this body, so the nested objects already exist and
			// Init only needs to reset the scalar fields.
			Init(); 
		}
		
		public uint GetMessageId() {return SetMobileNotiConfigInfo_Res.msgid_; }
		public string GetMessageName() {return SetMobileNotiConfigInfo_Res.msgname_; }

		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
		}
	
		/// <summary>
		/// Unlike Init, this also resets the nested objects, so a reused instance keeps nothing
		/// from an earlier Load.
		/// </summary>
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			setInfo.Clear();
		}
	
		/// <summary>
		/// Gives code that holds only an IDarMsg a fresh, empty object of the same message type,
		/// for example to Load into.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new SetMobileNotiConfigInfo_Res();
		}
	
		/// <summary>
		/// Sums the same pieces Save writes. With a userKey length of 8 and a setInfo length of 12,
		/// the result is 4 + 4 + 8 + 12 + 1 = 29. This is one byte more than SaveWithoutOptional
		/// produces.
		/// </summary>
		public int GetLength()
		{
			int nBufferSize = 0;
	
			nBufferSize += 4;
			nBufferSize += 4;
			nBufferSize += userKey.GetLength();
			nBufferSize += setInfo.GetLength();
	
			// This byte is the optional-element count that Save appends.
			nBufferSize++;
	
			return nBufferSize;
		}
	
		/// <summary>
		/// Writes the fields in wire order and returns false as soon as a nested Save fails. Bytes
		/// written before the failure stay in the stream.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (!userKey.Save(stream))
				return false;
			if (!setInfo.Save(stream))
				return false;
	
			// No optional elements are ever produced here, so a reader's skip loop runs zero times
			// for this output.
			byte optionalElementCountSave = 0;
			StreamHelper.Save(stream, optionalElementCountSave);
			return true;
		}
	
		/// <summary>
		/// Produces the same bytes as Save without the trailing count byte. It must be read with
		/// LoadWithoutOptional, because Load expects that extra byte.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (!userKey.Save(stream))
				return false;
			if (!setInfo.Save(stream))
				return false;
			return true;
		}
	
		
		/// <summary>
		/// Reads the fields in the order Save wrote them and stops at the first failed read.
		/// Because the fields are passed as out arguments, fields read before a failure keep their
		/// new values when false is returned.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
				return false;
			if (!userKey.Load(stream, bRequareByteOrder))
				return false;
			if (!setInfo.Load(stream, bRequareByteOrder))
				return false;
			// A byte, so a stream can announce at most 255 optional elements.
			byte optionalElementCount = 0;
			if (!StreamHelper.Load(stream, out optionalElementCount, bRequareByteOrder))
				return false;
	
			// Optional elements are only stepped over, never stored. This lets a stream that
			// carries extra elements still load, with their contents discarded.
			for (uint i= 0; i < optionalElementCount; i++)
	        {
	            ushort usKey = 0;
	            if(!StreamHelper.Load(stream, out usKey, bRequareByteOrder))
	                return false;
	            // The low three bits of the key give the size class: 0 skips 1 byte, 1 skips 2, 2
	            // skips 4, 3 skips 8, and 4 means length-prefixed. For key 19, 19 & 7 = 3, so 8
	            // bytes are skipped. The upper key bits play no part here.
	            ushort usLenType = (ushort)(usKey & 7);
	            if(usLenType == 0)
	            {
	                StreamHelper.Skip(stream, 1);
	                continue;
	            }
	            else if(usLenType == 1)
	            {
	                StreamHelper.Skip(stream, 2);
	                continue;
	            }
	            else if(usLenType == 2)
	            {
	                StreamHelper.Skip(stream, 4);
	                continue;
	            }
	            else if(usLenType == 3)
	            {
	                StreamHelper.Skip(stream, 8);
	                continue;
	            }
	            else if(usLenType == 4)
	            {
	                // The length-prefixed case first reads a 4-byte int and then skips that many
	                // bytes. A prefix of 10 consumes 14 bytes in total for this element.
	                int nLenBytes = 0;
	                if(!StreamHelper.Load(stream, out nLenBytes, bRequareByteOrder))
	                    return false;
	                StreamHelper.Skip(stream, nLenBytes);
	                continue;
	            }
	        }
	        return true;
		}
	
		/// <summary>
		/// Counterpart of SaveWithoutOptional: it reads the required fields and leaves the stream
		/// right after setInfo, without expecting a count byte.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
				return false;
			if (!userKey.Load(stream, bRequareByteOrder))
				return false;
			if (!setInfo.Load(stream, bRequareByteOrder))
				return false;
			return true;
		}
		/* BINARY END */
		
		public override string ToString()
        {
            // Builds a fresh root collection for each call. If any nested SaveJSON fails, the
            // partial content is discarded and "{}" is returned.
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
	        if (!this.SaveJSON(Json_root))
	            return "{}";
	        return Json_root.ToString();
        }
	    
	    /// <summary>
	    /// Adds the numeric fields, then one named sub-collection for each nested object. A
	    /// sub-collection is attached only after its own SaveJSON succeeds, but entries added
	    /// before a failure remain in Json_root.
	    /// </summary>
	    public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new System.Net.Json.JsonNumericValue("errorcode", errorcode));
	
			System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
			if(! userKey.SaveJSON(Json_userKey)) 
				return false;
			Json_root.Add(Json_userKey);
	
	        System.Net.Json.JsonObjectCollection Json_setInfo = new System.Net.Json.JsonObjectCollection("setInfo");
			if(! setInfo.SaveJSON(Json_setInfo)) 
				return false;
			Json_root.Add(Json_setInfo);
			
			return true;
		}
	};
	/// <summary>
	/// Request layout on the wire: seqKey, userKey, the string value, then the optional-element
	/// count byte. Load uses the same skip rules as the other messages.
	/// </summary>
	public class SetOptionOnlyReceiveFreeGiftByFriend_Req : IDarMsg 
	{
		/* BINARY START */
		public static uint msgid_ = 2853943972;
		public static string msgname_ = "CALVOBEX::CasinoStar::SetOptionOnlyReceiveFreeGiftByFriend_Req";
		public uint seqKey;
		public UserKey userKey = new UserKey(); // User Key
		/// <summary>
		/// Init and Clear set this to the empty string, so a fresh or cleared message holds text
		/// rather than null.
		/// </summary>
		public string value;

		public SetOptionOnlyReceiveFreeGiftByFriend_Req()
		{ 
			Init(); 
		}
		
		public uint GetMessageId() {return SetOptionOnlyReceiveFreeGiftByFriend_Req.msgid_; }
		public string GetMessageName() {return SetOptionOnlyReceiveFreeGiftByFriend_Req.msgname_; }

		public void Init()
		{
			seqKey = 0;
			// Init leaves userKey alone because the field initializer has only just created it.
			value = string.Empty;
		}
	
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			value = string.Empty;
		}
	
		public IDarMsg NewInstance()
		{
			return new SetOptionOnlyReceiveFreeGiftByFriend_Req();
		}
	
		public int GetLength()
		{
			int nBufferSize = 0;
	
			nBufferSize += 4;
			nBufferSize += userKey.GetLength();
			// GetLength allows 4 bytes beyond the text's byte count under
			// StreamHelper.defaultEncoder_. If value encodes to 5 bytes, this adds 9; an empty
			// value adds 4. Every string field in these messages is sized the same way.
			nBufferSize += 4 + StreamHelper.defaultEncoder_.GetByteCount(value);
	
			nBufferSize++;
	
			return nBufferSize;
		}
	
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream))
				return false;
			// Written after userKey, so its position in the stream depends on how many bytes
			// userKey.Save wrote.
			StreamHelper.Save(stream, value);
	
			byte optionalElementCountSave = 0;
			StreamHelper.Save(stream, optionalElementCountSave);
			return true;
		}
	
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream))
				return false;
			StreamHelper.Save(stream, value);
			return true;
		}
	
		
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (!userKey.Load(stream, bRequareByteOrder))
				return false;
			// Read back at the same position it was written. A failure here leaves seqKey and
			// userKey already filled.
			if (!StreamHelper.Load(stream, out value, bRequareByteOrder))
				return false;
			byte optionalElementCount = 0;
			// This count byte is read only by Load. A stream produced by SaveWithoutOptional ends
			// before it, so such a stream needs LoadWithoutOptional.
			if (!StreamHelper.Load(stream, out optionalElementCount, bRequareByteOrder))
				return false;
	
			for (uint i= 0; i < optionalElementCount; i++)
	        {
	            ushort usKey = 0;
	            if(!StreamHelper.Load(stream, out usKey, bRequareByteOrder))
	                return false;
	            // Same size classes as the other messages: key & 7 picks a skip of 1, 2, 4 or 8
	            // bytes, or a length-prefixed skip for 4.
	            ushort usLenType = (ushort)(usKey & 7);
	            if(usLenType == 0)
	            {
	                StreamHelper.Skip(stream, 1);
	                continue;
	            }
	            else if(usLenType == 1)
	            {
	                StreamHelper.Skip(stream, 2);
	                continue;
	            }
	            else if(usLenType == 2)
	            {
	                StreamHelper.Skip(stream, 4);
	                continue;
	            }
	            else if(usLenType == 3)
	            {
	                StreamHelper.Skip(stream, 8);
	                continue;
	            }
	            else if(usLenType == 4)
	            {
	                // Reads the length prefix for a size-class-4 element; the skip that follows
	                // uses it as the byte count.
	                int nLenBytes = 0;
	                if(!StreamHelper.Load(stream, out nLenBytes, bRequareByteOrder))
	                    return false;
	                StreamHelper.Skip(stream, nLenBytes);
	                continue;
	            }
	        }
	        return true;
		}
	
		/// <summary>
		/// Reads seqKey, userKey and value only, matching SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (!userKey.Load(stream, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out value, bRequareByteOrder))
				return false;
			return true;
		}
		/* BINARY END */
		
		public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
	        if (!this.SaveJSON(Json_root))
	            return "{}";
	        return Json_root.ToString();
        }
	    
	    /// <summary>
	    /// The string goes into the JSON as a string value after the userKey sub-collection, in the
	    /// same order as on the wire.
	    /// </summary>
	    public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
	
			System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
			if(! userKey.SaveJSON(Json_userKey)) 
				return false;
			Json_root.Add(Json_userKey);
	
	        Json_root.Add(new System.Net.Json.JsonStringValue("value", value));
			
			return true;
		}
	};
	/// <summary>
	/// Response layout on the wire: seqKey, errorcode, userKey, value, then the count byte. It
	/// carries the request's fields plus errorcode inserted after seqKey.
	/// </summary>
	public class SetOptionOnlyReceiveFreeGiftByFriend_Res : IDarMsg 
	{
		/* BINARY START */
		public static uint msgid_ = 4149494636;
		public static string msgname_ = "CALVOBEX::CasinoStar::SetOptionOnlyReceiveFreeGiftByFriend_Res";
		public uint seqKey;
		public uint errorcode;
		public UserKey userKey = new UserKey(); // User Key
		/// <summary>
		/// Like the request's value, it starts and is cleared to the empty string.
		/// </summary>
		public string value;

		public SetOptionOnlyReceiveFreeGiftByFriend_Res()
		{ 
			Init(); 
		}
		
		public uint GetMessageId() {return SetOptionOnlyReceiveFreeGiftByFriend_Res.msgid_; }
		public string GetMessageName() {return SetOptionOnlyReceiveFreeGiftByFriend_Res.msgname_; }

		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
			value = string.Empty;
		}
	
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			value = string.Empty;
		}
	
		public IDarMsg NewInstance()
		{
			return new SetOptionOnlyReceiveFreeGiftByFriend_Res();
		}
	
		public int GetLength()
		{
			int nBufferSize = 0;
	
			nBufferSize += 4;
			nBufferSize += 4;
			nBufferSize += userKey.GetLength();
			// The string is sized as 4 bytes plus its encoded byte count, the same as in the
			// request. Adding the two 4-byte integers, a value of 3 encoded bytes with a userKey
			// length of 8 gives 4 + 4 + 8 + 7 + 1 = 24.
			nBufferSize += 4 + StreamHelper.defaultEncoder_.GetByteCount(value);
	
			nBufferSize++;
	
			return nBufferSize;
		}
	
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (!userKey.Save(stream))
				return false;
			// The string is written last among the required fields, so it is also read last, just
			// before the count byte.
			StreamHelper.Save(stream, value);
	
			byte optionalElementCountSave = 0;
			StreamHelper.Save(stream, optionalElementCountSave);
			return true;
		}
	
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (!userKey.Save(stream))
				return false;
			StreamHelper.Save(stream, value);
			return true;
		}
	
		
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			// errorcode must be read before userKey, matching where Save writes it. Swapping the
			// two reads would misalign every later field.
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
				return false;
			if (!userKey.Load(stream, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out value, bRequareByteOrder))
				return false;
			byte optionalElementCount = 0;
			if (!StreamHelper.Load(stream, out optionalElementCount, bRequareByteOrder))
				return false;
	
			for (uint i= 0; i < optionalElementCount; i++)
	        {
	            ushort usKey = 0;
	            if(!StreamHelper.Load(stream, out usKey, bRequareByteOrder))
	                return false;
	            // The size class comes from the low three bits; a key of 12 gives 12 & 7 = 4, so a
	            // 4-byte length is read next.
	            ushort usLenType = (ushort)(usKey & 7);
	            if(usLenType == 0)
	            {
	                StreamHelper.Skip(stream, 1);
	                continue;
	            }
	            else if(usLenType == 1)
	            {
	                StreamHelper.Skip(stream, 2);
	                continue;
	            }
	            else if(usLenType == 2)
	            {
	                StreamHelper.Skip(stream, 4);
	                continue;
	            }
	            else if(usLenType == 3)
	            {
	                StreamHelper.Skip(stream, 8);
	                continue;
	            }
	            else if(usLenType == 4)
	            {
	                int nLenBytes = 0;
	                if(!StreamHelper.Load(stream, out nLenBytes, bRequareByteOrder))
	                    return false;
	                StreamHelper.Skip(stream, nLenBytes);
	                continue;
	            }
	        }
	        return true;
		}
	
		/// <summary>
		/// Reads the required fields only, for streams made by SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
				return false;
			if (!userKey.Load(stream, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out value, bRequareByteOrder))
				return false;
			return true;
		}
		/* BINARY END */
		
		public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
	        if (!this.SaveJSON(Json_root))
	            return "{}";
	        return Json_root.ToString();
        }
	    
	    public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			// errorcode appears in the JSON right after seqKey, mirroring the wire order.
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new System.Net.Json.JsonNumericValue("errorcode", errorcode));
	
			System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
			if(! userKey.SaveJSON(Json_userKey)) 
				return false;
			Json_root.Add(Json_userKey);
	
	        Json_root.Add(new System.Net.Json.JsonStringValue("value", value));
			
			return true;
		}
	};
	/// <summary>
	/// Request layout on the wire: seqKey, userKey, the isRegister flag, then the count byte.
	/// </summary>
	public class SetPlayTogether_Req : IDarMsg 
	{
		/* BINARY START */
		public static uint msgid_ = 3297591320;
		public static string msgname_ = "CALVOBEX::CasinoStar::SetPlayTogether_Req";
		public uint seqKey;
		public UserKey userKey = new UserKey(); // User Key
		/// <summary>
		/// Defaults to false in both Init and Clear.
		/// </summary>
		public bool isRegister;

		public SetPlayTogether_Req()
		{ 
			Init(); 
		}
		
		public uint GetMessageId() {return SetPlayTogether_Req.msgid_; }
		public string GetMessageName() {return SetPlayTogether_Req.msgname_; }

		public void Init()
		{
			seqKey = 0;
			isRegister = false;
		}
	
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			isRegister = false;
		}
	
		public IDarMsg NewInstance()
		{
			return new SetPlayTogether_Req();
		}
	
		public int GetLength()
		{
			int nBufferSize = 0;
	
			nBufferSize += 4;
			nBufferSize += userKey.GetLength();
			// The flag is counted as one byte. The increment after it is the separate
			// optional-count byte, so both increments are needed for the total to match Save.
			nBufferSize++;
	
			nBufferSize++;
	
			return nBufferSize;
		}
	
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream))
				return false;
			// The flag is written after userKey; its encoding is left to StreamHelper.
			StreamHelper.Save(stream, isRegister);
	
			byte optionalElementCountSave = 0;
			StreamHelper.Save(stream, optionalElementCountSave);
			return true;
		}
	
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream))
				return false;
			StreamHelper.Save(stream, isRegister);
			return true;
		}
	
		
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (!userKey.Load(stream, bRequareByteOrder))
				return false;
			// Read at the same point Save wrote it, before the optional count.
			if (!StreamHelper.Load(stream, out isRegister, bRequareByteOrder))
				return false;
			byte optionalElementCount = 0;
			if (!StreamHelper.Load(stream, out optionalElementCount, bRequareByteOrder))
				return false;
	
			// Extra elements are consumed without being kept, so isRegister and the earlier fields
			// are all this message retains from the stream.
			for (uint i= 0; i < optionalElementCount; i++)
	        {
	            ushort usKey = 0;
	            if(!StreamHelper.Load(stream, out usKey, bRequareByteOrder))
	                return false;
	            ushort usLenType = (ushort)(usKey & 7);
	            if(usLenType == 0)
	            {
	                StreamHelper.Skip(stream, 1);
	                continue;
	            }
	            else if(usLenType == 1)
	            {
	                StreamHelper.Skip(stream, 2);
	                continue;
	            }
	            else if(usLenType == 2)
	            {
	                StreamHelper.Skip(stream, 4);
	                continue;
	            }
	            else if(usLenType == 3)
	            {
	                StreamHelper.Skip(stream, 8);
	                continue;
	            }
	            else if(usLenType == 4)
	            {
	                int nLenBytes = 0;
	                if(!StreamHelper.Load(stream, out nLenBytes, bRequareByteOrder))
	                    return false;
	                StreamHelper.Skip(stream, nLenBytes);
	                continue;
	            }
	        }
	        return true;
		}
	
		/// <summary>
		/// Reads the required fields only and expects no count byte afterwards.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (!userKey.Load(stream, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out isRegister, bRequareByteOrder))
				return false;
			return true;
		}
		/* BINARY END */
		
		public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
	        if (!this.SaveJSON(Json_root))
	            return "{}";
	        return Json_root.ToString();
        }
	    
	    public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
	
			System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
			if(! userKey.SaveJSON(Json_userKey)) 
				return false;
			Json_root.Add(Json_userKey);
	
	        // Emitted as a JSON boolean rather than a number.
	        Json_root.Add(new System.Net.Json.JsonBooleanValue("isRegister", isRegister));
			
			return true;
		}
	};
	/// <summary>
	/// Response layout on the wire: seqKey, errorcode, userKey, isRegister, then the count byte.
	/// </summary>
	public class SetPlayTogether_Res : IDarMsg 
	{
		/* BINARY START */
		public static uint msgid_ = 4192645504;
		public static string msgname_ = "CALVOBEX::CasinoStar::SetPlayTogether_Res";
		public uint seqKey;
		public uint errorcode;
		public UserKey userKey = new UserKey(); // User Key
		public bool isRegister;

		public SetPlayTogether_Res()
		{ 
			Init(); 
		}
		
		public uint GetMessageId() {return SetPlayTogether_Res.msgid_; }
		public string GetMessageName() {return SetPlayTogether_Res.msgname_; }

		public void Init()
		{
			seqKey = 0;
			errorcode = 0;
			isRegister = false;
		}
	
		public void Clear()
		{
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			isRegister = false;
		}
	
		public IDarMsg NewInstance()
		{
			return new SetPlayTogether_Res();
		}
	
		public int GetLength()
		{
			int nBufferSize = 0;
	
			nBufferSize += 4;
			nBufferSize += 4;
			nBufferSize += userKey.GetLength();
			// One byte for the flag; the next increment is the optional-count byte. With a userKey
			// length of 8, the total is 4 + 4 + 8 + 1 + 1 = 18.
			nBufferSize++;
	
			nBufferSize++;
	
			return nBufferSize;
		}
	
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (!userKey.Save(stream))
				return false;
			// Written last among the required fields.
			StreamHelper.Save(stream, isRegister);
	
			byte optionalElementCountSave = 0;
			StreamHelper.Save(stream, optionalElementCountSave);
			return true;
		}
	
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorcode);
			if (!userKey.Save(stream))
				return false;
			StreamHelper.Save(stream, isRegister);
			return true;
		}
	
		
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
				return false;
			if (!userKey.Load(stream, bRequareByteOrder))
				return false;
			// A failure here returns false with seqKey, errorcode and userKey already overwritten.
			if (!StreamHelper.Load(stream, out isRegister, bRequareByteOrder))
				return false;
			byte optionalElementCount = 0;
			if (!StreamHelper.Load(stream, out optionalElementCount, bRequareByteOrder))
				return false;
	
			for (uint i= 0; i < optionalElementCount; i++)
	        {
	            ushort usKey = 0;
	            if(!StreamHelper.Load(stream, out usKey, bRequareByteOrder))
	                return false;
	            // Low three bits of the key choose how far to skip, as in every Load here.
	            ushort usLenType = (ushort)(usKey & 7);
	            if(usLenType == 0)
	            {
	                StreamHelper.Skip(stream, 1);
	                continue;
	            }
	            else if(usLenType == 1)
	            {
	                StreamHelper.Skip(stream, 2);
	                continue;
	            }
	            else if(usLenType == 2)
	            {
	                StreamHelper.Skip(stream, 4);
	                continue;
	            }
	            else if(usLenType == 3)
	            {
	                StreamHelper.Skip(stream, 8);
	                continue;
	            }
	            else if(usLenType == 4)
	            {
	                int nLenBytes = 0;
	                if(!StreamHelper.Load(stream, out nLenBytes, bRequareByteOrder))
	                    return false;
	                StreamHelper.Skip(stream, nLenBytes);
	                continue;
	            }
	        }
	        return true;
		}
	
		/// <summary>
		/// Reads the required fields only, matching SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
				return false;
			if (!userKey.Load(stream, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out isRegister, bRequareByteOrder))
				return false;
			return true;
		}
		/* BINARY END */
		
		public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
	        if (!this.SaveJSON(Json_root))
	            return "{}";
	        return Json_root.ToString();
        }
	    
	    public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new System.Net.Json.JsonNumericValue("errorcode", errorcode));
	
			System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
			if(! userKey.SaveJSON(Json_userKey)) 
				return false;
			Json_root.Add(Json_userKey);
	
	        // Added after the userKey sub-collection, in the same order as on the wire.
	        Json_root.Add(new System.Net.Json.JsonBooleanValue("isRegister", isRegister));
			
			return true;
		}
	};
	/// <summary>
	/// Request layout on the wire: seqKey, userKey, targetUserKey, taggedType, then the count byte.
	/// </summary>
	public class SetTagged_Req : IDarMsg 
	{
		/* BINARY START */
		public static uint msgid_ = 2926795099;
		public static string msgname_ = "CALVOBEX::CasinoStar::SetTagged_Req";
		public uint seqKey;
		public UserKey userKey = new UserKey(); // User Key
		/// <summary>
		/// Has the same type as userKey and comes right after it on the wire. Only the order tells
		/// the two apart when loading, so Save and Load must keep them in the same sequence.
		/// </summary>
		public UserKey targetUserKey = new UserKey(); // User Key
		/// <summary>
		/// A signed 4-byte integer in GetLength; Init and Clear set it to 0.
		/// </summary>
		public int taggedType;

		public SetTagged_Req()
		{ 
			Init(); 
		}
		
		public uint GetMessageId() {return SetTagged_Req.msgid_; }
		public string GetMessageName() {return SetTagged_Req.msgname_; }

		public void Init()
		{
			seqKey = 0;
			taggedType = 0;
		}
	
		public void Clear()
		{
			seqKey = 0;
			userKey.Clear();
			// Clear resets both user keys, while Init resets neither because both were just
			// constructed.
			targetUserKey.Clear();
			taggedType = 0;
		}
	
		public IDarMsg NewInstance()
		{
			return new SetTagged_Req();
		}
	
		public int GetLength()
		{
			int nBufferSize = 0;
	
			nBufferSize += 4;
			nBufferSize += userKey.GetLength();
			// Both keys are sized by their own GetLength. With two 8-byte keys, the total is 4 + 8
			// + 8 + 4 + 1 = 25.
			nBufferSize += targetUserKey.GetLength();
			nBufferSize += 4;
	
			nBufferSize++;
	
			return nBufferSize;
		}
	
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream))
				return false;
			if (!targetUserKey.Save(stream))
				return false;
			// Written after both keys, so on the wire it follows targetUserKey's bytes.
			StreamHelper.Save(stream, taggedType);
	
			byte optionalElementCountSave = 0;
			StreamHelper.Save(stream, optionalElementCountSave);
			return true;
		}
	
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			if (!userKey.Save(stream))
				return false;
			if (!targetUserKey.Save(stream))
				return false;
			StreamHelper.Save(stream, taggedType);
			return true;
		}
	
		
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (!userKey.Load(stream, bRequareByteOrder))
				return false;
			// The second key is read immediately after the first, into targetUserKey.
			if (!targetUserKey.Load(stream, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out taggedType, bRequareByteOrder))
				return false;
			byte optionalElementCount = 0;
			if (!StreamHelper.Load(stream, out optionalElementCount, bRequareByteOrder))
				return false;
	
			for (uint i= 0; i < optionalElementCount; i++)
	        {
	            ushort usKey = 0;
	            if(!StreamHelper.Load(stream, out usKey, bRequareByteOrder))
	                return false;
	            // Size class from key & 7; a key of 8 gives 0, so just 1 byte is skipped.
	            ushort usLenType = (ushort)(usKey & 7);
	            if(usLenType == 0)
	            {
	                StreamHelper.Skip(stream, 1);
	                continue;
	            }
	            else if(usLenType == 1)
	            {
	                StreamHelper.Skip(stream, 2);
	                continue;
	            }
	            else if(usLenType == 2)
	            {
	                StreamHelper.Skip(stream, 4);
	                continue;
	            }
	            else if(usLenType == 3)
	            {
	                StreamHelper.Skip(stream, 8);
	                continue;
	            }
	            else if(usLenType == 4)
	            {
	                int nLenBytes = 0;
	                if(!StreamHelper.Load(stream, out nLenBytes, bRequareByteOrder))
	                    return false;
	                StreamHelper.Skip(stream, nLenBytes);
	                continue;
	            }
	        }
	        return true;
		}
	
		/// <summary>
		/// Reads the required fields only, in the same order as SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return false;
			if (!userKey.Load(stream, bRequareByteOrder))
				return false;
			if (!targetUserKey.Load(stream, bRequareByteOrder))
				return false;
			if (!StreamHelper.Load(stream, out taggedType, bRequareByteOrder))
				return false;
			return true;
		}
		/* BINARY END */
		
		public override string ToString()
        {
            System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
	        if (!this.SaveJSON(Json_root))
	            return "{}";
	        return Json_root.ToString();
        }
	    
	    public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
	
			System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
			if(! userKey.SaveJSON(Json_userKey)) 
				return false;
			Json_root.Add(Json_userKey);
	
	        // targetUserKey gets its own named sub-collection, built and attached the same way as
	        // userKey.
	        System.Net.Json.JsonObjectCollection Json_targetUserKey = new System.Net.Json.JsonObjectCollection("targetUserKey");
			if(! targetUserKey.SaveJSON(Json_targetUserKey)) 
				return false;
			Json_root.Add(Json_targetUserKey);
	
	        // Written as a JSON number after both key sub-collections.
	        Json_root.Add(new System.Net.Json.JsonNumericValue("taggedType", taggedType));
			
			return true;
		}
	};
}
