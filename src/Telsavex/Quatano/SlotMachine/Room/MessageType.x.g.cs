using System;
using System.Collections.Generic;
using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.SlotMachine.Room{

	public class StartSpin_Ans_GoldenMedal : IDarMsg {
		public static uint msgid_ = 3927095849u;
		public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_GoldenMedal";
		public int eResult;
		public string strPlayerId;
		public ushort nBetLineCount;
		public long llBetPerLine;
		public Telsavex.Quatano.SlotMachine.Jackpot.Type eJackpotType;
		public long llJackpotPrize;
		public List< byte > lstStopPosition = new List< byte >();
		public _SpinResult clSpinResult = new _SpinResult();
		public _ReelInfo clMultiplierReel = new _ReelInfo();
		public List< Telsavex.Quatano.FBCommon.Room._ItemInfo > lstUsingItem = new List< Telsavex.Quatano.FBCommon.Room._ItemInfo >();

		public StartSpin_Ans_GoldenMedal(){
			Init();
		}

		public uint GetMessageId() {
			return msgid_;
		}

		public string GetMessageName() {
			return msgname_;
		}

		public void Init() {
			eResult = 0;
			strPlayerId = String.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			eJackpotType = Telsavex.Quatano.SlotMachine.Jackpot.Type.NONE;
			llJackpotPrize = 0;
			lstStopPosition.Clear();
		}
		public void Clear() {
			eResult = 0;
			strPlayerId = String.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			eJackpotType = Telsavex.Quatano.SlotMachine.Jackpot.Type.NONE;
			llJackpotPrize = 0;
			lstStopPosition.Clear();
			clSpinResult.Clear();
			clMultiplierReel.Clear();
			lstUsingItem.Clear();
		}
		public IDarMsg NewInstance(){
			return new StartSpin_Ans_GoldenMedal();
		}

		public int GetLength() {
			int length = 0;
			length+=4;
			length+=4;
			length+=StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			length+=2;
			length+=8;
			length+=4;
			length+=8;
			length+=4;
			length+=lstStopPosition.Count;
			length+=clSpinResult.GetLength();
			length+=clMultiplierReel.GetLength();
			length+=4;
			for(int i=0;i<lstUsingItem.Count;i++){
				length+=lstUsingItem[i].GetLength();
			}
			length+=1;
			return length;
		}

		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBetLineCount);
			StreamHelper.Save(stream, llBetPerLine);
			{
				int eJackpotType_ = (int)eJackpotType;
				StreamHelper.Save(stream, eJackpotType_);
			}
			StreamHelper.Save(stream, llJackpotPrize);
			StreamHelper.Save(stream, lstStopPosition.Count);
			for(int i=0;i<lstStopPosition.Count;i++){
				StreamHelper.Save(stream,lstStopPosition[i]);
			}
			if (!clSpinResult.Save(stream)) {
				return false;
			}
			if (!clMultiplierReel.Save(stream)) {
				return false;
			}
			int lstUsingItem_cnt = lstUsingItem.Count;
			StreamHelper.Save(stream, lstUsingItem_cnt);
			for (int i = 0; i < lstUsingItem_cnt; i++ ) {
				if (!lstUsingItem[i].Save(stream)) {
					return false;
				}
			}
			byte optionalFiledCount = 0;
			StreamHelper.Save(stream , optionalFiledCount);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBetLineCount);
			StreamHelper.Save(stream, llBetPerLine);
			{
				int eJackpotType_ = (int)eJackpotType;
				StreamHelper.Save(stream, eJackpotType_);
			}
			StreamHelper.Save(stream, llJackpotPrize);
			StreamHelper.Save(stream, lstStopPosition.Count);
			for(int i=0;i<lstStopPosition.Count;i++){
				StreamHelper.Save(stream,lstStopPosition[i]);
			}
			if (!clSpinResult.Save(stream)) {
				return false;
			}
			if (!clMultiplierReel.Save(stream)) {
				return false;
			}
			int lstUsingItem_cnt = lstUsingItem.Count;
			StreamHelper.Save(stream, lstUsingItem_cnt);
			for (int i = 0; i < lstUsingItem_cnt; i++ ) {
				if (!lstUsingItem[i].Save(stream)) {
					return false;
				}
			}
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) {
				return false;
			}
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) {
				return false;
			}
			if (!StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder)) {
				return false;
			}
			if (!StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder)) {
				return false;
			}
			{
				int eJackpotType_ = 0;
				if (!StreamHelper.Load(stream, out eJackpotType_, bRequareByteOrder)) {
					return false;
				}
				eJackpotType = (Telsavex.Quatano.SlotMachine.Jackpot.Type)eJackpotType_;
			}
			if (!StreamHelper.Load(stream, out llJackpotPrize, bRequareByteOrder)) {
				return false;
			}
			{
				int lstStopPosition_cnt = 0;
				if (!StreamHelper.Load(stream, out lstStopPosition_cnt, bRequareByteOrder)) {
					return false;
				}
				for(int i=0;i<lstStopPosition_cnt;i++){
					byte lstStopPosition_data = 0;
					if (!StreamHelper.Load(stream, out lstStopPosition_data, bRequareByteOrder)) {
						return false;
					}
					lstStopPosition.Add(lstStopPosition_data);
				}
			}
			if (!clSpinResult.Load(stream, bRequareByteOrder)) {
				return false;
			}
			if (!clMultiplierReel.Load(stream, bRequareByteOrder)) {
				return false;
			}
			{
				int lstUsingItem_size = 0;
				if (!StreamHelper.Load(stream, out lstUsingItem_size, bRequareByteOrder)) {
					return false;
				}
				for (int i = 0;i < lstUsingItem_size; i++ ){
					Telsavex.Quatano.FBCommon.Room._ItemInfo clItemInfo = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
					if (!clItemInfo.Load(stream, bRequareByteOrder)) {
						return false;
					}
					lstUsingItem.Add(clItemInfo);
				}
			}
			{
				byte optionalFiledCount = 0;
				if (!StreamHelper.Load(stream, out optionalFiledCount, bRequareByteOrder)) {
					return false;
				}
				for (uint ui = 0; ui < optionalFiledCount; ui++)
				{
					//fieldType
					ushort uh = 0;
					if (!StreamHelper.Load(stream, out uh, bRequareByteOrder)) {
						return false;
					}
					ushort fieldType = (ushort)(uh & 0x07);
					if (fieldType == 0) { //PT_BYTE
						StreamHelper.Skip(stream, 1);
					}else if (fieldType == 1) { // PT_SHORT
						StreamHelper.Skip(stream, 2);
					}else if (fieldType == 2) { // PT_INT
						StreamHelper.Skip(stream, 4);
					}else if (fieldType == 3) { // PT_LONG
						StreamHelper.Skip(stream, 8);
					}else if (fieldType == 4) { // PT_STRING
						int len = 0;
						if (!StreamHelper.Load(stream, out len, bRequareByteOrder)) {
							return false;
						}
						StreamHelper.Skip(stream, len);
					}
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) {
				return false;
			}
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) {
				return false;
			}
			if (!StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder)) {
				return false;
			}
			if (!StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder)) {
				return false;
			}
			{
				int eJackpotType_ = 0;
				if (!StreamHelper.Load(stream, out eJackpotType_, bRequareByteOrder)) {
					return false;
				}
				eJackpotType = (Telsavex.Quatano.SlotMachine.Jackpot.Type)eJackpotType_;
			}
			if (!StreamHelper.Load(stream, out llJackpotPrize, bRequareByteOrder)) {
				return false;
			}
			{
				int lstStopPosition_cnt = 0;
				if (!StreamHelper.Load(stream, out lstStopPosition_cnt, bRequareByteOrder)) {
					return false;
				}
				for(int i=0;i<lstStopPosition_cnt;i++){
					byte lstStopPosition_data = 0;
					if (!StreamHelper.Load(stream, out lstStopPosition_data, bRequareByteOrder)) {
						return false;
					}
					lstStopPosition.Add(lstStopPosition_data);
				}
			}
			if (!clSpinResult.Load(stream, bRequareByteOrder)) {
				return false;
			}
			if (!clMultiplierReel.Load(stream, bRequareByteOrder)) {
				return false;
			}
			{
				int lstUsingItem_size = 0;
				if (!StreamHelper.Load(stream, out lstUsingItem_size, bRequareByteOrder)) {
					return false;
				}
				for (int i = 0;i < lstUsingItem_size; i++ ){
					Telsavex.Quatano.FBCommon.Room._ItemInfo clItemInfo = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
					if (!clItemInfo.Load(stream, bRequareByteOrder)) {
						return false;
					}
					lstUsingItem.Add(clItemInfo);
				}
			}
			return true;
		}

		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root)) {
				return "{}";
			}
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root) {
			Json_root.Add(new JsonNumericValue("eResult" , eResult));
			Json_root.Add(new JsonStringValue("strPlayerId" , strPlayerId));
			Json_root.Add(new JsonNumericValue("nBetLineCount" , nBetLineCount));
			Json_root.Add(new JsonStringValue("llBetPerLine" , llBetPerLine.ToString() ));
			Json_root.Add(new JsonNumericValue("eJackpotType" , (int)eJackpotType));
			Json_root.Add(new JsonStringValue("llJackpotPrize" , llJackpotPrize.ToString() ));
			{
				JsonArrayCollection funcJsonArray = new JsonArrayCollection("lstStopPosition");
				for (int i = 0; i < lstStopPosition.Count; i++ ) {
					funcJsonArray.Add(new JsonStringValue(lstStopPosition[i].ToString() ));
				}
				Json_root.Add(funcJsonArray);
			}
			{
				JsonObjectCollection clClass = new JsonObjectCollection("clSpinResult");
				if (!clSpinResult.SaveJSON(clClass))
					return false;
				Json_root.Add(clClass);
			}
			{
				JsonObjectCollection clClass = new JsonObjectCollection("clMultiplierReel");
				if (!clMultiplierReel.SaveJSON(clClass))
					return false;
				Json_root.Add(clClass);
			}
			{
				JsonArrayCollection funcJsonArray = new JsonArrayCollection("lstUsingItem");
				for(int i = 0; i < lstUsingItem.Count; i++ ) {
					JsonObjectCollection funcJsonObject = new JsonObjectCollection();
					if (!lstUsingItem[i].SaveJSON(funcJsonObject)) {
						return false;
					}
					funcJsonArray.Add(funcJsonObject);
				}
				Json_root.Add(funcJsonArray);
			}
			return true;
		}

	}
