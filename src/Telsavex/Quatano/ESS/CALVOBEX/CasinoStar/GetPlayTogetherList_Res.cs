/*
 * Carries a response with a sequence key, an error code, two int values named index and maxIndex,
 * and a nested GameUserList. Fields go to the binary stream in declaration order with the list
 * last, and Save follows them with a zero option-count byte. Load reverses this and steps over any
 * optional entries it finds. GetLength relies on the list to size itself, and SaveJSON nests the
 * list's JSON under "gameUserList".
 */
namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
	using Telsavex.Quatano.Odin.UserManager;
	using System.IO;
	using System.Net.Sockets;
	using System.Net.Json;
	
	public class GetPlayTogetherList_Res : IDarMsg
	{
		public GetPlayTogetherList_Res()
		{
			this.Init();
		}
		///<summary>
		///로드밸런서에서 검증사용
		///</summary>
		public uint seqKey;
		///<summary>
		///에러코드
		///</summary>
		public uint errorCode;
		public int index;
		///<summary>
		///최대크기 30는 0으로 온다. 
		///</summary>
		public int maxIndex;
		public GameUserList gameUserList = new GameUserList();

		public uint GetMessageId()
		{
			return GetPlayTogetherList_Res.msgid_;
		}
	
		public string GetMessageName()
		{
			return GetPlayTogetherList_Res.msgname_;
		}
	
		/// <summary>
		/// Init zeroes the four numbers only; the list keeps its contents until Clear calls
		/// gameUserList.Clear().
		/// </summary>
		public void Init()
		{
			this.seqKey = 0;
			
			this.errorCode = 0;
			
			this.index = 0;
			
			this.maxIndex = 0;
		}
	
		public void Clear()
		{
			this.seqKey = 0;
			
			this.errorCode = 0;
			
			this.index = 0;
			
			this.maxIndex = 0;
			
			this.gameUserList.Clear();
		}
	
		public IDarMsg NewInstance()
		{
			return new GetPlayTogetherList_Res();
		}
	
		public int GetLength()
		{
			// Four 4-byte fields give 16 and the trailing option count adds 1, so the total is 17
			// plus gameUserList.GetLength().
			int length = 0;
			length += 4; //seqKey
			length += 4; //errorCode
			length += 4; //index
			length += 4; //maxIndex
			length += this.gameUserList.GetLength();
			length += 1;
			return length;
		}
	
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			StreamHelper.Save(stream, this.index);
			StreamHelper.Save(stream, this.maxIndex);
			// The list is written after maxIndex and before the option count; if it fails, the
			// save stops with the four numbers already written.
			if(this.gameUserList.Save(stream) == false) return false;
			byte optionCount = 0;
			StreamHelper.Save(stream, optionCount);
			return true;
		}
	
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			StreamHelper.Save(stream, this.index);
			StreamHelper.Save(stream, this.maxIndex);
			if(this.gameUserList.Save(stream) == false) return false;
			return true;
		}
	
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out this.index, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out this.maxIndex, bRequareByteOrder)) return false;
			// The list is loaded only after the four numbers, and a failure here returns false
			// with those fields already replaced.
			if(this.gameUserList.Load(stream, bRequareByteOrder) == false) return false;
			byte optionCount = 0;
			if(StreamHelper.Load(stream, out optionCount, bRequareByteOrder) == false) return false;
			// Because the count is a byte, the loop runs at most 255 times; each pass reads a
			// ushort header and skips a payload sized by its low three bits.
			for(uint i=0 ; i<optionCount ; ++i)
			{
				ushort option = 0;
				if(StreamHelper.Load(stream, out option, bRequareByteOrder) == false) return false;
				// For example, a header of 0x0013 masks to 3, so sizeof(ulong) = 8 bytes are
				// skipped.
				ushort dataType = (ushort)(option & 0x0007);
				
				if(dataType == 0)
				{
					StreamHelper.Skip(stream, sizeof(byte)); // skip
				}
				else if(dataType == 1)
				{
					StreamHelper.Skip(stream, sizeof(ushort)); // skip
				}
				else if(dataType == 2)
				{
					StreamHelper.Skip(stream, sizeof(uint)); // skip
				}
				else if(dataType == 3)
				{
					StreamHelper.Skip(stream, sizeof(ulong)); // skip
				}
				else if(dataType == 4)
				{
					// Type 4 entries carry an int byte count, read with the same byte-order flag,
					// before their bytes are skipped.
					int size = 0;
					if(StreamHelper.Load(stream, out size, bRequareByteOrder) == false) return false;
					StreamHelper.Skip(stream, size); // skip
				}

			}
			return true;
		}
	
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out this.index, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out this.maxIndex, bRequareByteOrder)) return false;
			if(this.gameUserList.Load(stream, bRequareByteOrder) == false) return false;
			return true;
		}
	
		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(this.SaveJSON(Json_root) == false) 
			{
				return "{}";
			}
			return Json_root.ToString();
		}
	
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", (long)this.seqKey));
			Json_root.Add(new JsonNumericValue("errorCode", (long)this.errorCode));
			Json_root.Add(new JsonNumericValue("index", (long)this.index));
			Json_root.Add(new JsonNumericValue("maxIndex", (long)this.maxIndex));
			JsonObjectCollection Json_gameUserList = new JsonObjectCollection("gameUserList");
			// A failure inside the list's JSON makes ToString fall back to "{}".
			if(this.gameUserList.SaveJSON(Json_gameUserList) == false) return false;
			Json_root.Add(Json_gameUserList);
			return true;
		}
	
		/// <summary>
		/// Returned by GetMessageId for every instance of this type.
		/// </summary>
		public static uint msgid_ = 2807715508;
	
		public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetPlayTogetherList_Res";
	}
}
