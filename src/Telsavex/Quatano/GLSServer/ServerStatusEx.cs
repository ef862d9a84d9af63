/*
 * Builds, measures and converts one server status message to and from a binary stream and JSON,
 * using the static id and name as its message identity. The field order is shared by GetLength,
 * Save and Load, so a change to any one of them has to be made in all of them. Save writes the
 * fields followed by a zero count of trailing extra fields. Load reads the same fields and then
 * skips any extra fields by their type. The WithoutOptional pair uses the same layout without that
 * trailing count byte. SaveJSON drives ToString.
 */
#pragma warning disable 0642
#pragma warning disable 0106
#pragma warning disable 0108
#pragma warning disable 0660
#pragma warning disable 0661
#pragma warning disable 0168
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Json;
using System.Xml.Serialization;



namespace Telsavex.Quatano.GLSServer {
/// <summary>
/// Each instance holds one status record, and the constructor resets every field through Init
/// before first use.
/// </summary>
public class ServerStatusEx : Telsavex.Quatano.IDarMsg { 
	public ServerStatusEx() {
		Init();
	}

	/// <summary>
	/// Shared by every instance and returned by GetMessageId, so all ServerStatusEx messages carry
	/// the same id.
	/// </summary>
	static public uint msgid_ = (uint)0xce814734;
	/// <summary>
	/// Each entry takes 8 bytes on the wire, after a 4-byte count.
	/// </summary>
	public System.Collections.Generic.List<Int64> MinorKind = new System.Collections.Generic.List<Int64>();
	static public System.String msgname_ = "GLSServer::ServerStatusEx";
	public Int32 nMaxCapacity;
	public Int32 nCurCapacity;
	/// <summary>
	/// Stored on the wire as an Int32, not by its name.
	/// </summary>
	public CURRENT_SERVER_ERROR_STATUS nCurStatus;
	public System.String strIP;
	public UInt32 nPort;
	public Int32 nKind;
	public System.String strName;
	public UInt32 nMajorVer;
	public UInt32 nMinorVer;
	public UInt32 nBuildVer1;
	public UInt32 nBuildVer2;

	public UInt32 GetMessageId() {
		return msgid_;
	}

	public System.String GetMessageName() {
		return msgname_;
	}

	/// <summary>
	/// Has the same body as Clear; both empty MinorKind, because Load appends to the list instead
	/// of replacing it.
	/// </summary>
	public void Init() {
		nMaxCapacity = 0;
		nCurCapacity = 0;
		nCurStatus = CURRENT_SERVER_ERROR_STATUS.SERVER_NORMAL;
		strIP = System.String.Empty;
		nPort = 0;
		nKind = 0;
		strName = System.String.Empty;
		MinorKind.Clear();

		nMajorVer = 0;
		nMinorVer = 0;
		nBuildVer1 = 0;
		nBuildVer2 = 0;
	}

	/// <summary>
	/// Reset the message with this before calling Load again on the same instance, or the old
	/// MinorKind entries are kept.
	/// </summary>
	public void Clear() {
		nMaxCapacity = 0;
		nCurCapacity = 0;
		nCurStatus = CURRENT_SERVER_ERROR_STATUS.SERVER_NORMAL;
		strIP = System.String.Empty;
		nPort = 0;
		nKind = 0;
		strName = System.String.Empty;
		MinorKind.Clear();

		nMajorVer = 0;
		nMinorVer = 0;
		nBuildVer1 = 0;
		nBuildVer2 = 0;
	}

	public Telsavex.Quatano.IDarMsg NewInstance() {
		return new ServerStatusEx();
	}

