using UnityEngine;

namespace BRATAZA
{
	/// <summary>
	/// A MonoBehaviour that holds other objects as its children (the chips of a pile).
	/// </summary>
	public class MonoBehaviourObject : MonoBehaviour
	{
		/// <summary>
		/// Puts the object under this one and keeps its world position.
		/// </summary>
		public void addChild(GameObject _oChild)
		{
			if (null == _oChild)
			{
				return;
			}
			_oChild.transform.SetParent(transform);
		}

		/// <summary>
		/// Takes the object out from under this one; a child of another object is left where it is.
		/// </summary>
		public void RemoveChild(GameObject _oChild)
		{
			if (null == _oChild || _oChild.transform.parent != transform)
			{
				return;
			}
			_oChild.transform.SetParent(null);
		}

		public void SetActive(bool _bActive)
		{
			gameObject.SetActive(_bActive);
		}
	}
}
