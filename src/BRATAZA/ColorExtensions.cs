using UnityEngine;

namespace BRATAZA
{
	public static class ColorExtensions
	{
		/// <summary>
		/// Colour from 0-255 channel values.
		/// </summary>
		public static Color ColorFrom256(float _r, float _g, float _b, float _a)
		{
			return new Color(_r / 255f, _g / 255f, _b / 255f, Mathf.Min(_a / 255f, 1f));
		}
	}
}
