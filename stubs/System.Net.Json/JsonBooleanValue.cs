// Stand-in for the System.Net.Json library's JsonBooleanValue: a JSON true, false or null.
using System.Text;

namespace System.Net.Json
{
	public class JsonBooleanValue : JsonObject
	{
		readonly bool? value;

		public JsonBooleanValue(bool? value) : this(null, value)
		{
		}

		public JsonBooleanValue(string name, bool? value) : base(name)
		{
			this.value = value;
		}

		internal override void WriteValue(StringBuilder sb)
		{
			sb.Append(value == null ? "null" : (value.Value ? "true" : "false"));
		}
	}
}
