/*
 * Holds two string identifiers as a message with a numeric id and a name, and converts them to and
 * from a binary stream and a JSON collection. Save writes both strings followed by a zero
 * optional-item count byte, and Load reads the same strings, then that count, then skips any
 * optional items. The WithoutOptional pair leaves the count byte out on both sides, so a stream
 * must be read with the pair that wrote it.
 */
using System;
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class JallezaAccountInfo : IDarMsg
	{
		public static UInt32 msgid_ = 528873200;
		public static string msgname_ = "CALVOBEX::CasinoStar::JallezaAccountInfo";
		public UInt32 GetMessageId(){return msgid_;}
		public String GetMessageName(){return msgname_;}
		public string jallezaSUID;
		public string jallezaSID;
		public JallezaAccountInfo()
		{
			Init();
		}
		public void Init()
		{
			jallezaSUID = System.String.Empty;
			jallezaSID = System.String.Empty;
		}
		public void Clear()
		{
			jallezaSUID = System.String.Empty;
			jallezaSID = System.String.Empty;
		}
		public IDarMsg NewInstance()
		{
			return new JallezaAccountInfo();
		}
		public Int32 GetLength()
		{
			Int32 length = 0;
			// jallezaSUID - length
			length += 4;
			// jallezaSUID - data
			length += StreamHelper.defaultEncoder_.GetByteCount(jallezaSUID);
			// jallezaSID - length
			length += 4;
			// jallezaSID - data
			length += StreamHelper.defaultEncoder_.GetByteCount(jallezaSID);
			// This adds one byte for the optional-item count; each string counts as a 4-byte
			// length plus its encoded bytes, so strings encoding to 3 and 5 bytes give 4+3+4+5+1 =
			// 17.
			++length;
			return length;
		}
		public bool Save(BinaryWriter stream)
		{
			// jallezaSUID
			StreamHelper.Save(stream, jallezaSUID);
			// jallezaSID
			StreamHelper.Save(stream, jallezaSID);
			// optional flag
			byte optionalFlag = 0;
			// A count of zero tells Load that there are no optional items to skip.
			StreamHelper.Save(stream, optionalFlag);

			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			// jallezaSUID
			StreamHelper.Save(stream, jallezaSUID);
			// jallezaSID
			StreamHelper.Save(stream, jallezaSID);

			return true;
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// jallezaSUID
			if (!StreamHelper.Load(stream, out jallezaSUID, bRequareByteOrder)) return false;

			// jallezaSID
			if (!StreamHelper.Load(stream, out jallezaSID, bRequareByteOrder)) return false;

			// optional load
			byte optionalItemNumList = 0;
			// The count byte sets how many optional items follow, and each item starts with a
			// 16-bit header whose low three bits pick how much data to skip.
			if (!StreamHelper.Load(stream, out optionalItemNumList, bRequareByteOrder)) return false;

			for (uint i = 0; i < optionalItemNumList; ++i)
			{
				// optional header load
				UInt16 optionalHeader = 0;
				if (!StreamHelper.Load(stream, out optionalHeader, bRequareByteOrder)) return false;
				// For example, a header of 0x000B masks to 3, so eight bytes are skipped; types 5
				// to 7 skip nothing past the header.
				UInt16 optionalDataType = (UInt16)(optionalHeader & 0x7);
				if (optionalDataType == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (optionalDataType == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (optionalDataType == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (optionalDataType == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (optionalDataType == 4)
				{
					// Type 4 carries its own Int32 length, which is read first; then that many
					// bytes are skipped.
					Int32 skipLength = 0;
					if (!StreamHelper.Load(stream, out skipLength, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, skipLength);
				}
			}

			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			// jallezaSUID
			if (!StreamHelper.Load(stream, out jallezaSUID, bRequareByteOrder)) return false;
			// jallezaSID
			if (!StreamHelper.Load(stream, out jallezaSID, bRequareByteOrder)) return false;

			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();
			if (!SaveJSON(json_root)) return "{}";
			return json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			//jallezaSUID
			Json_root.Add(new JsonStringValue("jallezaSUID", jallezaSUID));  
			//jallezaSID
			Json_root.Add(new JsonStringValue("jallezaSID", jallezaSID));  

			return true;
		}
	};
	
}
