using System.IO;
using System.Net.Json;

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
}
