/*
 * Provides one lazily created shared instance that holds the small-chip type keys, which follow
 * the same "ch" plus amount pattern as CSmallChip. This set is smaller: it has no 2500, 25000,
 * 250000, 2500000 or billion-range keys.
 */
using UnityEngine;

namespace Resource.Chip
{
    public class CPoolChipsSmall
    {
        public static CPoolChipsSmall m_oInstance = null;
        public const string CHIPS_CH5C = "ch5c";
        public const string CHIPS_CH25C = "ch25c";
        public const string CHIPS_CH1 = "ch1";
        public const string CHIPS_CH5 = "ch5";
        public const string CHIPS_CH10 = "ch10";
        public const string CHIPS_CH50 = "ch50";
        public const string CHIPS_CH100 = "ch100";
        public const string CHIPS_CH500 = "ch500";
        public const string CHIPS_CH1000 = "ch1000";
        public const string CHIPS_CH5000 = "ch5000";
        public const string CHIPS_CH10000 = "ch10000";
        public const string CHIPS_CH50000 = "ch50000";
        public const string CHIPS_CH100000 = "ch100000";
        public const string CHIPS_CH500000 = "ch500000";
        public const string CHIPS_CH1000000 = "ch1000000";
        public const string CHIPS_CH5000000 = "ch5000000";
        public const string CHIPS_CH10000000 = "ch10000000";
        public const string CHIPS_CH50000000 = "ch50000000";
        public const string CHIPS_CH100000000 = "ch100000000";

        public static CPoolChipsSmall GetInstance()
        {
            // Creates the instance on the first call and returns that same one afterwards; the
            // public static field can also be read or replaced directly.
            if (m_oInstance == null)
            {
                m_oInstance = new CPoolChipsSmall();
            }

            return m_oInstance;
        }
    }
}
