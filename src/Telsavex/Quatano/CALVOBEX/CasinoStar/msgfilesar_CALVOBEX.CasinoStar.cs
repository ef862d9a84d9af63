/*
 * Encodes and decodes four binary messages that implement IDarMsg: a daily-bonus prize request,
 * its response, the prize result nested inside that response, and a gift request. Each class
 * writes its fields to a BinaryWriter in a fixed order, either through StreamHelper or through the
 * nested object's own Save, then appends one byte counting trailing optional fields, which these
 * classes always write as zero. Load reads the same order back and then skips any optional fields
 * the sender appended, using a three-bit size code in each field's header. GetLength must stay in
 * step with Save, and SaveJSON mirrors the same fields into a JSON tree that ToString prints.
 */
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	//-------------------------------------------------

	//メッセージ本体
	public class AcceptDailyBonusPrize_Req : IDarMsg
	{
		//メッセージID
		public static uint msgid_ = 1540291663;
		//メッセージ文字列
		public static string msgname_ = "CALVOBEX::CasinoStar::AcceptDailyBonusPrize_Req";
		//パラメータ
			//シーケンスNO
		public uint seqKey;
		//ユーザーキー
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		//戻りのpinballResultPointをそのままにして、サーバーに投げること
		public long pinballResultPoint;
		//戻りのclientResultSecreatBoxをそのままにして、サーバーに投げること
		public int clientResultSecreatBox;
		//utilに入れるヒット情報
		public DailyPinballBumperHitInfo histInfo = new DailyPinballBumperHitInfo();
		
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AcceptDailyBonusPrize_Req(){
			// Init sets only the scalar fields; userKey and histInfo already hold fresh instances
			// from their field initializers, which run before this constructor body.
			Init();
		}
		/// <summary>
		/// メッセージIDの取得
		/// </summary>
		public uint GetMessageId(){
			// Reads the static msgid_, so every instance of this class reports the same ID.
			return msgid_;
		}
		/// <summary>
		/// メッセージ文字列の取得
		/// </summary>
		public string GetMessageName(){
			return msgname_;
		}
		/// <summary>
		/// 初期化
		/// </summary>
		public void Init(){
			// Unlike Clear, Init leaves userKey and histInfo untouched, so calling it on a reused
			// instance keeps their previous contents.
			seqKey = 0;
			pinballResultPoint = 0;
			clientResultSecreatBox = 0;
		}
		/// <summary>
		/// クリア
		/// </summary>
		public void Clear(){
			seqKey = 0;
			// Clear also resets the nested userKey and histInfo through their own Clear methods,
			// which Init does not do.
			userKey.Clear();
			pinballResultPoint = 0;
			clientResultSecreatBox = 0;
			histInfo.Clear();
		}
		/// <summary>
		/// 自クラスの新しいインスタンスを生成して返す
		/// </summary>
		public IDarMsg NewInstance(){
			// Returns a freshly constructed, initialized object of the same type, so code holding
			// only an IDarMsg can create an empty message of the same kind.
			return new AcceptDailyBonusPrize_Req();
		}
		/// <summary>
		/// メッセージ長の取得
		/// </summary>
		public int GetLength(){
			// The total is the byte size Save produces: 4 for seqKey, userKey's own length, 8 for
			// the long pinballResultPoint, 4 for the int clientResultSecreatBox, histInfo's own
			// length, and 1 for the option-count byte. If userKey reports 8 and histInfo reports
			// 12, the result is 4+8+8+4+12+1 = 37.
			int len = 0;
			len += 4;
			len += userKey.GetLength();
			len += 8;
			len += 4;
			len += histInfo.GetLength();
			// This extra byte is the option-count trailer that Save writes; SaveWithoutOptional
			// does not write it, so its output is one byte shorter than this total.
			++len;
			return len;
		}
		/// <summary>
		/// バイナリへのシリアライズ
		/// </summary>
		/// <param name="stream">シリアライズ先Stream</param>
		/// <returns>bool シリアライズの成否</returns>
		public bool Save(System.IO.BinaryWriter stream){
			// Fields are written in the same order Load reads them; reordering a line here without
			// changing Load, LoadWithoutOptional and GetLength shifts every later field on the
			// wire.
			StreamHelper.Save(stream,seqKey);
			// On a nested failure the method returns false after seqKey has already been written,
			// so the stream is left holding a partial message.
			if(!userKey.Save(stream)){
				return false;
			}
			StreamHelper.Save(stream,pinballResultPoint);
			StreamHelper.Save(stream,clientResultSecreatBox);
			if(!histInfo.Save(stream)){
				return false;
			}
			//オプションフィールドの数
			byte optcount =0;
			// The count is always zero: these classes never emit optional fields, but Load expects
			// the byte to be present and fails if it is missing.
			StreamHelper.Save(stream,optcount);
			return true;
		}
		/// <summary>
		/// バイナリへのシリアライズ
		/// 
		/// この関数ではオプションフィールドのカウントをおこないません
		/// 呼び出し前にオプションフィールドのカウントをおこなう必要があります
		/// </summary>
		/// <param name="stream">シリアライズ先Stream</param>
		/// <returns>bool シリアライズの成否</returns>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream){
			// Writes the same field sequence as Save minus the trailing option-count byte; the
			// caller must write that count afterwards, as the summary requires, or a reader using
			// Load will misread whatever follows.
			StreamHelper.Save(stream,seqKey);
			if(!userKey.Save(stream)){
				return false;
			}
			StreamHelper.Save(stream,pinballResultPoint);
			StreamHelper.Save(stream,clientResultSecreatBox);
			if(!histInfo.Save(stream)){
				return false;
			}
			return true;
		}
		/// <summary>
		/// バイナリからのデシリアライズ
		/// </summary>
		/// <param name="stream">デシリアライズ元Stream</param>
		/// <param name="bRequareByteOrder">バイトオーダー</param>
		/// <returns>bool デシリアライズの成否</returns>
		public bool Load(System.IO.BinaryReader stream,bool bRequareByteOrder){
			// Each read stops at the first failure and returns false; fields already read keep
			// their new values, so a failed Load can leave the object partly overwritten.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)){
				return false;
			}
			if(!userKey.Load(stream, bRequareByteOrder)){
				return false;
			}
			if (!StreamHelper.Load(stream, out pinballResultPoint, bRequareByteOrder)){
				return false;
			}
			if (!StreamHelper.Load(stream, out clientResultSecreatBox, bRequareByteOrder)){
				return false;
			}
			if(!histInfo.Load(stream, bRequareByteOrder)){
				return false;
			}
			//オプション情報の読み込み
			//終端にオプションフィールドが存在する数(将来用)
			byte optcount =0;
			//オプションフィールドの数を読み込む
			if (!StreamHelper.Load(stream, out optcount, bRequareByteOrder)){
				return false;
			}
			// Optional fields are skipped rather than stored, so a sender that appends fields this
			// class does not know can still be read; at most 255 can follow, since the count is
			// one byte.
			for(uint i=0;i<optcount;i++){
				//巻き戻し防止用
				ushort tstreamoffset;
				// Each optional field starts with a 16-bit header; only its low three bits are
				// used here, to tell how many value bytes follow.
				if (!StreamHelper.Load(stream, out tstreamoffset, bRequareByteOrder)){
					return false;
				}
				// Masking with 7 keeps bits 0 to 2: a header of 0x0012 gives 2, so 4 bytes are
				// skipped, and a header of 0x000C gives 4, a blob.
				ushort syubetu = (ushort)(tstreamoffset & 7);
				// Codes 5, 6 and 7 match no branch, so for them only the two header bytes are
				// consumed and, if another optional field remains, the next bytes are read as its
				// header.
				if(syubetu == 0){//1byte
					StreamHelper.Skip(stream,1);
				}else if(syubetu == 1){//2byte
					StreamHelper.Skip(stream,2);
				}else if(syubetu == 2){//4byte
					StreamHelper.Skip(stream,4);
				}else if(syubetu == 3){//8byte
					StreamHelper.Skip(stream,8);
				}else if(syubetu == 4){//blob
					// A blob carries a 4-byte int length before its data, so it consumes 2 + 4 +
					// length bytes in all; a 10-byte blob consumes 16.
					int length;
					if (!StreamHelper.Load(stream, out length, bRequareByteOrder)){
						return false;
					}
					StreamHelper.Skip(stream,length);
				}
			}
			// Success means the declared fields, the count byte and every announced optional field
			// were consumed; bytes after the last optional field stay in the stream.
			return true;
		}
		/// <summary>
		/// バイナリからのデシリアライズ
		/// 
		/// オプション情報読み込まない
		/// </summary>
		/// <param name="stream">デシリアライズ元Stream</param>
		/// <param name="bRequareByteOrder">バイトオーダー</param>
		/// <returns>bool デシリアライズの成否</returns>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream,bool bRequareByteOrder){
			// Reads the declared fields only and leaves the option-count byte and any optional
			// fields unread, which matches SaveWithoutOptional; on a stream written by Save, the
			// caller must consume that trailer before reading anything after it.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)){
				return false;
			}
			if(!userKey.Load(stream, bRequareByteOrder)){
				return false;
			}
			if (!StreamHelper.Load(stream, out pinballResultPoint, bRequareByteOrder)){
				return false;
			}
			if (!StreamHelper.Load(stream, out clientResultSecreatBox, bRequareByteOrder)){
				return false;
			}
			if(!histInfo.Load(stream, bRequareByteOrder)){
				return false;
			}
			return true;
		}
		/// <summary>
		/// JSON文字列への変換
		/// </summary>
		public override string ToString(){
			// Builds a fresh JSON object; if SaveJSON fails part-way, the partly filled tree is
			// dropped and the literal "{}" is returned instead.
			JsonObjectCollection root = new JsonObjectCollection();
			if(!SaveJSON(root))
			{
				return "{}";
			}
			return root.ToString();
		}
		/// <summary>
		/// JSONオブジェクトへの変換
		/// </summary>
		/// <param name="Json_root">変換先JSONオブジェクト</param>
		/// <returns>bool 変換の成否</returns>
		public bool SaveJSON(JsonObjectCollection Json_root){
			// seqKey is a uint, and casting it to long keeps its full unsigned range, up to
			// 4294967295, as a non-negative number.
			Json_root.Add(new JsonNumericValue("seqKey",(long)seqKey));
			// Each nested object is filled in its own named collection and attached to the root
			// only after its SaveJSON succeeds, so a failure adds no half-built node.
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if(!userKey.SaveJSON(Json_userKey))
			{
				return false;
			}
			Json_root.Add(Json_userKey);
			// The 64-bit value is written as a decimal string rather than a JSON number, so a
			// value such as 9007199254740993 keeps all of its digits; the int
			// clientResultSecreatBox goes in as a number.
			Json_root.Add(new JsonStringValue("pinballResultPoint",pinballResultPoint.ToString()));
			Json_root.Add(new JsonNumericValue("clientResultSecreatBox",clientResultSecreatBox));
			JsonObjectCollection Json_histInfo = new JsonObjectCollection("histInfo");
			if(!histInfo.SaveJSON(Json_histInfo))
			{
				return false;
			}
			Json_root.Add(Json_histInfo);
			return true;
		}
	}

	//レスポンスメッセージ本体
	public class AcceptDailyBonusPrize_Res : IDarMsg
	{
		//メッセージID
		public static uint msgid_ = 24656396;
		//メッセージ文字列
		public static string msgname_ = "CALVOBEX::CasinoStar::AcceptDailyBonusPrize_Res";
		//パラメータ
			//シーケンスNO
		public uint seqKey;
		//応答結果
		public uint errorcode;
		//戻りのpinballResultPointをそのままにして、サーバーに投げること
		public long pinballResultPoint;
		//戻りのclientResultSecreatBoxをそのままにして、サーバーに投げること
		public int clientResultSecreatBox;
		//ユーザーキャッシュ
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		//受け取り結果
		public AcceptDailyBonusPrizeResult result = new AcceptDailyBonusPrizeResult();
		
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AcceptDailyBonusPrize_Res(){
			// Init resets the four scalar fields; userKey and result come from their field
			// initializers and are reset only by Clear.
			Init();
		}
		/// <summary>
		/// メッセージIDの取得
		/// </summary>
		public uint GetMessageId(){
			return msgid_;
		}
		/// <summary>
		/// メッセージ文字列の取得
		/// </summary>
		public string GetMessageName(){
			return msgname_;
		}
		/// <summary>
		/// 初期化
		/// </summary>
		public void Init(){
			seqKey = 0;
			errorcode = 0;
			pinballResultPoint = 0;
			clientResultSecreatBox = 0;
		}
		/// <summary>
		/// クリア
		/// </summary>
		public void Clear(){
			// Clear repeats Init's resets and also clears the nested userKey and result.
			seqKey = 0;
			errorcode = 0;
			userKey.Clear();
			pinballResultPoint = 0;
			clientResultSecreatBox = 0;
			result.Clear();
		}
		/// <summary>
		/// 自クラスの新しいインスタンスを生成して返す
		/// </summary>
		public IDarMsg NewInstance(){
			return new AcceptDailyBonusPrize_Res();
		}
		/// <summary>
		/// メッセージ長の取得
		/// </summary>
		public int GetLength(){
			// Follows the request's layout with errorcode added: 4 seqKey + 4 errorcode + userKey
			// + 8 + 4 + result + 1 count byte, so with userKey at 8 and result at 40 the total is
			// 69.
			int len = 0;
			len += 4;
			len += 4;
			len += userKey.GetLength();
			len += 8;
			len += 4;
			len += result.GetLength();
			++len;
			return len;
		}
		/// <summary>
		/// バイナリへのシリアライズ
		/// </summary>
		/// <param name="stream">シリアライズ先Stream</param>
		/// <returns>bool シリアライズの成否</returns>
		public bool Save(System.IO.BinaryWriter stream){
			// On the wire, userKey follows errorcode and comes ahead of pinballResultPoint and
			// clientResultSecreatBox, which is not the order the fields are declared in; every
			// read, write and length method must follow this written order.
			StreamHelper.Save(stream,seqKey);
			StreamHelper.Save(stream,errorcode);
			if(!userKey.Save(stream)){
				return false;
			}
			StreamHelper.Save(stream,pinballResultPoint);
			StreamHelper.Save(stream,clientResultSecreatBox);
			// The nested result writes its own fields and its own option-count byte, so the
			// response's count byte comes right after the inner one.
			if(!result.Save(stream)){
				return false;
			}
			//オプションフィールドの数
			byte optcount =0;
			StreamHelper.Save(stream,optcount);
			return true;
		}
		/// <summary>
		/// バイナリへのシリアライズ
		/// 
		/// この関数ではオプションフィールドのカウントをおこないません
		/// 呼び出し前にオプションフィールドのカウントをおこなう必要があります
		/// </summary>
		/// <param name="stream">シリアライズ先Stream</param>
		/// <returns>bool シリアライズの成否</returns>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream){
			// Matches Save except for the final count byte; result.Save still writes the inner
			// message's own count byte, because only the outer trailer is left out.
			StreamHelper.Save(stream,seqKey);
			StreamHelper.Save(stream,errorcode);
			if(!userKey.Save(stream)){
				return false;
			}
			StreamHelper.Save(stream,pinballResultPoint);
			StreamHelper.Save(stream,clientResultSecreatBox);
			if(!result.Save(stream)){
				return false;
			}
			return true;
		}
		/// <summary>
		/// バイナリからのデシリアライズ
		/// </summary>
		/// <param name="stream">デシリアライズ元Stream</param>
		/// <param name="bRequareByteOrder">バイトオーダー</param>
		/// <returns>bool デシリアライズの成否</returns>
		public bool Load(System.IO.BinaryReader stream,bool bRequareByteOrder){
			// A truncated stream makes the matching StreamHelper.Load fail, and the method returns
			// false with the earlier fields already updated.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)){
				return false;
			}
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)){
				return false;
			}
			if(!userKey.Load(stream, bRequareByteOrder)){
				return false;
			}
			if (!StreamHelper.Load(stream, out pinballResultPoint, bRequareByteOrder)){
				return false;
			}
			if (!StreamHelper.Load(stream, out clientResultSecreatBox, bRequareByteOrder)){
				return false;
			}
			if(!result.Load(stream, bRequareByteOrder)){
				return false;
			}
			//オプション情報の読み込み
			//終端にオプションフィールドが存在する数(将来用)
			byte optcount =0;
			//オプションフィールドの数を読み込む
			if (!StreamHelper.Load(stream, out optcount, bRequareByteOrder)){
				return false;
			}
			// Applies the same skipping rule as the request: the low three bits of each header
			// select 1, 2, 4 or 8 bytes or a length-prefixed blob, and codes 5 to 7 consume only
			// the header.
			for(uint i=0;i<optcount;i++){
				//巻き戻し防止用
				ushort tstreamoffset;
				if (!StreamHelper.Load(stream, out tstreamoffset, bRequareByteOrder)){
					return false;
				}
				ushort syubetu = (ushort)(tstreamoffset & 7);
				if(syubetu == 0){//1byte
					StreamHelper.Skip(stream,1);
				}else if(syubetu == 1){//2byte
					StreamHelper.Skip(stream,2);
				}else if(syubetu == 2){//4byte
					StreamHelper.Skip(stream,4);
				}else if(syubetu == 3){//8byte
					StreamHelper.Skip(stream,8);
				}else if(syubetu == 4){//blob
					int length;
					if (!StreamHelper.Load(stream, out length, bRequareByteOrder)){
						return false;
					}
					StreamHelper.Skip(stream,length);
				}
			}
			return true;
		}
		/// <summary>
		/// バイナリからのデシリアライズ
		/// 
		/// オプション情報読み込まない
		/// </summary>
		/// <param name="stream">デシリアライズ元Stream</param>
		/// <param name="bRequareByteOrder">バイトオーダー</param>
		/// <returns>bool デシリアライズの成否</returns>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream,bool bRequareByteOrder){
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)){
				return false;
			}
			if (!StreamHelper.Load(stream, out errorcode, bRequareByteOrder)){
				return false;
			}
			if(!userKey.Load(stream, bRequareByteOrder)){
				return false;
			}
			if (!StreamHelper.Load(stream, out pinballResultPoint, bRequareByteOrder)){
				return false;
			}
			if (!StreamHelper.Load(stream, out clientResultSecreatBox, bRequareByteOrder)){
				return false;
			}
			// This calls the nested class's full Load, so the inner option-count byte and inner
			// optional fields are still consumed even though the outer ones are not.
			if(!result.Load(stream, bRequareByteOrder)){
				return false;
			}
			return true;
		}
		/// <summary>
		/// JSON文字列への変換
		/// </summary>
		public override string ToString(){
			JsonObjectCollection root = new JsonObjectCollection();
			if(!SaveJSON(root))
			{
				return "{}";
			}
			return root.ToString();
		}
		/// <summary>
		/// JSONオブジェクトへの変換
		/// </summary>
		/// <param name="Json_root">変換先JSONオブジェクト</param>
		/// <returns>bool 変換の成否</returns>
		public bool SaveJSON(JsonObjectCollection Json_root){
			Json_root.Add(new JsonNumericValue("seqKey",(long)seqKey));
			// errorcode is a uint and, like seqKey, is cast to long so that large codes stay
			// non-negative.
			Json_root.Add(new JsonNumericValue("errorcode",(long)errorcode));
			JsonObjectCollection Json_userKey = new JsonObjectCollection("userKey");
			if(!userKey.SaveJSON(Json_userKey))
			{
				return false;
			}
			Json_root.Add(Json_userKey);
			Json_root.Add(new JsonStringValue("pinballResultPoint",pinballResultPoint.ToString()));
			Json_root.Add(new JsonNumericValue("clientResultSecreatBox",clientResultSecreatBox));
			// result becomes a nested "result" object, in which the long amounts also appear as
			// strings.
			JsonObjectCollection Json_result = new JsonObjectCollection("result");
			if(!result.SaveJSON(Json_result))
			{
				return false;
			}
			Json_root.Add(Json_result);
			return true;
		}
	}

	//受け取り結果
	public class AcceptDailyBonusPrizeResult : IDarMsg
	{
		//メッセージID
		public static uint msgid_ = 2050580905;
		//メッセージ文字列
		public static string msgname_ = "CALVOBEX::CasinoStar::AcceptDailyBonusPrizeResult";
		//パラメータ
		//ピンボールの払い出し数
		public long pinballResultMoney;
		//ジャックポットの払い出し数
		public long jackpotRewardMoney;
		//ウェルカムバックだったら
		public bool isWelcomeBack;
		//残り手玉時間（秒）
		public long remainTime;
		//スターポイント増加
		public int addStarPoint;
		/// <summary>
		/// starLeagueRewardMoney is a long that takes 8 bytes on the wire, after addStarPoint and
		/// before boxAddResult.
		/// </summary>
		public long starLeagueRewardMoney;
		//ボックスの追加結果
		public Telsavex.Quatano.Odin.UserManager.AddSBBoxResult boxAddResult = new Telsavex.Quatano.Odin.UserManager.AddSBBoxResult();
		
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AcceptDailyBonusPrizeResult(){
			// Init resets the six scalar fields; boxAddResult keeps whatever its initializer or an
			// earlier Clear left in it.
			Init();
		}
		/// <summary>
		/// メッセージIDの取得
		/// </summary>
		public uint GetMessageId(){
			return msgid_;
		}
		/// <summary>
		/// メッセージ文字列の取得
		/// </summary>
		public string GetMessageName(){
			return msgname_;
		}
		/// <summary>
		/// 初期化
		/// </summary>
		public void Init(){
			pinballResultMoney = 0;
			jackpotRewardMoney = 0;
			isWelcomeBack = false;
			remainTime = 0;
			addStarPoint = 0;
			starLeagueRewardMoney = 0;
		}
		/// <summary>
		/// クリア
		/// </summary>
		public void Clear(){
			// Clear repeats Init's resets and also clears the nested boxAddResult.
			pinballResultMoney = 0;
			jackpotRewardMoney = 0;
			isWelcomeBack = false;
			remainTime = 0;
			addStarPoint = 0;
			starLeagueRewardMoney = 0;
			boxAddResult.Clear();
		}
		/// <summary>
		/// 自クラスの新しいインスタンスを生成して返す
		/// </summary>
		public IDarMsg NewInstance(){
			return new AcceptDailyBonusPrizeResult();
		}
		/// <summary>
		/// メッセージ長の取得
		/// </summary>
		public int GetLength(){
			// Sizes follow the field order: 8 pinballResultMoney + 8 jackpotRewardMoney + 1
			// isWelcomeBack + 8 remainTime + 4 addStarPoint + 8 starLeagueRewardMoney = 37, then
			// boxAddResult's length, then 1 count byte; a 10-byte boxAddResult gives 48.
			int len = 0;
			len += 8;
			len += 8;
			// The bool isWelcomeBack counts as one byte here, so Save must write it in one byte
			// for GetLength to agree with the bytes actually produced.
			++len;
			len += 8;
			len += 4;
			len += 8;
			len += boxAddResult.GetLength();
			++len;
			return len;
		}
		/// <summary>
		/// バイナリへのシリアライズ
		/// </summary>
		/// <param name="stream">シリアライズ先Stream</param>
		/// <returns>bool シリアライズの成否</returns>
		public bool Save(System.IO.BinaryWriter stream){
			// This order is the wire order, and GetLength's additions follow it line by line.
			StreamHelper.Save(stream,pinballResultMoney);
			StreamHelper.Save(stream,jackpotRewardMoney);
			StreamHelper.Save(stream,isWelcomeBack);
			StreamHelper.Save(stream,remainTime);
			StreamHelper.Save(stream,addStarPoint);
			StreamHelper.Save(stream,starLeagueRewardMoney);
			// boxAddResult is the only step whose failure is checked; the six scalar writes before
			// it report no result.
			if(!boxAddResult.Save(stream)){
				return false;
			}
			//オプションフィールドの数
			byte optcount =0;
			StreamHelper.Save(stream,optcount);
			return true;
		}
		/// <summary>
		/// バイナリへのシリアライズ
		/// 
		/// この関数ではオプションフィールドのカウントをおこないません
		/// 呼び出し前にオプションフィールドのカウントをおこなう必要があります
		/// </summary>
		/// <param name="stream">シリアライズ先Stream</param>
		/// <returns>bool シリアライズの成否</returns>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream){
			StreamHelper.Save(stream,pinballResultMoney);
			StreamHelper.Save(stream,jackpotRewardMoney);
			StreamHelper.Save(stream,isWelcomeBack);
			StreamHelper.Save(stream,remainTime);
			StreamHelper.Save(stream,addStarPoint);
			StreamHelper.Save(stream,starLeagueRewardMoney);
			if(!boxAddResult.Save(stream)){
				return false;
			}
			return true;
		}
		/// <summary>
		/// バイナリからのデシリアライズ
		/// </summary>
		/// <param name="stream">デシリアライズ元Stream</param>
		/// <param name="bRequareByteOrder">バイトオーダー</param>
		/// <returns>bool デシリアライズの成否</returns>
		public bool Load(System.IO.BinaryReader stream,bool bRequareByteOrder){
			// Reads the six scalars in Save's order, then boxAddResult, then the option-count
			// trailer; any failed read returns false at once.
			if (!StreamHelper.Load(stream, out pinballResultMoney, bRequareByteOrder)){
				return false;
			}
			if (!StreamHelper.Load(stream, out jackpotRewardMoney, bRequareByteOrder)){
				return false;
			}
			if (!StreamHelper.Load(stream, out isWelcomeBack, bRequareByteOrder)){
				return false;
			}
			if (!StreamHelper.Load(stream, out remainTime, bRequareByteOrder)){
				return false;
			}
			if (!StreamHelper.Load(stream, out addStarPoint, bRequareByteOrder)){
				return false;
			}
			if (!StreamHelper.Load(stream, out starLeagueRewardMoney, bRequareByteOrder)){
				return false;
			}
			if(!boxAddResult.Load(stream, bRequareByteOrder)){
				return false;
			}
			//オプション情報の読み込み
			//終端にオプションフィールドが存在する数(将来用)
			byte optcount =0;
			//オプションフィールドの数を読み込む
			if (!StreamHelper.Load(stream, out optcount, bRequareByteOrder)){
				return false;
			}
			for(uint i=0;i<optcount;i++){
				//巻き戻し防止用
				ushort tstreamoffset;
				if (!StreamHelper.Load(stream, out tstreamoffset, bRequareByteOrder)){
					return false;
				}
				ushort syubetu = (ushort)(tstreamoffset & 7);
				if(syubetu == 0){//1byte
					StreamHelper.Skip(stream,1);
				}else if(syubetu == 1){//2byte
					StreamHelper.Skip(stream,2);
				}else if(syubetu == 2){//4byte
					StreamHelper.Skip(stream,4);
				}else if(syubetu == 3){//8byte
					StreamHelper.Skip(stream,8);
				}else if(syubetu == 4){//blob
					int length;
					if (!StreamHelper.Load(stream, out length, bRequareByteOrder)){
						return false;
					}
					StreamHelper.Skip(stream,length);
				}
			}
			return true;
		}
		/// <summary>
		/// バイナリからのデシリアライズ
		/// 
		/// オプション情報読み込まない
		/// </summary>
		/// <param name="stream">デシリアライズ元Stream</param>
		/// <param name="bRequareByteOrder">バイトオーダー</param>
		/// <returns>bool デシリアライズの成否</returns>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream,bool bRequareByteOrder){
			// Pairs with SaveWithoutOptional: neither one touches the option-count byte at the
			// end.
			if (!StreamHelper.Load(stream, out pinballResultMoney, bRequareByteOrder)){
				return false;
			}
			if (!StreamHelper.Load(stream, out jackpotRewardMoney, bRequareByteOrder)){
				return false;
			}
			if (!StreamHelper.Load(stream, out isWelcomeBack, bRequareByteOrder)){
				return false;
			}
			if (!StreamHelper.Load(stream, out remainTime, bRequareByteOrder)){
				return false;
			}
			if (!StreamHelper.Load(stream, out addStarPoint, bRequareByteOrder)){
				return false;
			}
			if (!StreamHelper.Load(stream, out starLeagueRewardMoney, bRequareByteOrder)){
				return false;
			}
			if(!boxAddResult.Load(stream, bRequareByteOrder)){
				return false;
			}
			return true;
		}
		/// <summary>
		/// JSON文字列への変換
		/// </summary>
		public override string ToString(){
			// A failed SaveJSON yields "{}" rather than a partial object.
			JsonObjectCollection root = new JsonObjectCollection();
			if(!SaveJSON(root))
			{
				return "{}";
			}
			return root.ToString();
		}
		/// <summary>
		/// JSONオブジェクトへの変換
		/// </summary>
		/// <param name="Json_root">変換先JSONオブジェクト</param>
		/// <returns>bool 変換の成否</returns>
		public bool SaveJSON(JsonObjectCollection Json_root){
			// The four long values, pinballResultMoney, jackpotRewardMoney, remainTime and
			// starLeagueRewardMoney, become JSON strings, while the int addStarPoint and the bool
			// isWelcomeBack keep native JSON types; a consumer must parse the strings back into
			// numbers.
			Json_root.Add(new JsonStringValue("pinballResultMoney",pinballResultMoney.ToString()));
			Json_root.Add(new JsonStringValue("jackpotRewardMoney",jackpotRewardMoney.ToString()));
			Json_root.Add(new JsonBooleanValue("isWelcomeBack",isWelcomeBack));
			Json_root.Add(new JsonStringValue("remainTime",remainTime.ToString()));
			Json_root.Add(new JsonNumericValue("addStarPoint",addStarPoint));
			Json_root.Add(new JsonStringValue("starLeagueRewardMoney",starLeagueRewardMoney.ToString()));
			JsonObjectCollection Json_boxAddResult = new JsonObjectCollection("boxAddResult");
			if(!boxAddResult.SaveJSON(Json_boxAddResult))
			{
				return false;
			}
			Json_root.Add(Json_boxAddResult);
			return true;
		}
	}

	//離脱報酬受け取り
	public class AcceptGift_Req : IDarMsg
	{
		//メッセージID
		public static uint msgid_ = 3220833207;
		//メッセージ文字列
		public static string msgname_ = "CALVOBEX::CasinoStar::AcceptGift_Req";
		//パラメータ
		//シーケンスNO
		public uint seqKey;
		//ユーザーID
		public Telsavex.Quatano.Odin.UserManager.UserId userId = new Telsavex.Quatano.Odin.UserManager.UserId();
		//fullRequestKey
		public string fullRequestKey;
		
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AcceptGift_Req(){
			// Init sets fullRequestKey to an empty string, so a new instance never holds null
			// there; userId comes from its field initializer.
			Init();
		}
		/// <summary>
		/// メッセージIDの取得
		/// </summary>
		public uint GetMessageId(){
			return msgid_;
		}
		/// <summary>
		/// メッセージ文字列の取得
		/// </summary>
		public string GetMessageName(){
			return msgname_;
		}
		/// <summary>
		/// 初期化
		/// </summary>
		public void Init(){
			seqKey = 0;
			fullRequestKey = string.Empty;
		}
		/// <summary>
		/// クリア
		/// </summary>
		public void Clear(){
			seqKey = 0;
			userId.Clear();
			fullRequestKey = string.Empty;
		}
		/// <summary>
		/// 自クラスの新しいインスタンスを生成して返す
		/// </summary>
		public IDarMsg NewInstance(){
			return new AcceptGift_Req();
		}
		/// <summary>
		/// メッセージ長の取得
		/// </summary>
		public int GetLength(){
			// The string costs 4 fixed bytes plus its encoded size from
			// StreamHelper.defaultEncoder_, so what counts is bytes, not characters; if the
			// encoder turns "abc" into 3 bytes and userId reports 8, the total is 4+8+4+3+1 = 20.
			int len = 0;
			len += 4;
			len += userId.GetLength();
			len += 4;
			len += StreamHelper.defaultEncoder_.GetByteCount( fullRequestKey );
			++len;
			return len;
		}
		/// <summary>
		/// バイナリへのシリアライズ
		/// </summary>
		/// <param name="stream">シリアライズ先Stream</param>
		/// <returns>bool シリアライズの成否</returns>
		public bool Save(System.IO.BinaryWriter stream){
			// fullRequestKey is written after userId with no checked result, so only userId.Save
			// can make this method return false.
			StreamHelper.Save(stream,seqKey);
			if(!userId.Save(stream)){
				return false;
			}
			StreamHelper.Save(stream,fullRequestKey);
			//オプションフィールドの数
			byte optcount =0;
			StreamHelper.Save(stream,optcount);
			return true;
		}
		/// <summary>
		/// バイナリへのシリアライズ
		/// 
		/// この関数ではオプションフィールドのカウントをおこないません
		/// 呼び出し前にオプションフィールドのカウントをおこなう必要があります
		/// </summary>
		/// <param name="stream">シリアライズ先Stream</param>
		/// <returns>bool シリアライズの成否</returns>
		public bool SaveWithoutOptional(System.IO.BinaryWriter stream){
			StreamHelper.Save(stream,seqKey);
			if(!userId.Save(stream)){
				return false;
			}
			StreamHelper.Save(stream,fullRequestKey);
			return true;
		}
		/// <summary>
		/// バイナリからのデシリアライズ
		/// </summary>
		/// <param name="stream">デシリアライズ元Stream</param>
		/// <param name="bRequareByteOrder">バイトオーダー</param>
		/// <returns>bool デシリアライズの成否</returns>
		public bool Load(System.IO.BinaryReader stream,bool bRequareByteOrder){
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)){
				return false;
			}
			if(!userId.Load(stream, bRequareByteOrder)){
				return false;
			}
			// The string is read with the same byte-order flag as the numeric fields; a failed
			// string read returns false before the option-count byte is reached.
			if (!StreamHelper.Load(stream, out fullRequestKey, bRequareByteOrder)){
				return false;
			}
			//オプション情報の読み込み
			//終端にオプションフィールドが存在する数(将来用)
			byte optcount =0;
			//オプションフィールドの数を読み込む
			if (!StreamHelper.Load(stream, out optcount, bRequareByteOrder)){
				return false;
			}
			// With the zero count that Save writes, the loop body never runs; it only matters for
			// a stream whose sender appended optional fields.
			for(uint i=0;i<optcount;i++){
				//巻き戻し防止用
				ushort tstreamoffset;
				if (!StreamHelper.Load(stream, out tstreamoffset, bRequareByteOrder)){
					return false;
				}
				ushort syubetu = (ushort)(tstreamoffset & 7);
				if(syubetu == 0){//1byte
					StreamHelper.Skip(stream,1);
				}else if(syubetu == 1){//2byte
					StreamHelper.Skip(stream,2);
				}else if(syubetu == 2){//4byte
					StreamHelper.Skip(stream,4);
				}else if(syubetu == 3){//8byte
					StreamHelper.Skip(stream,8);
				}else if(syubetu == 4){//blob
					int length;
					if (!StreamHelper.Load(stream, out length, bRequareByteOrder)){
						return false;
					}
					StreamHelper.Skip(stream,length);
				}
			}
			return true;
		}
		/// <summary>
		/// バイナリからのデシリアライズ
		/// 
		/// オプション情報読み込まない
		/// </summary>
		/// <param name="stream">デシリアライズ元Stream</param>
		/// <param name="bRequareByteOrder">バイトオーダー</param>
		/// <returns>bool デシリアライズの成否</returns>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream,bool bRequareByteOrder){
			// Leaves the option-count byte unread, matching SaveWithoutOptional.
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)){
				return false;
			}
			if(!userId.Load(stream, bRequareByteOrder)){
				return false;
			}
			if (!StreamHelper.Load(stream, out fullRequestKey, bRequareByteOrder)){
				return false;
			}
			return true;
		}
		/// <summary>
		/// JSON文字列への変換
		/// </summary>
		public override string ToString(){
			JsonObjectCollection root = new JsonObjectCollection();
			if(!SaveJSON(root))
			{
				return "{}";
			}
			return root.ToString();
		}
		/// <summary>
		/// JSONオブジェクトへの変換
		/// </summary>
		/// <param name="Json_root">変換先JSONオブジェクト</param>
		/// <returns>bool 変換の成否</returns>
		public bool SaveJSON(JsonObjectCollection Json_root){
			Json_root.Add(new JsonNumericValue("seqKey",(long)seqKey));
			JsonObjectCollection Json_userId = new JsonObjectCollection("userId");
			if(!userId.SaveJSON(Json_userId))
			{
				return false;
			}
			Json_root.Add(Json_userId);
			// The key is written as-is as a JSON string; after Init or Clear it is an empty string
			// entry.
			Json_root.Add(new JsonStringValue("fullRequestKey",fullRequestKey));
			return true;
		}
	}
}
