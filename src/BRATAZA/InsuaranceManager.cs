using System.Collections.Generic;
using DoozyUI;
using I2.Loc;
using QuickEngine.Common;
using UnityEngine.Events;

namespace BRATAZA
{
	/// <summary>
	/// The insurance / even-money offer of a round. The popups read the offered seats from
	/// gs_vInsuranceInfo: one seat gets the single popup, several seats the multi popup (the even
	/// money one when any seat is offered even money).
	/// </summary>
	public class InsuaranceManager : Singleton<InsuaranceManager>
	{
		public const int BUTTON_INSURANCE = 133;
		public const int BUTTON_EVENMONEY = 134;

		public List<Data.SInsuranceInfo> gs_vInsuranceInfo = new List<Data.SInsuranceInfo>();

		private InGameSceneController BLACKJACK_VIEW = null;
		private UINotification window = null;

		public void Init(InGameSceneController view)
		{
			BLACKJACK_VIEW = view;
			gs_vInsuranceInfo.Clear();
			window = null;
		}

		public void InsuranceDlgShow(List<Data.SInsuranceInfo> infoList)
		{
			CloseWindow();
			gs_vInsuranceInfo = infoList ?? new List<Data.SInsuranceInfo>();
			if (0 == gs_vInsuranceInfo.Count)
			{
				return;
			}

			bool insurance = false;
			bool evenMoney = false;
			foreach (Data.SInsuranceInfo info in gs_vInsuranceInfo)
			{
				insurance |= info.gs_vEnableButtons.Contains(BUTTON_INSURANCE);
				evenMoney |= info.gs_vEnableButtons.Contains(BUTTON_EVENMONEY);
			}

			// The popups take insurance when the title is the insurance term "101", else even money.
			string title = insurance ? LocalizationManager.GetTranslation("101") : string.Empty;
			string name;
			if (1 == gs_vInsuranceInfo.Count)
			{
				name = "Pop_In_Insuarance";
			}
			else
			{
				name = evenMoney ? "Pop_In_EvenMoneyInsuaranceMulti" : "Pop_In_InsuaranceMulti";
			}
			window = UIManager.ShowNotification(name, -1f, false, title, string.Empty, (UnityAction)null);

			// The popup's countdown (its default time) starts with the offer; at zero it declines.
			if (null != window)
			{
				PopInsuarancePrefab oSingle = window.GetComponentInChildren<PopInsuarancePrefab>();
				PopInsuaranceMultiPrefab oMulti = window.GetComponentInChildren<PopInsuaranceMultiPrefab>();
				PopEvenMoneyInsuaranceMultiPrefab oEvenMoney = window.GetComponentInChildren<PopEvenMoneyInsuaranceMultiPrefab>();
				if (oSingle) oSingle.InitSlider();
				if (oMulti) oMulti.InitSlider();
				if (oEvenMoney) oEvenMoney.InitSlider();
			}
		}

		public void CloseWindow()
		{
			if (null != window)
			{
				window.HideNotification(true);
				window = null;
			}
		}
	}
}
