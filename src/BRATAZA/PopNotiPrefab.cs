/*
 * Closing this notice calls ShopManager's MileageOn, and Start does nothing.
 */
using UnityEngine;

namespace BRATAZA
{
	public class PopNotiPrefab : MonoBehaviour
	{
		// Use this for initialization
		void Start ()
		{
		}

		public void OnClickCloseButton()
		{
			ShopManager.Instance.MileageOn();
		}
	}
}
