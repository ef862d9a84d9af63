using System;
using UnityEngine;

namespace BRATAZA
{
	/// <summary>
	/// A timed promotion the popups show: its type, background, title and the time it has left.
	/// </summary>
	public class PromotionInfo
	{
		public enum EType
		{
			SALE = 0,
			RETENTION_A,
			RETENTION_B,
			RETENTION_C,
			RETENTION_C_AR,
			RETENTION_C_EN,
			RETENTION_C_EN2,
			RETENTION_C_TR,
			PACKAGE,
			GREETING,
		}

		public EType _type;
		public Texture2D _popupBg;
		public string _popupTitle = string.Empty;
		public TimeSpan _remainTime = TimeSpan.Zero;

		/// <summary>
		/// The promotion ends at this UTC time.
		/// </summary>
		public DateTime _endTime;

		/// <summary>
		/// The same type, where every language variant of retention C counts as RETENTION_C.
		/// </summary>
		public static bool EqualType(EType a, EType b)
		{
			return Base(a) == Base(b);
		}

		private static EType Base(EType type)
		{
			switch (type)
			{
				case EType.RETENTION_C_AR:
				case EType.RETENTION_C_EN:
				case EType.RETENTION_C_EN2:
				case EType.RETENTION_C_TR:
					return EType.RETENTION_C;
			}
			return type;
		}
	}
}
