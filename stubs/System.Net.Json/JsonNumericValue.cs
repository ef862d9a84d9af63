// Stand-in for the System.Net.Json library's JsonNumericValue: a JSON number.
using System.Globalization;
using System.Text;

namespace System.Net.Json
{
	public class JsonNumericValue : JsonObject
	{
		readonly double value;

		public JsonNumericValue(double value) : this(null, value)
		{
		}

		public JsonNumericValue(string name, double value) : base(name)
		{
			this.value = value;
		}

		internal override void WriteValue(StringBuilder sb)
		{
			// JSON has no NaN or infinity.
			if (double.IsNaN(value) || double.IsInfinity(value))
				sb.Append("null");
			else
				sb.Append(value.ToString("R", CultureInfo.InvariantCulture));
		}
	}
}
