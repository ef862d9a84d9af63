/*
 * Holds a response made of a sequence number, an error code, one user key and one private room
 * info object, and moves it to and from a binary stream and into JSON. Save writes the four fields
 * in that order and ends with a zero option count. Load reads the same order and then reads past
 * any optional fields. GetLength returns the byte size of full Save output, and the
 * WithoutOptional pair omits the option section.
 */
using System.Net.Json;
using Telsavex.Quatano.Odin;
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	 /// プライベートルーム情報取得レスポンス
	/// </summary>
	public class GetPrivateRoomInfo_Res : IDarMsg
	{
	
		/// <summary>
		/// メッセージID
		/// </summary>
		public static uint msgid_ = 116161734;
		
		/// <summary>
		/// メッセージ名 
		/// </summary>
		public static string msgname_ = "CALVOBEX::CasinoStar::GetPrivateRoomInfo_Res";
	
		/// <summary>
		/// シーケンス番号
		/// </summary>
		public uint seqKey;

		/// <summary>
		/// エラーコード
		/// </summary>
		public uint errorcode;

		/// <summary>
		/// 取得対象者のユーザキー
		/// </summary>
		public Odin.UserManager.UserKey userKey = new Odin.UserManager.UserKey();

		/// <summary>
		/// プライベートルーム情報
		/// </summary>
		public PrivateRoomInfo info = new PrivateRoomInfo();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public GetPrivateRoomInfo_Res()
		{		
			// Init resets seqKey and errorcode only. userKey and info are created by their field
			// initializers and are reset only by Clear.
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
				
		userKey.Clear();
		
		info.Clear();
		
		}

		/// <summary>
		/// インスタンスを生成
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new GetPrivateRoomInfo_Res();
		}

		/// <summary>
		/// 容量を取得
		/// </summary>
		public int GetLength()
		{
			// The result is 4 + 4 + the userKey length + the info length + 1. For example, a
			// 16-byte key and a 40-byte info give 65, which matches Save and is one byte more than
			// SaveWithoutOptional.
			int length = 0;
			
		// seqKeyのサイズ
		length += 4;

		// errorcodeのサイズ
		length += 4;

		// userKeyのサイズ
		length += userKey.GetLength();
		
		// infoのサイズ
		length += info.GetLength();
		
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

			// A false return stops the write with seqKey and errorcode already in the stream.
			if(!userKey.Save(stream))
			{
				return false;
			}
			if(!info.Save(stream))
			{
				return false;
			}


			// Optionalデータの数
			byte org_opt_cnt_ = 0;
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

			if(!userKey.Save(stream))
			{
				return false;
			}
			if(!info.Save(stream))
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
		
			// Each step returns false on the first failed read, and fields already loaded keep
			// their new values.
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}

			if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
			{
				return false;
			}

			if(!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			if(!info.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			byte optionCount = 0;
			if(!StreamHelper.Load(stream, out optionCount, bRequareByteOrder))
			{
				return false;
			}
			
			// Optional fields are skipped and never stored, so appended data is consumed without
			// changing this object.
			for(uint i = 0; i < optionCount; ++i)
			{
				ushort fieldFlg;
				if (!StreamHelper.Load(stream, out fieldFlg, bRequareByteOrder))
				{
					return false;
				}
				// The size mask picks the class: the fixed classes skip 1, 2, 4 or 8 bytes, and
				// the custom class reads an int length first.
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
			// Reads the four fields only. Pair it with SaveWithoutOptional, since no option count
			// is read.
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			
			if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
			{
				return false;
			}
			
			if(!userKey.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			
			if(!info.Load(stream, bRequareByteOrder))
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
		

			// userKey
			JsonObjectCollection userKey_ret = new JsonObjectCollection("userKey");
			if(!userKey.SaveJSON(userKey_ret))
			{
				return false;
			}
			Json_root.Add(userKey_ret);
		


			// info
			JsonObjectCollection info_ret = new JsonObjectCollection("info");
			// info is rendered into its own collection named info and is attached only after its
			// SaveJSON succeeds.
			if(!info.SaveJSON(info_ret))
			{
				return false;
			}
			Json_root.Add(info_ret);
		










		return true;
		}
		
		
		
	}
}
