/*
 * Reads and writes a request message made of a 4-byte seqKey, a userKey and a one-byte
 * optional-field count, in that order. Save and Load are one matching pair. SaveWithoutOptional
 * and LoadWithoutOptional are a second pair that omits the count byte, and the reader must use the
 * same pair as the writer. GetLength includes the count byte, so it describes what Save writes.
 * ToString uses SaveJSON to produce text.
 */
using System.IO;
using System.Net.Json;



namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
public
class GetJallezaStarFriends_Req
	: IDarMsg
{
	/// <summary>
	/// Static, so every instance returns this same id and name from GetMessageId and
	/// GetMessageName.
	/// </summary>
	public static uint msgid_ = 1120384369;
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetJallezaStarFriends_Req";
	
	public uint seqKey = new uint(); // post request key
	public Odin.UserManager.UserKey userKey = new Odin.UserManager.UserKey();
	
	public GetJallezaStarFriends_Req()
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
	/// Only seqKey is reset here. userKey keeps its contents until Clear is called.
	/// </summary>
	public void Init()
	{
		seqKey = 0;
	}
	
	public void Clear()
	{
		seqKey = 0;
		userKey.Clear();
	}
	
	public IDarMsg NewInstance()
	{
		return new ESS.CALVOBEX.CasinoStar.GetJallezaStarFriends_Req();
	}
	
	/// <summary>
	/// Example: if userKey.GetLength() returns 8, the total is 4 + 8 + 1 = 13. SaveWithoutOptional
	/// writes 12 of those bytes.
	/// </summary>
	public int GetLength()
	{
		int length = 0;
		
		length += 4;
		length += userKey.GetLength();
		length += 1;
		return length;
	}
	
	public bool Save(BinaryWriter stream)
	{

		// seqKey is written before userKey, so a userKey failure returns false with those 4 bytes
		// already written.
		StreamHelper.Save(stream, seqKey);

		if (false == userKey.Save(stream)) {
			return false;
		}
		
		// The zero count tells Load there are no optional fields to skip.
		byte optionalCount = 0;
		StreamHelper.Save(stream, optionalCount);
		return true;
	}
	
	public bool SaveWithoutOptional(BinaryWriter stream)
	{

		StreamHelper.Save(stream, seqKey);

		if (false == userKey.Save(stream)) {
			return false;
		}
		return true;
	}
	
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{

		if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
			return false;
		}

		if (false == userKey.Load(stream, bRequareByteOrder)) {
			return false;
		}

		// Optional Skip ///////////////////////////////////////////////////////
		byte optionalCount = 0;
		// Each optional field read here is skipped, not kept. Its ushort tag's low three bits give
		// its width class.
		if (false == StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) {
			return false;
		}

		for (uint i = 0; i < optionalCount; i++) {

			ushort val = 0;
			if (false == StreamHelper.Load(stream, out val, bRequareByteOrder)) {
				return false;
			}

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
				// For a variable-width field, an int length comes first and that many bytes are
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

		if (false == userKey.Load(stream, bRequareByteOrder)) {
			return false;
		}
		return true;
	}
	
	public override string ToString()
	{
		JsonObjectCollection sb = new JsonObjectCollection();
		// If SaveJSON fails, whatever it already added is discarded and "{}" is returned.
		if (false == SaveJSON(sb)) {
			return "{}";
		}
		return sb.ToString();
	}
	
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));

		// The root gets userKey as a named nested object, added only after its own SaveJSON
		// succeeds.
		JsonObjectCollection userKey_ = new JsonObjectCollection("userKey");
		if (false == userKey.SaveJSON(userKey_)) {
			return false;
		}
		Json_root.Add(userKey_);
		return true;
	}
};
}
