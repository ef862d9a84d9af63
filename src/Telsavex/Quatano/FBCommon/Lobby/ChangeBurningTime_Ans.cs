/*
 * Holds one answer record (a result code, a player id string and five UInt16 fields) and moves it
 * between objects and binary streams through StreamHelper. Save and Load handle the fields in
 * declaration order and then an optional-field section. SaveWithoutOptional and
 * LoadWithoutOptional handle only the fields, so each writer must be paired with its matching
 * reader. GetLength predicts the byte size of the Save form. ToString renders the fields as JSON
 * through SaveJSON.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.FBCommon.Lobby
{
	public class ChangeBurningTime_Ans : IDarMsg
    {
	    public uint GetMessageId()
	    {
	        return msgid_;
	    }

	    public string GetMessageName()
	    {
	        return msgname_;
	    }

	    /// <summary>
	    /// These are static, so GetMessageId and GetMessageName report the same id and name for
	    /// every instance of the class.
	    /// </summary>
	    public static uint msgid_ = 3112132340;
    	public static string msgname_ = "FBCommon::Lobby::ChangeBurningTime_Ans";

		public Int32						eResult;
		public String						strPlayerId;
		public UInt16						wApplyYear;
		public UInt16						wApplyMonth;
		public UInt16						wApplyDay;
		public UInt16						wApplyHour;
		public UInt16						wApplyMinute;

    	
	    #region function

		public ChangeBurningTime_Ans( )
		{
	        Init();
		}

		/// <summary>
		/// Init and Clear set the same defaults: zero for the numbers and String.Empty rather than
		/// null for the string, so GetLength and SaveJSON get a non-null value on a fresh object.
		/// </summary>
		public void Init( )
		{
			eResult						= 0;
			strPlayerId					= String.Empty;
			wApplyYear					= 0;
			wApplyMonth					= 0;
			wApplyDay					= 0;
			wApplyHour					= 0;
			wApplyMinute				= 0;
		}

		public void Clear( )
		{
			eResult						= 0;
			strPlayerId					= String.Empty;
			wApplyYear					= 0;
			wApplyMonth					= 0;
			wApplyDay					= 0;
			wApplyHour					= 0;
			wApplyMinute				= 0;
		}

	    /// <summary>
	    /// Returns a fresh object with Init defaults, not a copy of this instance's field values.
	    /// </summary>
	    public IDarMsg NewInstance( )
	    {
	        return new ChangeBurningTime_Ans();
	    }


	   /// <summary>
	   /// Sums the Save layout: 4 for eResult, 4 plus the encoder's byte count for strPlayerId, 2
	   /// for each of the five UInt16 fields, and 1 for the optional-count byte. If the encoder
	   /// gives 3 bytes for strPlayerId, the result is 4 + 4 + 3 + 10 + 1 = 22.
	   /// </summary>
	   public int GetLength()
	    {
	        int len_Header		=  0;
	        len_Header			+= 4;
			len_Header			+= 4;
			len_Header			+= StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			len_Header			+= 2;
			len_Header			+= 2;
			len_Header			+= 2;
			len_Header			+= 2;
			len_Header			+= 2;
	        // This byte matches the count that Save writes, so output from SaveWithoutOptional is
	        // one byte shorter than this total.
	        len_Header			+= 1;
	        return len_Header;
	    }


		/// <summary>
		/// Writes in the order Load reads, so changing the order or a field's type breaks every
		/// reader of this message. The result is always true.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save( stream, eResult );

			StreamHelper.Save( stream, strPlayerId );

			StreamHelper.Save( stream, wApplyYear );

			StreamHelper.Save( stream, wApplyMonth );

			StreamHelper.Save( stream, wApplyDay );

			StreamHelper.Save( stream, wApplyHour );

			StreamHelper.Save( stream, wApplyMinute );

			// No optional fields are emitted, so the trailer is a single zero count byte.
			byte optional_count 	=  0;
			StreamHelper.Save(stream, optional_count);


			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save( stream, eResult );

			StreamHelper.Save( stream, strPlayerId );

			StreamHelper.Save( stream, wApplyYear );

			StreamHelper.Save( stream, wApplyMonth );

			StreamHelper.Save( stream, wApplyDay );

			StreamHelper.Save( stream, wApplyHour );

			StreamHelper.Save( stream, wApplyMinute );


	        return true;
		}

		/// <summary>
		/// Reads the fields in Save order and returns false at the first failed read, leaving the
		/// earlier fields already overwritten. bRequareByteOrder is passed unchanged to every
		/// StreamHelper.Load call.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
	    {
	        if (StreamHelper.Load(stream, out eResult, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }

	        if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }

	        if (StreamHelper.Load(stream, out wApplyYear, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }

	        if (StreamHelper.Load(stream, out wApplyMonth, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }

	        if (StreamHelper.Load(stream, out wApplyDay, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }

	        if (StreamHelper.Load(stream, out wApplyHour, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }

	        if (StreamHelper.Load(stream, out wApplyMinute, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }

	        // Optional fields found here are skipped, not stored. Each one starts with a UInt16
	        // tag whose low three bits give the size of the value that follows.
	        byte optional_field_count 					  = 0;
			if (StreamHelper.Load(stream, out optional_field_count, bRequareByteOrder) 		== false)
			{
				return false;
			}
			for (uint i = 0; i < optional_field_count; i++)
			{
				ushort vaule 							  = 0;
				if (StreamHelper.Load(stream, out vaule, bRequareByteOrder) 	== false)
				{
					return false;
				}

				// The mask keeps the low three bits. Values 0, 1, 2 and 3 mean 1, 2, 4 and 8
				// bytes, and 4 means an Int32 length followed by that many bytes. For a tag of
				// 0x000A the mask gives 2, so 4 bytes are skipped.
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
	    /// Reads only the fields and no count byte, so it matches SaveWithoutOptional. Given Save
	    /// output, it leaves the trailing count byte unread in the stream.
	    /// </summary>
	    public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	    {
	        if (StreamHelper.Load(stream, out eResult, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }

	        if (StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }

	        if (StreamHelper.Load(stream, out wApplyYear, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }

	        if (StreamHelper.Load(stream, out wApplyMonth, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }

	        if (StreamHelper.Load(stream, out wApplyDay, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }

	        if (StreamHelper.Load(stream, out wApplyHour, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }

	        if (StreamHelper.Load(stream, out wApplyMinute, bRequareByteOrder) 	== false)
	        {
	            return false;
	        }


	        return true;
	    }

        /// <summary>
        /// The SaveJSON shown here always returns true, so the "{}" fallback is not reached.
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
        /// Adds one entry per field under the field's own name into the caller's collection.
        /// strPlayerId goes in as a string and the rest as numbers.
        /// </summary>
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            Json_root.Add(new JsonNumericValue("eResult", eResult));					

			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));					

			Json_root.Add(new JsonNumericValue("wApplyYear", wApplyYear));					

			Json_root.Add(new JsonNumericValue("wApplyMonth", wApplyMonth));					

			Json_root.Add(new JsonNumericValue("wApplyDay", wApplyDay));					

			Json_root.Add(new JsonNumericValue("wApplyHour", wApplyHour));					

			Json_root.Add(new JsonNumericValue("wApplyMinute", wApplyMinute));					


            return true;
        }
    	#endregion
    }
}
