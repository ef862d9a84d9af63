/*
 * Describes a room owned by one user: owner ids and account site, a table list, a deposit total,
 * and nested tag and theme data. Save writes the scalars and the nested objects' own full Save
 * output in one fixed order, ending with a zero tag count: ownerUid, ownerfbId, ownerUserId,
 * ownerAccountSite, tableList, totalDeposit, tagInfo, themeInfo. Load reads the same order and
 * skips any tagged optional fields. Nested objects are filled in place rather than replaced, and
 * the WithoutOptional pair drops only this outer tag byte. SaveJSON nests each child object under
 * its field name.
 */
namespace Telsavex.Quatano.Odin.HostManager
{
	using System;
	public class PrivateRoomInfo : IDarMsg
	{
		public System.Int64	ownerUid;
		public System.String	ownerfbId;
		public System.String	ownerUserId;
		public System.Int32	ownerAccountSite;
		/// <summary>
		/// Created with the object; Load, Clear and SaveJSON all work on this same instance.
		/// </summary>
		public Telsavex.Quatano.Odin.HostManager.TableList	tableList = new Telsavex.Quatano.Odin.HostManager.TableList();
		public System.Int64	totalDeposit;
		public Telsavex.Quatano.Odin.HostManager.TagInfo tagInfo = new Telsavex.Quatano.Odin.HostManager.TagInfo();
		public Telsavex.Quatano.Odin.HostManager.ThemeInfo	themeInfo = new Telsavex.Quatano.Odin.HostManager.ThemeInfo();
		public PrivateRoomInfo() { this.Init(); }

		public static System.UInt32	msgid_ = 2656283409u;
		public static System.String	msgname_ = "Odin::HostManager::PrivateRoomInfo";

		public System.UInt32 GetMessageId() { return msgid_; }
		public System.String GetMessageName() { return msgname_; }

		/// <summary>
		/// Resets only the scalar fields, since the nested objects are fresh from their
		/// initializers when the constructor calls this. To empty a used instance, call Clear,
		/// which also clears tableList, tagInfo and themeInfo.
		/// </summary>
		public void Init()
		{
			this.ownerUid = 0;
			this.ownerfbId = string.Empty;
			this.ownerUserId = string.Empty;
			this.ownerAccountSite = 0;
			this.totalDeposit = 0;
		}

		public void Clear()
		{
			this.ownerUid = 0;
			this.ownerfbId = string.Empty;
			this.ownerUserId = string.Empty;
			this.ownerAccountSite = 0;
			this.tableList.Clear();
			this.totalDeposit = 0;
			this.tagInfo.Clear();
			this.themeInfo.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new PrivateRoomInfo();
		}

