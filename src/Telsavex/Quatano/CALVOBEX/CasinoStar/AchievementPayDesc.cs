/*
 * A message carrying a result code and a medal kind, convertible to and from a binary stream and
 * convertible to JSON. Save writes code, then medalKind, then a count byte for optional fields,
 * and Load reads them back in the same order while skipping any optional entries. The
 * WithoutOptional variants handle only the two fields, with no count byte. ToString builds its
 * JSON text through SaveJSON.
 */
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	/// <summary>
	/// メダル払い出し結果
	/// </summary>
	public class AchievementPayDesc : IDarMsg
	{
		/// <summary>
		/// 0:正常 それ以外は異常（エラーコード）
		/// </summary>
		public int code;
		/// <summary>
		/// 払い出したメダル種別（0：B1メダル円/1：B1メダルドル/2：B2メダル）
		/// </summary>
		public int medalKind;

		/// <summary>
		/// Static, so one id is shared by every instance and returned by GetMessageId.
		/// </summary>
		public static uint msgid_ = 2269050536;
		public static string msgname_ = "CALVOBEX::CasinoStar::AchievementPayDesc";


		/// <summary>
		/// MessageIdを返す
		/// </summary>
		public uint GetMessageId(){ return msgid_; }

		/// <summary>
		/// MessageNameを返す
		/// </summary>
		public string GetMessageName(){ return msgname_; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AchievementPayDesc()
		{
			// Delegates to Init so both fields start at zero.
			Init();
		}

		/// <summary>
		/// 初期化処理
		/// </summary>
		public void Init()
		{
			code = 0;
			medalKind = 0;
		}

		/// <summary>
		/// 消去
		/// </summary>
		public void Clear()
		{
			code = 0;
			medalKind = 0;
		}

		/// <summary>
		/// 新しいインスタンスの作成を行う
		/// 継承先でオーバーライドされる
		/// </summary>
		public IDarMsg NewInstance(){ return new AchievementPayDesc(); }

		/// <summary>
		/// ストリームに保存するためのサイズを取得する
		/// </summary>
		public int GetLength()
		{
			int size = 0;

			size += sizeof(int); // code

			size += sizeof(int); // medalKind

			// Counts the optional-field count byte that Save appends, so the total is 4 + 4 + 1 =
			// 9; SaveWithoutOptional writes only 8 of these bytes.
			size += 1;
			return size;
		}

		/// <summary>
		/// バイナリ形式でストリームに保存
		/// </summary>
		public bool Save( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save(stream, code);

			StreamHelper.Save(stream, medalKind);


			// Always zero here, so no optional entries follow.
			byte optionalValue = 0;

			StreamHelper.Save( stream, optionalValue );
			return true;
		}

		/// <summary>
		/// OptionalValueを除いたメンバをバイナリ形式でストリームに保存
		/// </summary>
		public bool SaveWithoutOptional( System.IO.BinaryWriter stream )
		{
			StreamHelper.Save(stream, code);
			StreamHelper.Save(stream, medalKind);
			return true;
		}

		/// <summary>
		/// バイナリから読み込む
		/// </summary>
		public bool Load( System.IO.BinaryReader stream, bool bRequareByteOrder )
		{
			// Returns false at the first failed read, leaving any earlier fields already assigned.
			if( !StreamHelper.Load(stream, out code, bRequareByteOrder)){ return false; }

			if( !StreamHelper.Load(stream, out medalKind, bRequareByteOrder)){ return false; }

			byte optionalValue = 0;
			if( !StreamHelper.Load(stream, out optionalValue, bRequareByteOrder)){ return false; }

			// Each optional entry starts with a ushort id whose low three bits choose how many
			// bytes to skip.
			for( uint i = 0; i < optionalValue; ++i )
			{
				ushort temp_id = 0;
				if( !StreamHelper.Load( stream, out temp_id, bRequareByteOrder )){ return false; }

				// For example, an id of 10 gives 10 & 7 = 2, so 4 bytes are skipped; types 5 to 7
				// skip nothing after the id.
				int type = temp_id & 7;
				if( type == 0 ) StreamHelper.Skip( stream, 1 ); // int8
				else if( type == 1 ) StreamHelper.Skip( stream, 2 ); // int16
				else if( type == 2 ) StreamHelper.Skip( stream, 4 ); // int32
				else if( type == 3 ) StreamHelper.Skip( stream, 8 ); // int64
				else if( type == 4 ) // blob
				{
					int blen = 0;
					// A blob carries an int length prefix, and exactly that many bytes are
					// skipped.
					if( !StreamHelper.Load( stream, out blen, bRequareByteOrder )){ return false; }
					StreamHelper.Skip( stream, blen );
				}
			}
			return true;
		}

		/// <summary>
		/// OptionalValueを除いたメンバをバイナリから読み込む
		/// </summary>
		public bool LoadWithoutOptional( System.IO.BinaryReader stream, bool bRequareByteOrder )
		{
			// Expects the layout from SaveWithoutOptional, with no count byte after the fields.
			if( !StreamHelper.Load(stream, out code, bRequareByteOrder)){ return false; } 
			if( !StreamHelper.Load(stream, out medalKind, bRequareByteOrder)){ return false; } 
			return true;
		}

		/// <summary>
		/// JSON 文字列へ変換する
		/// Usage: Debug.log( sendMessage )		// JSON形式でログ表示される
		/// </summary>
		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
			// SaveJSON as shown always returns true, so "{}" comes only if that changes.
			if(!SaveJSON( Json_root )){ return "{}"; }
			return Json_root.ToString();
		}

		/// <summary>
		/// JSON へ変換する
		/// </summary>
		public bool SaveJSON( System.Net.Json.JsonObjectCollection Json_root )
		{

			// -------------------------------------------------
			// code
			{
				// Both fields are written as numeric JSON values under their own names.
				Json_root.Add(new System.Net.Json.JsonNumericValue( "code", code ));
			}

			// -------------------------------------------------
			// medalKind
			{
				Json_root.Add(new System.Net.Json.JsonNumericValue( "medalKind", medalKind ));
			}
			return true;
		}
	}
}
