/*
 * Holds a request made of a sequence number and a list of user keys, and moves it to and from a
 * binary stream and into JSON. Save writes seqKey, then the key list, then a zero option count.
 * Load reads them back in that order and then reads past any optional fields that follow. The
 * WithoutOptional pair uses the same layout without that trailing section, GetLength gives the
 * size of full Save output, and ToString renders through SaveJSON.
 */
using System.Net.Json;
using Telsavex.Quatano.Odin;
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	 /// プライベートルーム情報一括取得リクエスト
	/// </summary>
	public class GetPrivateRoomInfoList_Req : IDarMsg
	{
	
		/// <summary>
		/// メッセージID
		/// </summary>
		public static uint msgid_ = 1345168788;
		
		/// <summary>
		/// メッセージ名 
		/// </summary>
		public static string msgname_ = "CALVOBEX::CasinoStar::GetPrivateRoomInfoList_Req";
	
		/// <summary>
		/// シーケンス番号
		/// </summary>
		public uint seqKey;

		/// <summary>
		/// 取得対象者のユーザキーリスト
		/// </summary>
		public Odin.UserManager.UserKeyList targetUserKeyList = new Odin.UserManager.UserKeyList();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public GetPrivateRoomInfoList_Req()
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
		
		// Only seqKey is reset here and the key list is left as it is, so an object reused after
		// Load needs Clear to drop old keys.
		seqKey = 0;
				
		}

		/// <summary>
		/// Clear
		/// </summary>
		public void Clear()
		{

		seqKey = 0;
				
		targetUserKeyList.Clear();
		
		}

		/// <summary>
		/// インスタンスを生成
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new GetPrivateRoomInfoList_Req();
		}

		/// <summary>
		/// 容量を取得
		/// </summary>
		public int GetLength()
		{
			// The sum mirrors Save: 4 bytes for seqKey, the list's own length, and 1 byte for the
			// option count. A list reporting 10 bytes gives 4 + 10 + 1 = 15, and
			// SaveWithoutOptional output is one byte shorter.
			int length = 0;
			
		// seqKeyのサイズ
		length += 4;

		// targetUserKeyListのサイズ
		length += targetUserKeyList.GetLength();
		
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

			if(!targetUserKeyList.Save(stream))
			{
				return false;
			}


			// Optionalデータの数
			byte org_opt_cnt_ = 0;
			// Always zero, so a Load of this output runs its skip loop no times.
			StreamHelper.Save(stream, org_opt_cnt_);

		



		return true;
		}

		/// <summary>
		/// SaveWithoutOptional
		/// </summary>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
	        StreamHelper.Save(stream, seqKey);

			if(!targetUserKeyList.Save(stream))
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
		
			// Every read passes bRequareByteOrder through unchanged. Any failure returns false at
			// once, and fields read before it keep their new values.
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}

			if(!targetUserKeyList.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			byte optionCount = 0;
			if(!StreamHelper.Load(stream, out optionCount, bRequareByteOrder))
			{
				return false;
			}
			
			// Optional fields are read only to move past them, and none of their values are kept.
			// The count is a single byte, so there are at most 255 fields.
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
					// A custom field is preceded by its own int length, so that length is read
					// first and then exactly that many bytes are skipped.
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
			// Stops after the key list, which matches SaveWithoutOptional output. Given Save
			// output, it leaves the trailing option count byte unread in the stream.
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			
			if(!targetUserKeyList.Load(stream, bRequareByteOrder))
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
		

			// targetUserKeyList
			JsonObjectCollection targetUserKeyList_ret = new JsonObjectCollection("targetUserKeyList");
			// The list fills its own collection named targetUserKeyList. On failure the method
			// returns false before attaching it, and ToString then falls back to "{}".
			if(!targetUserKeyList.SaveJSON(targetUserKeyList_ret))
			{
				return false;
			}
			Json_root.Add(targetUserKeyList_ret);
		










		return true;
		}
		
		
		
	}
}