		/// <summary>
		/// Adds eight per Int64, four plus the encoded bytes per string, four for the account site,
		/// each nested object's GetLength, and one tag byte. With empty strings and nested lengths
		/// a, b and c: 8+4+4+4+a+8+b+c+1 = 29+a+b+c.
		/// </summary>
		public int GetLength()
		{
			int length = 0;
			length += 8;
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(this.ownerfbId);
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(this.ownerUserId);
			length += 4;
			length += this.tableList.GetLength();
			length += 8;
			length += this.tagInfo.GetLength();
			length += this.themeInfo.GetLength();
			++length;
			return length;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.ownerUid);
			StreamHelper.Save(stream, this.ownerfbId);
			StreamHelper.Save(stream, this.ownerUserId);
			// Keeps this field a four-byte Int32 write, which is the size GetLength counts for it.
			StreamHelper.Save(stream, (Int32)this.ownerAccountSite);
			if(!this.tableList.Save(stream)) { return false; }
			StreamHelper.Save(stream, this.totalDeposit);
			if(!this.tagInfo.Save(stream)) { return false; }
			if(!this.themeInfo.Save(stream)) { return false; }
			byte	tagCount = 0;
			StreamHelper.Save(stream, tagCount);
			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.ownerUid);
			StreamHelper.Save(stream, this.ownerfbId);
			StreamHelper.Save(stream, this.ownerUserId);
			StreamHelper.Save(stream, (Int32)this.ownerAccountSite);
			if(!this.tableList.Save(stream)) { return false; }
			StreamHelper.Save(stream, this.totalDeposit);
			if(!this.tagInfo.Save(stream)) { return false; }
			if(!this.themeInfo.Save(stream)) { return false; }
			return true;
		}

		/// <summary>
		/// Returns false at the first failed read, leaving earlier fields and nested objects as
		/// already loaded. Each nested object reads its own trailing data through its Load.
		/// </summary>
		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out this.ownerUid, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out this.ownerfbId, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out this.ownerUserId, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out this.ownerAccountSite, bRequareByteOrder)) { return false; }
			if(!this.tableList.Load(stream, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out this.totalDeposit, bRequareByteOrder)) { return false; }
			if(!this.tagInfo.Load(stream, bRequareByteOrder)) { return false; }
			if(!this.themeInfo.Load(stream, bRequareByteOrder)) { return false; }
			byte tagCount = 0;
			if(!StreamHelper.Load(stream, out tagCount, bRequareByteOrder)) { return false; }
			// Uses the same skip rules as the other message types: the low three bits of each
			// ushort tag choose 1, 2, 4 or 8 bytes, or a length read from the stream, and other
			// wire types skip nothing.
			for(uint tag_i = 0; tag_i < tagCount; ++tag_i)
			{
				ushort tag = 0;
				if(!StreamHelper.Load(stream, out tag, bRequareByteOrder)) { return false; }
				ushort wiretype = (ushort)(tag & 0x07);
				if(wiretype == (ushort)WireType.VarInt)
				{
					StreamHelper.Skip(stream, 1);
					continue;
				}
				if(wiretype == (ushort)WireType.Fixed16b)
				{
					StreamHelper.Skip(stream, 2);
					continue;
				}
				if(wiretype == (ushort)WireType.Fixed32b)
				{
					StreamHelper.Skip(stream, 4);
					continue;
				}
				if(wiretype == (ushort)WireType.Fixed64b)
				{
					StreamHelper.Skip(stream, 8);
					continue;
				}
				if(wiretype == (ushort)WireType.BytesFollowing)
				{
					int length = 0;
					if(!StreamHelper.Load(stream, out length, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, length);
					continue;
				}
			}
			return true;
		}

		/// <summary>
		/// Matches SaveWithoutOptional. The nested objects still use their full Load, because
		/// SaveWithoutOptional writes them with their full Save.
		/// </summary>
		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out this.ownerUid, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out this.ownerfbId, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out this.ownerUserId, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out this.ownerAccountSite, bRequareByteOrder)) { return false; }
			if(!this.tableList.Load(stream, bRequareByteOrder)) { return false; }
			if(!StreamHelper.Load(stream, out this.totalDeposit, bRequareByteOrder)) { return false; }
			if(!this.tagInfo.Load(stream, bRequareByteOrder)) { return false; }
			if(!this.themeInfo.Load(stream, bRequareByteOrder)) { return false; }
			return true;
		}

		public override System.String ToString()
		{
			var Json_root = new System.Net.Json.JsonObjectCollection();
			if(!this.SaveJSON(Json_root)) { return "{}"; }
			return Json_root.ToString();
		}

		/// <summary>
		/// ownerUid and totalDeposit become JSON strings, while ownerAccountSite stays a number.
		/// Returns false as soon as a nested SaveJSON fails, leaving the root with only the entries
		/// added before that point.
		/// </summary>
		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{
			Json_root.Add(new System.Net.Json.JsonStringValue("ownerUid", this.ownerUid.ToString()));
			Json_root.Add(new System.Net.Json.JsonStringValue("ownerfbId", this.ownerfbId));
			Json_root.Add(new System.Net.Json.JsonStringValue("ownerUserId", this.ownerUserId));
			Json_root.Add(new System.Net.Json.JsonNumericValue("ownerAccountSite", (Int32)this.ownerAccountSite));
			var Json_tableList = new System.Net.Json.JsonObjectCollection("tableList");
			if(!this.tableList.SaveJSON(Json_tableList)) { return false; }
			Json_root.Add(Json_tableList);
			Json_root.Add(new System.Net.Json.JsonStringValue("totalDeposit", this.totalDeposit.ToString()));
			var Json_tagInfo = new System.Net.Json.JsonObjectCollection("tagInfo");
			if(!this.tagInfo.SaveJSON(Json_tagInfo)) { return false; }
			Json_root.Add(Json_tagInfo);
			var Json_themeInfo = new System.Net.Json.JsonObjectCollection("themeInfo");
			if(!this.themeInfo.SaveJSON(Json_themeInfo)) { return false; }
			Json_root.Add(Json_themeInfo);
			return true;
		}
	}
}
