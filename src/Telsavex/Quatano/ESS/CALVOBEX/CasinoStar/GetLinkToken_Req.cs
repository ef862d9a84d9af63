/*
 * Reads and writes a request message made of seqKey, a userId record and a linktype string,
 * followed by a one-byte optional-field count. The string is counted as 4 bytes plus its encoded
 * byte count. Save pairs with Load, and SaveWithoutOptional pairs with LoadWithoutOptional, which
 * leave out the trailing byte. The fields are always handled in the same order in binary and JSON.
 * A failure in userId stops each method with false.
 */
using System;
using System.IO;
using System.Net.Json;



namespace Telsavex.Quatano.ESS.CALVOBEX.CasinoStar
{
public
class GetLinkToken_Req
	: IDarMsg
{
	/// <summary>
	/// Static, so every instance returns this same id and name from GetMessageId and
	/// GetMessageName.
	/// </summary>
	public static uint msgid_ = 1174483362;
	public static string msgname_ = "ESS::CALVOBEX::CasinoStar::GetLinkToken_Req";
	
	public uint seqKey = new uint(); // post request key
	public Odin.UserManager.UserId userId = new Odin.UserManager.UserId(); // user id
	public string linktype; // link type
	
	public GetLinkToken_Req()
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
	/// Init sets linktype to an empty string so it is not null after construction. userId is reset
	/// only by Clear.
	/// </summary>
	public void Init()
	{
		seqKey = 0;
		linktype = String.Empty;
	}
	
	public void Clear()
	{
		seqKey = 0;
		userId.Clear();
		linktype = String.Empty;
	}
	
	public IDarMsg NewInstance()
	{
		return new ESS.CALVOBEX.CasinoStar.GetLinkToken_Req();
	}
	
	/// <summary>
	/// Example: userId at 8 bytes and a linktype that encodes to 4 bytes give 4 + 8 + 4 + 4 + 1 =
	/// 21.
	/// </summary>
	public int GetLength()
	{
		int length = 0;
		
		length += 4;
		length += userId.GetLength();
		length += 4;
		length += StreamHelper.defaultEncoder_.GetByteCount(linktype);
		length += 1;
		return length;
	}
	
	public bool Save(BinaryWriter stream)
	{

		StreamHelper.Save(stream, seqKey);

		// If userId fails, false comes back with seqKey already written and linktype not written.
		if (false == userId.Save(stream)) {
			return false;
		}

		// linktype comes after userId; Load reads it back at the same point.
		StreamHelper.Save(stream, linktype);
		
		// No optional fields are written, but the zero count byte is still needed because Load
		// always reads it.
		byte optionalCount = 0;
		StreamHelper.Save(stream, optionalCount);
		return true;
	}
	
	public bool SaveWithoutOptional(BinaryWriter stream)
	{

		StreamHelper.Save(stream, seqKey);

		if (false == userId.Save(stream)) {
			return false;
		}

		StreamHelper.Save(stream, linktype);
		return true;
	}
	
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{

		if (false == StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
			return false;
		}

		if (false == userId.Load(stream, bRequareByteOrder)) {
			return false;
		}

		// A failed string read returns false, with seqKey and userId already replaced.
		if (false == StreamHelper.Load(stream, out linktype, bRequareByteOrder)) {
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

			// Each optional field is skipped by the width class in the low three bits of its tag;
			// for example, a tag of 0x002A gives type 2.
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
				// For a variable-width field, an int length is read first and then that many bytes
				// are skipped. A tag type that matches no branch skips nothing.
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

		if (false == userId.Load(stream, bRequareByteOrder)) {
			return false;
		}

		if (false == StreamHelper.Load(stream, out linktype, bRequareByteOrder)) {
			return false;
		}
		return true;
	}
	
	public override string ToString()
	{
		JsonObjectCollection sb = new JsonObjectCollection();
		// If SaveJSON fails, the partial output is dropped and "{}" is returned.
		if (false == SaveJSON(sb)) {
			return "{}";
		}
		return sb.ToString();
	}
	
	public bool SaveJSON(JsonObjectCollection Json_root)
	{
		Json_root.Add(new JsonNumericValue("seqKey", seqKey));

		JsonObjectCollection userId_ = new JsonObjectCollection("userId");
		if (false == userId.SaveJSON(userId_)) {
			return false;
		}
		Json_root.Add(userId_);

		// linktype is added last, so if userId.SaveJSON fails, it never appears in the output.
		Json_root.Add(new JsonStringValue("linktype", linktype));
		return true;
	}
};
}
