/*
 * A booster whose power changes nothing and reports success for any x and y.
 */
using UnityEngine;

namespace EVSATIA.AddOns.Boosters
{
    public class BoostTemplate : Booster
    {
        public BoostTemplate()
        {
        }

        protected override bool performPower(int x, int y)
        {
            if (mgm != null)
            {
            }
            // Returns true even when mgm is null.
            return true;
        }
    }
}
