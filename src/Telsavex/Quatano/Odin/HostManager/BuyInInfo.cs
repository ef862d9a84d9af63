/*
 * Holds a minimum, maximum and default 64-bit amount as a message that is written to and read from
 * a binary stream in a fixed field order, and can also be rendered as JSON text. Save writes the
 * three values and then a zero optional-field count. Load reads them back and skips any tagged
 * optional fields it finds, so GetLength has to match what Save emits.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.HostManager
{
	public class BuyInInfo : IDarMsg
	{
		public static UInt32 msgid_ = 2095606429;		//protogen
		public static string msgname_ = "Odin::HostManager::BuyInInfo";		//protogen

		#region ProtoGen Message definition
		public Int64 Min;		//protogen
		public Int64 Max;		//protogen
		public Int64 Default;		//protogen

		public BuyInInfo()
		{
			Init();
		}

		public UInt32 GetMessageId()
		{
			return msgid_;
		}

		public string GetMessageName()
		{
			return msgname_;
		}

		public void Init()
		{
			Min = 0;
			Max = 0;
			Default = 0;
		}

		public void Clear()
		{
			Min = 0;
			Max = 0;
			Default = 0;
		}

		public IDarMsg NewInstance()
		{
			return new BuyInInfo();
		}

		public int GetLength()
		{
			// The size is fixed at three 8-byte values plus the one count byte, so it is always
			// 25. That matches Save but is one byte more than SaveWithoutOptional writes.
			int length = 0;
			// Min
			length += 8;
			// Max
			length += 8;
			// Default
			length += 8;
			length += 1; // Optional marker.
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, Min);
			StreamHelper.Save(stream, Max);
			StreamHelper.Save(stream, Default);
			// A zero count tells Load there are no optional fields to skip. Load always reads this
			// byte, so it must come after the three values.
			byte count = 0;
			StreamHelper.Save(stream, count);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, Min);
			StreamHelper.Save(stream, Max);
			StreamHelper.Save(stream, Default);
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out Min, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out Max, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out Default, bRequareByteOrder)) return false;
			byte optionalCount = 0;
			if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) return false;
			// Each optional field starts with a 16-bit tag whose low three bits pick how much to
			// skip. For example, tag 0x000B has type 3, so 8 bytes are skipped. Type 4 instead
			// reads a 32-bit length and skips that many bytes.
			for(uint i=0;i<optionalCount;++i)
			{ // There are non-handled optional fields in this message or from newer version.
				ushort tag = 0, optionalType = 0;
				if (!StreamHelper.Load(stream, out tag, bRequareByteOrder)) return false;
				optionalType = (ushort)(tag & 0x7);
				if (optionalType == 0)
					StreamHelper.Skip(stream, 1);
				else if (optionalType == 1)
					StreamHelper.Skip(stream, 2);
				else if (optionalType == 2)
					StreamHelper.Skip(stream, 4);
				else if (optionalType == 3)
					StreamHelper.Skip(stream, 8);
				else if (optionalType == 4)
				{ // Length prefix
					int prefixLen = 0;
					if (!StreamHelper.Load(stream, out prefixLen, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, prefixLen);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// This reads the values in the same order Save writes them and reads no count byte, so
			// it only pairs with SaveWithoutOptional. It stops at the first failed read.
			if (!StreamHelper.Load(stream, out Min, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out Max, bRequareByteOrder)) return false;
			if (!StreamHelper.Load(stream, out Default, bRequareByteOrder)) return false;
			return true;
		}

		public override string ToString()
		{
			JsonObjectCollection Json_root;
			Json_root = new JsonObjectCollection();
			return SaveJSON(Json_root) ? Json_root.ToString() : "{}";
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// The 64-bit values are written as JSON strings, not JSON numbers.
			Json_root.Add(new JsonStringValue("Min", Min.ToString()));
			Json_root.Add(new JsonStringValue("Max", Max.ToString()));
			Json_root.Add(new JsonStringValue("Default", Default.ToString()));
			return true;
		}
		#endregion
	}
}
