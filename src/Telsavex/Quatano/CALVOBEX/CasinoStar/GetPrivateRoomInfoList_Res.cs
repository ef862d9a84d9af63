/*
 * Holds a response made of a sequence number, an error code, a user key list and a list of room
 * info entries. Save writes these to a binary stream in that fixed order and then a zero option
 * count. Load reads them back in the same order and then skips any optional fields. GetLength
 * gives the Save size, the WithoutOptional methods drop the option section on both sides, and
 * ToString builds JSON through SaveJSON.
 */
using System.Net.Json;
using Telsavex.Quatano.Odin;
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	 /// プライベートルーム情報一括取得レスポンス
	/// </summary>
	public class GetPrivateRoomInfoList_Res : IDarMsg
	{
	
		/// <summary>
		/// メッセージID
		/// </summary>
		public static uint msgid_ = 2011041307;
		
		/// <summary>
		/// メッセージ名 
		/// </summary>
		public static string msgname_ = "CALVOBEX::CasinoStar::GetPrivateRoomInfoList_Res";
	
		/// <summary>
		/// シーケンス番号
		/// </summary>
		public uint seqKey;

		/// <summary>
		/// エラーコード
		/// </summary>
		public uint errorcode;

		/// <summary>
		/// 取得対象者のユーザキーリスト
		/// </summary>
		public Odin.UserManager.UserKeyList targetUserKeyList = new Odin.UserManager.UserKeyList();

		/// <summary>
		/// プライベートルーム情報リスト
		/// </summary>
		public PrivateRoomInfoList privateRoomInfoList = new PrivateRoomInfoList();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public GetPrivateRoomInfoList_Res()
		{		
			Init();
		}
		
		/// <summary>
		/// メッセージIDを取得
		/// </summary>
		public uint GetMessageId()
		{
			return msgid_;
		}

		/// <summary>
		/// メッセージ名を取得する 
		/// </summary>
		public string GetMessageName()
		{
			return msgname_;
		}

		/// <summary>
		/// Init
		/// </summary>
		public void Init()
		{
		
		// Init covers only the two scalars, and both nested lists keep whatever they hold until
		// Clear is called.
		seqKey = 0;
				
		errorcode = 0;
				
		}

		/// <summary>
		/// Clear
		/// </summary>
		public void Clear()
		{

		seqKey = 0;
				
		errorcode = 0;
				
		targetUserKeyList.Clear();
		
		privateRoomInfoList.Clear();
		
		}

		/// <summary>
		/// インスタンスを生成
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new GetPrivateRoomInfoList_Res();
		}

		/// <summary>
		/// 容量を取得
		/// </summary>
		public int GetLength()
		{
			// Counts 4 bytes each for seqKey and errorcode, adds both nested lengths, then 1 for
			// the option count byte. With a key list of 12 bytes and a room list of 30, the total
			// is 4 + 4 + 12 + 30 + 1 = 51.
			int length = 0;
			
		// seqKeyのサイズ
		length += 4;

		// errorcodeのサイズ
		length += 4;

		// targetUserKeyListのサイズ
		length += targetUserKeyList.GetLength();
		
		// privateRoomInfoListのサイズ
		length += privateRoomInfoList.GetLength();
		
			// Optionalデータフィールドの数
			length ++;
		
		return length;
		}

		/// <summary>
		/// 保存
		/// </summary>
		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);

			StreamHelper.Save(stream, errorcode);

			// The nested writes happen after both scalars are already in the stream, so a false
			// return here leaves a partly written message behind.
			if(!targetUserKeyList.Save(stream))
			{
				return false;
			}
			if(!privateRoomInfoList.Save(stream))
			{
				return false;
			}


			// Optionalデータの数
			byte org_opt_cnt_ = 0;
			// No optional fields are written, so this count byte is always zero.
			StreamHelper.Save(stream, org_opt_cnt_);

		



		return true;
		}

		/// <summary>
		/// SaveWithoutOptional
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
	        StreamHelper.Save(stream, seqKey);

			StreamHelper.Save(stream, errorcode);

			if(!targetUserKeyList.Save(stream))
			{
				return false;
			}
			if(!privateRoomInfoList.Save(stream))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 読み込み 
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
		
			// The read order must stay identical to Save, since swapping any two steps would
			// misalign every later field.
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}

			if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
			{
				return false;
			}

			if(!targetUserKeyList.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if(!privateRoomInfoList.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			byte optionCount = 0;
			if(!StreamHelper.Load(stream, out optionCount, bRequareByteOrder))
			{
				return false;
			}
			
			// Each optional field starts with a ushort flag, and its masked bits choose how far to
			// skip: 1, 2, 4 or 8 bytes for the fixed sizes.
			for(uint i = 0; i < optionCount; ++i)
			{
				ushort fieldFlg;
				if (!StreamHelper.Load(stream, out fieldFlg, bRequareByteOrder))
				{
					return false;
				}
				ushort fieldSize = (ushort)(fieldFlg & (ushort)ExtendFieldFlg.FIELD_SIZE_MASK);
				if (fieldSize == (ushort)ExtendFieldFlg.FIELD_SIZE_8BIT)
				{
					StreamHelper.Skip(stream,1);
				}
				else if (fieldSize == (ushort)ExtendFieldFlg.FIELD_SIZE_16BIT)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (fieldSize == (ushort)ExtendFieldFlg.FIELD_SIZE_32BIT)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (fieldSize == (ushort)ExtendFieldFlg.FIELD_SIZE_64BIT)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (fieldSize == (ushort)ExtendFieldFlg.FIELD_CUSTOM)
				{
					// For custom fields the data length comes from the stream as an int, and then
					// that many bytes are passed over.
					int customDataLength = 0;
					if (!StreamHelper.Load(stream, out customDataLength, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, customDataLength);
				}
			}
			

			return true;
		}
		
		/// <summary>
		/// ヘッダを近いて入力 
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			// Mirrors SaveWithoutOptional. Used on full Save output, it would leave the option
			// count byte unread.
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			
			if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
			{
				return false;
			}
			
			if(!targetUserKeyList.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			
			if(!privateRoomInfoList.Load(stream, bRequareByteOrder))
			{
				return false;
			}


			return true;
		}

		/// <summary>
		/// toString関数 
		/// </summary>
		public override string ToString()
		{
			JsonObjectCollection json_root = new JsonObjectCollection();

			if(!SaveJSON(json_root))
			{
				return "{}";
			}

			return json_root.ToString();
		}

		/// <summary>
		/// JSON化する関数
		/// </summary>
		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			// seqKey
			Json_root.Add(new JsonNumericValue("seqKey" , seqKey));
		

			// errorcode
			Json_root.Add(new JsonNumericValue("errorcode" , errorcode));
		

			// targetUserKeyList
			JsonObjectCollection targetUserKeyList_ret = new JsonObjectCollection("targetUserKeyList");
			if(!targetUserKeyList.SaveJSON(targetUserKeyList_ret))
			{
				return false;
			}
			Json_root.Add(targetUserKeyList_ret);
		


			// privateRoomInfoList
			JsonObjectCollection privateRoomInfoList_ret = new JsonObjectCollection("privateRoomInfoList");
			// The room list is rendered into a collection named privateRoomInfoList. If that
			// fails, the method returns false with seqKey, errorcode and the key list already
			// added to the root.
			if(!privateRoomInfoList.SaveJSON(privateRoomInfoList_ret))
			{
				return false;
			}
			Json_root.Add(privateRoomInfoList_ret);
		










		return true;
		}
		
		
		
	}
}
