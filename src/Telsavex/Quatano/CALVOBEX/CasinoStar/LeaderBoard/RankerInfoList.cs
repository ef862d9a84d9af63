/*
 * Reads and writes a list of RankerInfo entries in a binary layout and can also render it as JSON.
 * Save writes a 4-byte count, then each entry through its own Save, then a one-byte optional-field
 * count that is always 0. Load reverses this: it appends the entries to infoList, then reads the
 * optional-field trailer and skips each item by the type held in its low 3 bits. The
 * WithoutOptional pair leaves the trailer byte out, so data written by one pair must be read by
 * the same pair. ToString and SaveJSON build a JSON object with a single "infoList" array.
 */
using System.IO;
using System.Net.Json;
using Telsavex.Quatano.Odin.UserManager;
using Telsavex.Quatano.CALVOBEX.CasinoStar.LeaderBoard;

// @@GENERATOR-EDITABLE-AREA-BEGIN: Import@@
// @@GENERATOR-EDITABLE-AREA-END: Import@@

namespace Telsavex.Quatano.CALVOBEX.CasinoStar.LeaderBoard
{
	public class RankerInfoList : IDarMsg
	{
		public static uint msgid_ = (uint)3988100260;
		public static string msgname_ = "CALVOBEX::CasinoStar::LeaderBoard::RankerInfoList";
		/// <summary>
		/// Load and LoadWithoutOptional append to this list without emptying it, so call Clear
		/// before reusing an instance for another read.
		/// </summary>
		public System.Collections.Generic.List<RankerInfo> infoList = new System.Collections.Generic.List<RankerInfo>();

		// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_1839234608@@
		// @@GENERATOR-EDITABLE-AREA-END: CustomCode_1839234608@@

		public RankerInfoList()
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
			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_829275754@@
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_829275754@@
		}
		public void Clear()
		{
			infoList.Clear();
			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_1355070495@@
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_1355070495@@
		}
		public IDarMsg NewInstance()
		{
			return new RankerInfoList();
		}
		/// <summary>
		/// The total is 4 for the count, plus each entry's own length, plus 1 for the trailer byte.
		/// For example, two 10-byte entries give 4 + 20 + 1 = 25. SaveWithoutOptional writes one
		/// byte fewer than this.
		/// </summary>
		public int GetLength()
		{
			int length = 0;

			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_630125609@@
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_630125609@@

			length += 4;
			for (int index = 0; index < infoList.Count; index++)
			{
				length += infoList[index].GetLength();
			}
			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_512056462@@
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_512056462@@

			length++;

			return length;
		}
		public bool Save(BinaryWriter stream)
		{
			int length = 0;
			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_289062514@@
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_289062514@@


			length = infoList.Count;
			// The count goes before the entries so the reader knows how many RankerInfo objects to
			// build.
			StreamHelper.Save(stream, length);
			for (int index = 0; index < length; index++)
			{
				// Stops at the first entry that fails; the bytes already written stay in the
				// stream.
				if (!infoList[index].Save(stream))
				{
					return false;
				}
			}

			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_422742220@@
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_422742220@@


			byte ofs_count = 0;
			// A zero count still takes one byte, because Load always reads this byte after the
			// entries.
			StreamHelper.Save(stream, ofs_count);

			return true;
		}
		public bool SaveWithoutOptional(BinaryWriter stream)
		{
			int length = 0;
			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_527906679@@
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_527906679@@


			length = infoList.Count;
			StreamHelper.Save(stream, length);
			for (int index = 0; index < length; index++)
			{
				if (!infoList[index].Save(stream))
				{
					return false;
				}
			}

			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_2082641632@@
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_2082641632@@


			return true;
		}
		/// <summary>
		/// A count of zero or less runs the entry loop no times. If an entry fails, the entries
		/// added before it stay in infoList.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			int length = 0;
			if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
			{
				return false;
			}
			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_238354618@@
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_238354618@@
			for (int index = 0; index < length; index++)
			{
				var infoList_sub = new RankerInfo();
				if (!infoList_sub.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				infoList.Add(infoList_sub);
			}
			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_1440117216@@
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_1440117216@@


			byte ofs_count = 0;
			if (!StreamHelper.Load(stream, out ofs_count, bRequareByteOrder))
			{
				return false;
			}
			for (uint i = 0; i < ofs_count; i++)
			{
				ushort ofs_item = 0;
				if (!StreamHelper.Load(stream, out ofs_item, bRequareByteOrder))
				{
					return false;
				}

				// Only the type bits matter here, because no tag is matched in this class. Types 0
				// to 3 skip 1, 2, 4 or 8 bytes. Types 5 to 7 skip nothing beyond the 2-byte
				// header.
				ushort ofs_type = (ushort)(ofs_item & 0x07); // 000000000000 0111	3bit	type
				if (ofs_type == (ushort)0)
				{ // int8
					StreamHelper.Skip(stream, 1);
				}
				else if (ofs_type == (ushort)1)
				{ // int16
					StreamHelper.Skip(stream, 2);
				}
				else if (ofs_type == (ushort)2)
				{ // int32
					StreamHelper.Skip(stream, 4);
				}
				else if (ofs_type == (ushort)3)
				{ // int64
					StreamHelper.Skip(stream, 8);
				}
				else if (ofs_type == (ushort)4)
				{ // string
					int v;
					// A type-4 item carries a 4-byte length and then that many bytes.
					// LinkPrizeInfo sets this length to cover the string's own prefix, so the skip
					// lands after the whole string.
					if (!StreamHelper.Load(stream, out v, bRequareByteOrder))
					{
						return false;
					}
					StreamHelper.Skip(stream, v);
				}
			} // for
			return true;
		}
		public bool LoadWithoutOptional(BinaryReader stream, bool bRequareByteOrder)
		{
			int length = 0;
			if (!StreamHelper.Load(stream, out length, bRequareByteOrder))
			{
				return false;
			}
			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_1939214894@@
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_1939214894@@
			for (int index = 0; index < length; index++)
			{
				var infoList_sub = new RankerInfo();
				if (!infoList_sub.Load(stream, bRequareByteOrder))
				{
					return false;
				}
				infoList.Add(infoList_sub);
			}
			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_1872145700@@
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_1872145700@@


			return true;
		}

		public override string ToString()
		{
			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_xxxxxxxxxx_2@@
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_xxxxxxxxxx_2@@

			JsonObjectCollection Json_root = new JsonObjectCollection();
			// If any entry's SaveJSON fails, the result is "{}" instead of a partial object.
			if (SaveJSON(Json_root) == false)
			{
				return "{}";
			}

			return Json_root.ToString();
		}

		public bool SaveJSON(JsonObjectCollection Json_root)
		{
			JsonArrayCollection Json_array_infoList = new JsonArrayCollection("infoList");
			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_200552128@@
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_200552128@@
			for (int index = 0; index < infoList.Count; index++)
			{
				var Json_infoList_sub = new JsonObjectCollection();
				if (infoList[index].SaveJSON(Json_infoList_sub) == false)
					return false;
				Json_array_infoList.Add(Json_infoList_sub);
			}
			// The array is added to the root only after every entry has converted.
			Json_root.Add(Json_array_infoList);
			// @@GENERATOR-EDITABLE-AREA-BEGIN: CustomCode_1196770933@@
			// @@GENERATOR-EDITABLE-AREA-END: CustomCode_1196770933@@

			return true;
		}
	} // class RankerInfoList
} // namespace Telsavex.Quatano.CALVOBEX.CasinoStar.LeaderBoard
