// Stand-in for the System.Net.Json library's JsonCollection: a JSON value that holds other values.
using System.Collections.Generic;

namespace System.Net.Json
{
	public abstract class JsonCollection : JsonObject
	{
		internal readonly List<JsonObject> items = new List<JsonObject>();

		protected JsonCollection(string name) : base(name)
		{
		}

		public void Add(JsonObject item)
		{
			items.Add(item);
		}
	}
}
