/*
 * Holds an item's 64-bit number and text id, and moves them between a binary stream, JSON and a
 * default state. Save writes the number, then the string, then a one-byte count of optional
 * entries that is always zero. Load reads in the same order and then steps over whatever optional
 * entries the count announces, so data carrying extra fields still loads. The WithoutOptional pair
 * handles only the two fields with no count byte, so each stream must be read by the method that
 * matches its writer. GetLength sizes the Save layout.
 */
using System;
using System.Linq;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.FBCommon.Room
{
public class _ItemInfo : IDarMsg
{
	public Int64 llItemUniqueNo = 0;	///!< ID

	public String strItemId = string.Empty;	///!< Local id

	#region [方法] 建構子.
	/// <summary>
	/// 預設的建構子.
	/// </summary>
	public _ItemInfo()
		: base()
	{
		Init();                 ///建構的時候初始化.
	}
	#endregion

	#region [方法] 取得自己訊息編號.
	/// <summary>
	/// 取得自己訊息編號.
	/// </summary>
	/// <returns>返回自己訊息編號.</returns>
	public uint GetMessageId()
	{
		return msgid_;
	}

	/// <summary>
	/// Static, so every instance reports this same id through GetMessageId, and changing it changes
	/// the id for all of them.
	/// </summary>
	public static UInt32 msgid_ = 2942716801;
	#endregion

	#region [方法] 取得自己訊息名稱.
	public static String msgname_ = "FBCommon::Room::_ItemInfo";
	/// <summary>
	/// 取得自己訊息名稱.
	/// </summary>
	/// <returns>返回自己訊息名稱.</returns>
	public string GetMessageName()
	{
		return msgname_;
	}
	#endregion

	#region 初始化區域[方法] 初始化此資料結構.

	/// <summary>
	/// 初始化此資料結構.
	/// </summary>
	public void Init()
	{
		// Each field is assigned only when it differs from its default; the result is the same
		// state Clear produces, since both have the same body.
		if (llItemUniqueNo != 0)
			llItemUniqueNo = 0;
		if (strItemId != string.Empty)
			strItemId = string.Empty;
	}
	#endregion
	#region [方法] 清理資料結構.

	/// <summary>
	/// 清理資料結構.
	/// </summary>
	public void Clear()
	{
		if (llItemUniqueNo != 0)
			llItemUniqueNo = 0;
		if (strItemId != string.Empty)
			strItemId = string.Empty;
	}
	#endregion
	#region [方法] 創造出一個此類別，等於這個類別的clone但不包含裏面的值Values.

	/// <summary>
	/// 創造出一個此類別，等於這個類別的clone但不包含裏面的值Values.
	/// </summary>
	/// <returns>新類別IDarMsg.</returns>
	public IDarMsg NewInstance()
	{
		// Returns a fresh instance with default values; no field of this one is copied.
		return new _ItemInfo();
	}
    #endregion

    #region [方法] 取得這一個結構的二進位長度.
    /// <summary>
    /// 取得這一個結構的二進位長度.
    /// </summary>
    /// <returns>返回二進位長度.</returns>
    public int GetLength()
	{
		// Example: with an encoder that gives 3 bytes for strItemId, the total is 8 + 4 + 3 + 1 =
		// 16 bytes.
		int nByteCount = 0;

		nByteCount += sizeof(long); //valude type llItemUniqueNo
		// The string is counted as a 4-byte length followed by its encoded bytes.
		nByteCount += sizeof(int);	///Value strItemId
		nByteCount += StreamHelper.defaultEncoder_.GetByteCount(strItemId);

		// Counts the optional-count byte that Save writes; SaveWithoutOptional omits it, so its
		// output is one byte shorter than this value.
		nByteCount += 1;	///optional longth

		return nByteCount;
	}
	#endregion
	#region [方法] 存放到位元組串流裡.

	/// <summary>
	/// 存放到位元組串流裡.
	/// </summary>
	/// <param name="stream">存放的串流.</param>
	/// <returns>false代表存放失敗.</returns>
	public bool Save(BinaryWriter stream)
	{
		StreamHelper.Save( stream, llItemUniqueNo );
		StreamHelper.Save(stream, strItemId);
		// Always zero, so this type never writes optional entries, but Load still expects the
		// byte.
		byte nOptionalFields = 0;	///optional指標
		StreamHelper.Save(stream, nOptionalFields);
		return true;
	}
	#endregion
	#region [方法] 存放到位元組串流裡沒有optional.

	/// <summary>
	/// 存放到位元組串流裡, 沒有optional,用於跟現存的結構相容問題, 這結構未來都會加入SEQUENCE OF <OPTIONAL> 
	/// 所以此功能只能支援新產生的SEQUENCE.
	/// </summary>
	/// <param name="stream">存放的串流.</param>
	/// <returns>false代表存放失敗.</returns>
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		StreamHelper.Save( stream, llItemUniqueNo );
		StreamHelper.Save(stream, strItemId);
		return true;
	}
	#endregion
	#region [方法] 讀取到位元組串流裡.

	/// <summary>
	/// 讀取到位元組串流裡.
	/// </summary>
	/// <param name="stream">讀取的串流.</param>
	/// <param name="bRequareByteOrder">是否將byte order反轉(讀遊戲封包檔必須為false)</param>
	/// <returns>false代表讀取失敗.</returns>
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		// Fields are passed as out arguments, so each read assigns its field directly; if a later
		// read fails, the object is left partly overwritten.
		if(StreamHelper.Load( stream, out llItemUniqueNo, bRequareByteOrder ) == false)
			 return false;
		if(StreamHelper.Load( stream, out strItemId, bRequareByteOrder ) == false)
			return false;

		byte nOptionalFields = 0;	///optional指標
		// The count is a byte, so at most 255 optional entries can follow.
		if(StreamHelper.Load( stream, out nOptionalFields, bRequareByteOrder) == false)
			return false;

		for(uint i = 0 ; i < nOptionalFields ; i++)
		{
			ushort idHeader = 0;
			if( StreamHelper.Load( stream, out idHeader, bRequareByteOrder ) == false )
				return false;
			
			// The low three bits of each 16-bit header give the payload kind; for example, header
			// 0x0013 gives 3, so 8 bytes are skipped. Values 5 to 7 match no branch and skip no
			// payload.
			ushort nHeaderType = (ushort)( idHeader & 0x0007);
			if(nHeaderType == 0)	///!< 1 bytes
			{
				StreamHelper.Skip( stream, 1 );
			}
			else if(nHeaderType == 1)	///!< 2 bytes
			{
				StreamHelper.Skip( stream, 2 );
			}
			else if(nHeaderType == 2)	///!< 4 bytes
			{
				StreamHelper.Skip( stream, 4 );
			}
			else if(nHeaderType == 3)	///!< 8 bytes
			{
				StreamHelper.Skip( stream, 8 );
			}
			else if(nHeaderType == 4)	///!< string
			{
				int nStringLen = 0;
				// Kind 4 carries an int length before its bytes; that length is read with the same
				// byte-order flag and then skipped.
				if( StreamHelper.Load( stream, out nStringLen, bRequareByteOrder ) == false )
					return false;
				StreamHelper.Skip( stream, nStringLen );
			}
		}
		return true;
	}
	#endregion
	#region [方法] 讀取到位元組串流裡, 沒有optional.

	/// <summary>
	/// 讀取到位元組串流裡, 沒有optional, 用於跟現存的結構相容問題, 這結構未來都會加入SEQUENCE OF <OPTIONAL> 
	/// 所以此功能只能支援新產生的SEQUENCE.
	/// </summary>
	/// <param name="stream">讀取的串流.</param>
	/// <param name="bRequareByteOrder">是否將byte order反轉(讀遊戲封包檔必須為false)</param>
	/// <returns>false代表讀取失敗.</returns>
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		// Reads no optional-count byte, so it pairs only with SaveWithoutOptional output.
		if(StreamHelper.Load( stream, out llItemUniqueNo, bRequareByteOrder ) == false)
			 return false;
		if(StreamHelper.Load( stream, out strItemId, bRequareByteOrder ) == false)
			return false;

		return true;
	}
	#endregion

	/// <summary>
	/// 將欄位轉成JSON字串.
	/// </summary>
	/// <returns> 字串.</returns>
	public override string ToString()
	{
		JsonObjectCollection root = new JsonObjectCollection();
		if (SaveJSON(root) == false)
			return "{}";

		/*
		 *  json string 格式
		 *  {
		 		"llItemUniqueNo" : string,
		 		"strItemId" : string
		 	}
		*/
		string jsonString = root.ToString();
		return jsonString;
	}

	#region [方法] 將欄位存成Json格式.
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		{
		// The number is stored as a JSON string, not a number, so the full 64-bit value survives
		// readers that hold JSON numbers as doubles.
		Json_root.Add(new JsonStringValue("llItemUniqueNo", llItemUniqueNo.ToString()));
		}
		{
		Json_root.Add(new JsonStringValue("strItemId", strItemId));
		}
		return true;
	}
	#endregion

}
}
