//////////////////////////////////////////////////
// Auto Generated code by esmake
// DO NOT EDIT
// Command: DarMsg.exe -cs -msg=dir
//////////////////////////////////////////////////
namespace Telsavex.Quatano.ESS.UserManager
{
	public class OnDeleteItemInfo_Noti : IDarMsg 
	{
		public static uint msgid_ = 210457738u;
		public static string msgname_ = "ESS::UserManager::OnDeleteItemInfo_Noti";

		public Telsavex.Quatano.Odin.UserManager.DeleteItemNotiInfo notiInfo = new Telsavex.Quatano.Odin.UserManager.DeleteItemNotiInfo();

		public OnDeleteItemInfo_Noti()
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
		}

		public void Clear()
		{
			notiInfo.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new OnDeleteItemInfo_Noti();
		}

		public int GetLength()
		{
			int nSize = 0;
			nSize += notiInfo.GetLength();
			nSize+=1;
			return nSize;
		}

		public bool Save(System.IO.BinaryWriter stream)
		{
			if (!notiInfo.Save(stream)) { return false; }
			byte nLastOptionalMemberIndex = 0;
			StreamHelper.Save(stream, nLastOptionalMemberIndex);
			return true;
		}

		public bool SaveWithoutOptional(System.IO.BinaryWriter stream)
		{
			if (!notiInfo.Save(stream)) { return false; }
			return true;
		}

		public bool Load(System.IO.BinaryReader stream, bool bRequareByteOrder)
		{
			if (!notiInfo.Load(stream, bRequareByteOrder)) { return false; }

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
			if (!notiInfo.Load(stream, bRequareByteOrder)) { return false; }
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

			System.Net.Json.JsonObjectCollection Json_notiInfo = new System.Net.Json.JsonObjectCollection("notiInfo");
			if (!notiInfo.SaveJSON(Json_notiInfo)) { return false; }
			Json_root.Add(Json_notiInfo);
			return true;
		}

	}
}
