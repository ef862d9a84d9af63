/*
 * Converts a list of ProductMasterInfo elements to and from a binary stream and to JSON. The
 * binary layout is an int count, the elements in order, and a trailing one-byte fragment count,
 * which Save always sets to zero. Load reads that layout and skips each declared fragment by the
 * size encoded in its header. The WithoutOptional methods use the layout without the trailing
 * byte, so streams must be read with the pair that wrote them.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class ProductMasterInfoList : IDarMsg
	{
		/// <summary>
		/// Load only appends, so entries from an earlier load remain until Clear is called.
		/// </summary>
		public List<ProductMasterInfo> infoList = new List<ProductMasterInfo>();
		public static uint msgid_ = 3841549409U;
		public static string msgname_ = "CALVOBEX::CasinoStar::ProductMasterInfoList";
		public ProductMasterInfoList() { Init(); }
		public uint GetMessageId() { return msgid_; }
		public string GetMessageName() { return msgname_; }
		public void Init(){
		}
		public void Clear()
		{
			infoList.Clear();
		}
		public IDarMsg NewInstance()
		{
			return new ProductMasterInfoList();
		}
		public int GetLength()
		{
			int tLen = 0;
			tLen += 4;		// list count size
			for(int i = 0; i < infoList.Count; i++)
			{
				tLen += infoList[i].GetLength();
				
			}
			// Adds the fragment-count byte written at the end by Save; one 12-byte element gives 4
			// + 12 + 1 = 17.
			tLen += 1;
			return tLen;
		}
		public bool Save(BinaryWriter stream)
		{
			int tpCount = infoList.Count;
			StreamHelper.Save(stream, tpCount);
			for(int i = 0; i < tpCount; i++)
			{
				if(!infoList[i].Save(stream))
				{
					// Returning here leaves a partially written message on the stream.
					return false;
				}
				
			}
			// No fragments are written, so the count is zero.
			byte tFragSize = 0;
			StreamHelper.Save(stream, tFragSize);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			int tpCount = infoList.Count;
			StreamHelper.Save(stream, tpCount);
			for(int i = 0; i < tpCount; i++)
			{
				if(!infoList[i].Save(stream))
				{
					return false;
				}
				
			}
			return true;
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			bool rc = false;
			int tListCount = 0;
			rc = StreamHelper.Load(stream, out tListCount, bRequareByteOrder);
			if (!rc) return false;
			for(int i = 0; i < tListCount; i++)
			{
				ProductMasterInfo element = new ProductMasterInfo();
				rc = element.Load(stream, bRequareByteOrder);
				// On failure the elements already read stay in infoList.
				if (!rc) return false;
				infoList.Add(element);
			}
			byte tFragSize = 0;
			rc = StreamHelper.Load(stream, out tFragSize, bRequareByteOrder);
			if (!rc) return false;
			for (uint i = 0; i < tFragSize; i++)
			{
				ushort tFragInfo = 0;
				rc = StreamHelper.Load(stream, out tFragInfo, bRequareByteOrder);
				if (!rc) return false;
				// Header low bits 0 to 3 select 1, 2, 4 or 8 bytes to skip; for example 0x0002
				// skips 4 bytes.
				ushort tLenInfo = (ushort)(tFragInfo & 0x07);
				if (tLenInfo == 0)		// byte
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (tLenInfo == 1)	// short
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (tLenInfo == 2)	// word
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (tLenInfo == 3)	// quad
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (tLenInfo == 4)	// n octet
				{
					// An int length precedes the variable-size data, and that many bytes are
					// skipped.
					int tDataLen = 0;
					rc = StreamHelper.Load(stream, out tDataLen, bRequareByteOrder);
					if (!rc) return false;
					StreamHelper.Skip(stream, tDataLen);
				}
			}
			return true;
		}
		/// <summary>
		/// Pairs with SaveWithoutOptional; it does not read the trailing fragment byte that Save
		/// adds.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			bool rc = false;
			int tListCount = 0;
			rc = StreamHelper.Load(stream, out tListCount, bRequareByteOrder);
			if (!rc) return false;
			for(int i = 0; i < tListCount; i++)
			{
				ProductMasterInfo element = new ProductMasterInfo();
				rc = element.Load(stream, bRequareByteOrder);
				if (!rc) return false;
				infoList.Add(element);
			}
			return true;
		}
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			// Any failing element yields "{}" instead of a partial list.
			if (SaveJSON(Json_root) == false)
				return "{}";
			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonArrayCollection infoList_Json = new JsonArrayCollection("infoList");
			for (int i = 0; i < infoList.Count; i++)
			{
				JsonObjectCollection tmpJson = new JsonObjectCollection();
				if (infoList[i].SaveJSON(tmpJson) == false)
					return false;
				infoList_Json.Add(tmpJson);
			}
			Json_root.Add(infoList_Json);
			return true;
		}
	};
}
