/*
 * Holds one response message for a table listing: a sequence key, an error code, a game id string,
 * four integer counters and a nested table list. It converts the message to and from a binary
 * stream and a JSON object. Save and Load use one fixed field order followed by a one-byte count
 * of tagged optional fields. Save always writes zero for that count, and Load skips whatever
 * tagged fields arrive. The WithoutOptional pair drops the count byte, so a reader must use the
 * variant that matches the writer.
 */
using System.IO;
using Telsavex.Quatano.ESS.HostManager;
using Telsavex.Quatano.Odin.HostManager;
using System.Net.Json;

namespace Telsavex.Quatano.ESS.HostManager
{
	public class GetTableList_Res : IDarMsg
	{
		public GetTableList_Res()
		{
			this.Init();
		}

		public uint GetMessageId()
		{
			return GetTableList_Res.msgid_;
		}

		public string GetMessageName()
		{
			return GetTableList_Res.msgname_;
		}

		/// <summary>
		/// Resets the scalar fields and sets gameId to an empty string, but it does not touch
		/// tableList. Clear is the method that also empties the list.
		/// </summary>
		public void Init()
		{
			this.seqKey = 0U;
			this.errorCode = 0U;
			this.gameId = string.Empty;
			this.channelCode = 0;
			this.startRank = 0;
			this.getCnt = 0;
			this.totTableCnt = 0;
		}

		public void Clear()
		{
			this.seqKey = 0U;
			this.errorCode = 0U;
			this.gameId = string.Empty;
			this.channelCode = 0;
			this.startRank = 0;
			this.getCnt = 0;
			this.totTableCnt = 0;
			this.tableList.Clear();
		}

		public IDarMsg NewInstance()
		{
			return new GetTableList_Res();
		}

		/// <summary>
		/// Gives the byte size Save produces. The string takes a 4-byte prefix plus its size under
		/// StreamHelper's default encoder. For example, with an empty gameId the fixed part is
		/// 4+4+(4+0)+4+4+4+4 = 28, then tableList's length is added, plus 1 for the optional-field
		/// count.
		/// </summary>
		public int GetLength()
		{
			int num = 0;
			num += 4;
			num += 4;
			num += 4 + StreamHelper.defaultEncoder_.GetByteCount(this.gameId);
			num += 4;
			num += 4;
			num += 4;
			num += 4;
			num += this.tableList.GetLength();
			return num + 1;
		}

		/// <summary>
		/// Writes the fields in exactly the order Load reads them; reordering either method breaks
		/// the other. Only tableList's save can fail here.
		/// </summary>
		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			StreamHelper.Save(stream, this.gameId);
			StreamHelper.Save(stream, this.channelCode);
			StreamHelper.Save(stream, this.startRank);
			StreamHelper.Save(stream, this.getCnt);
			StreamHelper.Save(stream, this.totTableCnt);
			if (!this.tableList.Save(stream))
			{
				return false;
			}
			// Writes a count of zero optional fields, which is the last byte the receiving Load
			// reads.
			byte value = 0;
			StreamHelper.Save(stream, value);
			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.seqKey);
			StreamHelper.Save(stream, this.errorCode);
			StreamHelper.Save(stream, this.gameId);
			StreamHelper.Save(stream, this.channelCode);
			StreamHelper.Save(stream, this.startRank);
			StreamHelper.Save(stream, this.getCnt);
			StreamHelper.Save(stream, this.totTableCnt);
			return this.tableList.Save(stream);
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
			if (!StreamHelper.Load(stream, out this.gameId, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.channelCode, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.startRank, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.getCnt, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.totTableCnt, bRequareByteOrder))
			{
				return false;
			}
			if (!this.tableList.Load(stream, bRequareByteOrder))
			{
				return false;
			}
			// Reads the number of tagged optional fields (0 to 255) and discards each one, since
			// this message stores none.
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
				// The low three bits of the tag choose how much to skip: 0, 1, 2 and 3 skip 1, 2,
				// 4 and 8 bytes, and 4 reads a 4-byte length and skips that many bytes. For
				// example, tag 36 gives 36 & 7 = 4, so a length is read first.
				ushort num3 = (ushort)((int)num2 & 7);
				if (num3 == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if (num3 == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if (num3 == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if (num3 == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if (num3 == 4)
				{
					int num4 = 0;
					if (!StreamHelper.Load(stream, out num4, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, num4);
				}
				num += 1U;
			}
			return true;
		}

		/// <summary>
		/// Reads the same fixed fields and stops before the count byte, so it pairs with
		/// SaveWithoutOptional, not with Save.
		/// </summary>
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			return StreamHelper.Load(stream, out this.seqKey, bRequareByteOrder) && StreamHelper.Load(stream, out this.errorCode, bRequareByteOrder) && StreamHelper.Load(stream, out this.gameId, bRequareByteOrder) && StreamHelper.Load(stream, out this.channelCode, bRequareByteOrder) && StreamHelper.Load(stream, out this.startRank, bRequareByteOrder) && StreamHelper.Load(stream, out this.getCnt, bRequareByteOrder) && StreamHelper.Load(stream, out this.totTableCnt, bRequareByteOrder) && this.tableList.Load(stream, bRequareByteOrder);
		}

		/// <summary>
		/// A failed SaveJSON drops the partial collection and yields "{}".
		/// </summary>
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
			// The uint fields are widened to long through ulong so large values are not turned
			// negative. The int fields are widened directly and keep their sign.
			Json_root.Add(new JsonNumericValue("seqKey", (long)((ulong)this.seqKey)));
			Json_root.Add(new JsonNumericValue("errorCode", (long)((ulong)this.errorCode)));
			// gameId is passed as it is; after Init or Clear it is an empty string.
			Json_root.Add(new JsonStringValue("gameId", this.gameId));
			Json_root.Add(new JsonNumericValue("channelCode", (long)this.channelCode));
			Json_root.Add(new JsonNumericValue("startRank", (long)this.startRank));
			Json_root.Add(new JsonNumericValue("getCnt", (long)this.getCnt));
			Json_root.Add(new JsonNumericValue("totTableCnt", (long)this.totTableCnt));
			JsonObjectCollection jsonObjectCollection = new JsonObjectCollection("tableList");
			if (!this.tableList.SaveJSON(jsonObjectCollection))
			{
				return false;
			}
			Json_root.Add(jsonObjectCollection);
			return true;
		}

		public static uint msgid_ = 1421220935U;

		public static string msgname_ = "ESS::HostManager::GetTableList_Res";

		public uint seqKey;

		public uint errorCode;

		public string gameId;

		public int channelCode;

		public int startRank;

		public int getCnt;

		public int totTableCnt;

		public TableList tableList = new TableList();
	}
}
