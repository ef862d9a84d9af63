//////////////////////////////////////////////////
// Auto Generated code by esmake
// DO NOT EDIT
// Command: DarMsg.exe -cs -msg=dir
//////////////////////////////////////////////////
namespace Telsavex.Quatano.ESS.UserManager
{
	public class SetUserLocation_Res : IDarMsg 
	{
		public static uint msgid_ = 1226936755u;
		public static string msgname_ = "ESS::UserManager::SetUserLocation_Res";

		public uint seqKey;
		public uint errorCode;
		public Telsavex.Quatano.Odin.UserManager.UserKey userKey = new Telsavex.Quatano.Odin.UserManager.UserKey();
		public string location;

		public SetUserLocation_Res()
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

		public void Init()
		{
			seqKey = 0u;
			errorCode = 0u;
			location = string.Empty;
		}

		public void Clear()
		{
			seqKey = 0u;
			errorCode = 0u;
			userKey.Clear();
			location = string.Empty;
		}

		public IDarMsg NewInstance()
		{
			return new SetUserLocation_Res();
		}

		public int GetLength()
		{
			int nSize = 0;
			nSize += 4;
			nSize += 4;
			nSize += userKey.GetLength();
			nSize += 4 + StreamHelper.defaultEncoder_.GetByteCount(location);
			nSize+=1;
			return nSize;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if (!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, location);
			byte nLastOptionalMemberIndex = 0;
			StreamHelper.Save(stream, nLastOptionalMemberIndex);
			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			StreamHelper.Save(stream, seqKey);
			StreamHelper.Save(stream, errorCode);
			if (!userKey.Save(stream)) { return false; }
			StreamHelper.Save(stream, location);
			return true;
		}

		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) { return false; }
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out location, bRequareByteOrder)) { return false; }

			byte nLastOptionalMemberIndex = 0;
			if (!StreamHelper.Load(stream, out nLastOptionalMemberIndex, bRequareByteOrder)) { return false; }

			for (uint nIndexOptionalMember=0;nIndexOptionalMember<nLastOptionalMemberIndex;nIndexOptionalMember++)
			{
				ushort nCheck = 0;
				if (!StreamHelper.Load(stream, out nCheck, bRequareByteOrder)) { return false; }
				ushort nTypeID = (ushort)(nCheck & 7);
				if (nTypeID == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (nTypeID == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (nTypeID == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (nTypeID == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (nTypeID == 4)
				{
					int szSize = 0;
					if (!StreamHelper.Load(stream, out szSize, bRequareByteOrder)) { return false; }
					StreamHelper.Skip(stream, szSize);
				}
			}
			
			return true;
		}

		public bool LoadWithoutOptional(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out seqKey, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out errorCode, bRequareByteOrder)) { return false; }
			if (!userKey.Load(stream, bRequareByteOrder)) { return false; }
			if (!StreamHelper.Load(stream, out location, bRequareByteOrder)) { return false; }
			return true;
		}

		public override string ToString()
		{
			System.Net.Json.JsonObjectCollection jsonRoot = new System.Net.Json.JsonObjectCollection();
			if (!SaveJSON(jsonRoot)) { return "{}"; }
			return jsonRoot.ToString();
		}

		public bool SaveJSON(System.Net.Json.JsonObjectCollection Json_root)
		{

			Json_root.Add(new System.Net.Json.JsonNumericValue("seqKey", (long)seqKey));
			Json_root.Add(new System.Net.Json.JsonNumericValue("errorCode", (long)errorCode));

			System.Net.Json.JsonObjectCollection Json_userKey = new System.Net.Json.JsonObjectCollection("userKey");
			if (!userKey.SaveJSON(Json_userKey)) { return false; }
			Json_root.Add(Json_userKey);

			Json_root.Add(new System.Net.Json.JsonStringValue("location", location));
			return true;
		}

	}
}
