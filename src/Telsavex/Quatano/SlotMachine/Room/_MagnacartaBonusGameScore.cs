/*
 * Holds one bonus-game score record as a message: a card name, a card property, a result byte, a
 * prize multiplier and a 64-bit prize. Save and Load move these fields through StreamHelper in one
 * fixed order, followed by a one-byte optional-field count. The WithoutOptional pair uses the same
 * order but has no count byte, so the reader must use the same pair as the writer. GetLength gives
 * the size of the Save layout, and SaveJSON builds the text that ToString returns.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.SlotMachine.Magnacarta;

namespace Telsavex.Quatano.SlotMachine.Room
{
	public class _MagnacartaBonusGameScore : IDarMsg
	{

		public static uint	msgid_ = 2590190868;
		public static string	msgname_ = "SlotMachine::Room::_MagnacartaBonusGameScore";

		public string strCardName;
		public Telsavex.Quatano.SlotMachine.Magnacarta.CardProperty	eProperty;
		public byte	cResult;
		public ushort	nPrizeMultiplier;
		public long	llPrize;

		public _MagnacartaBonusGameScore()
		{
			Init();
		}

		public uint GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{
			strCardName = string.Empty;
			eProperty = Telsavex.Quatano.SlotMachine.Magnacarta.CardProperty.NONE;
			cResult = 0;
			nPrizeMultiplier = 0;
			llPrize = 0;
		}

		/// <summary>
		/// Sets the same defaults as Init, so a reused instance serializes like a new one.
		/// </summary>
		public void Clear()
		{
			strCardName = string.Empty;
			eProperty = Telsavex.Quatano.SlotMachine.Magnacarta.CardProperty.NONE;
			cResult = 0;
			nPrizeMultiplier = 0;
			llPrize = 0;
		}

		public IDarMsg NewInstance()
		{
			return new _MagnacartaBonusGameScore();
		}

		/// <summary>
		/// Gives the size of Save's output, which is one byte more than SaveWithoutOptional's; an
		/// empty name gives 4 + 0 + 4 + 1 + 2 + 8 + 1 = 20.
		/// </summary>
		public int GetLength()
		{
			int Length = 0;
			Length = Length +		  4;
			Length = Length + (int)StreamHelper.defaultEncoder_.GetByteCount(strCardName);
			Length = Length +		  4;
			Length = Length +		  1;
			Length = Length +		  2;
			Length = Length +		  8;
			Length = Length +		  1;
			return Length;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strCardName);
			// The enum is written as a 4-byte int, which is the second 4 counted in GetLength.
			int n_eProperty = (int)eProperty;
			StreamHelper.Save(stream, n_eProperty);
			StreamHelper.Save(stream, cResult);
			StreamHelper.Save(stream, nPrizeMultiplier);
			StreamHelper.Save(stream, llPrize);
			byte optionalCount = 0;
			StreamHelper.Save(stream, optionalCount);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, strCardName);
			int n_eProperty = (int)eProperty;
			StreamHelper.Save(stream, n_eProperty);
			StreamHelper.Save(stream, cResult);
			StreamHelper.Save(stream, nPrizeMultiplier);
			StreamHelper.Save(stream, llPrize);
			return true;
		}

		/// <summary>
		/// Reads the fields in Save's order and returns false at the first failed read; fields read
		/// before that point already hold their new values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out strCardName, bRequareByteOrder) == false)
				return false;
			int n_eProperty = 0;
			if(StreamHelper.Load(stream, out n_eProperty, bRequareByteOrder) == false)
				return false;
			// The cast does not check the int against CardProperty's defined members.
			eProperty = (Telsavex.Quatano.SlotMachine.Magnacarta.CardProperty)n_eProperty;
			if(StreamHelper.Load(stream, out cResult, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out nPrizeMultiplier, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out llPrize, bRequareByteOrder) == false)
				return false;
			byte optionalCount = 0;
			if(StreamHelper.Load(stream, out optionalCount, bRequareByteOrder) == false)
				return false;
			for(uint i = 0; i < optionalCount; i++)
			{
				ushort fieldId = 0;
				if(StreamHelper.Load(stream, out fieldId, bRequareByteOrder) == false)
					return false;
				// The low three bits of the id set how many bytes to step over, and the entry's
				// value is never stored; a type that matches no branch skips nothing after the id.
				ushort type = (ushort)(fieldId & 0x07);
				if(type == (ushort)StreamHelper.SaveType.BYTE1)
					StreamHelper.Skip(stream, 1);
				else if(type == (ushort)StreamHelper.SaveType.BYTE2)
					StreamHelper.Skip(stream, 2);
				else if(type == (ushort)StreamHelper.SaveType.BYTE4)
					StreamHelper.Skip(stream, 4);
				else if(type == (ushort)StreamHelper.SaveType.BYTE8)
					StreamHelper.Skip(stream, 8);
				else if(type == (ushort)StreamHelper.SaveType.BYTES)
				{
					// A variable-length entry has an int size ahead of the bytes that are skipped.
					int size = 0;
					if(StreamHelper.Load(stream, out size, bRequareByteOrder) == false)
						return false;
					StreamHelper.Skip(stream, size);
				}
			}
			return true;
		}

		/// <summary>
		/// Used on Save output, this would leave the count byte unread in the stream.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(StreamHelper.Load(stream, out strCardName, bRequareByteOrder) == false)
				return false;
			int n_eProperty = 0;
			if(StreamHelper.Load(stream, out n_eProperty, bRequareByteOrder) == false)
				return false;
			eProperty = (Telsavex.Quatano.SlotMachine.Magnacarta.CardProperty)n_eProperty;
			if(StreamHelper.Load(stream, out cResult, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out nPrizeMultiplier, bRequareByteOrder) == false)
				return false;
			if(StreamHelper.Load(stream, out llPrize, bRequareByteOrder) == false)
				return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(SaveJSON(Json_root) == false)
			{
				return "{}";
			}
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue("strCardName", strCardName));
			Json_root.Add(new JsonNumericValue("eProperty", (int)eProperty));
			// cResult and llPrize go into the JSON as decimal text, while eProperty and
			// nPrizeMultiplier go in as numbers.
			Json_root.Add(new JsonStringValue("cResult", cResult.ToString()));
			Json_root.Add(new JsonNumericValue("nPrizeMultiplier", nPrizeMultiplier));
			Json_root.Add(new JsonStringValue("llPrize", llPrize.ToString()));
			return true;
		}
	}
}
