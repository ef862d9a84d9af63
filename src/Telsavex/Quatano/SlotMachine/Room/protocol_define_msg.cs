/*
 * Defines five message classes that share one layout and differ only in the element type of
 * lstResult. Each message holds an int result code, a player id string, a counted list of nested
 * records, and an optional-field trailer. Save writes these fields in that order and ends with a
 * zero trailer count. Load reads them back in the same order, rebuilds each list element through
 * the element's own Load, then steps over trailer entries according to their wire type. The
 * ...WithoutOptional pair leaves the trailer out, GetLength sums the size of the full form, and
 * SaveJSON with ToString render the same fields as JSON text.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;



namespace Telsavex.Quatano.SlotMachine.Room
{
	/// <summary>
	/// Each instance holds one outgoing or decoded message. The id and name are static, so all
	/// instances share them and return them through GetMessageId and GetMessageName.
	/// </summary>
	public class FreeSpinResult_Noti_HappyFarm : IDarMsg
	{
		
		
		public uint GetMessageId()		{			return msgid_;		}
		
		public string GetMessageName()	{			return msgname_;	}

		/// <summary>
		/// The list field is created by its initializer before this constructor body runs, so Init
		/// only has to set the two scalar fields.
		/// </summary>
		public FreeSpinResult_Noti_HappyFarm()
		{
			Init();
		}
		/// <summary>
		/// Public and static, so every instance reports this same id, and a change here changes it
		/// for all of them.
		/// </summary>
		public static uint msgid_ = 366806949;
		public static string msgname_ = "SlotMachine::Room::FreeSpinResult_Noti_HappyFarm";

		
		public int	eResult;
		public string	strPlayerId;
		public List<StartSpin_Ans_HappyFarm>	lstResult = new List<StartSpin_Ans_HappyFarm>();
		

		
		/// <summary>
		/// Sets eResult to 0 and strPlayerId to empty but leaves lstResult as it is. Use Clear when
		/// the list must be emptied too.
		/// </summary>
		public void Init()
		{
			eResult = (int)0;
			strPlayerId = string.Empty;
		}

		
		/// <summary>
		/// Returns the object to its constructed state, list included. A reused instance needs this
		/// before Load, because Load only appends to lstResult.
		/// </summary>
		public void Clear()
		{
			eResult = (int)0;
			strPlayerId = string.Empty;
			lstResult.Clear();
		}

		
		/// <summary>
		/// Returns a fresh object of this type with default values; none of the current instance's
		/// fields are carried over.
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new FreeSpinResult_Noti_HappyFarm();
		}

		
		/// <summary>
		/// Sums byte counts: 4 for eResult, a 4-byte prefix plus the encoder's byte count for
		/// strPlayerId, 4 for the list count, each element's own GetLength, and 1 for the trailer
		/// count. Example: a 5-byte encoded id and an empty list give 4+4+5+4+0+1 = 18.
		/// </summary>
		public int GetLength()
		{
			int nLength = 0;
			
			nLength += 4;

			nLength += 4;
		
			nLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);

			nLength += 4;		
			for (int i = 0; i < lstResult.Count; i ++)
			{
				nLength += lstResult[i].GetLength();
			}
			// This last byte is the trailer count that Save writes, so the total is one more than
			// what SaveWithoutOptional writes.
			nLength ++;

			return nLength;

		}

		
		/// <summary>
		/// Writes fields in the order Load expects. If an element's Save returns false, the loop
		/// stops with the earlier bytes already in the stream, and the trailer is not written.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			
			StreamHelper.Save(stream, eResult);
		
			StreamHelper.Save(stream, strPlayerId);
		
			// The count is taken once before the loop and written ahead of the elements, so Load
			// knows how many to read.
			int lstResult_size = lstResult.Count;
			StreamHelper.Save(stream, lstResult_size);
			for (int i = 0; i < lstResult_size; i ++)
			{
				if (!lstResult[i].Save(stream))
				{
					return false;
				}
			}
		

			// No optional fields are ever sent, so the trailer is just a zero count byte.
			byte bOptionalCount = 0;
			StreamHelper.Save(stream, bOptionalCount);
			
			return true;
		}

		
		/// <summary>
		/// Writes the same bytes as Save minus the final count byte. Elements are still written
		/// with their full Save, trailer included, so only this level omits it.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			
			StreamHelper.Save(stream, eResult);
		
			StreamHelper.Save(stream, strPlayerId);
		
			int lstResult_size = lstResult.Count;
			StreamHelper.Save(stream, lstResult_size);
			for (int i = 0; i < lstResult_size; i ++)
			{
				if (!lstResult[i].Save(stream))
				{
					return false;
				}
			}
		

			return true;
		}

		
		/// <summary>
		/// Reads in Save's order and passes bRequareByteOrder unchanged to every StreamHelper.Load
		/// and element Load. Any failed read returns false at once, leaving the fields read so far
		/// set.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			
			if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) {				return false;}
		
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) {				return false;}
		
			int lstResult_size = 0;
			// A count of 0 or less runs the loop zero times, leaving lstResult as it was.
			if (!StreamHelper.Load(stream, out lstResult_size, bRequareByteOrder)) {return false;}
			for (int i = 0; i < lstResult_size; i ++)
			{
				// A new element is built for each entry and added only after its own Load
				// succeeds, so a failing element is never added to the list.
				StartSpin_Ans_HappyFarm item = new StartSpin_Ans_HappyFarm();
				if (!item.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				lstResult.Add(item);
			}
		

			byte bOptionalCount;
			// The trailer count is a single byte, so at most 255 entries are stepped over.
			if (!StreamHelper.Load(stream, out bOptionalCount, bRequareByteOrder)) {return false;}
			for (uint i = 0; i < bOptionalCount; i ++)
			{
				ushort wOptionalCode = 0;
				if (!StreamHelper.Load(stream, out wOptionalCode, bRequareByteOrder)) { return false;}

				// The low three bits of each code choose the wire type, giving a value from 0 to
				// 7; for example, a code of 0x2A yields 0x2A & 7 = 2. Only the type is used here;
				// the rest of the code is read and dropped.
				ushort wOptionalCodeType = (ushort)(wOptionalCode & 7); 
				
				if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_VARIANT) 
				{
					// Each fixed-size wire type skips a set width, which is 1, 2, 4 or 8 bytes
					// across these branches.
					StreamHelper.Skip(stream, 1);
				} 
				else if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_DOUBLEWORD) 
				{
					StreamHelper.Skip(stream, 2);
				} 
				else if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_FOURTEENBYTE) 
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_SIXTEENBYTE) 
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_VARIABLE)
				{
					// A variable entry carries its own int length before its payload, and that
					// many bytes are skipped.
					int nVariableLength = 0;
					if (!StreamHelper.Load(stream, out nVariableLength, bRequareByteOrder)) { return false;}

					StreamHelper.Skip(stream, nVariableLength);
				}
			}
		
			return true;
		}

		
		/// <summary>
		/// Mirrors SaveWithoutOptional: it reads no trailer count, so the reader is left right
		/// after the last element. Elements still load with their full Load.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			
			if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) {				return false;}
		
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) {				return false;}
		
			int lstResult_size = 0;
			if (!StreamHelper.Load(stream, out lstResult_size, bRequareByteOrder)) {return false;}
			for (int i = 0; i < lstResult_size; i ++)
			{
				StartSpin_Ans_HappyFarm item = new StartSpin_Ans_HappyFarm();
				if (!item.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				lstResult.Add(item);
			}
		

			return true;
		}
		 
		/// <summary>
		/// Fills a JSON object through SaveJSON and prints it. If any element fails to serialize,
		/// the partly filled collection is dropped and "{}" is returned.
		/// </summary>
		public override string ToString() 
		{
			JsonObjectCollection collection = new JsonObjectCollection();
			if (!SaveJSON(collection))
			{
				return "{}";
			}
			return collection.ToString();
		}

		
		/// <summary>
		/// Adds eResult (as a double), strPlayerId, and an array named lstResult holding one object
		/// per element. On an element failure it returns false with the two scalar entries already
		/// in Json_root and the array not added.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			
			Json_root.Add(new JsonNumericValue("eResult", (double)eResult));
		
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
		
			JsonArrayCollection jarrlstResult = new JsonArrayCollection("lstResult");
			for (int i = 0; i < lstResult.Count; i ++)
			{
				JsonObjectCollection jstlstResult = new JsonObjectCollection();
				if (!lstResult[i].SaveJSON(jstlstResult))
				{
					return false;
				}
				jarrlstResult.Add(jstlstResult);
			}
			Json_root.Add(jarrlstResult);
		
			return true;
		}

		
	}
	//----------------------------------------------------------------------

	
	public class FreeSpinResult_Noti_HomeAlone : IDarMsg
	{
		
		
		/// <summary>
		/// Same layout as the class above; only the element type _FreeSpinResult_Noti_HomeAlone and
		/// the id and name differ.
		/// </summary>
		public uint GetMessageId()		{			return msgid_;		}
		
		public string GetMessageName()	{			return msgname_;	}

		public FreeSpinResult_Noti_HomeAlone()
		{
			Init();
		}
		/// <summary>
		/// Static and shared, so GetMessageId gives this value for every instance of the class.
		/// </summary>
		public static uint msgid_ = 3436354491;
		public static string msgname_ = "SlotMachine::Room::FreeSpinResult_Noti_HomeAlone";

		
		public int	eResult;
		public string	strPlayerId;
		public List<_FreeSpinResult_Noti_HomeAlone>	lstResult = new List<_FreeSpinResult_Noti_HomeAlone>();
		

		
		/// <summary>
		/// Resets only the scalars; the list keeps its elements.
		/// </summary>
		public void Init()
		{
			eResult = (int)0;
			strPlayerId = string.Empty;
		}

		
		/// <summary>
		/// Empties lstResult as well. A reused object needs this before Load, because Load only
		/// appends.
		/// </summary>
		public void Clear()
		{
			eResult = (int)0;
			strPlayerId = string.Empty;
			lstResult.Clear();
		}

		
		public IDarMsg NewInstance()
		{
			return new FreeSpinResult_Noti_HomeAlone();
		}

		
		/// <summary>
		/// The result is the size of Save's output. Fixed overhead is 13 bytes (three 4-byte ints
		/// plus the trailer byte), to which the encoded player id and each element's GetLength are
		/// added. With a 3-byte id and two 20-byte elements: 13+3+40 = 56.
		/// </summary>
		public int GetLength()
		{
			int nLength = 0;
			
			nLength += 4;

			nLength += 4;
		
			nLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);

			nLength += 4;		
			for (int i = 0; i < lstResult.Count; i ++)
			{
				nLength += lstResult[i].GetLength();
			}
			nLength ++;

			return nLength;

		}

		
		/// <summary>
		/// The order here must match Load's read order; changing one without the other misaligns
		/// every field after the change.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			
			StreamHelper.Save(stream, eResult);
		
			StreamHelper.Save(stream, strPlayerId);
		
			int lstResult_size = lstResult.Count;
			StreamHelper.Save(stream, lstResult_size);
			for (int i = 0; i < lstResult_size; i ++)
			{
				if (!lstResult[i].Save(stream))
				{
					return false;
				}
			}
		

			// A zero count means no trailer entries follow.
			byte bOptionalCount = 0;
			StreamHelper.Save(stream, bOptionalCount);
			
			return true;
		}

		
		/// <summary>
		/// When every element saves, this writes GetLength() - 1 bytes, since the trailer count
		/// byte is left out.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			
			StreamHelper.Save(stream, eResult);
		
			StreamHelper.Save(stream, strPlayerId);
		
			int lstResult_size = lstResult.Count;
			StreamHelper.Save(stream, lstResult_size);
			for (int i = 0; i < lstResult_size; i ++)
			{
				if (!lstResult[i].Save(stream))
				{
					return false;
				}
			}
		

			return true;
		}

		
		/// <summary>
		/// Parses the full form written by Save. Trailer entries are read past rather than stored.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			
			if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) {				return false;}
		
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) {				return false;}
		
			int lstResult_size = 0;
			// lstResult_size is taken from the stream as given, and the elements are then loaded
			// one after another from the same reader.
			if (!StreamHelper.Load(stream, out lstResult_size, bRequareByteOrder)) {return false;}
			for (int i = 0; i < lstResult_size; i ++)
			{
				_FreeSpinResult_Noti_HomeAlone item = new _FreeSpinResult_Noti_HomeAlone();
				if (!item.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				lstResult.Add(item);
			}
		

			byte bOptionalCount;
			if (!StreamHelper.Load(stream, out bOptionalCount, bRequareByteOrder)) {return false;}
			// Runs once per trailer entry, and each entry begins with a two-byte code.
			for (uint i = 0; i < bOptionalCount; i ++)
			{
				ushort wOptionalCode = 0;
				if (!StreamHelper.Load(stream, out wOptionalCode, bRequareByteOrder)) { return false;}

				ushort wOptionalCodeType = (ushort)(wOptionalCode & 7); 
				
				if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_VARIANT) 
				{
					StreamHelper.Skip(stream, 1);
				} 
				else if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_DOUBLEWORD) 
				{
					StreamHelper.Skip(stream, 2);
				} 
				else if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_FOURTEENBYTE) 
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_SIXTEENBYTE) 
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_VARIABLE)
				{
					int nVariableLength = 0;
					// The length is read first and then skipped; if this read fails, Load returns
					// false.
					if (!StreamHelper.Load(stream, out nVariableLength, bRequareByteOrder)) { return false;}

					StreamHelper.Skip(stream, nVariableLength);
				}
			}
		
			return true;
		}

		
		/// <summary>
		/// Use only with bytes from SaveWithoutOptional. Given Save's output, it would leave the
		/// trailer count byte unread in the stream.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			
			if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) {				return false;}
		
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) {				return false;}
		
			int lstResult_size = 0;
			if (!StreamHelper.Load(stream, out lstResult_size, bRequareByteOrder)) {return false;}
			for (int i = 0; i < lstResult_size; i ++)
			{
				_FreeSpinResult_Noti_HomeAlone item = new _FreeSpinResult_Noti_HomeAlone();
				if (!item.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				lstResult.Add(item);
			}
		

			return true;
		}
		 
		/// <summary>
		/// An element failure does not raise an error here; the method returns "{}" instead.
		/// </summary>
		public override string ToString() 
		{
			JsonObjectCollection collection = new JsonObjectCollection();
			if (!SaveJSON(collection))
			{
				return "{}";
			}
			return collection.ToString();
		}

		
		/// <summary>
		/// Each element fills its own new JsonObjectCollection before joining the array, and the
		/// array joins Json_root only after every element succeeds.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			
			Json_root.Add(new JsonNumericValue("eResult", (double)eResult));
		
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
		
			JsonArrayCollection jarrlstResult = new JsonArrayCollection("lstResult");
			for (int i = 0; i < lstResult.Count; i ++)
			{
				JsonObjectCollection jstlstResult = new JsonObjectCollection();
				if (!lstResult[i].SaveJSON(jstlstResult))
				{
					return false;
				}
				jarrlstResult.Add(jstlstResult);
			}
			Json_root.Add(jarrlstResult);
		
			return true;
		}

		
	}
	//----------------------------------------------------------------------

	
	public class FreeSpinResult_Noti_GrandWildShow : IDarMsg
	{
		
		
		/// <summary>
		/// Returns the static msgid_, which is the same for every instance.
		/// </summary>
		public uint GetMessageId()		{			return msgid_;		}
		
		public string GetMessageName()	{			return msgname_;	}

		/// <summary>
		/// Init sets the scalars; lstResult already starts empty from its initializer.
		/// </summary>
		public FreeSpinResult_Noti_GrandWildShow()
		{
			Init();
		}
		public static uint msgid_ = 2288606215;
		public static string msgname_ = "SlotMachine::Room::FreeSpinResult_Noti_GrandWildShow";

		
		public int	eResult;
		public string	strPlayerId;
		public List<StartSpin_Ans_GrandWildShow>	lstResult = new List<StartSpin_Ans_GrandWildShow>();
		

		
		/// <summary>
		/// Leaves lstResult untouched.
		/// </summary>
		public void Init()
		{
			eResult = (int)0;
			strPlayerId = string.Empty;
		}

		
		/// <summary>
		/// Full reset, needed before reusing an instance for Load.
		/// </summary>
		public void Clear()
		{
			eResult = (int)0;
			strPlayerId = string.Empty;
			lstResult.Clear();
		}

		
		public IDarMsg NewInstance()
		{
			return new FreeSpinResult_Noti_GrandWildShow();
		}

		
		/// <summary>
		/// Follows Save byte for byte: eResult, the prefixed player id, the list count, the
		/// elements, and the trailer byte.
		/// </summary>
		public int GetLength()
		{
			int nLength = 0;
			
			nLength += 4;

			nLength += 4;
		
			// Counts the player id with the encoder StreamHelper exposes, so the figure is in
			// encoded bytes, not characters.
			nLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);

			nLength += 4;		
			for (int i = 0; i < lstResult.Count; i ++)
			{
				nLength += lstResult[i].GetLength();
			}
			nLength ++;

			return nLength;

		}

		
		/// <summary>
		/// Returns false only when an element's Save does; the scalar writes here have no result to
		/// check.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			
			StreamHelper.Save(stream, eResult);
		
			StreamHelper.Save(stream, strPlayerId);
		
			int lstResult_size = lstResult.Count;
			StreamHelper.Save(stream, lstResult_size);
			for (int i = 0; i < lstResult_size; i ++)
			{
				if (!lstResult[i].Save(stream))
				{
					return false;
				}
			}
		

			// A trailer count of zero closes the message.
			byte bOptionalCount = 0;
			StreamHelper.Save(stream, bOptionalCount);
			
			return true;
		}

		
		/// <summary>
		/// Omits only this message's trailer byte; nested elements keep theirs.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			
			StreamHelper.Save(stream, eResult);
		
			StreamHelper.Save(stream, strPlayerId);
		
			int lstResult_size = lstResult.Count;
			StreamHelper.Save(stream, lstResult_size);
			for (int i = 0; i < lstResult_size; i ++)
			{
				if (!lstResult[i].Save(stream))
				{
					return false;
				}
			}
		

			return true;
		}

		
		/// <summary>
		/// Fields come back in the order Save wrote them, and the first failing read ends the call
		/// with false.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			
			if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) {				return false;}
		
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) {				return false;}
		
			int lstResult_size = 0;
			if (!StreamHelper.Load(stream, out lstResult_size, bRequareByteOrder)) {return false;}
			for (int i = 0; i < lstResult_size; i ++)
			{
				// A fresh StartSpin_Ans_GrandWildShow is made for each entry and appended after
				// its Load returns true.
				StartSpin_Ans_GrandWildShow item = new StartSpin_Ans_GrandWildShow();
				if (!item.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				lstResult.Add(item);
			}
		

			byte bOptionalCount;
			// For output from this class's Save the count is zero, so the loop below does not run.
			if (!StreamHelper.Load(stream, out bOptionalCount, bRequareByteOrder)) {return false;}
			for (uint i = 0; i < bOptionalCount; i ++)
			{
				ushort wOptionalCode = 0;
				if (!StreamHelper.Load(stream, out wOptionalCode, bRequareByteOrder)) { return false;}

				// Masking with 7 keeps bits 0 to 2 of the code as the wire type.
				ushort wOptionalCodeType = (ushort)(wOptionalCode & 7); 
				
				if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_VARIANT) 
				{
					StreamHelper.Skip(stream, 1);
				} 
				else if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_DOUBLEWORD) 
				{
					StreamHelper.Skip(stream, 2);
				} 
				else if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_FOURTEENBYTE) 
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_SIXTEENBYTE) 
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_VARIABLE)
				{
					int nVariableLength = 0;
					// The length of a variable entry is an int, read with the same byte-order flag
					// as every other field.
					if (!StreamHelper.Load(stream, out nVariableLength, bRequareByteOrder)) { return false;}

					StreamHelper.Skip(stream, nVariableLength);
				}
			}
		
			return true;
		}

		
		/// <summary>
		/// Stops after the last list element without reading a trailer count.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			
			if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) {				return false;}
		
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) {				return false;}
		
			int lstResult_size = 0;
			if (!StreamHelper.Load(stream, out lstResult_size, bRequareByteOrder)) {return false;}
			for (int i = 0; i < lstResult_size; i ++)
			{
				StartSpin_Ans_GrandWildShow item = new StartSpin_Ans_GrandWildShow();
				if (!item.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				lstResult.Add(item);
			}
		

			return true;
		}
		 
		public override string ToString() 
		{
			JsonObjectCollection collection = new JsonObjectCollection();
			// Empty braces in the result mean some element's SaveJSON returned false.
			if (!SaveJSON(collection))
			{
				return "{}";
			}
			return collection.ToString();
		}

		
		/// <summary>
		/// Numeric JSON values take a double, so eResult is cast, and every int converts exactly.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			
			Json_root.Add(new JsonNumericValue("eResult", (double)eResult));
		
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
		
			JsonArrayCollection jarrlstResult = new JsonArrayCollection("lstResult");
			for (int i = 0; i < lstResult.Count; i ++)
			{
				JsonObjectCollection jstlstResult = new JsonObjectCollection();
				if (!lstResult[i].SaveJSON(jstlstResult))
				{
					return false;
				}
				jarrlstResult.Add(jstlstResult);
			}
			Json_root.Add(jarrlstResult);
		
			return true;
		}

		
	}
	//----------------------------------------------------------------------

	
	public class FreeSpinResult_Noti_HelloCats : IDarMsg
	{
		
		
		/// <summary>
		/// Id and name come from static fields shared by all instances.
		/// </summary>
		public uint GetMessageId()		{			return msgid_;		}
		
		public string GetMessageName()	{			return msgname_;	}

		/// <summary>
		/// After construction, eResult is 0, strPlayerId is empty, and lstResult is empty.
		/// </summary>
		public FreeSpinResult_Noti_HelloCats()
		{
			Init();
		}
		public static uint msgid_ = 766902209;
		public static string msgname_ = "SlotMachine::Room::FreeSpinResult_Noti_HelloCats";

		
		public int	eResult;
		public string	strPlayerId;
		public List<_FreeSpinResult_Noti_HelloCats>	lstResult = new List<_FreeSpinResult_Noti_HelloCats>();
		

		
		/// <summary>
		/// Resets only the scalar fields.
		/// </summary>
		public void Init()
		{
			eResult = (int)0;
			strPlayerId = string.Empty;
		}

		
		/// <summary>
		/// Clears the list too, so a following Load starts from an empty list.
		/// </summary>
		public void Clear()
		{
			eResult = (int)0;
			strPlayerId = string.Empty;
			lstResult.Clear();
		}

		
		public IDarMsg NewInstance()
		{
			return new FreeSpinResult_Noti_HelloCats();
		}

		
		/// <summary>
		/// Example: an empty player id (0 bytes) and no elements give 4+4+0+4+0+1 = 13, the
		/// smallest possible result.
		/// </summary>
		public int GetLength()
		{
			int nLength = 0;
			
			nLength += 4;

			nLength += 4;
		
			nLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);

			nLength += 4;		
			for (int i = 0; i < lstResult.Count; i ++)
			{
				nLength += lstResult[i].GetLength();
			}
			// Counts the trailer byte that Save writes.
			nLength ++;

			return nLength;

		}

		
		/// <summary>
		/// An element failure returns false after the earlier fields and elements are already
		/// written; the stream is not rewound.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			
			StreamHelper.Save(stream, eResult);
		
			StreamHelper.Save(stream, strPlayerId);
		
			int lstResult_size = lstResult.Count;
			StreamHelper.Save(stream, lstResult_size);
			for (int i = 0; i < lstResult_size; i ++)
			{
				if (!lstResult[i].Save(stream))
				{
					return false;
				}
			}
		

			byte bOptionalCount = 0;
			StreamHelper.Save(stream, bOptionalCount);
			
			return true;
		}

		
		/// <summary>
		/// Pairs with LoadWithoutOptional; bytes written here must be read by that method, not by
		/// Load.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			
			StreamHelper.Save(stream, eResult);
		
			StreamHelper.Save(stream, strPlayerId);
		
			int lstResult_size = lstResult.Count;
			StreamHelper.Save(stream, lstResult_size);
			for (int i = 0; i < lstResult_size; i ++)
			{
				if (!lstResult[i].Save(stream))
				{
					return false;
				}
			}
		

			return true;
		}

		
		/// <summary>
		/// Same sequence as Save, with bRequareByteOrder passed to every nested read.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			
			if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) {				return false;}
		
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) {				return false;}
		
			int lstResult_size = 0;
			if (!StreamHelper.Load(stream, out lstResult_size, bRequareByteOrder)) {return false;}
			for (int i = 0; i < lstResult_size; i ++)
			{
				// Elements are added in stream order, so list indexes match their order on the
				// wire.
				_FreeSpinResult_Noti_HelloCats item = new _FreeSpinResult_Noti_HelloCats();
				if (!item.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				lstResult.Add(item);
			}
		

			byte bOptionalCount;
			if (!StreamHelper.Load(stream, out bOptionalCount, bRequareByteOrder)) {return false;}
			for (uint i = 0; i < bOptionalCount; i ++)
			{
				ushort wOptionalCode = 0;
				if (!StreamHelper.Load(stream, out wOptionalCode, bRequareByteOrder)) { return false;}

				// The wire type is the code's low three bits; for example, 0x11 & 7 = 1.
				ushort wOptionalCodeType = (ushort)(wOptionalCode & 7); 
				
				if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_VARIANT) 
				{
					StreamHelper.Skip(stream, 1);
				} 
				else if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_DOUBLEWORD) 
				{
					StreamHelper.Skip(stream, 2);
				} 
				else if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_FOURTEENBYTE) 
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_SIXTEENBYTE) 
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_VARIABLE)
				{
					int nVariableLength = 0;
					if (!StreamHelper.Load(stream, out nVariableLength, bRequareByteOrder)) { return false;}

					// Skips as many bytes as the length field names.
					StreamHelper.Skip(stream, nVariableLength);
				}
			}
		
			return true;
		}

		
		/// <summary>
		/// On a failed read, the fields read so far stay set and any elements already loaded stay
		/// in the list.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			
			if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) {				return false;}
		
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) {				return false;}
		
			int lstResult_size = 0;
			if (!StreamHelper.Load(stream, out lstResult_size, bRequareByteOrder)) {return false;}
			for (int i = 0; i < lstResult_size; i ++)
			{
				_FreeSpinResult_Noti_HelloCats item = new _FreeSpinResult_Noti_HelloCats();
				if (!item.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				lstResult.Add(item);
			}
		

			return true;
		}
		 
		public override string ToString() 
		{
			JsonObjectCollection collection = new JsonObjectCollection();
			if (!SaveJSON(collection))
			{
				return "{}";
			}
			return collection.ToString();
		}

		
		/// <summary>
		/// Elements appear in the JSON array in list order, each as its own nested object.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			
			Json_root.Add(new JsonNumericValue("eResult", (double)eResult));
		
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
		
			JsonArrayCollection jarrlstResult = new JsonArrayCollection("lstResult");
			for (int i = 0; i < lstResult.Count; i ++)
			{
				JsonObjectCollection jstlstResult = new JsonObjectCollection();
				if (!lstResult[i].SaveJSON(jstlstResult))
				{
					return false;
				}
				jarrlstResult.Add(jstlstResult);
			}
			Json_root.Add(jarrlstResult);
		
			return true;
		}

		
	}
	//----------------------------------------------------------------------

	
	public class FreeSpinResult_Noti_ILoveSoccer : IDarMsg
	{
		
		
		/// <summary>
		/// Static id, shared by every instance of this class.
		/// </summary>
		public uint GetMessageId()		{			return msgid_;		}
		
		public string GetMessageName()	{			return msgname_;	}

		/// <summary>
		/// Starts with eResult 0, an empty player id, and an empty list.
		/// </summary>
		public FreeSpinResult_Noti_ILoveSoccer()
		{
			Init();
		}
		public static uint msgid_ = 1376596977;
		public static string msgname_ = "SlotMachine::Room::FreeSpinResult_Noti_ILoveSoccer";

		
		public int	eResult;
		public string	strPlayerId;
		public List<StartSpin_Ans_ILoveSoccer>	lstResult = new List<StartSpin_Ans_ILoveSoccer>();
		

		
		/// <summary>
		/// Does not touch lstResult.
		/// </summary>
		public void Init()
		{
			eResult = (int)0;
			strPlayerId = string.Empty;
		}

		
		/// <summary>
		/// Use before Load on a reused object, since Load appends to whatever the list holds.
		/// </summary>
		public void Clear()
		{
			eResult = (int)0;
			strPlayerId = string.Empty;
			lstResult.Clear();
		}

		
		public IDarMsg NewInstance()
		{
			return new FreeSpinResult_Noti_ILoveSoccer();
		}

		
		/// <summary>
		/// With a 6-byte id and one 30-byte element: 4+4+6+4+30+1 = 49.
		/// </summary>
		public int GetLength()
		{
			int nLength = 0;
			
			nLength += 4;

			nLength += 4;
		
			nLength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);

			nLength += 4;		
			for (int i = 0; i < lstResult.Count; i ++)
			{
				nLength += lstResult[i].GetLength();
			}
			nLength ++;

			return nLength;

		}

		
		/// <summary>
		/// Writes the full form, ending in a zero trailer count.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			
			StreamHelper.Save(stream, eResult);
		
			StreamHelper.Save(stream, strPlayerId);
		
			int lstResult_size = lstResult.Count;
			StreamHelper.Save(stream, lstResult_size);
			for (int i = 0; i < lstResult_size; i ++)
			{
				if (!lstResult[i].Save(stream))
				{
					return false;
				}
			}
		

			byte bOptionalCount = 0;
			StreamHelper.Save(stream, bOptionalCount);
			
			return true;
		}

		
		/// <summary>
		/// The same bytes as Save without the last one.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			
			StreamHelper.Save(stream, eResult);
		
			StreamHelper.Save(stream, strPlayerId);
		
			int lstResult_size = lstResult.Count;
			StreamHelper.Save(stream, lstResult_size);
			for (int i = 0; i < lstResult_size; i ++)
			{
				if (!lstResult[i].Save(stream))
				{
					return false;
				}
			}
		

			return true;
		}

		
		/// <summary>
		/// Reads the full form and steps over any trailer entries.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			
			if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) {				return false;}
		
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) {				return false;}
		
			int lstResult_size = 0;
			if (!StreamHelper.Load(stream, out lstResult_size, bRequareByteOrder)) {return false;}
			for (int i = 0; i < lstResult_size; i ++)
			{
				// Each new element reads its own fields, trailer included, from the shared stream.
				StartSpin_Ans_ILoveSoccer item = new StartSpin_Ans_ILoveSoccer();
				if (!item.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				lstResult.Add(item);
			}
		

			byte bOptionalCount;
			// The count is read as one byte, matching the single byte Save writes.
			if (!StreamHelper.Load(stream, out bOptionalCount, bRequareByteOrder)) {return false;}
			for (uint i = 0; i < bOptionalCount; i ++)
			{
				ushort wOptionalCode = 0;
				if (!StreamHelper.Load(stream, out wOptionalCode, bRequareByteOrder)) { return false;}

				// Only bits 0 to 2 select the branch below.
				ushort wOptionalCodeType = (ushort)(wOptionalCode & 7); 
				
				if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_VARIANT) 
				{
					StreamHelper.Skip(stream, 1);
				} 
				else if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_DOUBLEWORD) 
				{
					StreamHelper.Skip(stream, 2);
				} 
				else if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_FOURTEENBYTE) 
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_SIXTEENBYTE) 
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (wOptionalCodeType == (ushort)Protocol.WIRE_TYPE_VARIABLE)
				{
					int nVariableLength = 0;
					if (!StreamHelper.Load(stream, out nVariableLength, bRequareByteOrder)) { return false;}

					// Advances past the variable payload by the length just read.
					StreamHelper.Skip(stream, nVariableLength);
				}
			}
		
			return true;
		}

		
		/// <summary>
		/// Reads exactly what SaveWithoutOptional writes.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			
			if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) {				return false;}
		
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) {				return false;}
		
			int lstResult_size = 0;
			if (!StreamHelper.Load(stream, out lstResult_size, bRequareByteOrder)) {return false;}
			for (int i = 0; i < lstResult_size; i ++)
			{
				StartSpin_Ans_ILoveSoccer item = new StartSpin_Ans_ILoveSoccer();
				if (!item.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				lstResult.Add(item);
			}
		

			return true;
		}
		 
		/// <summary>
		/// On success, the JSON text holds eResult, strPlayerId and lstResult.
		/// </summary>
		public override string ToString() 
		{
			JsonObjectCollection collection = new JsonObjectCollection();
			if (!SaveJSON(collection))
			{
				return "{}";
			}
			return collection.ToString();
		}

		
		/// <summary>
		/// Returns false as soon as an element fails; Json_root then holds eResult and strPlayerId
		/// but no array.
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			
			Json_root.Add(new JsonNumericValue("eResult", (double)eResult));
		
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
		
			JsonArrayCollection jarrlstResult = new JsonArrayCollection("lstResult");
			for (int i = 0; i < lstResult.Count; i ++)
			{
				JsonObjectCollection jstlstResult = new JsonObjectCollection();
				if (!lstResult[i].SaveJSON(jstlstResult))
				{
					return false;
				}
				jarrlstResult.Add(jstlstResult);
			}
			Json_root.Add(jarrlstResult);
		
			return true;
		}

		
	}
	//----------------------------------------------------------------------

}
