/*
 * Holds an int result code, a player id string and a list of StartSpin_Ans_KangarooSmile items,
 * and moves them between a binary stream and JSON. Writing and reading follow one sequence:
 * result, player id, item count, and then the items, each serializing itself. The full Save and
 * Load add a final byte counting optional fields. Save always writes that byte as zero, and Load
 * skips whatever descriptors it announces. Because Load only appends to lstResult, an instance is
 * emptied with Clear before it is reused for reading.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.SlotMachine.Room
{
	///
	/// <summary>
	///	FreeSpinResult_Noti_KangarooSmile
	/// </summary>
	public class FreeSpinResult_Noti_KangarooSmile : IDarMsg
	{
		/// <summary>
		/// Shared by every instance; GetMessageId and GetMessageName return these unchanged.
		/// </summary>
		public static uint msgid_ = 2128761226;
		public static string msgname_ = "SlotMachine::Room::FreeSpinResult_Noti_KangarooSmile";

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		
		///
		/// <summary>
		///	eResult
		/// </summary>
		public int eResult;
		///
		/// <summary>
		///	strPlayerId
		/// </summary>
		public string strPlayerId;
		///
		/// <summary>
		///	lstResult
		/// </summary>
		public System.Collections.Generic.List< StartSpin_Ans_KangarooSmile > lstResult = new System.Collections.Generic.List<StartSpin_Ans_KangarooSmile>();

		///
		/// <summary>
		///	constructor
		/// </summary>
		public FreeSpinResult_Noti_KangarooSmile()
		{
			Init();
		}
		
				
		
		///
		/// <summary>
		///	Init
		/// </summary>
		public void Init()
		{
			eResult = 0;
			strPlayerId = string.Empty;
		}

		///
		/// <summary>
		///	Clear
		/// </summary>
		public void Clear()
		{
			eResult = 0;
			strPlayerId = string.Empty;
			lstResult.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new FreeSpinResult_Noti_KangarooSmile();
		}

		///
		/// <summary>
		///	GetLength
		/// </summary>
		public int GetLength()
		{
		
			// Counts what Save writes, including the final optional-count byte. For example, a
			// player id that encodes to 3 bytes and an empty list give 4 + (4 + 3) + 4 + 0 + 1 =
			// 16.
			int totalLength = 0;
			
			totalLength += sizeof(int);
			
			totalLength += sizeof(int);
			totalLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			
			totalLength += sizeof(int);
			for(int i =0 ; i < lstResult.Count; i++ )
			{
				totalLength += lstResult[i].GetLength();
			}
			
			totalLength++;
			
			return totalLength;
		}

		///
		/// <summary>
		///	Save
		/// </summary>
		public bool Save(System.IO.BinaryWriter stream)
		{
			
			
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			
			
			int arrayLength = lstResult.Count;
			StreamHelper.Save(stream, arrayLength);
			
			for(int i = 0 ; i < arrayLength ; i++ )
			{
				if( false == lstResult[i].Save(stream) )
				{
					return false;
				}
				
			}
			
			// Always zero, so Load on the receiving side finds no optional descriptors to skip in
			// a message written here.
			byte optionField = 0;
			StreamHelper.Save(stream, optionField);

			return true;
		}
		
		/// <summary>
		/// Omits only the trailing optional-count byte; each item still writes its complete form,
		/// optional section included.
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			
			
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			
			
			int arrayLength = lstResult.Count;
			StreamHelper.Save(stream, arrayLength);
			
			for(int i = 0 ; i < arrayLength ; i++ )
			{
				if( false == lstResult[i].Save(stream) )
				{
					return false;
				}
				
			}
			
			return true;
		}

		///
		/// <summary>
		///	Load
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Every read returns false at the first failure, leaving the fields read before it
			// already set; bRequareByteOrder is forwarded unchanged to each read and to each item.
			if( false == StreamHelper.Load(stream, out eResult, bRequareByteOrder) )
			{
				return false;
			}
			
			if( false == StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) )
			{
				return false;
			}
			
			
			int arrayLength = 0;
			if( false == StreamHelper.Load(stream, out arrayLength, bRequareByteOrder) )
			{
				return false;
			}
			
			// A count of zero or below adds nothing; a failed item returns false with the items
			// before it already in lstResult.
			for(int i = 0 ; i < arrayLength ; i++ )
			{
				StartSpin_Ans_KangarooSmile item = new StartSpin_Ans_KangarooSmile();
				if( false == item.Load(stream, bRequareByteOrder) )
				{
					return false;
				}
				
				lstResult.Add(item);
			}
			
			
			byte optionalFieldCount = 0;
			
			if( false == StreamHelper.Load(stream, out optionalFieldCount, bRequareByteOrder) )
			{
				return false;
			}

			for( uint i = 0 ; i < optionalFieldCount ; i++ )
			{
				ushort fieldInfo = 0;
				if( false == StreamHelper.Load(stream, out fieldInfo, bRequareByteOrder) )
				{
					return false;

				}

				// Only the low three bits set the size. For example, fieldInfo 0x000C gives 4, so
				// an int length is read and that many bytes are skipped. Values 5 to 7 skip
				// nothing, and the higher bits are ignored here.
				ushort fieldType = (ushort)(fieldInfo & 0x0007);

				if( fieldType == 0 )
				{
					// skip
					StreamHelper.Skip(stream, 1);
				}
				else if( fieldType == 1 )
				{
					// skip
					StreamHelper.Skip(stream, 2);
				}
				else if( fieldType == 2 )
				{
					// skip
					StreamHelper.Skip(stream, 4);
				}
				else if( fieldType == 3 )
				{
					// skip
					StreamHelper.Skip(stream, 8);
				}
				else if( fieldType == 4 )
				{
					int fieldLength = 0;
					if( false == StreamHelper.Load(stream, out fieldLength, bRequareByteOrder) )
					{
						return false;
					}

					StreamHelper.Skip(stream, fieldLength);
				}

			}
			
			
			return true;
		}

		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if( false == StreamHelper.Load(stream, out eResult, bRequareByteOrder) )
			{
				return false;
			}
			
			if( false == StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder) )
			{
				return false;
			}
			
			
			int arrayLength = 0;
			if( false == StreamHelper.Load(stream, out arrayLength, bRequareByteOrder) )
			{
				return false;
			}
			
			for(int i = 0 ; i < arrayLength ; i++ )
			{
				StartSpin_Ans_KangarooSmile item = new StartSpin_Ans_KangarooSmile();
				if( false == item.Load(stream, bRequareByteOrder) )
				{
					return false;
				}
				
				lstResult.Add(item);
			}
			

			return true;
		}
		///
		/// <summary>
		///	ToString()
		/// </summary>
		public override string ToString()
		{
			string jsonString = "{}";

			JsonObjectCollection root = new JsonObjectCollection();
			bool bJsonSaveSuccess = SaveJSON(root);
			if( true == bJsonSaveSuccess )
			{
				jsonString = root.ToString();
			}

			return jsonString;
		}

		
		public bool SaveJSON(JsonObjectCollection Json_root)
		{		
			Json_root.Add(new JsonNumericValue("eResult", eResult));
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			{
				JsonArrayCollection lstResult__jAC = new JsonArrayCollection("lstResult");
				for(int i = 0 ; i < lstResult.Count ; i++ )
				{
					JsonObjectCollection item__JOC = new JsonObjectCollection();   
					// On a failed item this returns false, with eResult and strPlayerId already
					// added to the caller's collection and the array not attached.
					if( false == lstResult[i].SaveJSON(item__JOC) )
					{
						return false;
					}
					lstResult__jAC.Add(item__JOC);
				}
				Json_root.Add(lstResult__jAC);
			}

			return true;
		}
		
	}
	
}
