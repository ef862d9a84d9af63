namespace Telsavex.Quatano.CALVOBEX.CasinoStar {
	public class GetGameUserByUserName_Req : IDarMsg {

		public uint seqKey;
		public string targetUserId;
		static public uint msgid_ = 2799517678;
		static public string msgname_ = "CALVOBEX::CasinoStar::GetGameUserByUserName_Req";

		public GetGameUserByUserName_Req() {
			Init();
		}

		public uint GetMessageId() {
			return msgid_;
		}

		public string GetMessageName() {
			return msgname_;
		}

		/// <summary>
		/// Empty rather than null, so GetLength has a string to count.
		/// </summary>
		public void Init() {
		    seqKey = 0;
		    targetUserId = string.Empty;
		}

		public void Clear() {
		    seqKey = 0;
		    targetUserId = string.Empty;
		}

		public IDarMsg NewInstance()  {
			return new GetGameUserByUserName_Req();
		}

		/// <summary>
		/// Matches Save, including the count byte that SaveWithoutOptional omits; a name encoding
		/// to 3 bytes gives 4 + 4 + 3 + 1 = 12.
		/// </summary>
		public int GetLength() {
			int len = 0;
			len += sizeof(uint);
			len += sizeof(uint);
			len += StreamHelper.defaultEncoder_.GetByteCount(targetUserId);
			len += sizeof(byte);
			return len;
		}

		public bool Save(System.IO.BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, targetUserId);
			// Zero optional fields follow.
			byte flag = 0;
			StreamHelper.Save(stream, flag);
			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream) {
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, targetUserId);
			return true;
		}

		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
				return false;
			}

			if (!StreamHelper.Load(stream, out targetUserId, bRequareByteOrder)) {
				return false;
			}

			// Count of tagged optional fields that follow; none are known here, so each one is
			// skipped.
			byte optionalCount = 0;
			if (!StreamHelper.Load(stream, out optionalCount, bRequareByteOrder)) {
				return false;
			}
			for (uint i = 0; i < optionalCount; ++i) {
				ushort tag = 0;
				if (!StreamHelper.Load(stream, out tag, bRequareByteOrder)) {
					return false;
				}

				// The low three bits of a tag give its wire type: 0 to 3 are fixed widths of 1, 2,
				// 4 and 8 bytes, and 4 is an int length followed by that many bytes.
				ushort type = (ushort)(tag & 7);
				if (type == 0) {
					StreamHelper.Skip(stream, 1);
				} else if (type == 1) {
					StreamHelper.Skip(stream, 2);
				} else if (type == 2) {
					StreamHelper.Skip(stream, 4);
				} else if (type == 3) {
					StreamHelper.Skip(stream, 8);
				} else if (type == 4) {
					int len = 0;
					if (!StreamHelper.Load(stream, out len, bRequareByteOrder)) {
						return false;
					}
					StreamHelper.Skip(stream, len);
				}
			}
			return true;
		}

		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder) {
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) {
				return false;
			}

			if (!StreamHelper.Load(stream, out targetUserId, bRequareByteOrder)) {
				return false;
			}

			return true;
		}

		public override string ToString() {
			System.Net.Json.JsonObjectCollection Json_root = new System.Net.Json.JsonObjectCollection();
			if (!SaveJSON(Json_root)) {
				return "{}";
			}
			return Json_root.ToString();
		}

		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root) {
			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", seqKey));
			Json_root.Add(new System.Net.Json.JsonStringValue("targetUserId", targetUserId));
			return true;
		}
	}
}
