/*
 * Holds a result code, a player id and a list of StartSpin_Ans_GoldenMedal entries as a message
 * for binary streams and JSON output. Save writes eResult, strPlayerId, list count and entries,
 * then a zero option-count byte. Load reads them back in that order and skips any optional
 * attributes the byte lists. The WithoutOptional variants omit the byte and have to be paired with
 * each other.
 */
using System.Collections.Generic;
using System.IO;

namespace Telsavex.Quatano.SlotMachine.Room
{
    public class FreeSpinResult_Noti_GoldenMedal : IDarMsg
	{
		public FreeSpinResult_Noti_GoldenMedal()
		{
			Init();
		}

	    /// <summary>
	    /// lstResult is not reset here; its initializer already supplies an empty list.
	    /// </summary>
	    public void Init()
		{
			eResult = 0;
			strPlayerId = string.Empty;

		}
		
		/// <summary>
		/// Empties lstResult too. Use this before Load on a reused instance, since Load only
		/// appends.
		/// </summary>
		public void Clear()
		{
			eResult = 0;
			strPlayerId = string.Empty;
			lstResult.Clear();

		}
		
		public IDarMsg NewInstance() { return new FreeSpinResult_Noti_GoldenMedal();}
		/// <summary>
		/// Example: a player id of 6 encoded bytes and one 12-byte entry give 4 + 4 + 6 + 4 + 12 +
		/// 1 = 31.
		/// </summary>
		public int GetLength()
		{
			int retValue = 0;
			
			retValue += sizeof(int);
			retValue += sizeof(int);
			// Counts bytes from StreamHelper.defaultEncoder_, so non-ASCII characters may count as
			// more than one.
			retValue += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			retValue += sizeof(int);
			{
				int count = lstResult.Count;
				for( int i = 0; i < count; ++i )
				{
					retValue += lstResult[i].GetLength();

				}
			}
			// Accounts for the trailing option-count byte written by Save.
			++retValue;
			return retValue;
		}
		
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			{
				int count = lstResult.Count;
				StreamHelper.Save(stream, count);

				for(int i = 0; i < count; ++i)
				{
					// Returns false at the first entry that fails; earlier output remains in the
					// stream.
					if( false == lstResult[i].Save(stream) ) return false;
				}

			}
			// Always zero, so there are no optional attributes, but the byte keeps Load aligned.
			System.Byte bytOptionCount = 0;
			StreamHelper.Save(stream, bytOptionCount);

			return true;
		}
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			{
				int count = lstResult.Count;
				StreamHelper.Save(stream, count);

				for(int i = 0; i < count; ++i)
				{
					if( false == lstResult[i].Save(stream) ) return false;
				}

			}

			return true;
		}
		
		/// <summary>
		/// Returns false on the first failed read and keeps any fields and entries read before it.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if( false == StreamHelper.Load(stream, out eResult, bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) ) return false;
			{
				int count = 0;
				// The loop does not run for zero or negative counts.
				if( false == StreamHelper.Load(stream, out count, bRequareByteOrder) ) return false;
				for(int i = 0; i < count; ++i)
				{
					StartSpin_Ans_GoldenMedal info = new StartSpin_Ans_GoldenMedal();
					if( false == info.Load(stream, bRequareByteOrder) ) return false;
					lstResult.Add( info );
				}
			}

			System.Byte bytOptionCount = 0;
			if( false == StreamHelper.Load(stream, out bytOptionCount, bRequareByteOrder) ) return false;
			for(System.UInt32 i = 0; i < bytOptionCount; ++i)
			{
				System.UInt16 usOptionalAttributeType = 0;
				if( false == StreamHelper.Load(stream, out usOptionalAttributeType, bRequareByteOrder) ) return false;
				// The low three bits decide the skip: 0 to 3 skip 1, 2, 4 or 8 bytes, and 4 reads
				// a length and skips that many. For example, 0x0013 & 7 = 3 skips 8 bytes. Values
				// 5 to 7 skip nothing.
				System.UInt16 usType = (System.UInt16)(usOptionalAttributeType & 7);
				// fixed
				if (usType == 0x0000)
				{	StreamHelper.Skip(stream, sizeof(System.Byte) ); 	}
				else if (usType == 0x0001)
				{	StreamHelper.Skip(stream, sizeof(System.UInt16) );  }
				else if (usType == 0x0002)
				{	StreamHelper.Skip(stream, sizeof(System.UInt32) );  }
				else if (usType == 0x0003)
				{	StreamHelper.Skip(stream, sizeof(System.UInt64) );  }
				// variable 
				else if (usType == 0x0004)
				{
					int length = 0;
					if( false == StreamHelper.Load(stream, out length, bRequareByteOrder) ) return false;

					StreamHelper.Skip(stream, length);
				}
			}
			return true;
		}
		/// <summary>
		/// Reads no option byte, so it matches only SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if( false == StreamHelper.Load(stream, out eResult, bRequareByteOrder) ) return false;
			if( false == StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) ) return false;
			{
				int count = 0;
				if( false == StreamHelper.Load(stream, out count, bRequareByteOrder) ) return false;
				for(int i = 0; i < count; ++i)
				{
					StartSpin_Ans_GoldenMedal info = new StartSpin_Ans_GoldenMedal();
					if( false == info.Load(stream, bRequareByteOrder) ) return false;
					lstResult.Add( info );
				}
			}

			return true;
		}
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
			// Falls back to "{}" when JSON building fails.
			if( false == this.SaveJSON(Json_root) ) return "{}";
    		return Json_root.ToString();
		}
		
		/// <summary>
		/// If an entry fails, this returns false with eResult and strPlayerId already added and no
		/// array attached.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonNumericValue("eResult", eResult));
			Json_root.Add(new System.Net.Json.JsonStringValue("strPlayerId", strPlayerId));
			{
				System.Net.Json.JsonArrayCollection Json_array_lstResult = new System.Net.Json.JsonArrayCollection("lstResult");
				int count = lstResult.Count;
				for( int i = 0; i < count; ++i )
				{
					System.Net.Json.JsonObjectCollection Json_object = new System.Net.Json.JsonObjectCollection();
					if( false == lstResult[i].SaveJSON(Json_object) ) return false;
					Json_array_lstResult.Add(Json_object);
				}
                Json_root.Add(Json_array_lstResult);
            }

            return true;

		}
		
		/// <summary>
		/// Shared per-type identifiers returned by GetMessageId and GetMessageName.
		/// </summary>
		public static uint msgid_ = 2218170960;
		public static string msgname_ = "SlotMachine::Room::FreeSpinResult_Noti_GoldenMedal";
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
	    public System.Int32			eResult;
		public List<StartSpin_Ans_GoldenMedal>			lstResult = new List<StartSpin_Ans_GoldenMedal>();
		public System.String			strPlayerId;

	}
}
