/*
 * Holds a message made of two like counts, a nested user-info record and an acceptance flag, and
 * moves it between fields, a binary stream and a JSON tree. Save writes the fields in a fixed
 * order and then a one-byte count of optional entries, which is zero here. Load reads the same
 * order and then reads and discards any optional entries it finds. The WithoutOptional pair leaves
 * out that count byte, so the writer and the reader must use the same pair.
 */
using System;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class FanPageLike2MStringVal : IDarMsg
	{
		///////////////////////////////////////////////////////////
		//データ
		public static uint msgid_ = 1910135172U;		//id of msg
		public static string msgname_="CALVOBEX::CasinoStar::FanPageLike2MStringVal";	//namespaceを含めた名前

		public Int32 currentLikeCnt;
		public Int32 targetLikeCnt;
		public FPL2MUserInfo userInfo = new FPL2MUserInfo();
		public Boolean isAccepted;
		/// <summary>
		/// userInfo is already created by its field initializer, so Init only has to reset the
		/// scalar fields.
		/// </summary>
		public FanPageLike2MStringVal() {
			this.Init();
		}
		public UInt32 GetMessageId() {return msgid_;}
		public String GetMessageName() {return msgname_;}
		/// <summary>
		/// Unlike Clear, this leaves userInfo's contents as they are.
		/// </summary>
		public void Init() {
			currentLikeCnt = 0;
			targetLikeCnt = 0;
			isAccepted = false;
		}
		public void Clear() {
			currentLikeCnt = 0;
			targetLikeCnt = 0;
			userInfo.Clear();
			isAccepted = false;
		}
		//インスタンスを新しく生成する
		public IDarMsg NewInstance() {return new FanPageLike2MStringVal();}

		//この構造体のバッファ構造の長さを取得する
		public Int32 GetLength() {
			Int32 ilen = 0;

			// currentLikeCnt
			ilen += sizeof(Int32);

			// targetLikeCnt
			ilen += sizeof(Int32);

			// userInfo
			ilen += userInfo.GetLength();

			// isAccepted
			ilen += sizeof(Boolean);

			// optional header
			ilen += sizeof(byte);

			// The total is the Save layout: with a userInfo length of 6, it is 4 + 4 + 6 + 1 + 1 =
			// 16, where the final byte is the optional count.
			return ilen;
		}
		// ストリームに保存
		public Boolean Save(System.IO.BinaryWriter stream) {
			StreamHelper.Save(stream, currentLikeCnt); // currentLikeCnt

			StreamHelper.Save(stream, targetLikeCnt); // targetLikeCnt

			// If userInfo fails, both counts have already been written, so the stream holds a
			// partial record.
			if(!userInfo.Save(stream)) return false; // userInfo

			StreamHelper.Save(stream, isAccepted); // isAccepted

			// No optional entries are written, so the count is always zero. The format note below
			// describes entries that Load must still be able to skip.
			byte optional_cnt = 0;

			StreamHelper.Save(stream, optional_cnt); // optionalの個数を保存

			//unsigned short型で上位13bitがoptionalのidを、下位3bitがoptionalの長さ情報を保持
			//0x0000:1byte, 0x0001:2byte, 0x0002:4byte, 0x0003:8byte, 0x0004:longのbyte数を表すlongの4bytes+可変長Byte列

			return true;
		}

		// ストリームに保存(optionalなし)
		public Boolean SaveWithoutOptional(System.IO.BinaryWriter stream) {
			StreamHelper.Save(stream, currentLikeCnt); // currentLikeCnt

			StreamHelper.Save(stream, targetLikeCnt); // targetLikeCnt

			if(!userInfo.Save(stream)) return false; // userInfo

			StreamHelper.Save(stream, isAccepted); // isAccepted

			return true;
		}

		// ストリームから読み込み
		public Boolean Load(System.IO.BinaryReader stream, Boolean bRequareByteOrder) {
			if(!StreamHelper.Load(stream, out currentLikeCnt, bRequareByteOrder)) return false; // currentLikeCnt

			if(!StreamHelper.Load(stream, out targetLikeCnt, bRequareByteOrder)) return false; // targetLikeCnt

			if(!userInfo.Load(stream, bRequareByteOrder)) return false; // userInfo

			if(!StreamHelper.Load(stream, out isAccepted, bRequareByteOrder)) return false; // isAccepted

			byte optional_cnt = 0;
			if(!StreamHelper.Load(stream, out optional_cnt, bRequareByteOrder)) return false; // optionalの個数を読み込み

			// Each entry starts with a ushort that packs an id and a length code. Only the length
			// code is used, to step over the entry's data.
			for(uint i = 0; i < optional_cnt; i++){
				ushort len_and_id = 0;
				if(!StreamHelper.Load(stream, out len_and_id, bRequareByteOrder)) return false; // 長さ情報とidを取得
				// The low 3 bits give the size class. For example, 0x0012 & 0x0007 = 2, so 4 bytes
				// are skipped. Codes 5 to 7 match no branch and skip nothing.
				ushort len_info = (ushort)(len_and_id & 0x0007);

				//セットされている長さ情報ごとに処理分け
				if(len_info == 0x0000){ // 1byte
					StreamHelper.Skip(stream, 1);
				}
				else if(len_info == 0x0001){ // 2byte
					StreamHelper.Skip(stream, 2);
				}
				else if(len_info == 0x0002){ // 4byte
					StreamHelper.Skip(stream, 4);
				}
				else if(len_info == 0x0003){ // 8byte
					StreamHelper.Skip(stream, 8);
				}
				else if(len_info == 0x0004){ // longのbyte数を表すlongの4bytes+可変長Byte列
					// Variable-length data has an Int32 byte count first, and then exactly that
					// many bytes are skipped.
					Int32 bytes = 0;
					if(!StreamHelper.Load(stream, out bytes, bRequareByteOrder)) return false; // byte数は可変長なので先にbyte数だけ読み込む
					StreamHelper.Skip(stream, bytes);
				}
			}
			return true;
		}

		// ストリームから読み込み(optionalなし)
		public Boolean LoadWithoutOptional(System.IO.BinaryReader stream, Boolean bRequareByteOrder) {
			// This reads only what SaveWithoutOptional writes. No count byte is read afterwards.
			if(!StreamHelper.Load(stream, out currentLikeCnt, bRequareByteOrder)) return false; // currentLikeCnt

			if(!StreamHelper.Load(stream, out targetLikeCnt, bRequareByteOrder)) return false; // targetLikeCnt

			if(!userInfo.Load(stream, bRequareByteOrder)) return false; // userInfo

			if(!StreamHelper.Load(stream, out isAccepted, bRequareByteOrder)) return false; // isAccepted

			return true;
		}
		///////////////////////////////////////////////////////////////////////////////////////////
		// JSON
		public override String ToString()
		{
			JsonObjectCollection rootnode = new JsonObjectCollection();
			// If serialization fails, an empty object string is returned instead of partial JSON.
			if(!SaveJSON(rootnode)) return "{}";
			return rootnode.ToString();
		}
		public Boolean SaveJSON(JsonObjectCollection Json_root) {
			// currentLikeCnt
			Json_root.Add(new JsonNumericValue((String)"currentLikeCnt", currentLikeCnt)); ;
			// targetLikeCnt
			Json_root.Add(new JsonNumericValue((String)"targetLikeCnt", targetLikeCnt)); ;
			// userInfo
			{
				// userInfo is written as a nested named object, not flattened into the root.
				JsonObjectCollection Json_userInfo = new JsonObjectCollection((String)"userInfo");
				if(!userInfo.SaveJSON(Json_userInfo)) return false;
				Json_root.Add(Json_userInfo);
			}
			// isAccepted
			Json_root.Add(new JsonBooleanValue((String)"isAccepted", isAccepted)); ;
			return true;
		}
		/////////////////////		
	}
}
