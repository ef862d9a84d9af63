// Stand-in for the System.Net.Json library's JsonStringValue: a JSON string, escaped.
using System.Text;

namespace System.Net.Json
{
	public class JsonStringValue : JsonObject
	{
		readonly string value;

		public JsonStringValue(string value) : this(null, value)
		{
		}

		public JsonStringValue(string name, string value) : base(name)
		{
			this.value = value;
		}

		internal override void WriteValue(StringBuilder sb)
		{
			if (value == null)
				sb.Append("null");
			else
				WriteString(sb, value);
		}
	}
}
