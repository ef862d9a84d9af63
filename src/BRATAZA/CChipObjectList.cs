/*
 * Groups the CChipData entries for one chip name. Clear empties the existing list in place and
 * blanks the name, while the setter replaces the list reference outright.
 */
using UnityEngine;
using System.Collections.Generic;

namespace BRATAZA
{
	internal class CChipObjectList
	{
		private string				m_strChipName		= string.Empty;
		private List<CChipData>		m_vChipObject		= new List<CChipData>();
		
		public CChipObjectList()
		{
			Clear();
		}
		
		public void Clear()
		{
			m_strChipName 	= string.Empty;
			m_vChipObject.Clear();
		}
		
		public List<CChipData> gs_vChipObject
		{
			get{	return m_vChipObject;	}
			set{	m_vChipObject = value;	}
		}
		
		
		public string gs_strChipName
		{
			get{	return m_strChipName;	}
			set{	m_strChipName	= value;	}
		}
	}
}
