/*
 * Carries four numeric values, two int states plus a long score and long credits, as a message
 * with a fixed id and name. Save and Load use one field order, gameState, gameUserState, score,
 * credits, then a one-byte count of extension entries. Load skips any such entries, so data
 * carrying extra fields can still be read. The WithoutOptional pair reads and writes only the four
 * fields with no count byte, so a stream written by one pair must be read by the same pair.
 * ToString renders the fields through SaveJSON.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.CALVOBEX.CasinoStar;
namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    public class UpdateSlotTournamentUserGameScoreResult : IDarMsg
    {
        public static uint msgid_ = 2057509849;

        public static string msgname_ = "CALVOBEX::CasinoStar::UpdateSlotTournamentUserGameScoreResult";
		
		public int gameState; // default:0
		public int gameUserState; // default:0
		public long score; // default:0
		public long credits; // default:0

        public UpdateSlotTournamentUserGameScoreResult()
        {
            Init();
        }

        public uint GetMessageId()
        {
            return msgid_;
        }

        public string GetMessageName()
        {
        	return UpdateSlotTournamentUserGameScoreResult.msgname_;
        }

        public void Init()
        {
			this.gameState = 0;
			this.gameUserState = 0;
			this.score = 0;
			this.credits = 0;
        }

        public void Clear()
        {
			gameState = 0;
			gameUserState = 0;
			score = 0;
			credits = 0;
        }

        public IDarMsg NewInstance()
        {
            return new UpdateSlotTournamentUserGameScoreResult();
        }

        public int GetLength()
        {
            // Sums the fixed widths 4 + 4 + 8 + 8 plus 1 for the extension count, giving 25; this
            // matches what Save writes, while SaveWithoutOptional writes 24 because it omits the
            // count byte.
            int just_for_length_ = 0;
            just_for_length_ += sizeof(int);
			just_for_length_ += sizeof(int);
			just_for_length_ += sizeof(long);
			just_for_length_ += sizeof(long);
            just_for_length_ += sizeof(byte);
            return just_for_length_;
        }

        public bool Save(BinaryWriter stream)
        {
			StreamHelper.Save(stream, this.gameState);
			StreamHelper.Save(stream, this.gameUserState);
			StreamHelper.Save(stream, this.score);
			StreamHelper.Save(stream, this.credits);
            // The count written is zero, so no extension entries follow the four fields.
            byte field_count_for_write = 0;
			StreamHelper.Save(stream, field_count_for_write);
            return true;
        }

        public bool SaveWithoutOptional(BinaryWriter stream)
        {
			StreamHelper.Save(stream, this.gameState);
			StreamHelper.Save(stream, this.gameUserState);
			StreamHelper.Save(stream, this.score);
			StreamHelper.Save(stream, this.credits);

            return true;
        }

        public bool Load(BinaryReader stream, bool bRequareByteOrder)
        {
			// Each read overwrites its field before the next is tried, so on a false return the
			// fields read so far already hold new values and the rest keep their old ones.
			if (!StreamHelper.Load(stream, out this.gameState, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.gameUserState, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.score, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.credits, bRequareByteOrder))
			{
				return false;
			}
			{
				byte field_count_for_load = 0;
				if (!StreamHelper.Load(stream, out field_count_for_load, bRequareByteOrder))
				{
					return false;
				}
				// Each extension entry starts with a ushort id whose low three bits choose how
				// much to skip: types 0, 1, 2 and 3 skip 1, 2, 4 and 8 bytes, and type 4 reads an
				// int length and skips that many bytes; for example id 0x0012 has type 2 and skips
				// 4 bytes. Types 5 to 7 consume nothing beyond the id.
				for (uint i = 0; i < field_count_for_load; ++i)
				{
					ushort field_id = 0;
					if (!StreamHelper.Load(stream, out field_id, bRequareByteOrder))
					{
						return false;
					}
					ushort field_type = (ushort)(field_id & 0x0007);
					if (0 == field_type)
					{
						StreamHelper.Skip(stream, 1);
					}
					else if (1 == field_type)
					{
						StreamHelper.Skip(stream, 2);
					}
					else if (2 == field_type)
					{
						StreamHelper.Skip(stream, 4);
					}
					else if (3 == field_type)
					{
						StreamHelper.Skip(stream, 8);
					}
					else if (4 == field_type)
					{
						int size_ = 0;
						if (!StreamHelper.Load(stream, out size_, bRequareByteOrder))
						{
							return false;
						}
						StreamHelper.Skip(stream, size_);
					}
				}
			}
            return true;
        }

        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {
			if (!StreamHelper.Load(stream, out this.gameState, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.gameUserState, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.score, bRequareByteOrder))
			{
				return false;
			}
			if (!StreamHelper.Load(stream, out this.credits, bRequareByteOrder))
			{
				return false;
			}

            return true;
        }

        public override string ToString()
        {
            var Json_root = new JsonObjectCollection();
            if (false == this.SaveJSON(Json_root))
            {
                return "{}";
            }
            return Json_root.ToString();
        }

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			Json_root.Add(new JsonNumericValue("gameState", this.gameState));
			Json_root.Add(new JsonNumericValue("gameUserState", this.gameUserState));
			// score and credits are emitted as quoted decimal text, so a score of 1234 appears as
			// "1234" rather than as a JSON number.
			Json_root.Add(new JsonStringValue("score", this.score.ToString()));
			Json_root.Add(new JsonStringValue("credits", this.credits.ToString()));
			return true;
		}
    }
}
