// Stand-in for the System.Net.Json library's JsonObjectCollection: a JSON object whose members are the named values added.
using System.Text;

namespace System.Net.Json
{
	public class JsonObjectCollection : JsonCollection
	{
		public JsonObjectCollection() : base(null)
		{
		}

		public JsonObjectCollection(string name) : base(name)
		{
		}

		internal override void WriteValue(StringBuilder sb)
		{
			sb.Append('{');
			for (int i = 0; i < items.Count; ++i)
			{
				if (i > 0)
					sb.Append(',');
				WriteString(sb, items[i].name ?? string.Empty);
				sb.Append(':');
				items[i].WriteValue(sb);
			}
			sb.Append('}');
		}
	}
}
