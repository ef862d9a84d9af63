/*
 * Pairs an int errorCode with a TableInfo record and serializes them in the shared message format:
 * errorCode first, then the record, then the one-byte optional tail. Load reads the tail and skips
 * any trailing fields by header type. SaveJSON writes the same two fields as a number and a nested
 * object.
 */
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.Odin.HostManager
{
	public class CreateTableResult : IDarMsg
	{
		public static uint msgid_ = 2152359150;
		public static string msgname_ = "Odin::HostManager::CreateTableResult";
		public int errorCode;
		public TableInfo tableInfo = new TableInfo();

		public CreateTableResult()
		{
			Init();
		}

		#region IDarMsg members

		public uint GetMessageId() { return msgid_;}
		public string GetMessageName() {return msgname_;}

		public void Init()
		{
			this.errorCode = 0;
		}

		public void Clear()
		{
			this.errorCode = 0;
			this.tableInfo.Clear();
		}

		public IDarMsg NewInstance()
		{
			CreateTableResult msg =  new CreateTableResult();
			return msg;
		}

		/// <summary>
		/// Adds 4 bytes for errorCode, then tableInfo's length, then 1 for the tail, so a 40-byte
		/// tableInfo gives 45.
		/// </summary>
		public int  GetLength() {
			int length = 0;
			length += 4;	// errorCode
			length += tableInfo.GetLength();

			length += 1;	// 내부 옵셔널 꼬리
			return length;
		}

		/// <summary>
		/// errorCode is written first here, whereas CreateTableInfo puts its record first. The two
		/// layouts are not interchangeable even though both total the record plus 5 bytes.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, errorCode);
			if ( ! tableInfo.Save(stream) ) return false;;
			byte _optional = 0;
			StreamHelper.Save(stream, _optional);
			return true;
		}

		public bool SaveWithoutOptional ( BinaryWriter stream )
		{
			StreamHelper.Save(stream, errorCode);
			if ( ! tableInfo.Save(stream) ) return false;;
			return true;
		}
 
		/// <summary>
		/// Must mirror Save's order: errorCode, tableInfo, tail byte, then any optional fields.
		/// These are skipped by header type; type 3 skips 8 bytes, and type 4 reads an int length
		/// first.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if ( !StreamHelper.Load(stream, out errorCode, bRequareByteOrder) ) return false;
			if ( ! tableInfo.Load(stream, bRequareByteOrder) ) return false;;
			byte _optional = 0;
			if ( !StreamHelper.Load(stream, out _optional, bRequareByteOrder) ) return false;;

			for(uint i=0; i<_optional; i++) {
				ushort _header = 0;
				if ( !StreamHelper.Load(stream, out _header, bRequareByteOrder ) ) return false;
				ushort _type = (ushort)(_header & 7/*0111*/);
				if ( _type == 0 ) {
					StreamHelper.Skip(stream, 1);
				} else if ( _type == 1 ) {
					StreamHelper.Skip(stream, 2);
				} else if ( _type == 2 ) {
					StreamHelper.Skip(stream, 4);
				} else if ( _type == 3 ) {
					StreamHelper.Skip(stream, 8);
				} else if ( _type == 4 ) {
					int size = 0;
					if ( !StreamHelper.Load(stream, out size, bRequareByteOrder) ) return false;
					StreamHelper.Skip(stream, size);
				}
			}
			return true;

		}

		/// <summary>
		/// Reads the form SaveWithoutOptional writes, with no outer tail byte. tableInfo still
		/// reads its own tail through its full Load.
		/// </summary>
		public bool LoadWithoutOptional ( BinaryReader stream, bool bRequareByteOrder )
		{
			if ( !StreamHelper.Load(stream, out errorCode, bRequareByteOrder) ) return false;
			if ( ! tableInfo.Load(stream, bRequareByteOrder) ) return false;;
			return true;
		}


		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if ( ! SaveJSON(Json_root) ) {
				return "{}";
			}
			return Json_root.ToString();
		}

		/// <summary>
		/// errorCode is added as a JSON number before the nested tableInfo object.
		/// </summary>
		public bool SaveJSON ( JsonObjectCollection Json_root )
		{
			Json_root.Add(new JsonNumericValue("errorCode", errorCode));
			JsonObjectCollection Json_tableInfo = new JsonObjectCollection("tableInfo");
			if ( ! tableInfo.SaveJSON(Json_tableInfo) ) {
				return false;
			}
			Json_root.Add(Json_tableInfo);
			return true;
		}


		#endregion

	}
}
