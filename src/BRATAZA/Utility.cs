using System;
using System.Text.RegularExpressions;
using UnityEngine;

namespace BRATAZA
{
	/// <summary>
	/// Number, time and text formatting shared by the UI.
	/// </summary>
	public static class Utility
	{
		public enum AspectRatio
		{
			Aspect4by3,
			Aspect16by9,
		}

		public static readonly TimeSpan Second = TimeSpan.FromSeconds(1);
		public static readonly TimeSpan Day = TimeSpan.FromDays(1);

		static readonly DateTime s_oEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		static readonly string[] s_vUnits = { "K", "M", "B", "T" };

		/// <summary>
		/// Short money text: below 1,000 as it is, then K, M, B and T with at most two decimals,
		/// cut and not rounded. 1234 gives "1.23K", 1500000 gives "1.5M".
		/// </summary>
		public static string ConvertResource(long _llValue)
		{
			long llAbs = Math.Abs(_llValue);
			if (llAbs < 1000)
			{
				return _llValue.ToString();
			}

			int iUnit = -1;
			decimal dValue = llAbs;
			while (dValue >= 1000 && iUnit < s_vUnits.Length - 1)
			{
				dValue /= 1000;
				iUnit++;
			}
			dValue = Math.Truncate(dValue * 100) / 100;

			return (_llValue < 0 ? "-" : "") + dValue.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + s_vUnits[iUnit];
		}

		/// <summary>
		/// 1234567 gives "1,234,567".
		/// </summary>
		public static string ConvertCommaNumber(long _llValue)
		{
			return _llValue.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string CoinExpress(long _llValue)
		{
			return ConvertCommaNumber(_llValue);
		}

		/// <summary>
		/// A value above the maximum shows as the maximum with a plus: (120, 99) gives "99+".
		/// </summary>
		public static string ConvertOverflowExpress(int _iValue, int _iMax)
		{
			if (_iValue > _iMax)
			{
				return _iMax.ToString() + "+";
			}
			return _iValue.ToString();
		}

		/// <summary>
		/// 1st, 2nd, 3rd, 4th ... 11th, 12th, 13th ... 21st.
		/// </summary>
		public static string ToOrdinal(int _iValue)
		{
			if (_iValue <= 0)
			{
				return _iValue.ToString();
			}

			switch (_iValue % 100)
			{
				case 11:
				case 12:
				case 13:
					return _iValue + "th";
			}

			switch (_iValue % 10)
			{
				case 1: return _iValue + "st";
				case 2: return _iValue + "nd";
				case 3: return _iValue + "rd";
			}
			return _iValue + "th";
		}

		/// <summary>
		/// Seconds since 1970-01-01 UTC.
		/// </summary>
		public static int ToUtcTime(DateTime _oTime)
		{
			return (int)(_oTime.ToUniversalTime() - s_oEpoch).TotalSeconds;
		}

		/// <summary>
		/// The reverse of ToUtcTime, in UTC; a count of seconds reads as its minutes and seconds.
		/// </summary>
		public static DateTime ToDateTime(int _iUtcTime)
		{
			return s_oEpoch.AddSeconds(_iUtcTime);
		}

		/// <summary>
		/// hh:mm:ss under one day, else the whole days: "1 Days".
		/// </summary>
		public static string ConvertRemainTime(TimeSpan _oTime)
		{
			if (_oTime < Day)
			{
				return string.Format("{0:D2}:{1:D2}:{2:D2}", _oTime.Hours, _oTime.Minutes, _oTime.Seconds);
			}
			return _oTime.Days + " Days";
		}

		public static AspectRatio GetRatio()
		{
			if (Screen.height <= 0)
			{
				return AspectRatio.Aspect16by9;
			}

			// Anything closer to 4:3 (1.33) than to 16:9 (1.78) counts as 4:3.
			float fRatio = (float)Math.Max(Screen.width, Screen.height) / Math.Min(Screen.width, Screen.height);
			return fRatio < (4f / 3f + 16f / 9f) / 2f ? AspectRatio.Aspect4by3 : AspectRatio.Aspect16by9;
		}

		public static bool IsValidEmail(string _strEmail)
		{
			if (string.IsNullOrEmpty(_strEmail))
			{
				return false;
			}
			return Regex.IsMatch(_strEmail, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
		}

		/// <summary>
		/// Moves the child under the parent and keeps its local position, rotation and scale.
		/// </summary>
		public static void SetParentSaveChildLocalTranform(Transform _oParent, Transform _oChild)
		{
			Vector3 vPos = _oChild.localPosition;
			Quaternion qRot = _oChild.localRotation;
			Vector3 vScale = _oChild.localScale;

			_oChild.SetParent(_oParent);

			_oChild.localPosition = vPos;
			_oChild.localRotation = qRot;
			_oChild.localScale = vScale;
		}

		/// <summary>
		/// Cuts a text longer than the maximum and ends it with "...".
		/// </summary>
		public static string AppendEllipsisIfNeeded(string _strText, int _iMaxLength)
		{
			if (string.IsNullOrEmpty(_strText) || _strText.Length <= _iMaxLength)
			{
				return _strText;
			}
			return _strText.Substring(0, _iMaxLength) + "...";
		}
	}
}
