// Stand-in for Unity's inspector attributes: SerializeField, Header and Space (markers only).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute
	{
		public readonly string header;

		public HeaderAttribute(string header)
		{
			this.header = header;
		}
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute()
		{
		}

		/// <summary>
		/// The height is dropped here; Unity keeps it.
		/// </summary>
		public SpaceAttribute(float height)
		{
		}
	}
}
