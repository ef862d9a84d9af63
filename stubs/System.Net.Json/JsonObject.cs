// Stand-in for the System.Net.Json library's JsonObject: the base of every JSON value, with a name when it sits in an object.
using System.Text;

namespace System.Net.Json
{
	public abstract class JsonObject
	{
		internal readonly string name;

		protected JsonObject(string name)
		{
			this.name = name;
		}

		internal abstract void WriteValue(StringBuilder sb);

		internal static void WriteString(StringBuilder sb, string text)
		{
			sb.Append('"');
			foreach (char c in text)
			{
				switch (c)
				{
					case '"': sb.Append("\\\""); break;
					case '\\': sb.Append("\\\\"); break;
					case '\b': sb.Append("\\b"); break;
					case '\f': sb.Append("\\f"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					default:
						if (c < 0x20)
							sb.Append("\\u").Append(((int)c).ToString("x4"));
						else
							sb.Append(c);
						break;
				}
			}
			sb.Append('"');
		}

		public override string ToString()
		{
			var sb = new StringBuilder();
			WriteValue(sb);
			return sb.ToString();
		}
	}
}
