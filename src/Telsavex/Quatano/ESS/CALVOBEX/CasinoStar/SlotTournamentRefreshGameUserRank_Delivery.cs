/*
 * Represents a message carrying two 64-bit identifiers and converts it to and from a binary stream
 * and a JSON object. Save writes gameUid, then uid, then a one-byte extension count that is always
 * zero. Load reads the same two fields, then walks past any extensions that follow, so trailing
 * extension data does not stop the two ids from loading. The WithoutOptional pair reads and writes
 * only the two ids with no trailing count, so both ends of a stream must use the same pair.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
    public class SlotTournamentRefreshGameUserRank_Delivery : IDarMsg
    {

	    /// <summary>
	    /// The id and name returned by GetMessageId and GetMessageName are static, so every
	    /// instance shares them.
	    /// </summary>
	    public static UInt32	msgid_ = 2813800331;
	    public static string 	msgname_ = "ESS::CALVOBEX::CasinoStar::SlotTournamentRefreshGameUserRank_Delivery";

	    public SlotTournamentRefreshGameUserRank_Delivery ()
        {
            Init ();
        }

	    public UInt32 GetMessageId()
        {
	        return	msgid_;
        }

	    public string GetMessageName()
        {
	        return	msgname_;
        }
	
						
	    /// <summary>
	    /// Both ids start at zero; Clear repeats the same reset.
	    /// </summary>
	    public void Init()
        {

			gameUid = 0;
			uid = 0;

        }
		
	    public void Clear()
        {

			gameUid = 0;
			uid = 0;

        }
		
	    /// <summary>
	    /// Gives a fresh, zeroed instance of this type behind the IDarMsg interface.
	    /// </summary>
	    public IDarMsg NewInstance()
        {
          return new SlotTournamentRefreshGameUserRank_Delivery();
        }
		
	    /// <summary>
	    /// Counts the bytes Save writes: 8 for gameUid, 8 for uid and 1 for the extension count, so
	    /// 17; SaveWithoutOptional writes only 16 of them.
	    /// </summary>
	    public int GetLength()
        {
					
		    int	len = 0;
		
					
		    len += 8;


			
		    len += 8;


			
		    len += 1;


			

            return	len;
        }
	
	    public bool Save(System.IO.BinaryWriter stream)
	    {
		
        			
            StreamHelper.Save(stream,gameUid);
					
        			
            StreamHelper.Save(stream,uid);
					
            // No extensions are written, so a reader's skip loop runs zero times.
            byte	extensionflag = 0;

            StreamHelper.Save(stream, extensionflag);

		    return	true;
	    }

	    public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
	    {

			
			StreamHelper.Save(stream,gameUid);

			
			StreamHelper.Save(stream,uid);

		    return	true;
	    }

	    /// <summary>
	    /// Returns false as soon as any read fails, leaving fields read before the failure already
	    /// set.
	    /// </summary>
	    public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
	    {
		
                
            if (!StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder))
            {
                return false;
            }
							
			

                
            if (!StreamHelper.Load(stream, out this.uid, bRequareByteOrder))
            {
                return false;
            }
							
			
															
            byte	extensionflag = 0;

            if (!StreamHelper.Load(stream, out extensionflag, bRequareByteOrder))
            {
                return false;
            }

            // extensionflag is a count from 0 to 255, and each extension starts with a UInt16
            // header.
            for (uint i = 0; i < extensionflag; i++)
            {

                UInt16	optionalinfo = 0;

                if (!StreamHelper.Load(stream, out optionalinfo, bRequareByteOrder))
                {
                    return false;
                }

                // The low three bits of the header pick how many payload bytes follow; for
                // example, header 0x0014 gives 0x0014 & 0x0007 = 4.
                OptionalCodingType optionaltype = (OptionalCodingType)(optionalinfo & 0x0007);


                if (optionaltype == OptionalCodingType.OCT_1BYTE)
                {
                    StreamHelper.Skip(stream, 1);
                }
                else if (optionaltype == OptionalCodingType.OCT_2BYTE)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (optionaltype == OptionalCodingType.OCT_4BYTE)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (optionaltype == OptionalCodingType.OCT_8BYTE)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (optionaltype == OptionalCodingType.OCT_CHUNK)
                {

                    // A chunk carries its own Int32 length, which is read before that many bytes
                    // are skipped; types not matched above skip no payload.
                    Int32           nMemoryLen = 0;

                    if (!StreamHelper.Load(stream, out nMemoryLen, bRequareByteOrder))
                    {
                        return false;
                    }

                    StreamHelper.Skip(stream, nMemoryLen);

                }

            }


		    return	true;
	    }

	    /// <summary>
	    /// Expects no extension count after uid, so it pairs with SaveWithoutOptional.
	    /// </summary>
	    public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
	    {

                
                if (!StreamHelper.Load(stream, out this.gameUid, bRequareByteOrder))
                {
                    return false;
                }
							
			

                
                if (!StreamHelper.Load(stream, out this.uid, bRequareByteOrder))
                {
                    return false;
                }
							
			

		    return	true;
	    }

		public override string ToString()
		{
			JsonObjectCollection jsonRoot = new JsonObjectCollection();
			// Falls back to "{}" if SaveJSON reports failure.
			if (false == this.SaveJSON(jsonRoot))
			{
				return "{}";
			}

			return jsonRoot.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{

			// Ids are stored as decimal JSON strings, not numbers.
			Json_root.Add(new JsonStringValue("gameUid", gameUid.ToString()));
		

			Json_root.Add(new JsonStringValue("uid", uid.ToString()));
		

		    return	true;
	    }
        public long	gameUid;	/// Game UID


        public long	uid;	/// User UID
	}
}
