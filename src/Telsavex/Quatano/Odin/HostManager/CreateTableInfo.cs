/*
 * Carries a TableInfo record followed by an int createType and moves that pair through the same
 * binary and JSON forms as the other messages here. Save writes tableInfo's full encoding, then
 * the 4-byte createType, then a zero optional-count byte. Load reads them in that order and then
 * skips any optional trailing fields.
 */
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.Odin.HostManager
{
	public class CreateTableInfo : IDarMsg
	{
		public static uint msgid_ = 362586060;
		public static string msgname_ = "Odin::HostManager::CreateTableInfo";
		public TableInfo tableInfo = new TableInfo();
		public int createType;

		public CreateTableInfo()
		{
			Init();
		}

		#region IDarMsg members

		public uint GetMessageId() { return msgid_;}
		public string GetMessageName() {return msgname_;}

		public void Init()
		{
			this.createType = 0;
		}

		public void Clear()
		{
			this.tableInfo.Clear();
			this.createType = 0;
		}

		public IDarMsg NewInstance()
		{
			CreateTableInfo msg =  new CreateTableInfo();
			return msg;
		}

		/// <summary>
		/// Gives tableInfo's length plus 5 (4 for createType and 1 for the tail), so a 40-byte
		/// tableInfo gives 45.
		/// </summary>
		public int  GetLength() {
			int length = 0;
			length += tableInfo.GetLength();
			length += 4;	// createType

			length += 1;	// 내부 옵셔널 꼬리
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			if ( ! tableInfo.Save(stream) ) return false;;
			StreamHelper.Save(stream, createType);
			byte _optional = 0;
			StreamHelper.Save(stream, _optional);
			return true;
		}

		/// <summary>
		/// Omits only this message's tail byte; tableInfo still writes its own.
		/// </summary>
		public bool SaveWithoutOptional ( BinaryWriter stream )
		{
			if ( ! tableInfo.Save(stream) ) return false;;
			StreamHelper.Save(stream, createType);
			return true;
		}
 
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if ( ! tableInfo.Load(stream, bRequareByteOrder) ) return false;;
			if ( !StreamHelper.Load(stream, out createType, bRequareByteOrder) ) return false;
			byte _optional = 0;
			if ( !StreamHelper.Load(stream, out _optional, bRequareByteOrder) ) return false;;

			// The header's low bits choose the skip. Types 0 to 3 skip 1, 2, 4 or 8 bytes, and
			// type 4 reads an int and skips that many bytes. For example, a header of 9 masks to 1
			// and skips 2 bytes.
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

		public bool LoadWithoutOptional ( BinaryReader stream, bool bRequareByteOrder )
		{
			if ( ! tableInfo.Load(stream, bRequareByteOrder) ) return false;;
			if ( !StreamHelper.Load(stream, out createType, bRequareByteOrder) ) return false;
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
		/// tableInfo is nested under its own key before createType. If the nested record fails,
		/// this returns false and ToString yields an empty object.
		/// </summary>
		public bool SaveJSON ( JsonObjectCollection Json_root )
		{
			JsonObjectCollection Json_tableInfo = new JsonObjectCollection("tableInfo");
			if ( ! tableInfo.SaveJSON(Json_tableInfo) ) {
				return false;
			}
			Json_root.Add(Json_tableInfo);
			Json_root.Add(new JsonNumericValue("createType", createType));
			return true;
		}


		#endregion

	}
}
