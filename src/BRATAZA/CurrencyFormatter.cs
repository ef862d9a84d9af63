namespace BRATAZA
{
	/// <summary>
	/// Money text: the full number with commas, or the short K/M/B form, with or without the
	/// currency sign.
	/// </summary>
	public class CurrencyFormatter
	{
		private static CurrencyFormatter m_oInstance = null;

		public static CurrencyFormatter GetInstance()
		{
			if (null == m_oInstance)
			{
				m_oInstance = new CurrencyFormatter();
			}
			return m_oInstance;
		}

		public string FormatCurrency(long _llMoney, bool _bShort, bool _bSymbol)
		{
			string strMoney = _bShort ? Utility.ConvertResource(_llMoney) : Utility.ConvertCommaNumber(_llMoney);
			return _bSymbol ? "$" + strMoney : strMoney;
		}
	}
}
