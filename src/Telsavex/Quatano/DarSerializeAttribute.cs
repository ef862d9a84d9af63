using System;

namespace Telsavex.Quatano
{
	/// <summary>
	/// Marks a message field that is written on the wire. Save and Load are written out by hand, so nothing reads it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class DarSerializeAttribute : Attribute
	{
		public readonly string name;

		public DarSerializeAttribute(string name)
		{
			this.name = name;
		}
	}
}
