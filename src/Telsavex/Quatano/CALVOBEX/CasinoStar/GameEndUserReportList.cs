using System.Net.Json;
using System.IO;
using System.Collections.Generic;

namespace Telsavex.Quatano.CALVOBEX.CasinoStar
{
    /// <summary>
    /// Wire form is an int count, each report in order, then one byte giving the number of optional
    /// fields; GetLength, Save and Load must agree on this layout.
    /// </summary>
    public class GameEndUserReportList : IDarMsg
    {
        public List<GameEndUserReport> gameEndUserReport = new List<GameEndUserReport>();

        public GameEndUserReportList()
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
            gameEndUserReport.Clear();
        }
        public IDarMsg NewInstance()
        {
            return new GameEndUserReportList();
        }
        public int GetLength()
        {

            int bodyLength = 0;
            // Four bytes for the int element count written ahead of the reports.
            bodyLength += 4;
            for (int i = 0; i < gameEndUserReport.Count; i++)
            {
                bodyLength += gameEndUserReport[i].GetLength();
            }
            // One byte for the optional-field count; e.g. two reports of 10 bytes each give 4 + 20
            // + 1 = 25.
            bodyLength += 1;
            return bodyLength;
        }
        public bool Save(BinaryWriter stream)
        {



            // The count is taken once and written first, so a reader knows how many reports
            // follow; an empty list writes a zero count and no reports.
            int gameEndUserReport_size = gameEndUserReport.Count;
            StreamHelper.Save(stream, gameEndUserReport_size);
            for (int i = 0; i < gameEndUserReport_size; i++)
            {
                // A failing element stops the save at once, leaving a partly written stream
                // behind.
                if (false == gameEndUserReport[i].Save(stream))
                {
                    return false;
                }
            }
            // This type defines no optional fields, so the count is always zero here.
            byte optionalsize = 0;
            StreamHelper.Save(stream, optionalsize);
            return true;
        }
        /// <summary>
        /// Same as Save but without the trailing optional byte, so only LoadWithoutOptional can
        /// read this back.
        /// </summary>
        public bool SaveWithoutOptional(BinaryWriter stream)
        {

            int gameEndUserReport_size = gameEndUserReport.Count;
            StreamHelper.Save(stream, gameEndUserReport_size);
            for (int i = 0; i < gameEndUserReport_size; i++)
            {
                if (false == gameEndUserReport[i].Save(stream))
                {
                    return false;
                }
            }
            return true;
        }
        public bool Load(BinaryReader stream,bool bRequareByteOrder)
        {

            // Load appends to the existing list without clearing it, so call Clear first when
            // reusing an instance.
            int gameEndUserReport_size = 0;
            if (false == StreamHelper.Load(stream,out gameEndUserReport_size,bRequareByteOrder))
            {
                return false;
            }
            // A zero or negative count reads no reports.
            for (int i = 0; i < gameEndUserReport_size; i++)
            {
                GameEndUserReport  gameEndUserReport_input = new GameEndUserReport();
                if (false == gameEndUserReport_input.Load(stream,bRequareByteOrder))
                {
                    return false;
                }
                gameEndUserReport.Add(gameEndUserReport_input);
            }
            byte optionalsize = 0;
            if (false == StreamHelper.Load(stream,out optionalsize,bRequareByteOrder))
            {
                return false;
            }
            // Optional fields from a newer sender are read past rather than rejected, keeping
            // older readers in step with the stream.
            for (uint i = 0; i < optionalsize; i++)
            {
                ushort header;
                if (false == StreamHelper.Load(stream, out header,bRequareByteOrder))
                {
                    return false;
                }
                // The low three bits of the header give the value's wire type; the remaining bits
                // are not used here.
                ushort type = (ushort)(header & 7);
                if (type == 0)
                {
                    // Wire types 0 to 3 are fixed widths of 1, 2, 4 and 8 bytes.
                    StreamHelper.Skip(stream, 1);
                }
                else if (type == 1)
                {
                    StreamHelper.Skip(stream, 2);
                }
                else if (type == 2)
                {
                    StreamHelper.Skip(stream, 4);
                }
                else if (type == 3)
                {
                    StreamHelper.Skip(stream, 8);
                }
                else if (type == 4)
                {
                    // Wire type 4 carries an int byte length before its data; types 5 to 7 skip
                    // nothing, so only the two header bytes are consumed.
                    int length = 0;
                    if (false == StreamHelper.Load(stream, out length,bRequareByteOrder))
                    {
                        return false;
                    }
                    StreamHelper.Skip(stream, length);
                }
            }

            return true;
        }
        /// <summary>
        /// Reads the form written by SaveWithoutOptional, with no optional-count byte after the
        /// list.
        /// </summary>
        public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
        {

            int gameEndUserReport_size = 0;
            if (false == StreamHelper.Load(stream, out gameEndUserReport_size, bRequareByteOrder))
            {
                return false;
            }
            for (int i = 0; i < gameEndUserReport_size; i++)
            {
                GameEndUserReport gameEndUserReport_input = new GameEndUserReport();
                if (false == gameEndUserReport_input.Load(stream, bRequareByteOrder))
                {
                    return false;
                }
                gameEndUserReport.Add(gameEndUserReport_input);
            }
            return true;
        }
        public override string ToString()
        {
			JsonObjectCollection Json_root = new JsonObjectCollection();
			// A failed serialise gives an empty JSON object rather than a half-filled one.
			if(SaveJSON(Json_root) == false)
			{
				return "{}";
			}
			return Json_root.ToString();
        }
		public bool SaveJSON(JsonObjectCollection Json_root)
        {
            // The reports become one JSON array named after the field, one object per report.
            JsonArrayCollection Json_gameEndUserReport = new JsonArrayCollection("gameEndUserReport");

            for (int i = 0; i < gameEndUserReport.Count; i++)
            {
                JsonObjectCollection Json_gameEndUserReport_Elem = new JsonObjectCollection();
                if (false == gameEndUserReport[i].SaveJSON(Json_gameEndUserReport_Elem))
                {
                    return false;
                }
                Json_gameEndUserReport.Add(Json_gameEndUserReport_Elem);
            }
            Json_root.Add(Json_gameEndUserReport);
			return true;
        }
        public static uint msgid_ = 2415752311;
        public static string msgname_ = "CALVOBEX::CasinoStar::GameEndUserReportList";
    }
}
