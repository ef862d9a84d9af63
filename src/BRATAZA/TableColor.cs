using System.Collections.Generic;
using UnityEngine;

namespace BRATAZA
{
	/// <summary>
	/// The table felt of each table tier (ETableColor order); SetTableColor shows one and hides the
	/// others.
	/// </summary>
	public class TableColor : MonoBehaviour
	{
		[SerializeField] List<GameObject> m_vTables = new List<GameObject>();

		public void SetTableColor(int _iIndex)
		{
			for (int i = 0; i < m_vTables.Count; i++)
			{
				if (null != m_vTables[i])
				{
					m_vTables[i].SetActive(i == _iIndex);
				}
			}
		}
	}
}
