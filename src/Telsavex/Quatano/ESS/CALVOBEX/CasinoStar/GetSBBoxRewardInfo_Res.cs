/*
 * Response message that carries a sequence key, an error code, a user key and an SBBoxRewardInfo,
 * in binary and JSON form. Save and Load walk the fields in one fixed order: seqKey, errorCode,
 * userKey, sbBoxRewardInfo, then a one-byte optional-field count. Any change to that order has to
 * be made in both methods. The WithoutOptional variants drop the trailing count byte, so a stream
 * must be read with the partner of the method that wrote it. GetLength follows Save, and ToString
 * is built on SaveJSON.
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	using System.IO;
	using System.Net.Json;
	using Telsavex.Quatano.Odin.UserManager;
	using Telsavex.Quatano.CALVOBEX.CasinoStar;
	
	public class GetSBBoxRewardInfo_Res : IDarMsg
	{
		public static uint msgid_ = 2492575520;
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetSBBoxRewardInfo_Res";
		
		public uint					seqKey;
		public uint					errorCode;
		public UserKey				userKey					= new UserKey();
		public Telsavex.Quatano.CALVOBEX.CasinoStar.SBBoxRewardInfo		sbBoxRewardInfo			= new Telsavex.Quatano.CALVOBEX.CasinoStar.SBBoxRewardInfo();
		
		public GetSBBoxRewardInfo_Res()
		{
			Init();
		}
		
		public uint	GetMessageId()
		{
			return	msgid_;
		}
		
		public string	GetMessageName()
		{
			return	msgname_;
		}
		
		/// <summary>
		/// Resets only the two scalar fields; the nested objects keep their field-initializer
		/// instances untouched, whereas Clear also clears them.
		/// </summary>
		public void Init()
		{
			seqKey							= 0;
			errorCode						= 0;
		}
		
		public void Clear()
		{
			seqKey							= 0;
			errorCode						= 0;
			userKey.Clear();
			sbBoxRewardInfo.Clear();
		}
		
		/// <summary>
		/// Returns a fresh, initialised object of this same message type, so code holding only an
		/// IDarMsg can create another one.
		/// </summary>
		public IDarMsg	NewInstance()
		{
			return	new GetSBBoxRewardInfo_Res();
		}
		
		/// <summary>
		/// Sums the bytes Save writes: 4 for seqKey, 4 for errorCode, each nested length, and 1 for
		/// the count byte. For nested lengths of 8 and 20 this gives 4 + 4 + 8 + 20 + 1 = 37.
		/// </summary>
		public int GetLength()
		{
			int								iLength				= 0;
			
			iLength	+= 4;
			iLength	+= 4;
			iLength	+= userKey.GetLength();
			iLength	+= sbBoxRewardInfo.GetLength();
			iLength ++;	// optional field count
			
			return	iLength;
		}
		
		/// <summary>
		/// Returns false at the first nested Save that fails; bytes already written stay on the
		/// stream.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if (!userKey.Save(stream))
				return	false;
			if (!sbBoxRewardInfo.Save(stream))
				return	false;
			
			// This type defines no optional fields, so the count is always written as zero.
			byte	bTemp = 0;
			StreamHelper.Save(stream, (byte)bTemp);	// optional field count
			
			return	true;
		}
		
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);					
			StreamHelper.Save(stream, errorCode);					
			if (!userKey.Save(stream))
				return	false;
			if (!sbBoxRewardInfo.Save(stream))
				return	false;
			return	true;
		}
		
		/// <summary>
		/// Reads in Save's order. A failed read returns false, and fields read before the failure
		/// already hold their new values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return	false;
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
				return	false;
			if (!userKey.Load(stream, bRequareByteOrder))
				return	false;
			if (!sbBoxRewardInfo.Load(stream, bRequareByteOrder))
				return	false;
			
			// optional load
			byte					bCount = 0;
			if (!StreamHelper.Load(stream, out bCount, bRequareByteOrder))
				return	false;
			// Optional entries from the sender are read and thrown away, so a stream that carries
			// extra entries still loads. Each entry starts with a two-byte index.
			for (uint i = 0; i < bCount; i ++)
			{
				ushort	wOpFieldIndex;
				if (!StreamHelper.Load(stream, out wOpFieldIndex, bRequareByteOrder))
					return	false;
				
				// The low three bits choose how much to skip. For example, an index of 0x000B
				// gives 0xB & 0x7 = 3, so eight bytes are skipped.
				ushort	wOpIndex = (ushort)(wOpFieldIndex & 0x7);
				if (wOpIndex == 0)		// bool
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (wOpIndex == 1)
				{
					StreamHelper.Skip(stream, 2);
				}	
				else if (wOpIndex == 2) // int
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (wOpIndex == 3) // int64
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (wOpIndex == 4) // string (using sizeof(int) for string length)
				{
					int				iTempLength;
					// A length of 5 read here skips the 5 bytes that follow the 4-byte length
					// prefix.
					if (!StreamHelper.Load(stream, out iTempLength, bRequareByteOrder))
						return	false;
					StreamHelper.Skip(stream, iTempLength);
				}
			}
			
			return	true;
		}
		
		/// <summary>
		/// Reads the fixed fields only, so it matches SaveWithoutOptional; after a Save-written
		/// stream, the count byte is left unread.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
				return	false;
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder))
				return	false;
			if (!userKey.Load(stream, bRequareByteOrder))
				return	false;
			if (!sbBoxRewardInfo.Load(stream, bRequareByteOrder))
				return	false;
			return	true;
		}
		
		public override string ToString()
		{
			JsonObjectCollection		objJson = new JsonObjectCollection();
			
			if (!SaveJSON(objJson))
				return	"{}";
			return	objJson.ToString();
		}
		
		/// <summary>
		/// Nested objects go under the keys "userKey" and "sbBoxRewardInfo". If a nested SaveJSON
		/// returns false, this method stops, and ToString then returns "{}".
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", errorCode));
			JsonObjectCollection objTemp1 = new JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(objTemp1))
				return	false;
			Json_root.Add(objTemp1);
			JsonObjectCollection objTemp2 = new JsonObjectCollection("sbBoxRewardInfo");
			if (!sbBoxRewardInfo.SaveJSON(objTemp2))
				return	false;
			Json_root.Add(objTemp2);
			
			return	true;
		}
	}
}
