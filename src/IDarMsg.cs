using System.IO;
using System.Net.Json;

namespace Telsavex.Quatano;

/// <summary>
/// Contract for a wire message: binary save/load, optional-field variants, and JSON rendering.
/// </summary>
public interface IDarMsg
{
	uint GetMessageId();
	string GetMessageName();
	void Init();
	void Clear();
	IDarMsg NewInstance();

	int GetLength();
	bool Save(BinaryWriter stream);
	bool SaveWithoutOptional(BinaryWriter stream);
	/// <summary>
	/// Returns false when a field cannot be read.
	/// </summary>
	bool Load(BinaryReader stream, bool bRequareByteOrder);
	bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder);
	string ToString();
	bool SaveJSON(JsonObjectCollection Json_root);

	/// <summary>
	/// Wire kind in the low 3 bits of an optional field's tag: 1, 2, 4, 8 bytes, or an int32 length and that many bytes.
	/// </summary>
	enum OptionalType { Bool, WORD, DWORD, QWORD, Blob }
}
