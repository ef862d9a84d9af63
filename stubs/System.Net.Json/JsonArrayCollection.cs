// Stand-in for the System.Net.Json library's JsonArrayCollection: a JSON array of the values added, their names unused.
using System.Text;

namespace System.Net.Json
{
	public class JsonArrayCollection : JsonCollection
	{
		public JsonArrayCollection(string name) : base(name)
		{
		}

		internal override void WriteValue(StringBuilder sb)
		{
			sb.Append('[');
			for (int i = 0; i < items.Count; ++i)
			{
				if (i > 0)
					sb.Append(',');
				items[i].WriteValue(sb);
			}
			sb.Append(']');
		}
	}
}
