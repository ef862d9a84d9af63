/*
 * Holds a response made of a sequence number, an error code, a product id and a single
 * ProductMasterInfo result, and moves it to and from a binary stream and into JSON. Save writes
 * the fields in that order and adds a zero option count. Load reads the same order and then reads
 * past optional fields. The WithoutOptional methods handle the layout without that trailing
 * section, and GetLength gives the byte size of full Save output.
 */
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	 /// 商品マスタ情報取得レスポンス
	/// </summary>
	public class GetProductMasterInfo_Res : IDarMsg
	{
	
		/// <summary>
		/// メッセージID
		/// </summary>
		public static uint msgid_ = 4183717416;
		
		/// <summary>
		/// メッセージ名 
		/// </summary>
		public static string msgname_ = "CALVOBEX::CasinoStar::GetProductMasterInfo_Res";
	
		/// <summary>
		/// シーケンス番号
		/// </summary>
		public uint seqKey;

		/// <summary>
		/// エラーコード
		/// </summary>
		public uint errorcode;

		/// <summary>
		/// プロダクトID
		/// </summary>
		public string productId;

		/// <summary>
		/// 取得結果
		/// </summary>
		public ProductMasterInfo result = new ProductMasterInfo();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public GetProductMasterInfo_Res()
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
		
		seqKey = 0;
				
		errorcode = 0;
				
		// Init sets the three scalars, with productId as an empty string, and result is reset only
		// by Clear.
		productId = string.Empty;
					
		}

		/// <summary>
		/// Clear
		/// </summary>
		public void Clear()
		{

		seqKey = 0;
				
		errorcode = 0;
				
		productId = string.Empty;
			
		result.Clear();
		
		}

		/// <summary>
		/// インスタンスを生成
		/// </summary>
		public IDarMsg NewInstance()
		{
			return new GetProductMasterInfo_Res();
		}

		/// <summary>
		/// 容量を取得
		/// </summary>
		public int GetLength()
		{
			// Adds 4 for seqKey, 4 for errorcode, 4 plus the encoded byte count for productId, the
			// result's own length, and 1 for the option count. A productId encoding to 5 bytes
			// with a 32-byte result gives 4 + 4 + 9 + 32 + 1 = 50.
			int length = 0;
			
		// seqKeyのサイズ
		length += 4;

		// errorcodeのサイズ
		length += 4;

		// productIdのサイズ
		length += 4+StreamHelper.defaultEncoder_.GetByteCount(productId);

		// resultのサイズ
		length += result.GetLength();
		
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
	
			StreamHelper.Save(stream, productId);


			// A failed result write returns false after seqKey, errorcode and productId are
			// already in the stream.
			if(!result.Save(stream))
			{
				return false;
			}


			// Optionalデータの数
			byte org_opt_cnt_ = 0;
			// The count is fixed at zero because no optional fields are written.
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
	
			StreamHelper.Save(stream, productId);


			if(!result.Save(stream))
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
		
			// Reads must follow the Save order exactly, since a mismatch would shift every later
			// read.
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}

			if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
			{
				return false;
			}
	
			if(!StreamHelper.Load(stream, out productId, bRequareByteOrder))
			{
				return false;
			}

			if(!result.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			byte optionCount = 0;
			if(!StreamHelper.Load(stream, out optionCount, bRequareByteOrder))
			{
				return false;
			}
			
			// Optional fields are walked and skipped by size class, and Load stores none of them.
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
					// For a custom field, the int read here gives how many bytes to skip.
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
			// Reads the four fields only, as the counterpart of SaveWithoutOptional.
			if(!StreamHelper.Load(stream, out seqKey, bRequareByteOrder))
			{
				return false;
			}
			
			if(!StreamHelper.Load(stream, out errorcode, bRequareByteOrder))
			{
				return false;
			}
			
			if(!StreamHelper.Load(stream, out productId, bRequareByteOrder))
			{
				return false;
			}
			
			if(!result.Load(stream, bRequareByteOrder))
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
		

			// productId
			Json_root.Add(new JsonStringValue("productId", productId));

		

			// result
			JsonObjectCollection result_ret = new JsonObjectCollection("result");
			// result goes into a collection named result, and a failure returns false before it is
			// added to the root.
			if(!result.SaveJSON(result_ret))
			{
				return false;
			}
			Json_root.Add(result_ret);
		










		return true;
		}
		
		
		
	}
}
