/*
 * Reads and writes a response message made of seqKey, an errorCode, a userKey and a gameUserList,
 * always in that order, followed by a one-byte optional-field count. The nested userKey and
 * gameUserList handle their own binary and JSON forms, and each method stops with false at the
 * first nested failure. Save pairs with Load, and SaveWithoutOptional pairs with
 * LoadWithoutOptional, which omit the trailing byte. ToString renders the fields through SaveJSON.
 */
using System.IO;
using System.Net.Json;



namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
public
class GetJallezaStarFriends_Res
	: IDarMsg
{
	/// <summary>
	/// Static, so every instance returns this same id and name from GetMessageId and
	/// GetMessageName.
	/// </summary>
	public static uint msgid_ = 1973628676;
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetJallezaStarFriends_Res";
	
	public uint seqKey = new uint(); // post request key
	/// <summary>
	/// A plain 4-byte number that is written right after seqKey and zeroed by Init and Clear.
	/// </summary>
	public uint errorCode = new uint();
	public Odin.UserManager.UserKey userKey = new Odin.UserManager.UserKey();
	public Odin.UserManager.GameUserList gameUserList = new Odin.UserManager.GameUserList(); // friend list
	
	public GetJallezaStarFriends_Res()
	{
		Init();
	}

	public uint GetMessageId()
	{
		return msgid_;
	}
	
	public string GetMessageName()
	{
		return msgname_;
	}
	
	/// <summary>
	/// Init zeroes only seqKey and errorCode. Clear also empties userKey and gameUserList.
	/// </summary>
	public void Init()
	{
		seqKey = 0;
		errorCode = 0;
	}
	
	public void Clear()
	{
		seqKey = 0;
		errorCode = 0;
		userKey.Clear();
		gameUserList.Clear();
	}
	
	public IDarMsg NewInstance()
	{
		return new ESS.CALVOBEX.CasinoStar.GetJallezaStarFriends_Res();
	}
	
	/// <summary>
	/// Example: with userKey at 8 bytes and gameUserList at 20, the total is 4 + 4 + 8 + 20 + 1 =
	/// 37. The final byte is the optional count that Save adds.
	/// </summary>
	public int GetLength()
	{
		int length = 0;
		
		length += 4;
		length += 4;
		length += userKey.GetLength();
		length += gameUserList.GetLength();
		length += 1;
		return length;
	}
	
	public bool Save(BinaryWriter stream)
	{

		StreamHelper.Save(stream, seqKey);

		StreamHelper.Save(stream, errorCode);

		if (false == userKey.Save(stream)) {
			return false;
		}

		// If gameUserList fails, false comes back after the first three fields have already been
		// written.
		if (false == gameUserList.Save(stream)) {
			return false;
		}
		
		// No optional fields are written, but the zero count byte is still needed because Load
		// always reads it.
		byte optionalCount = 0;
		StreamHelper.Save(stream, optionalCount);
		return true;
	}
	
	public bool SaveWithoutOptional(BinaryWriter stream)
	{

		StreamHelper.Save(stream, seqKey);

		StreamHelper.Save(stream, errorCode);

		if (false == userKey.Save(stream)) {
			return false;
		}

		if (false == gameUserList.Save(stream)) {
			return false;
		}
		return true;
	}
	
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{

		if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
			return false;
		}

		if (false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) {
			return false;
		}

		if (false == userKey.Load(stream, bRequareByteOrder)) {
			return false;
		}

		// Reading follows the write order exactly. A failure at any step returns false, with the
		// earlier fields already overwritten.
		if (false == gameUserList.Load(stream, bRequareByteOrder)) {
			return false;
		}

		// Optional Skip ///////////////////////////////////////////////////////
		byte optionalCount = 0;
		if (false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) {
			return false;
		}

		for (uint i = 0; i < optionalCount; i++) {

			ushort val = 0;
			if (false == StreamHelper.Load(stream, out val, bRequareByteOrder)) {
				return false;
			}

			// Only the low three bits of each tag decide how many bytes to skip; the higher bits
			// play no part here.
			ushort var_type = (ushort)(val & 0x0007);
			if (var_type == (ushort)MsgField_VarType.VAR_1BYTE) {
				StreamHelper.Skip(stream, 1);
			} else if (var_type == (ushort)MsgField_VarType.VAR_2BYTE) {
				StreamHelper.Skip(stream, 2);
			} else if (var_type == (ushort)MsgField_VarType.VAR_4BYTE) {
				StreamHelper.Skip(stream, 4);
			} else if (var_type == (ushort)MsgField_VarType.VAR_8BYTE) {
				StreamHelper.Skip(stream, 8);
			} else if (var_type == (ushort)MsgField_VarType.VAR_VARIABLE) {
				// For a variable-width field, its int length is read and that many bytes are
				// skipped. A tag type that matches no branch skips nothing.
				int strLength = 0;
				if (false == StreamHelper.Load(stream, out strLength, bRequareByteOrder)) {
					return false;
				}
				StreamHelper.Skip(stream, strLength);
			}
		}
		////////////////////////////////////////////////////////////////////////
		return true;
	}
	
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{

		if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
			return false;
		}

		if (false == StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) {
			return false;
		}

		if (false == userKey.Load(stream, bRequareByteOrder)) {
			return false;
		}

		if (false == gameUserList.Load(stream, bRequareByteOrder)) {
			return false;
		}
		return true;
	}
	
	public override string ToString()
	{
		JsonObjectCollection sb = new JsonObjectCollection();
		if (false == SaveJSON(sb)) {
			// If any nested SaveJSON fails, the partial output is dropped and "{}" is returned.
			return "{}";
		}
		return sb.ToString();
	}
	
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));

		Json_root.Add(new JsonNumericValue("errorCode", errorCode));

		JsonObjectCollection userKey_ = new JsonObjectCollection("userKey");
		if (false == userKey.SaveJSON(userKey_)) {
			return false;
		}
		Json_root.Add(userKey_);

		// gameUserList is added as its own named object after userKey, the same order as the
		// binary form.
		JsonObjectCollection gameUserList_ = new JsonObjectCollection("gameUserList");
		if (false == gameUserList.SaveJSON(gameUserList_)) {
			return false;
		}
		Json_root.Add(gameUserList_);
		return true;
	}
};
}
