/*
 * Ties one on-screen CSmallChip to its chip name and to the amount parsed from that name. Only
 * setting the name updates ChipMoney; Clear and Delete reset just the name and the object
 * reference.
 */
using UnityEngine;

namespace BRATAZA
{
    internal class CChipData
    {
        private CSmallChip m_ChipObject;
        private bool m_bNewObject;
        private long chipMoney;
        private string m_strChipName = string.Empty;

        public CChipData()
        {
            Clear();
        }

        public void Clear()
        {
            m_strChipName = string.Empty;
        }

        public void Delete()
        {
            m_ChipObject = null;
        }

        public bool gs_bNewObject
        {
            get { return m_bNewObject; }
            set { m_bNewObject = value; }
        }

        public CSmallChip gs_ChipObject
        {
            get { return m_ChipObject; }
            set { m_ChipObject = value; }
        }

        public string gs_strChipName
        {
            get { return m_strChipName; }
            set
            {
                m_strChipName = value;
                // Skips the two-character prefix and parses the rest, so "ch500" gives 500. A null
                // name, or one shorter than two characters, throws here. A remainder that is not a
                // whole number, such as "5c" from "ch5c", leaves ChipMoney at 0.
                long.TryParse(m_strChipName.Substring(2, m_strChipName.Length - 2), out chipMoney);
            }
        }
        public long ChipMoney
        {
            get { return chipMoney; }
        }
    }
}
