/*
 * Holds a chip name and a count as a plain mutable pair. Clear, which the constructor also runs,
 * resets them to an empty string and zero, so a new instance never has a null name.
 */
namespace BRATAZA
{
    internal class CChipCreatInfo
    {
        private int m_iChipCount;
        private string m_strChipName = string.Empty;

        public CChipCreatInfo()
        {
            Clear();
        }

        public void Clear()
        {
            m_strChipName = string.Empty;
            m_iChipCount = 0;
        }

        public int gs_iChipCount
        {
            get { return m_iChipCount; }
            set { m_iChipCount = value; }
        }

        public string gs_strChipName
        {
            get { return m_strChipName; }
            set { m_strChipName = value; }
        }
    }
}
