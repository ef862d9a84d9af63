/*
 * Hands out chip effect objects by type key through one lazily created shared instance. GetObject
 * builds a new CChipsPile for PILE or a new CChipsMove for MOVE on every call and returns null for
 * any other key, so callers must cast the object it returns.
 */
using UnityEngine;

namespace BRATAZA
{
    public class CPoolChipsManager
    {
        public static CPoolChipsManager m_oInstance = null;
        public static string MOVE = "move";
        public static string PILE = "pile";

        public static CPoolChipsManager GetInstance()
        {
            if (m_oInstance == null)
            {
                m_oInstance = new CPoolChipsManager();
            }

            return m_oInstance;
        }

        public object GetObject(string _strType)
        {
            // C# == on strings compares contents, so any string equal to "pile" matches, not only
            // this field.
            if (PILE == _strType)
            {
                return new CChipsPile();
            }
            else if (MOVE == _strType)
            {
                return new CChipsMove();
            }

            return null;
        }

        public void ReturnObject(string _strType, object _object)
        {

        }

        public void UnUsedClear(string _strType)
        {

        }

        public void UnUsedAllClear()
        {

        }

        public void AllFlush()
        {
        }

        public void Flush(string _strType)
        {
        }

        public void removeAllChildren()
        {
        }
    }
}
