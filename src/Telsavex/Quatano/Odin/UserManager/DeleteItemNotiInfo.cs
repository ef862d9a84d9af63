/*
 * Defines a message holding two 64-bit values, uid and deleteItemUniqueNo, that goes to and from a
 * binary stream and can be shown as JSON. Save writes both values and then a zero count byte for
 * optional parameters. Load reads both values and the count, then skips over each optional
 * parameter that the count announces. The WithoutOptional variants handle only the two values,
 * with no count byte.
 */
namespace Telsavex.Quatano.Odin.UserManager
{
	using System.Net.Json;
	using System.IO;

	public class DeleteItemNotiInfo : IDarMsg
	{
		public DeleteItemNotiInfo()
		{
			this.Init();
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
			this.uid = 0L;
			this.deleteItemUniqueNo = 0L;
		}
		public void Clear()
		{
			this.uid = 0L;
			this.deleteItemUniqueNo = 0L;
		}
		/// <summary>
		/// Returns a new zeroed message and does not copy this one's fields.
		/// </summary>
		public IDarMsg NewInstance()
		{
			DeleteItemNotiInfo instance = new DeleteItemNotiInfo();

			return instance;
		}
		public int GetLength()
		{
			// Counts 8 + 8 + 1 = 17 bytes: the two longs plus the count byte that Save writes.
			int dataLength = 0;
			dataLength += 8;
			dataLength += 8;
			dataLength += 1;
			// optional parameter number = 0;

			return dataLength;
		}
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.uid);
			StreamHelper.Save(stream, this.deleteItemUniqueNo);
			
			// Always zero, so this message never writes any optional parameters of its own.
			byte optionalParameterNumber = 0;
			
			StreamHelper.Save(stream, optionalParameterNumber);


			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.uid);
			StreamHelper.Save(stream, this.deleteItemUniqueNo);
			
			return true;
		}
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out this.uid, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out this.deleteItemUniqueNo, bRequareByteOrder))
			{
				return false;
			}
			
			byte optionalParameterNumber = 0;
			if (false == StreamHelper.Load(stream, out optionalParameterNumber, bRequareByteOrder))
			{
				return false;
			}

			// Skipping keeps the stream positioned after the message even when it carries extra
			// optional fields.
			for(uint i=0; i<optionalParameterNumber; ++i)
			{
				ushort optionalParameterType = 0;
				if(StreamHelper.Load(stream, out optionalParameterType, bRequareByteOrder) == false)
				{
					return false;
				}
				// The low three bits choose the payload size, so a type of 0x0013 gives code 3 and
				// skips 8 bytes. Code 4 reads an int length first, and codes 5 to 7 skip nothing.
				ushort optionalParameterDataLength = (ushort)(optionalParameterType & 0x0007);
				if(optionalParameterDataLength == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if(optionalParameterDataLength == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if(optionalParameterDataLength == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if(optionalParameterDataLength == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if(optionalParameterDataLength == 4)
				{
					int byteSize = 0;
					if(StreamHelper.Load(stream, out byteSize, bRequareByteOrder) == false)
					{
						return false;
					}
					StreamHelper.Skip(stream, byteSize);
				}
			}

			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if (false == StreamHelper.Load(stream, out this.uid, bRequareByteOrder))
			{
				return false;
			}
			if (false == StreamHelper.Load(stream, out this.deleteItemUniqueNo, bRequareByteOrder))
			{
				return false;
			}
			
			return true;
		}
		public override string ToString()
		{
			var json_root = new JsonObjectCollection();
			
			if(false == SaveJSON(json_root))
			{
				return "{}";
			}

			return json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{

			// Both numbers are written as decimal strings rather than JSON numbers.
			Json_root.Add(new JsonStringValue("uid", this.uid.ToString()));
			Json_root.Add(new JsonStringValue("deleteItemUniqueNo", this.deleteItemUniqueNo.ToString()));

			return true;
		}
		public long uid;
		public long deleteItemUniqueNo;
		public static uint msgid_ = 1805590187;
		public static string msgname_ = "Odin::UserManager::DeleteItemNotiInfo";
	};
};
