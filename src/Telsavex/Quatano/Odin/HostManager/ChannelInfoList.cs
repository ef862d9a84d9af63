/*
 * Holds an ordered list of ChannelInfo entries and converts it to and from a binary stream and a
 * JSON object. The wire form is a 4-byte entry count, then each entry's own encoding, then one
 * byte counting optional trailing fields. Save always writes that byte as zero, while Load reads
 * it and skips whatever optional fields the sender appended. GetLength predicts the byte size Save
 * produces, and ToString renders the list through SaveJSON.
 */
using System.IO;
using System.Collections.Generic;
using System.Net.Json;
namespace Telsavex.Quatano.Odin.HostManager
{
	public class ChannelInfoList : IDarMsg
	{
		public static uint msgid_ = 279808710;
		public static string msgname_ = "Odin::HostManager::ChannelInfoList";
		/// <summary>
		/// Load appends to this list rather than replacing it, so call Clear before reusing an
		/// instance to read another message.
		/// </summary>
		public List<ChannelInfo> infoList = new List<ChannelInfo>();

		public ChannelInfoList()
		{
			Init();
		}

		#region IDarMsg members

		public uint GetMessageId() { return msgid_;}
		public string GetMessageName() {return msgname_;}

		public void Init()
		{
		}

		public void Clear()
		{
			this.infoList.Clear();
		}

		public IDarMsg NewInstance()
		{
			ChannelInfoList msg =  new ChannelInfoList();
			return msg;
		}

		/// <summary>
		/// Adds 4 for the count, each entry's own length and 1 for the tail byte. An empty list
		/// gives 5 bytes, and two 10-byte entries give 25.
		/// </summary>
		public int  GetLength() {
			int length = 0;
			length += 4; // infoList size
			foreach ( var value in this.infoList ) {
				length += value.GetLength();
			}

			length += 1;	// 내부 옵셔널 꼬리
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			int nc_infoList = this.infoList.Count;
			StreamHelper.Save(stream, nc_infoList);
			for(int i=0; i<nc_infoList; i++)
			{
				// A failing entry stops the write at once, and the count and earlier entries stay
				// in the stream.
				if ( ! this.infoList[i].Save(stream) ) {
					return false;
				}
			}
			byte _optional = 0;
			StreamHelper.Save(stream, _optional);
			return true;
		}

		/// <summary>
		/// Writes the same bytes as Save minus the final tail byte. Nested entries still use their
		/// full Save, so each one keeps its own tail.
		/// </summary>
		public bool SaveWithoutOptional ( BinaryWriter stream )
		{
			int nc_infoList = this.infoList.Count;
			StreamHelper.Save(stream, nc_infoList);
			for(int i=0; i<nc_infoList; i++)
			{
				if ( ! this.infoList[i].Save(stream) ) {
					return false;
				}
			}
			return true;
		}
 
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			int nc_infoList = 0;
			if ( !StreamHelper.Load(stream, out nc_infoList, bRequareByteOrder) ) return false;
			for(int i=0; i<nc_infoList; i++)
			{
				ChannelInfo ele_infoList = new ChannelInfo();
				if ( ! ele_infoList.Load(stream, bRequareByteOrder) ) return false;
				infoList.Add(ele_infoList);
			}
			byte _optional = 0;
			if ( !StreamHelper.Load(stream, out _optional, bRequareByteOrder) ) return false;;

			// Each optional field starts with a ushort header whose low three bits give its width.
			// Types 0 to 3 skip 1, 2, 4 or 8 bytes, type 4 reads an int length and skips that many
			// bytes, and types 5 to 7 skip nothing beyond the header. For example, a header of 12
			// masks to 4.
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
			int nc_infoList = 0;
			if ( !StreamHelper.Load(stream, out nc_infoList, bRequareByteOrder) ) return false;
			for(int i=0; i<nc_infoList; i++)
			{
				ChannelInfo ele_infoList = new ChannelInfo();
				if ( ! ele_infoList.Load(stream, bRequareByteOrder) ) return false;
				infoList.Add(ele_infoList);
			}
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

		public bool SaveJSON ( JsonObjectCollection Json_root )
		{
			JsonArrayCollection Json_infoList = new JsonArrayCollection("infoList");
			for(int i=0; i<this.infoList.Count; i++)
			{
				JsonObjectCollection _obj_infoList = new JsonObjectCollection();
				if ( ! this.infoList[i].SaveJSON(_obj_infoList) ) 
				{
					return false;
				}
				Json_infoList.Add(_obj_infoList);

			}
			Json_root.Add(Json_infoList);
			return true;
		}


		#endregion

	}
}
