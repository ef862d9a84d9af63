/*
 * Holds one response message carrying a sequence key, an error code, a nested table info object
 * and one optional flag, needGameServerInfo. It converts the message to and from a binary stream
 * and a JSON object. Save writes the fixed fields, then an optional-field count of 1, a 16-bit tag
 * and the flag. Load reads the fixed fields and then scans the tagged fields, keeping the flag
 * when it sees the matching tag number and skipping anything else. The WithoutOptional pair
 * handles only the fixed fields and leaves the flag out.
 */
using System.IO;
using Telsavex.Quatano.ESS.HostManager;
using Telsavex.Quatano.Odin.HostManager;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.HostManager
{
	public class GetTable_Res : IDarMsg
	{
		public GetTable_Res()
		{
			this.Init();
		}

		public uint GetMessageId()
		{
			return GetTable_Res.msgid_;
		}

		public string GetMessageName()
		{
			return GetTable_Res.msgname_;
		}

		public void Init()
		{
			this.seqKey = 0U;
			this.errorCode = 0U;
			this.needGameServerInfo = false;
		}

		public void Clear()
		{
			this.seqKey = 0U;
			this.errorCode = 0U;
			this.info.Clear();
			this.needGameServerInfo = false;
		}

		public IDarMsg NewInstance()
		{
			return new GetTable_Res();
		}

		/// <summary>
		/// Gives the byte size Save produces: 4 and 4 for the two uints, the info length, 1 for the
		/// flag, 2 for its tag and 1 for the count byte. That is four bytes more than
		/// SaveWithoutOptional writes.
		/// </summary>
		public int GetLength()
		{
			int num = 0;
			num += 4;
			num += 4;
			num += this.info.GetLength();
			num += 1;
			num += 2;
			return num + 1;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			if (!this.info.Save(stream))
			{
				return false;
			}
			// One tagged field follows. Tag 17232 splits under Load's decoding into number 17232
			// >> 3 = 2154 and low bits 17232 & 7 = 0, so a reader that does not know the number
			// skips 1 byte, the size of the flag.
			byte value = 1;
			StreamHelper.Save(stream, value);
			ushort value2 = 17232;
			StreamHelper.Save(stream, value2);
			StreamHelper.Save(stream, this.needGameServerInfo);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			return this.info.Save(stream);
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if (!StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder))
			{
				return false;
			}
			if (!this.info.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			byte b = 0;
			if (!StreamHelper.Load(stream, out b, bRequareByteOrder))
			{
				return false;
			}
			uint num = 0U;
			while ((ulong)num < (ulong)((long)((int)b)))
			{
				ushort num2 = 0;
				if (!StreamHelper.Load(stream, out num2, bRequareByteOrder))
				{
					return false;
				}
				// The upper bits give the field number and the low three bits give the value size
				// used for skipping. Only number 2154 is kept.
				ushort num3 = (ushort)((int)num2 >> 3);
				ushort num4 = (ushort)((int)num2 & 7);
				if (num3 != 2154)
				{
					if (num4 == 0)
					{
						StreamHelper.Skip(stream, 1);
					}
					else if (num4 == 1)
					{
						StreamHelper.Skip(stream, 2);
					}
					else if (num4 == 2)
					{
						StreamHelper.Skip(stream, 4);
					}
					else if (num4 == 3)
					{
						StreamHelper.Skip(stream, 8);
					}
					else if (num4 == 4)
					{
						int num5 = 0;
						if (!StreamHelper.Load(stream, out num5, bRequareByteOrder))
						{
							return false;
						}
						StreamHelper.Skip(stream, num5);
					}
				}
				else
				{
					// If no tag 2154 arrives, needGameServerInfo keeps whatever value it had
					// before Load was called.
					if (!StreamHelper.Load(stream, out this.needGameServerInfo, bRequareByteOrder))
					{
						return false;
					}
				}
				num += 1U;
			}
			return true;
		}

		/// <summary>
		/// Reads only seqKey, errorCode and info, and it does not reset needGameServerInfo.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			return StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) && StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder) && this.info.Load(stream, bRequareByteOrder);
		}

		public override string ToString()
		{
			JsonObjectCollection jsonObjectCollection = new JsonObjectCollection();
			if (!this.SaveJSON(jsonObjectCollection))
			{
				return "{}";
			}
			return jsonObjectCollection.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("seqKey", (long)((ulong)this.seqKey)));
			Json_root.Add(new JsonNumericValue("errorCode", (long)((ulong)this.errorCode)));
			JsonObjectCollection jsonObjectCollection = new JsonObjectCollection("info");
			if (!this.info.SaveJSON(jsonObjectCollection))
			{
				return false;
			}
			Json_root.Add(jsonObjectCollection);
			// The flag is always included in the JSON, even though SaveWithoutOptional leaves it
			// out of the binary form.
			Json_root.Add(new JsonBooleanValue("needGameServerInfo", new bool?(this.needGameServerInfo)));
			return true;
		}

		public static uint msgid_ = 2683262821U;

		public static string msgname_ = "ESS::HostManager::GetTable_Res";

		public uint seqKey;

		public uint errorCode;

		public TableInfo info = new TableInfo();

		public bool needGameServerInfo;
	}
}
