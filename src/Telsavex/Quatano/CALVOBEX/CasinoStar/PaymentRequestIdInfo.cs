using System.Net.Json;
using System.IO;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
	public class PaymentRequestIdInfo : IDarMsg
	{
		public PaymentRequestIdInfo()
		{
			Init();
		}

		public uint GetMessageId() { return msgid_;	}
		public string GetMessageName() { return msgname_; }

		public void Init()
		{
			this.loc = string.Empty;
			this.gameId = string.Empty;
			this.subGameId = string.Empty;
			this.channel = (int)0;

		}
	
		public void Clear()
		{
			this.loc = string.Empty;
			this.gameId = string.Empty;
			this.subGameId = string.Empty;
			this.channel = (int)0;

		}

		public IDarMsg NewInstance()
		{
			return new CALVOBEX.CasinoStar.PaymentRequestIdInfo();
		}

		public int GetLength()
		{
			int length = 0;
			length += 4;
			length += StreamHelper.defaultEncoder_.GetByteCount(this.loc);
			length +=4;
			length += StreamHelper.defaultEncoder_.GetByteCount(this.gameId);
			length +=4;
			length += StreamHelper.defaultEncoder_.GetByteCount(this.subGameId);
			length +=4;
			length += 1;

			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.loc);
			StreamHelper.Save(stream, this.gameId);
			StreamHelper.Save(stream, this.subGameId);
			StreamHelper.Save(stream, this.channel);

			byte opt = 0;
			StreamHelper.Save(stream, opt);

			return true;
		}

		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			StreamHelper.Save(stream, this.loc);
			StreamHelper.Save(stream, this.gameId);
			StreamHelper.Save(stream, this.subGameId);
			StreamHelper.Save(stream, this.channel);

			return true;
		}

		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out this.loc, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out this.gameId, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out this.subGameId, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out this.channel, bRequareByteOrder)) return false;

			byte flags_opt = 0;

			if(!StreamHelper.Load(stream, out flags_opt, bRequareByteOrder)) return false;
			for(uint i = 0; i < flags_opt; ++i)
			{
				ushort tag_and_flags = 0;
				if(!StreamHelper.Load(stream, out tag_and_flags, bRequareByteOrder)) return false;

				ushort flags = (ushort)(tag_and_flags & 0x07);

				if(flags == 0)
				{
					StreamHelper.Skip(stream, 1);
				}
				else if(flags == 1)
				{
					StreamHelper.Skip(stream, 2);
				}
				else if(flags == 2)
				{
					StreamHelper.Skip(stream, 4);
				}
				else if(flags == 3)
				{
					StreamHelper.Skip(stream, 8);
				}
				else if(flags == 4)
				{
					int strSize;
					if(!StreamHelper.Load(stream, out strSize, bRequareByteOrder)) return false;
					StreamHelper.Skip(stream, strSize);
				}
			}

			return true;
		}

		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			if(!StreamHelper.Load(stream, out this.loc, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out this.gameId, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out this.subGameId, bRequareByteOrder)) return false;
			if(!StreamHelper.Load(stream, out this.channel, bRequareByteOrder)) return false;

			return true;
		}


		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if(!SaveJSON(Json_root)) return "{}";
			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonStringValue("loc", this.loc));
			Json_root.Add(new JsonStringValue("gameId", this.gameId));
			Json_root.Add(new JsonStringValue("subGameId", this.subGameId));
			Json_root.Add(new JsonNumericValue("channel", this.channel));

			return true;
		}

		public string loc;
		public string gameId;
		public string subGameId;
		public int channel;
	
		public static uint msgid_ = 0xbe51030e;
		public static string msgname_ = @"CALVOBEX::CasinoStar::PaymentRequestIdInfo";
	}	
}	
