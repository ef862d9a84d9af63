/*
 * Serializes a request carrying a player ID and a game ID to a binary stream and to JSON. Save
 * writes the two strings and then a zero optional-field count, and GetLength predicts that exact
 * size. Load reads the same layout, then skips whatever optional entries the stream lists, since
 * this message keeps none of its own. The WithoutOptional pair reads and writes only the two
 * strings, so a stream written by one must be read by the other.
 */
using System.IO;
using System.Net.Json;

//자동으로 생성된 파일입니다. 수정하지 마십시요.

namespace Telsavex.Quatano.FBCommon .Lobby
{
	public class GetSpecialBonusMoney_Req : IDarMsg
	{
		public static uint msgid_ = 3055554110;
		public static string msgname_ = @"FBCommon::Lobby::GetSpecialBonusMoney_Req" ;

		public string strPlayerId;
		public string strGameId;

		public GetSpecialBonusMoney_Req()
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
			strPlayerId = string.Empty;
			strGameId = string.Empty;
		}

		public void Clear()
		{
			strPlayerId = string.Empty;
			strGameId = string.Empty;
		}

		public IDarMsg NewInstance()
		{
			return new GetSpecialBonusMoney_Req();
		}

		/// <summary>
		/// Each string costs a 4-byte length prefix plus its encoded bytes, then one byte is added
		/// for the optional-field count. With both strings empty the result is 9. The total matches
		/// Save, not SaveWithoutOptional, which writes no count byte.
		/// </summary>
		public int GetLength()
		{

			int nSize = 0;
			nSize = nSize + 4;
			nSize += StreamHelper.defaultEncoder_.GetByteCount( strPlayerId);
			nSize = nSize + 4;
			nSize += StreamHelper.defaultEncoder_.GetByteCount( strGameId);

			nSize = nSize + 1; // 옵션필드 길이
			
			return nSize;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save( stream, strPlayerId);
			StreamHelper.Save( stream, strGameId);

			// A zero count tells Load that no tagged entries follow.
			byte nOptionField = 0;
			StreamHelper.Save( stream, nOptionField);

	
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save( stream, strPlayerId);
			StreamHelper.Save( stream, strGameId);

	
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			// Returns false at the first failed read and reads nothing further; bRequareByteOrder
			// is passed unchanged to every helper call.
			if (StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out strGameId, bRequareByteOrder) == false)
				return false;

			byte nOptionField;
			if (StreamHelper.Load( stream, out nOptionField, bRequareByteOrder) == false)
				return false;


			for(uint i=0; i<nOptionField; i++)
			{
				ushort nFieldID;
				if (StreamHelper.Load( stream, out nFieldID, bRequareByteOrder) == false)
					return false;

				// The low three bits of the field ID give the payload size: 0, 1, 2 and 3 mean 1,
				// 2, 4 and 8 bytes, and 4 means an int length followed by that many bytes.
				ushort nType = (ushort)(nFieldID & (0x1 << 3) - 1);
				switch(nType)
				{
					case 0:
						StreamHelper.Skip(stream, 1);
						break;
					case 1:
						StreamHelper.Skip(stream, 2);
						break;
					case 2:
						StreamHelper.Skip(stream, 4);
						break;
					case 3:
						StreamHelper.Skip(stream, 8);
						break;
					case 4:
					{
						int nLength;
						if (StreamHelper.Load( stream, out nLength, bRequareByteOrder) == false)
							return false;
						StreamHelper.Skip(stream, nLength);
					}
						break;
				}
			}


			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (StreamHelper.Load( stream, out strPlayerId, bRequareByteOrder) == false)
				return false;
			if (StreamHelper.Load( stream, out strGameId, bRequareByteOrder) == false)
				return false;

	
			return true;
		}
		override public string ToString()
		{
            JsonObjectCollection Json_root = new JsonObjectCollection();
            // SaveJSON here always returns true, so the "{}" fallback is not reached.
            if (SaveJSON( Json_root) == false)
                return "{}";

			return Json_root.ToString();
		}

		public bool SaveJSON( JsonObjectCollection Json_root)
		{
			Json_root.Add( new JsonStringValue( "strPlayerId", strPlayerId));
			Json_root.Add( new JsonStringValue( "strGameId", strGameId));

			return true;
		}
	}
}