	/// <summary>
	/// Returns the size that Save writes, in bytes. For example, with both strings empty and two
	/// MinorKind entries: 12 for the first three ints, 4 for strIP, 8 for nPort and nKind, 4 for
	/// strName, 4+16 for MinorKind, 16 for the versions and 1 for the trailing count, which gives
	/// 65.
	/// </summary>
	public Int32 GetLength() {
		System.Int32 nLength = 0;
		nLength += 4;			//nMaxCapacity
		nLength += 4;			//nCurCapacity
		nLength += 4;			//nCurStatus
		nLength += 4;			//strIP
		// A string costs a 4-byte prefix plus its encoded size under the shared encoder, so the
		// result depends on that encoder and not on the character count.
		nLength += StreamHelper.defaultEncoder_.GetByteCount(strIP);
		nLength += 4;			//nPort
		nLength += 4;			//nKind
		nLength += 4;			//strName
		nLength += StreamHelper.defaultEncoder_.GetByteCount(strName);
		nLength += 4;			//MinorKind
		nLength += (MinorKind.Count * 8);
		nLength += 4;			//nMajorVer
		nLength += 4;			//nMinorVer
		nLength += 4;			//nBuildVer1
		nLength += 4;			//nBuildVer2
		//Required and Optional
		nLength += 1;
		// The final 1 is the extra-field count byte that Save writes. SaveWithoutOptional leaves
		// it out, so its output is one byte shorter than this result.
		return nLength;
	}

	/// <summary>
	/// Writes the fields in the order Load reads them. Reordering here without changing Load would
	/// misalign every field that follows.
	/// </summary>
	public bool Save(System.IO.BinaryWriter stream) {
		StreamHelper.Save(stream, nMaxCapacity);			//nMaxCapacity
		StreamHelper.Save(stream, nCurCapacity);			//nCurCapacity
		// The enum is widened to its integer value so that it is written as 4 bytes.
		System.Int32 temp_nCurStatus = (System.Int32)nCurStatus;
		StreamHelper.Save(stream, temp_nCurStatus);			//nCurStatus
		StreamHelper.Save(stream, strIP);			//strIP
		StreamHelper.Save(stream, nPort);			//nPort
		StreamHelper.Save(stream, nKind);			//nKind
		StreamHelper.Save(stream, strName);			//strName
		// The count goes before the entries so that Load knows how many Int64 values to read.
		System.Int32 count_MinorKind = MinorKind.Count;
		StreamHelper.Save(stream, count_MinorKind);	//MinorKind
		for(int i=0; i<count_MinorKind; ++i) {
			StreamHelper.Save(stream, MinorKind[(int)i]);
		}
		StreamHelper.Save(stream, nMajorVer);			//nMajorVer
		StreamHelper.Save(stream, nMinorVer);			//nMinorVer
		StreamHelper.Save(stream, nBuildVer1);			//nBuildVer1
		StreamHelper.Save(stream, nBuildVer2);			//nBuildVer2
		// A zero count tells Load that there are no trailing extra fields to skip.
		byte extraBytes = 0;
		StreamHelper.Save(stream, extraBytes);
		return true;
	}

	/// <summary>
	/// Writes the same layout as Save but without the trailing count byte, so only
	/// LoadWithoutOptional can read this output back.
	/// </summary>
	public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
		StreamHelper.Save(stream, nMaxCapacity);			//nMaxCapacity
		StreamHelper.Save(stream, nCurCapacity);			//nCurCapacity
		System.Int32 temp_nCurStatus = (System.Int32)nCurStatus;
		StreamHelper.Save(stream, temp_nCurStatus);			//nCurStatus
		StreamHelper.Save(stream, strIP);			//strIP
		StreamHelper.Save(stream, nPort);			//nPort
		StreamHelper.Save(stream, nKind);			//nKind
		StreamHelper.Save(stream, strName);			//strName
		System.Int32 count_MinorKind = MinorKind.Count;
		StreamHelper.Save(stream, count_MinorKind);	//MinorKind
		for(int i=0; i<count_MinorKind; ++i) {
			StreamHelper.Save(stream, MinorKind[(int)i]);
		}
		StreamHelper.Save(stream, nMajorVer);			//nMajorVer
		StreamHelper.Save(stream, nMinorVer);			//nMinorVer
		StreamHelper.Save(stream, nBuildVer1);			//nBuildVer1
		StreamHelper.Save(stream, nBuildVer2);			//nBuildVer2
		return true;
	}