/**
 * @brief 게임스타트
 */
	public class StartSpin_Ans_GoldenQuest : IDarMsg {
		public static uint msgid_ = 1622945161u;
		public static string msgname_ = "SlotMachine::Room::StartSpin_Ans_GoldenQuest";
		public int eResult;
		public string strPlayerId;
		public ushort nBetLineCount;
		public long llBetPerLine;
/**
 * @brief 잭팟사용여부
 */
		public Telsavex.Quatano.SlotMachine.Jackpot.Type eJackpotType;
		public long llJackpotPrize;
		public List< byte > lstWildReel = new List< byte >();
		public List< byte > lstStopPosition = new List< byte >();
		public _SpinResult clSpinResult = new _SpinResult();
		public List< Telsavex.Quatano.FBCommon.Room._ItemInfo > lstUsingItem = new List< Telsavex.Quatano.FBCommon.Room._ItemInfo >();

		public StartSpin_Ans_GoldenQuest(){
			Init();
		}

		public uint GetMessageId() {
			return msgid_;
		}

		public string GetMessageName() {
			return msgname_;
		}

		public void Init() {
			eResult = 0;
			strPlayerId = String.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			eJackpotType = Telsavex.Quatano.SlotMachine.Jackpot.Type.NONE;
			llJackpotPrize = 0;
			lstWildReel.Clear();
			lstStopPosition.Clear();
		}
		public void Clear() {
			eResult = 0;
			strPlayerId = String.Empty;
			nBetLineCount = 0;
			llBetPerLine = 0;
			eJackpotType = Telsavex.Quatano.SlotMachine.Jackpot.Type.NONE;
			llJackpotPrize = 0;
			lstWildReel.Clear();
			lstStopPosition.Clear();
			clSpinResult.Clear();
			lstUsingItem.Clear();
		}
		public IDarMsg NewInstance(){
			return new StartSpin_Ans_GoldenQuest();
		}

		public int GetLength() {
			int length = 0;
			length+=4;
			length+=4;
			length+=StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);
			length+=2;
			length+=8;
			length+=4;
			length+=8;
			length+=4;
			length+=lstWildReel.Count;
			length+=4;
			length+=lstStopPosition.Count;
			length+=clSpinResult.GetLength();
			length+=4;
			for(int i=0;i<lstUsingItem.Count;i++){
				length+=lstUsingItem[i].GetLength();
			}
			length+=1;
			return length;
		}

		public bool Save(BinaryWriter stream) {
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBetLineCount);
			StreamHelper.Save(stream, llBetPerLine);
			{
				int eJackpotType_ = (int)eJackpotType;
				StreamHelper.Save(stream, eJackpotType_);
			}
			StreamHelper.Save(stream, llJackpotPrize);
			StreamHelper.Save(stream, lstWildReel.Count);
			for(int i=0;i<lstWildReel.Count;i++){
				StreamHelper.Save(stream,lstWildReel[i]);
			}
			StreamHelper.Save(stream, lstStopPosition.Count);
			for(int i=0;i<lstStopPosition.Count;i++){
				StreamHelper.Save(stream,lstStopPosition[i]);
			}
			if (!clSpinResult.Save(stream)) {
				return false;
			}
			int lstUsingItem_cnt = lstUsingItem.Count;
			StreamHelper.Save(stream, lstUsingItem_cnt);
			for (int i = 0; i < lstUsingItem_cnt; i++ ) {
				if (!lstUsingItem[i].Save(stream)) {
					return false;
				}
			}
			byte optionalFiledCount = 0;
			StreamHelper.Save(stream , optionalFiledCount);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream) {
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, nBetLineCount);
			StreamHelper.Save(stream, llBetPerLine);
			{
				int eJackpotType_ = (int)eJackpotType;
				StreamHelper.Save(stream, eJackpotType_);
			}
			StreamHelper.Save(stream, llJackpotPrize);
			StreamHelper.Save(stream, lstWildReel.Count);
			for(int i=0;i<lstWildReel.Count;i++){
				StreamHelper.Save(stream,lstWildReel[i]);
			}
			StreamHelper.Save(stream, lstStopPosition.Count);
			for(int i=0;i<lstStopPosition.Count;i++){
				StreamHelper.Save(stream,lstStopPosition[i]);
			}
			if (!clSpinResult.Save(stream)) {
				return false;
			}
			int lstUsingItem_cnt = lstUsingItem.Count;
			StreamHelper.Save(stream, lstUsingItem_cnt);
			for (int i = 0; i < lstUsingItem_cnt; i++ ) {
				if (!lstUsingItem[i].Save(stream)) {
					return false;
				}
			}
			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) {
				return false;
			}
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) {
				return false;
			}
			if (!StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder)) {
				return false;
			}
			if (!StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder)) {
				return false;
			}
			{
				int eJackpotType_ = 0;
				if (!StreamHelper.Load(stream, out eJackpotType_, bRequareByteOrder)) {
					return false;
				}
				eJackpotType = (Telsavex.Quatano.SlotMachine.Jackpot.Type)eJackpotType_;
			}
			if (!StreamHelper.Load(stream, out llJackpotPrize, bRequareByteOrder)) {
				return false;
			}
			{
				int lstWildReel_cnt = 0;
				if (!StreamHelper.Load(stream, out lstWildReel_cnt, bRequareByteOrder)) {
					return false;
				}
				for(int i=0;i<lstWildReel_cnt;i++){
					byte lstWildReel_data = 0;
					if (!StreamHelper.Load(stream, out lstWildReel_data, bRequareByteOrder)) {
						return false;
					}
					lstWildReel.Add(lstWildReel_data);
				}
			}
			{
				int lstStopPosition_cnt = 0;
				if (!StreamHelper.Load(stream, out lstStopPosition_cnt, bRequareByteOrder)) {
					return false;
				}
				for(int i=0;i<lstStopPosition_cnt;i++){
					byte lstStopPosition_data = 0;
					if (!StreamHelper.Load(stream, out lstStopPosition_data, bRequareByteOrder)) {
						return false;
					}
					lstStopPosition.Add(lstStopPosition_data);
				}
			}
			if (!clSpinResult.Load(stream, bRequareByteOrder)) {
				return false;
			}
			{
				int lstUsingItem_size = 0;
				if (!StreamHelper.Load(stream, out lstUsingItem_size, bRequareByteOrder)) {
					return false;
				}
				for (int i = 0;i < lstUsingItem_size; i++ ){
					Telsavex.Quatano.FBCommon.Room._ItemInfo clItemInfo = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
					if (!clItemInfo.Load(stream, bRequareByteOrder)) {
						return false;
					}
					lstUsingItem.Add(clItemInfo);
				}
			}
			{
				byte optionalFiledCount = 0;
				if (!StreamHelper.Load(stream, out optionalFiledCount, bRequareByteOrder)) {
					return false;
				}
				for (uint ui = 0; ui < optionalFiledCount; ui++)
				{
					//fieldType
					ushort uh = 0;
					if (!StreamHelper.Load(stream, out uh, bRequareByteOrder)) {
						return false;
					}
					ushort fieldType = (ushort)(uh & 0x07);
					if (fieldType == 0) { //PT_BYTE
						StreamHelper.Skip(stream, 1);
					}else if (fieldType == 1) { // PT_SHORT
						StreamHelper.Skip(stream, 2);
					}else if (fieldType == 2) { // PT_INT
						StreamHelper.Skip(stream, 4);
					}else if (fieldType == 3) { // PT_LONG
						StreamHelper.Skip(stream, 8);
					}else if (fieldType == 4) { // PT_STRING
						int len = 0;
						if (!StreamHelper.Load(stream, out len, bRequareByteOrder)) {
							return false;
						}
						StreamHelper.Skip(stream, len);
					}
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out eResult, bRequareByteOrder)) {
				return false;
			}
			if (!StreamHelper.Load(stream, out strPlayerId, bRequareByteOrder)) {
				return false;
			}
			if (!StreamHelper.Load(stream, out nBetLineCount, bRequareByteOrder)) {
				return false;
			}
			if (!StreamHelper.Load(stream, out llBetPerLine, bRequareByteOrder)) {
				return false;
			}
			{
				int eJackpotType_ = 0;
				if (!StreamHelper.Load(stream, out eJackpotType_, bRequareByteOrder)) {
					return false;
				}
				eJackpotType = (Telsavex.Quatano.SlotMachine.Jackpot.Type)eJackpotType_;
			}
			if (!StreamHelper.Load(stream, out llJackpotPrize, bRequareByteOrder)) {
				return false;
			}
			{
				int lstWildReel_cnt = 0;
				if (!StreamHelper.Load(stream, out lstWildReel_cnt, bRequareByteOrder)) {
					return false;
				}
				for(int i=0;i<lstWildReel_cnt;i++){
					byte lstWildReel_data = 0;
					if (!StreamHelper.Load(stream, out lstWildReel_data, bRequareByteOrder)) {
						return false;
					}
					lstWildReel.Add(lstWildReel_data);
				}
			}
			{
				int lstStopPosition_cnt = 0;
				if (!StreamHelper.Load(stream, out lstStopPosition_cnt, bRequareByteOrder)) {
					return false;
				}
				for(int i=0;i<lstStopPosition_cnt;i++){
					byte lstStopPosition_data = 0;
					if (!StreamHelper.Load(stream, out lstStopPosition_data, bRequareByteOrder)) {
						return false;
					}
					lstStopPosition.Add(lstStopPosition_data);
				}
			}
			if (!clSpinResult.Load(stream, bRequareByteOrder)) {
				return false;
			}
			{
				int lstUsingItem_size = 0;
				if (!StreamHelper.Load(stream, out lstUsingItem_size, bRequareByteOrder)) {
					return false;
				}
				for (int i = 0;i < lstUsingItem_size; i++ ){
					Telsavex.Quatano.FBCommon.Room._ItemInfo clItemInfo = new Telsavex.Quatano.FBCommon.Room._ItemInfo();
					if (!clItemInfo.Load(stream, bRequareByteOrder)) {
						return false;
					}
					lstUsingItem.Add(clItemInfo);
				}
			}
			return true;
		}

		public override string ToString() {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if (!SaveJSON(Json_root)) {
				return "{}";
			}
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root) {
			Json_root.Add(new JsonNumericValue("eResult" , eResult));
			Json_root.Add(new JsonStringValue("strPlayerId" , strPlayerId));
			Json_root.Add(new JsonNumericValue("nBetLineCount" , nBetLineCount));
			Json_root.Add(new JsonStringValue("llBetPerLine" , llBetPerLine.ToString() ));
			Json_root.Add(new JsonNumericValue("eJackpotType" , (int)eJackpotType));
			Json_root.Add(new JsonStringValue("llJackpotPrize" , llJackpotPrize.ToString() ));
			{
				JsonArrayCollection funcJsonArray = new JsonArrayCollection("lstWildReel");
				for (int i = 0; i < lstWildReel.Count; i++ ) {
					funcJsonArray.Add(new JsonStringValue(lstWildReel[i].ToString() ));
				}
				Json_root.Add(funcJsonArray);
			}
			{
				JsonArrayCollection funcJsonArray = new JsonArrayCollection("lstStopPosition");
				for (int i = 0; i < lstStopPosition.Count; i++ ) {
					funcJsonArray.Add(new JsonStringValue(lstStopPosition[i].ToString() ));
				}
				Json_root.Add(funcJsonArray);
			}
			{
				JsonObjectCollection clClass = new JsonObjectCollection("clSpinResult");
				if (!clSpinResult.SaveJSON(clClass))
					return false;
				Json_root.Add(clClass);
			}
			{
				JsonArrayCollection funcJsonArray = new JsonArrayCollection("lstUsingItem");
				for(int i = 0; i < lstUsingItem.Count; i++ ) {
					JsonObjectCollection funcJsonObject = new JsonObjectCollection();
					if (!lstUsingItem[i].SaveJSON(funcJsonObject)) {
						return false;
					}
					funcJsonArray.Add(funcJsonObject);
				}
				Json_root.Add(funcJsonArray);
			}
			return true;
		}

	}
}
