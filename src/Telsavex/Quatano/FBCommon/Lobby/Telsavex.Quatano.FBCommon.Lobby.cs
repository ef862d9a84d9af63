/*
 * Two lobby messages that implement IDarMsg and turn their public fields into a binary stream and
 * back through StreamHelper, and into JSON for display. Save writes the fixed fields in
 * declaration order and then one optional-field count byte, and Load reads them back in the same
 * order and then skips any optional entries it finds. GetLength predicts the byte size of Save's
 * output, so it has to change whenever a field is added to or removed from Save. The
 * WithoutOptional pair leaves out the trailing count byte, so it must be used on both the writing
 * side and the reading side.
 */
using System;
using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano.FBCommon.Lobby{
	/// <summary>
	/// Request with a player id, a game id and three counters, which are sent as a room list query.
	/// </summary>
	public class GetRoomInfoList_Req : IDarMsg{
		public string strPlayerId;
		public string strGameId;
		public UInt32 nCount;
		public UInt32 nChannelId;
		public UInt32 nStartRoomId;
		/// <summary>
		/// The message id and name are shared by every instance and are returned through
		/// GetMessageId and GetMessageName.
		/// </summary>
		public static UInt32 msgid_ = 4254675655;public static string msgname_="FBCommon::Lobby::GetRoomInfoList_Req";
		public GetRoomInfoList_Req(){
			Init(); 
		}
		public UInt32 GetMessageId(){return msgid_;}
		public String GetMessageName(){return msgname_;}
		/// <summary>
		/// Init and Clear reset the same fields to the same defaults, and the constructor calls
		/// Init.
		/// </summary>
		public void Init(){
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			nCount = 0;
			nChannelId = 0;
			nStartRoomId = 0;
		}
		public void Clear(){
			strPlayerId = string.Empty;
			strGameId = string.Empty;
			nCount = 0;
			nChannelId = 0;
			nStartRoomId = 0;
		}
		public IDarMsg NewInstance(){return new GetRoomInfoList_Req();}
		/// <summary>
		/// Each string adds 4 bytes plus its encoded byte count, and each UInt32 adds 4 bytes. With
		/// both strings empty the result is 4+0+4+0+4+4+4+1 = 21.
		/// </summary>
		public int GetLength(){
			int retlength = 0;
		retlength += 4;
	{retlength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);}
			retlength += 4;
	{retlength += StreamHelper.defaultEncoder_.GetByteCount(strGameId);}
			retlength += 4;
			retlength += 4;
			retlength += 4;
			// This is the single optional-count byte that Save appends.
			retlength++;
			return retlength;
		}
		public bool Save(BinaryWriter stream){
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, strGameId);
			StreamHelper.Save(stream, nCount);
			StreamHelper.Save(stream, nChannelId);
			StreamHelper.Save(stream, nStartRoomId);
			//save nOptional
			byte nOptional = 0;
			StreamHelper.Save(stream, nOptional);
			return true;
		}
		/// <summary>
		/// Output from this method has no count byte, so it must be read with LoadWithoutOptional
		/// and not with Load.
		/// </summary>
		public bool SaveWithoutOptional(BinaryWriter stream){
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, strGameId);
			StreamHelper.Save(stream, nCount);
			StreamHelper.Save(stream, nChannelId);
			StreamHelper.Save(stream, nStartRoomId);
			return true;}
		/// <summary>
		/// Returns false on the first read that fails. Fields read before that point keep their new
		/// values.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder){
			if(!StreamHelper.Load(stream,out strPlayerId, bRequareByteOrder))return false;
			if(!StreamHelper.Load(stream,out strGameId, bRequareByteOrder))return false;
			if(!StreamHelper.Load(stream,out nCount, bRequareByteOrder))return false;
			if(!StreamHelper.Load(stream,out nChannelId, bRequareByteOrder))return false;
			if(!StreamHelper.Load(stream,out nStartRoomId, bRequareByteOrder))return false;
			//load nOptional
			byte nOptional = 0;
			if(!StreamHelper.Load(stream,out nOptional, bRequareByteOrder))return false;
			// Each optional entry starts with a UInt16 id, and the id's type bits decide how many
			// bytes of payload to skip. The fields of this class are never set from these entries.
			for(UInt32 nLoop = 0;nLoop < nOptional;++nLoop){
				UInt16 eOptionalId = 0;
				if(!StreamHelper.Load(stream,out eOptionalId, bRequareByteOrder))return false;
				// The low three bits give the size class. For example, id 10 gives 10&7 = 2, so 4
				// bytes are skipped.
				UInt16 eBasicDataType = (UInt16)(eOptionalId&7);
				if(eBasicDataType == 0){
					StreamHelper.Skip(stream, 1);
				}else if(eBasicDataType == 1){
					StreamHelper.Skip(stream, 2);
				}else if(eBasicDataType == 2){
					StreamHelper.Skip(stream, 4);
				}else if(eBasicDataType == 3){
					StreamHelper.Skip(stream, 8);
				}else if(eBasicDataType == 4){
					// Type 4 has variable length: an int prefix holds the byte count to skip.
					int nLength = 0;
					if(!StreamHelper.Load(stream, out nLength, bRequareByteOrder))return false;
					StreamHelper.Skip(stream, nLength);
				}
			}
			return true;}
		/// <summary>
		/// This reads only the fixed fields and stops before the count byte, which matches
		/// SaveWithoutOptional.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder){
			if(!StreamHelper.Load(stream,out strPlayerId, bRequareByteOrder))return false;
			if(!StreamHelper.Load(stream,out strGameId, bRequareByteOrder))return false;
			if(!StreamHelper.Load(stream,out nCount, bRequareByteOrder))return false;
			if(!StreamHelper.Load(stream,out nChannelId, bRequareByteOrder))return false;
			if(!StreamHelper.Load(stream,out nStartRoomId, bRequareByteOrder))return false;
			return true;}
		/// <summary>
		/// If SaveJSON fails this returns "{}". The SaveJSON shown here always returns true.
		/// </summary>
		public override String ToString(){
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(!SaveJSON(Json_root))return "{}";
			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root){
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			Json_root.Add(new JsonStringValue("strGameId", strGameId));
			// Each UInt32 is widened to long, which holds any of its values without loss.
			Json_root.Add(new JsonNumericValue("nCount", (long)nCount));
			Json_root.Add(new JsonNumericValue("nChannelId", (long)nChannelId));
			Json_root.Add(new JsonNumericValue("nStartRoomId", (long)nStartRoomId));
			return true;
		}
	}/* end class:GetRoomInfoList_Req */
	/// <summary>
	/// Answer that carries a result code, a player id and two 64-bit money amounts.
	/// </summary>
	public class GetSpecialBonusMoney_Ans : IDarMsg{
		public int eResult;
		public string strPlayerId;
		public Int64 llBonusMoney;
		public Int64 llCurTotalMoney;
		public static UInt32 msgid_ = 1930941356;public static string msgname_="FBCommon::Lobby::GetSpecialBonusMoney_Ans";
		public GetSpecialBonusMoney_Ans(){
			Init(); 
		}
		public UInt32 GetMessageId(){return msgid_;}
		public String GetMessageName(){return msgname_;}
		public void Init(){
			eResult = 0;
			strPlayerId = string.Empty;
			llBonusMoney = 0;
			llCurTotalMoney = 0;
		}
		public void Clear(){
			eResult = 0;
			strPlayerId = string.Empty;
			llBonusMoney = 0;
			llCurTotalMoney = 0;
		}
		public IDarMsg NewInstance(){return new GetSpecialBonusMoney_Ans();}
		/// <summary>
		/// The int result adds 4 bytes, the string adds 4 plus its bytes, and each Int64 adds 8.
		/// With an empty id the result is 4+4+0+8+8+1 = 25.
		/// </summary>
		public int GetLength(){
			int retlength = 0;
			retlength += 4;
			retlength += 4;
	{retlength += StreamHelper.defaultEncoder_.GetByteCount(strPlayerId);}
			retlength += 8;
			retlength += 8;
			retlength++;
			return retlength;
		}
		/// <summary>
		/// The write order here has to match the read order in Load and LoadWithoutOptional.
		/// </summary>
		public bool Save(BinaryWriter stream){
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, llBonusMoney);
			StreamHelper.Save(stream, llCurTotalMoney);
			//save nOptional
			byte nOptional = 0;
			StreamHelper.Save(stream, nOptional);
			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream){
			StreamHelper.Save(stream, eResult);
			StreamHelper.Save(stream, strPlayerId);
			StreamHelper.Save(stream, llBonusMoney);
			StreamHelper.Save(stream, llCurTotalMoney);
			return true;}
		public bool Load(BinaryReader stream, bool bRequareByteOrder){
			if(!StreamHelper.Load(stream,out eResult, bRequareByteOrder))return false;
			if(!StreamHelper.Load(stream,out strPlayerId, bRequareByteOrder))return false;
			if(!StreamHelper.Load(stream,out llBonusMoney, bRequareByteOrder))return false;
			if(!StreamHelper.Load(stream,out llCurTotalMoney, bRequareByteOrder))return false;
			//load nOptional
			byte nOptional = 0;
			if(!StreamHelper.Load(stream,out nOptional, bRequareByteOrder))return false;
			// This skip loop is the same as the request's: the low three bits of each id pick 1,
			// 2, 4 or 8 bytes, or a length-prefixed block.
			for(UInt32 nLoop = 0;nLoop < nOptional;++nLoop){
				UInt16 eOptionalId = 0;
				if(!StreamHelper.Load(stream,out eOptionalId, bRequareByteOrder))return false;
				UInt16 eBasicDataType = (UInt16)(eOptionalId&7);
				if(eBasicDataType == 0){
					StreamHelper.Skip(stream, 1);
				}else if(eBasicDataType == 1){
					StreamHelper.Skip(stream, 2);
				}else if(eBasicDataType == 2){
					StreamHelper.Skip(stream, 4);
				}else if(eBasicDataType == 3){
					StreamHelper.Skip(stream, 8);
				}else if(eBasicDataType == 4){
					int nLength = 0;
					if(!StreamHelper.Load(stream, out nLength, bRequareByteOrder))return false;
					StreamHelper.Skip(stream, nLength);
				}
			}
			return true;}
		/// <summary>
		/// Use this only with SaveWithoutOptional output, because it leaves any count byte unread
		/// in the stream.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder){
			if(!StreamHelper.Load(stream,out eResult, bRequareByteOrder))return false;
			if(!StreamHelper.Load(stream,out strPlayerId, bRequareByteOrder))return false;
			if(!StreamHelper.Load(stream,out llBonusMoney, bRequareByteOrder))return false;
			if(!StreamHelper.Load(stream,out llCurTotalMoney, bRequareByteOrder))return false;
			return true;}
		public override String ToString(){
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(!SaveJSON(Json_root))return "{}";
			return Json_root.ToString();
		}
		public bool SaveJSON(JsonObjectCollection Json_root){
			Json_root.Add(new JsonNumericValue("eResult", eResult));
			Json_root.Add(new JsonStringValue("strPlayerId", strPlayerId));
			// Both Int64 amounts are written to JSON as decimal text through ToString, not as
			// numeric values, so readers see them as strings.
			Json_root.Add(new JsonStringValue("llBonusMoney", llBonusMoney.ToString()));
			Json_root.Add(new JsonStringValue("llCurTotalMoney", llCurTotalMoney.ToString()));
			return true;
		}
	}/* end class:GetSpecialBonusMoney_Ans */
} /* end namespace:Telsavex::Quatano::FBCommon::Lobby */
