/*
 * Carries a request with two id strings and a UInt32 nReqSize, and converts it to and from binary
 * streams through StreamHelper. Fields are written and read in declaration order. Save and Load
 * add a one-byte optional section, and the WithoutOptional methods leave it out. ToString builds
 * JSON text through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.FBCommon.Lobby
{
	public class GetFriendsList_Req : IDarMsg
    {
	    public uint GetMessageId()
	    {
	        return msgid_;
	    }

	    public string GetMessageName()
	    {
	        return msgname_;
	    }

	    public static uint msgid_ = 2804640743;
    	public static string msgname_ = "FBCommon::Lobby::GetFriendsList_Req";

		/// <summary>
		/// Init and Clear both reset these to String.Empty and zero.
		/// </summary>
		public String						strPlayerId;
		public String						strGameId;
		public UInt32						nReqSize;

    	
	    #region function

		public GetFriendsList_Req( )
		{
	        Init();
		}

		public void Init( )
		{
			strPlayerId					= String.Empty;
			strGameId					= String.Empty;
			nReqSize					= 0;
		}

		public void Clear( )
		{
			strPlayerId					= String.Empty;
			strGameId					= String.Empty;
			nReqSize					= 0;
		}

	    public IDarMsg NewInstance( )
	    {
	        return new GetFriendsList_Req();
	    }


	   /// <summary>
	   /// Two length-prefixed strings plus 4 bytes for nReqSize plus 1 for the optional count. With
	   /// both strings empty, encoding to zero bytes, the total is 4 + 4 + 4 + 1 = 13.
	   /// </summary>
	   public int GetLength()
	    {
	        int len_Header		=  0;
	        len_Header			+= 4;
			len_Header			+= StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			len_Header			+= 4;
			len_Header			+= StreamHelper.defaultEncoder_.GetByteCount(strGameId);
			len_Header			+= 4;
	        len_Header			+= 1;
	        return len_Header;
	    }


		/// <summary>
		/// Writes the fields followed by a zero optional count. Always returns true.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save( stream, strPlayerId );

			StreamHelper.Save( stream, strGameId );

			StreamHelper.Save( stream, nReqSize );

			byte optional_count 	=  0;
			StreamHelper.Save(stream, optional_count);


			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save( stream, strPlayerId );

			StreamHelper.Save( stream, strGameId );

			StreamHelper.Save( stream, nReqSize );


	        return true;
		}

		/// <summary>
		/// Reads the three fields, then the optional count, and skips each tagged optional value.
		/// Returns false at the first failed read.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
	    {
	        if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }

	        if (StreamHelper.Load(stream, out strGameId, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }

	        if (StreamHelper.Load(stream, out nReqSize, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }

	        byte optional_field_count 					  = 0;
			if (StreamHelper.Load(stream, out optional_field_count, bRequareByteOrder) 		== false)
			{
				return false;
			}
			// Each optional value is a UInt16 tag followed by data. The tag's low three bits
			// choose 1, 2, 4 or 8 bytes for values 0 to 3, or an Int32-length-prefixed block for
			// 4.
			for (uint i = 0; i < optional_field_count; i++)
			{
				ushort vaule 							  = 0;
				if (StreamHelper.Load(stream, out vaule, bRequareByteOrder) 	== false)
				{
					return false;
				}

				ushort cur = (ushort)(vaule & 0x0007);
				if (cur == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (cur == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (cur == 2)
				{	
					StreamHelper.Skip(stream, 4);	
				}
				else if (cur == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (cur == 4)
				{
					// For a length of 10, the next 10 bytes are skipped after the 4-byte length
					// itself.
					int lenOptionValue 					 = 0;
					if (StreamHelper.Load(stream, out lenOptionValue, bRequareByteOrder) 	== false)
					{
						return false;
					}
					StreamHelper.Skip(stream, lenOptionValue);
				}
			}

	        return true;
	    }


	    /// <summary>
	    /// Reads no trailing count byte, so the stream it reads must come from SaveWithoutOptional.
	    /// </summary>
	    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	    {
	        if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }

	        if (StreamHelper.Load(stream, out strGameId, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }

	        if (StreamHelper.Load(stream, out nReqSize, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }


	        return true;
	    }

        public override string ToString()
        {
            JsonObjectCollection jsonRoot 				= new JsonObjectCollection();
            if (SaveJSON(jsonRoot) == false)
            {
                return "{}";
            }
            return jsonRoot.ToString();
        }

        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));					

			Json_root.Add(new JsonStringValue("strGameId", strGameId));					

			// The cast widens the UInt32 to long without loss, so values up to 4294967295 keep
			// their exact value.
			Json_root.Add(new JsonNumericValue("nReqSize", (long)nReqSize));					


            return true;
        }
    	#endregion
    }
}
