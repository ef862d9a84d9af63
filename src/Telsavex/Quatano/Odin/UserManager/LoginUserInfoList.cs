// This code is automatically generated, do not edit manually.
using System.IO;
using System.Collections.Generic;
using System.Net.Json;

namespace Telsavex.Quatano.Odin.UserManager
{
/**
 * \ingroup Odin
 * \namespace Odin::UserManager
 */
/**
 * \class LoginUserInfoList
 * \ingroup Odin
 * \namespace Odin::UserManager
 * \brief 服务器发送给Login网关的消息.\nLogin网关断线再登陆timeout默认为1分钟.
 */
public class LoginUserInfoList : IDarMsg
{
	public static uint msgid_ = 4100456018;
	public static string msgname_ = "Odin::UserManager::LoginUserInfoList";


	public List<LoginUserInfo> userInfoList = new List<LoginUserInfo>();

	/**
	 * \brief 构造
	 */
	public LoginUserInfoList()
	{
		Init();
	}



	/**
	 * \brief 返回消息类型ID
	 */
	public uint GetMessageId()
	{
		return msgid_;
	}

	/**
	 * \brief 返回消息类型名称
	 */
	public string GetMessageName()
	{
		return msgname_;
	}

	/**
	 * \brief 初始化
	 */
	public void Init()
	{
	}

	/**
	 * \brief 清除各成员
	 */
	public void Clear()
	{
		userInfoList.Clear();
	}

	/**
	 * \brief 产生一个该类型消息的实例
	 * \return 返回实例
	 */
	public IDarMsg NewInstance()
	{
		return new LoginUserInfoList();
	}



	/**
	 * \brief 计算包的长度
	 */
	public int GetLength()
	{
		int length = 0;

		length +=4;
		for(int i=0;i<userInfoList.Count;++i)
		{
			length += userInfoList[i].GetLength();
		}

		length++;

		return length;
	}

	/**
	 * \brief 将成员存储到writer中(可选部分也保存)
	 * \param stream 存储的位置
	 * \return true成功/false失败
	 */
	public bool Save(BinaryWriter stream)
	{
		int userInfoListCount = userInfoList.Count;
		StreamHelper.Save(stream, userInfoListCount);
		for(int i=0;i<userInfoListCount;++i)
		{
			if(!userInfoList[i].Save(stream))
			{
				return false;
			}
		}

		byte optcount = 0;
		StreamHelper.Save(stream, optcount); //可选参数个数
		
		return true;
	}

	/**
	 * \brief 将成员存储到writer中(可选部分不保存)
	 * \param stream 存储的位置
	 * \return true成功/false失败
	 */
	public bool SaveWithoutOptional(BinaryWriter stream)
	{
		int userInfoListCount = userInfoList.Count;
		StreamHelper.Save(stream, userInfoListCount);
		for(int i=0;i<userInfoListCount;++i)
		{
			if(!userInfoList[i].Save(stream))
			{
				return false;
			}
		}

		
		return true;
	}

	/**
	 * \brief 从reader载入(可选部分也载入)
	 * \param stream 载入的位置
	 * \param requareByteOrder 是否需要进行字节序转化，通常都要
	 * \return true成功/false失败
	 */
	public bool Load(BinaryReader stream, bool bRequareByteOrder)
	{
		int userInfoListCount = 0;
		if(!StreamHelper.Load(stream, out userInfoListCount, bRequareByteOrder))
		{
			return false;
		}
		for(int i=0;i<userInfoListCount;++i)
		{
			LoginUserInfo v = new LoginUserInfo();
			if(!v.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			userInfoList.Add(v);
		}

		byte optcount = 0;
		if(!StreamHelper.Load(stream, out optcount, bRequareByteOrder))
		{
			return false;
		}
		for(uint i=0;i<optcount;++i)
		{
			ushort opttag = 0;
			if(!StreamHelper.Load(stream, out opttag, bRequareByteOrder))
			{
				return false;
			}
			ushort opttype = (ushort)(opttag & 0x07);
			if(0 == opttype)
			{
				//opttype为0，表示本可选域的长度为1
				StreamHelper.Skip(stream, 1);
			}
			else if(1 == opttype)
			{
				//opttype为1，表示本可选域的长度为2
				StreamHelper.Skip(stream, 2);
			}
			else if(2 == opttype)
			{
				//opttype为2，表示本可选域的长度为4
				StreamHelper.Skip(stream, 4);
			}
			else if(3 == opttype)
			{
				//opttype为3，表示本可选域的长度为8
				StreamHelper.Skip(stream, 8);
			}
			else if(4 == opttype)
			{
				//opttype为4，表示本可选长度大于8，则在本可选域offset的后4字节为一个int类型，记录着这个大于8的长度
				int length = 0;
				if(!StreamHelper.Load(stream, out length, bRequareByteOrder))
				{
					return false;
				}
				StreamHelper.Skip(stream, length);
			}
		}

		return true;
	}

	/**
	 * \brief 从reader载入(可选部分不载入)
	 * \param stream 载入的位置
	 * \param requareByteOrder 是否需要进行字节序转化，通常都要
	 * \return true成功/false失败
	 */
	public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
	{
		int userInfoListCount = 0;
		if(!StreamHelper.Load(stream, out userInfoListCount, bRequareByteOrder))
		{
			return false;
		}
		for(int i=0;i<userInfoListCount;++i)
		{
			LoginUserInfo v = new LoginUserInfo();
			if(!v.Load(stream, bRequareByteOrder))
			{
				return false;
			}

			userInfoList.Add(v);
		}

		return true;
	}

	/**
	 * \brief 重载ToString()
	 */
	public override string ToString()
	{
		JsonObjectCollection json = new JsonObjectCollection();
		if (false == SaveJSON(json))
		{
			return "{}";
		}
		return json.ToString();
	}

        /**
         * \brief 把本类的数据存入Json对象中
         * \param Json_root Json对象.
         * \return true成功/false失败
         */
	 
        public bool SaveJSON(JsonObjectCollection Json_root)
        {
            JsonArrayCollection userInfoListJson = new JsonArrayCollection("userInfoList");
            for(int i=0;i<userInfoList.Count;++i)
            {
                JsonObjectCollection v = new JsonObjectCollection();
                if(!userInfoList[i].SaveJSON(v))
                {
                    return false;
                }
                userInfoListJson.Add(v);
            }
            Json_root.Add(userInfoListJson);

            return true;
        }
}
}
