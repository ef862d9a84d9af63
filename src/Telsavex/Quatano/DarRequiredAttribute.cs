using System;

namespace Telsavex.Quatano
{
	/// <summary>
	/// Marks a message field that is always present on the wire (not an optional field). Save and
	/// Load are written out by hand, so nothing reads it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class DarRequiredAttribute : Attribute
	{
	}
}
