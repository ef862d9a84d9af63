/*
 * Carries a request made only of four strings and moves it between objects and binary streams
 * through StreamHelper, one field after another in declaration order. Save writes the strings and
 * then a zero optional-count byte. Load reads that count and skips any tagged optional values it
 * announces. The WithoutOptional variants read and write only the four strings and must be used as
 * a pair. ToString and SaveJSON give a JSON view of the same fields.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.FBCommon.Lobby
{
	public class GetPlayerInfo_Req : IDarMsg
    {
	    public uint GetMessageId()
	    {
	        return msgid_;
	    }

	    public string GetMessageName()
	    {
	        return msgname_;
	    }

	    public static uint msgid_ = 2571657776;
    	public static string msgname_ = "FBCommon::Lobby::GetPlayerInfo_Req";

		/// <summary>
		/// All four strings start as String.Empty, set by both Init and Clear, so a fresh or
		/// cleared object has no null field.
		/// </summary>
		public String						strPlayerId;
		public String						strGameId;
		public String						strReqGameId;
		public String						strReqPlayerId;

    	
	    #region function

		public GetPlayerInfo_Req( )
		{
	        Init();
		}

		public void Init( )
		{
			strPlayerId					= String.Empty;
			strGameId					= String.Empty;
			strReqGameId				= String.Empty;
			strReqPlayerId				= String.Empty;
		}

		public void Clear( )
		{
			strPlayerId					= String.Empty;
			strGameId					= String.Empty;
			strReqGameId				= String.Empty;
			strReqPlayerId				= String.Empty;
		}

	    public IDarMsg NewInstance( )
	    {
	        return new GetPlayerInfo_Req();
	    }


	   /// <summary>
	   /// Each of the four strings adds a 4-byte length plus its encoded bytes, and 1 more is added
	   /// for the optional count. Four empty strings give 16 + 1 = 17. If the encoder yields 5
	   /// bytes for each string, the total is 16 + 20 + 1 = 37.
	   /// </summary>
	   public int GetLength()
	    {
	        int len_Header		=  0;
	        len_Header			+= 4;
			len_Header			+= StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			len_Header			+= 4;
			len_Header			+= StreamHelper.defaultEncoder_.GetByteCount(strGameId);
			len_Header			+= 4;
			len_Header			+= StreamHelper.defaultEncoder_.GetByteCount(strReqGameId);
			len_Header			+= 4;
			len_Header			+= StreamHelper.defaultEncoder_.GetByteCount(strReqPlayerId);
	        len_Header			+= 1;
	        return len_Header;
	    }


		/// <summary>
		/// The write order, strPlayerId, strGameId, strReqGameId and then strReqPlayerId, is the
		/// order every reader expects, and swapping two strings would silently exchange their
		/// values.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save( stream, strPlayerId );

			StreamHelper.Save( stream, strGameId );

			StreamHelper.Save( stream, strReqGameId );

			StreamHelper.Save( stream, strReqPlayerId );

			byte optional_count 	=  0;
			StreamHelper.Save(stream, optional_count);


			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save( stream, strPlayerId );

			StreamHelper.Save( stream, strGameId );

			StreamHelper.Save( stream, strReqGameId );

			StreamHelper.Save( stream, strReqPlayerId );


	        return true;
		}

		/// <summary>
		/// Stops with false as soon as one string or the count fails to load. Strings read before
		/// that point stay assigned.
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

	        if (StreamHelper.Load(stream, out strReqGameId, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }

	        if (StreamHelper.Load(stream, out strReqPlayerId, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }

	        byte optional_field_count 					  = 0;
			if (StreamHelper.Load(stream, out optional_field_count, bRequareByteOrder) 		== false)
			{
				return false;
			}
			// Loops once per announced optional value. Because the count is a byte, there are at
			// most 255 iterations.
			for (uint i = 0; i < optional_field_count; i++)
			{
				ushort vaule 							  = 0;
				if (StreamHelper.Load(stream, out vaule, bRequareByteOrder) 	== false)
				{
					return false;
				}

				// The low three bits of the tag pick how much to skip. For a tag of 0x0013 the
				// mask gives 3, so 8 bytes are skipped.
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
	    /// Reads the four strings and nothing more, so it pairs with SaveWithoutOptional, not Save.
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

	        if (StreamHelper.Load(stream, out strReqGameId, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }

	        if (StreamHelper.Load(stream, out strReqPlayerId, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }


	        return true;
	    }

        /// <summary>
        /// Falls back to "{}" only if SaveJSON returns false, and the SaveJSON shown always returns
        /// true.
        /// </summary>
        public override string ToString()
        {
            JsonObjectCollection jsonRoot 				= new JsonObjectCollection();
            if (SaveJSON(jsonRoot) == false)
            {
                return "{}";
            }
            return jsonRoot.ToString();
        }

        /// <summary>
        /// Adds all four strings as JSON string values named after their fields, in the same order
        /// as the binary layout.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));					

			Json_root.Add(new JsonStringValue("strGameId", strGameId));					

			Json_root.Add(new JsonStringValue("strReqGameId", strReqGameId));					

			Json_root.Add(new JsonStringValue("strReqPlayerId", strReqPlayerId));					


            return true;
        }
    	#endregion
    }
}
