/*
 * Holds a Date plus the int hands and the longs revenue, income, cost and currentDeposit, and
 * serializes them in the shared message format. Save and Load follow the fixed order date, hands,
 * revenue, income, cost, currentDeposit, then the one-byte optional tail. Save writes that tail as
 * zero, and Load uses it to skip trailing fields it does not read. SaveJSON nests the date and
 * writes the longs as strings.
 */
using System.IO;
using System.Net.Json;
namespace Telsavex.Quatano.Odin.HostManager
{
	public class DailyTableRecord : IDarMsg
	{
		public static uint msgid_ = 1600777580;
		public static string msgname_ = "Odin::HostManager::DailyTableRecord";
		/// <summary>
		/// The Date instance comes from this initializer. Init leaves it alone, and only Clear
		/// resets it.
		/// </summary>
		public Date date = new Date();
		public int hands;
		public long revenue;
		public long income;
		public long cost;
		public long currentDeposit;

		public DailyTableRecord()
		{
			Init();
		}

		#region IDarMsg members

		public uint GetMessageId() { return msgid_;}
		public string GetMessageName() {return msgname_;}

		public void Init()
		{
			this.hands = 0;
			this.revenue = 0;
			this.income = 0;
			this.cost = 0;
			this.currentDeposit = 0;
		}

		public void Clear()
		{
			this.date.Clear();
			this.hands = 0;
			this.revenue = 0;
			this.income = 0;
			this.cost = 0;
			this.currentDeposit = 0;
		}

		public IDarMsg NewInstance()
		{
			DailyTableRecord msg =  new DailyTableRecord();
			return msg;
		}

		/// <summary>
		/// The fixed part is 4 + 4×8 + 1 = 37 bytes, so with an 8-byte date the total would be 45.
		/// </summary>
		public int  GetLength() {
			int length = 0;
			length += date.GetLength();
			length += 4;	// hands
			length += 8;	// revenue
			length += 8;	// income
			length += 8;	// cost
			length += 8;	// currentDeposit

			length += 1;	// 내부 옵셔널 꼬리
			return length;
		}

		public bool Save(BinaryWriter stream)
		{
			if ( ! date.Save(stream) ) return false;;
			StreamHelper.Save(stream, hands);
			StreamHelper.Save(stream, revenue);
			StreamHelper.Save(stream, income);
			StreamHelper.Save(stream, cost);
			StreamHelper.Save(stream, currentDeposit);
			byte _optional = 0;
			StreamHelper.Save(stream, _optional);
			return true;
		}

		/// <summary>
		/// Same bytes as Save minus the outer tail. The date's own Save still writes its tail.
		/// </summary>
		public bool SaveWithoutOptional ( BinaryWriter stream )
		{
			if ( ! date.Save(stream) ) return false;;
			StreamHelper.Save(stream, hands);
			StreamHelper.Save(stream, revenue);
			StreamHelper.Save(stream, income);
			StreamHelper.Save(stream, cost);
			StreamHelper.Save(stream, currentDeposit);
			return true;
		}
 
		/// <summary>
		/// Each field is assigned as it is read, so a false return can leave earlier fields already
		/// overwritten from the stream.
		/// </summary>
		public bool Load(BinaryReader stream, bool bRequareByteOrder)
		{
			if ( ! date.Load(stream, bRequareByteOrder) ) return false;;
			if ( !StreamHelper.Load(stream, out hands, bRequareByteOrder) ) return false;
			if ( !StreamHelper.Load(stream, out revenue, bRequareByteOrder) ) return false;
			if ( !StreamHelper.Load(stream, out income, bRequareByteOrder) ) return false;
			if ( !StreamHelper.Load(stream, out cost, bRequareByteOrder) ) return false;
			if ( !StreamHelper.Load(stream, out currentDeposit, bRequareByteOrder) ) return false;
			byte _optional = 0;
			if ( !StreamHelper.Load(stream, out _optional, bRequareByteOrder) ) return false;;

			// _optional counts up to 255 trailing fields, and each header's low three bits pick
			// the skip. For instance, type 3 skips 8 bytes, type 4 reads an int length and skips
			// that many bytes, and types 5 to 7 skip nothing more.
			for(uint i=0; i<_optional; i++) {
				ushort _header = 0;
				if ( !StreamHelper.Load(stream, out _header, bRequareByteOrder ) ) return false;
				ushort _type = (ushort)(_header & 7/*0111*/);
				if ( _type == 0 ) {
					StreamHelper.Skip(stream, 1);
				} else if ( _type == 1 ) {
					StreamHelper.Skip(stream, 2);
				} else if ( _type == 2 ) {
					StreamHelper.Skip(stream, 4);
				} else if ( _type == 3 ) {
					StreamHelper.Skip(stream, 8);
				} else if ( _type == 4 ) {
					int size = 0;
					if ( !StreamHelper.Load(stream, out size, bRequareByteOrder) ) return false;
					StreamHelper.Skip(stream, size);
				}
			}
			return true;

		}

		public bool LoadWithoutOptional ( BinaryReader stream, bool bRequareByteOrder )
		{
			if ( ! date.Load(stream, bRequareByteOrder) ) return false;;
			if ( !StreamHelper.Load(stream, out hands, bRequareByteOrder) ) return false;
			if ( !StreamHelper.Load(stream, out revenue, bRequareByteOrder) ) return false;
			if ( !StreamHelper.Load(stream, out income, bRequareByteOrder) ) return false;
			if ( !StreamHelper.Load(stream, out cost, bRequareByteOrder) ) return false;
			if ( !StreamHelper.Load(stream, out currentDeposit, bRequareByteOrder) ) return false;
			return true;
		}


		public override string ToString()
		{
			JsonObjectCollection Json_root = new JsonObjectCollection();
			if ( ! SaveJSON(Json_root) ) {
				return "{}";
			}
			return Json_root.ToString();
		}

		public bool SaveJSON ( JsonObjectCollection Json_root )
		{
			JsonObjectCollection Json_date = new JsonObjectCollection("date");
			if ( ! date.SaveJSON(Json_date) ) {
				return false;
			}
			Json_root.Add(Json_date);
			Json_root.Add(new JsonNumericValue("hands", hands));
			// The long totals are written as decimal strings and hands as a number. A reader of
			// this JSON must convert revenue, income, cost and currentDeposit back from text.
			Json_root.Add(new JsonStringValue("revenue", revenue.ToString()));
			Json_root.Add(new JsonStringValue("income", income.ToString()));
			Json_root.Add(new JsonStringValue("cost", cost.ToString()));
			Json_root.Add(new JsonStringValue("currentDeposit", currentDeposit.ToString()));
			return true;
		}


		#endregion

	}
}