	/// <summary>
	/// Stops at the first read that fails and returns false. Fields read before that point keep
	/// their new values.
	/// </summary>
	public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
		if(!StreamHelper.Load(stream, out nMaxCapacity, bRequareByteOrder)) {
			return false;
		}
		if(!StreamHelper.Load(stream, out nCurCapacity, bRequareByteOrder)) {
			return false;
		}
		System.Int32 temp_nCurStatus = 0;
		if(!StreamHelper.Load(stream, out temp_nCurStatus, bRequareByteOrder)) {
			return false;
		}
		// Any integer is cast without a range check, so a value outside the enum's members is
		// stored as it stands.
		nCurStatus = (CURRENT_SERVER_ERROR_STATUS)temp_nCurStatus;
		if(!StreamHelper.Load(stream, out strIP, bRequareByteOrder)) {
			return false;
		}
		if(!StreamHelper.Load(stream, out nPort, bRequareByteOrder)) {
			return false;
		}
		if(!StreamHelper.Load(stream, out nKind, bRequareByteOrder)) {
			return false;
		}
		if(!StreamHelper.Load(stream, out strName, bRequareByteOrder)) {
			return false;
		}
		System.Int32 count_MinorKind = 0;
		if(!StreamHelper.Load(stream, out count_MinorKind, bRequareByteOrder)) {
			return false;
		}
		// A zero or negative count adds no entries, and each value read is appended to the
		// existing list.
		for(int i=0; i<count_MinorKind; ++i) {
			Int64 tempMinorKind = 0;
			if(!StreamHelper.Load(stream, out tempMinorKind, bRequareByteOrder)) {
				return false;
			}
			MinorKind.Add(tempMinorKind);
		}
		if(!StreamHelper.Load(stream, out nMajorVer, bRequareByteOrder)) {
			return false;
		}
		if(!StreamHelper.Load(stream, out nMinorVer, bRequareByteOrder)) {
			return false;
		}
		if(!StreamHelper.Load(stream, out nBuildVer1, bRequareByteOrder)) {
			return false;
		}
		if(!StreamHelper.Load(stream, out nBuildVer2, bRequareByteOrder)) {
			return false;
		}
		// The extra fields let a newer sender append data that this reader skips over without
		// knowing its meaning.
		byte extraCount = 0;
		if(!StreamHelper.Load(stream, out extraCount, bRequareByteOrder)) {
			return false;
		}
		for (uint i = 0; i < extraCount; ++i) {
			UInt16 extraHeader = 0;
			if(!StreamHelper.Load(stream, out extraHeader, bRequareByteOrder)) {
				return false;
			}
			// The type is held in the low three bits of the header; for example, 0x001B masks to
			// 3.
			UInt16 extraType = (UInt16)(extraHeader & 0x7);
			// Each known type skips a payload of fixed size. A type that matches no branch
			// consumes only its 2-byte header.
			if (extraType == (UInt16)eDarFieldType.FIELD_BYTE) {
				StreamHelper.Skip(stream, 1);
			} else if (extraType == (UInt16)eDarFieldType.FIELD_WORD) {
				StreamHelper.Skip(stream, 2);
			} else if (extraType == (UInt16)eDarFieldType.FIELD_DWORD) {
				StreamHelper.Skip(stream, 4);
			} else if (extraType == (UInt16)eDarFieldType.FIELD_QWORD) {
				StreamHelper.Skip(stream, 8);
			} else if (extraType == (UInt16)eDarFieldType.FIELD_VARSTRING) {
				// A variable-length string carries its own Int32 byte length, which decides how
				// far to skip.
				System.Int32 extraStringLength = 0;
				if(!StreamHelper.Load(stream, out extraStringLength, bRequareByteOrder)) {
					return false;
				}
				StreamHelper.Skip(stream, extraStringLength);			
			}
		}
		return true;
	}

	/// <summary>
	/// The counterpart of SaveWithoutOptional: it expects no count byte after nBuildVer2.
	/// </summary>
	public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
		if(!StreamHelper.Load(stream, out nMaxCapacity, bRequareByteOrder)) {
			return false;
		}
		if(!StreamHelper.Load(stream, out nCurCapacity, bRequareByteOrder)) {
			return false;
		}
		System.Int32 temp_nCurStatus = 0;
		if(!StreamHelper.Load(stream, out temp_nCurStatus, bRequareByteOrder)) {
			return false;
		}
		nCurStatus = (CURRENT_SERVER_ERROR_STATUS)temp_nCurStatus;
		if(!StreamHelper.Load(stream, out strIP, bRequareByteOrder)) {
			return false;
		}
		if(!StreamHelper.Load(stream, out nPort, bRequareByteOrder)) {
			return false;
		}
		if(!StreamHelper.Load(stream, out nKind, bRequareByteOrder)) {
			return false;
		}
		if(!StreamHelper.Load(stream, out strName, bRequareByteOrder)) {
			return false;
		}
		System.Int32 count_MinorKind = 0;
		if(!StreamHelper.Load(stream, out count_MinorKind, bRequareByteOrder)) {
			return false;
		}
		for(int i=0; i<count_MinorKind; ++i) {
			Int64 tempMinorKind = 0;
			if(!StreamHelper.Load(stream, out tempMinorKind, bRequareByteOrder)) {
				return false;
			}
			MinorKind.Add(tempMinorKind);
		}
		if(!StreamHelper.Load(stream, out nMajorVer, bRequareByteOrder)) {
			return false;
		}
		if(!StreamHelper.Load(stream, out nMinorVer, bRequareByteOrder)) {
			return false;
		}
		if(!StreamHelper.Load(stream, out nBuildVer1, bRequareByteOrder)) {
			return false;
		}
		if(!StreamHelper.Load(stream, out nBuildVer2, bRequareByteOrder)) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// Returns "{}" only if SaveJSON reports failure.
	/// </summary>
	public override string ToString() {
		JsonObjectCollection json = new JsonObjectCollection();
		if (!SaveJSON(json)) {
			return "{}";
		}
				
		return json.ToString();
	}

	public bool SaveJSON(JsonObjectCollection Json_root) {
		Json_root.Add(new JsonNumericValue("nMaxCapacity",  this.nMaxCapacity)); //nMaxCapacity
		Json_root.Add(new JsonNumericValue("nCurCapacity",  this.nCurCapacity)); //nCurCapacity
		Json_root.Add(new JsonNumericValue("nCurStatus", (Int32)this.nCurStatus)); //nCurStatus
		Json_root.Add(new JsonStringValue("strIP", this.strIP)); //strIP
		Json_root.Add(new JsonNumericValue("nPort",  this.nPort)); //nPort
		Json_root.Add(new JsonNumericValue("nKind",  this.nKind)); //nKind
		Json_root.Add(new JsonStringValue("strName", this.strName)); //strName
		JsonArrayCollection Json_MinorKind = new JsonArrayCollection("MinorKind");
		for(int i=0; i<MinorKind.Count; ++i) {
			// MinorKind values are added as strings while the other numbers are added as numeric
			// values, so readers of this JSON should expect quoted entries.
			Json_MinorKind.Add(new JsonStringValue(MinorKind[i].ToString()));
		}
		Json_root.Add(Json_MinorKind);
		Json_root.Add(new JsonNumericValue("nMajorVer",  this.nMajorVer)); //nMajorVer
		Json_root.Add(new JsonNumericValue("nMinorVer",  this.nMinorVer)); //nMinorVer
		Json_root.Add(new JsonNumericValue("nBuildVer1",  this.nBuildVer1)); //nBuildVer1
		Json_root.Add(new JsonNumericValue("nBuildVer2",  this.nBuildVer2)); //nBuildVer2
		return true;
	}
};
}
