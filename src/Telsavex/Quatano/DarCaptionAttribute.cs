using System;

namespace Telsavex.Quatano
{
	/// <summary>
	/// Caption text of a message field, for readers of the message definition. Save and Load are written out by hand, so nothing reads it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class DarCaptionAttribute : Attribute
	{
		public readonly string caption;

		public DarCaptionAttribute(string caption)
		{
			this.caption = caption;
		}
	}
}
