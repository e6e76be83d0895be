using UnityEngine;

namespace EVSATIA.AddOns.Boosters
{
    /// <summary>
    /// Base of every booster. Its saved count is kept in PlayerPrefs under its class name.
    /// </summary>
    public class Booster
    {
        // The level's GameManager, set by the board that uses the booster
        public GameManager mgm;
        public int count;

        // Load the count saved by the shop
        public void LoadBooster()
        {
            count = PlayerPrefs.GetInt(GetType().Name);
        }

        /// <summary>
        /// Uses the booster on the board cell x, y; a booster with no power of its own does nothing.
        /// </summary>
        protected virtual bool performPower(int x, int y)
        {
            return false;
        }
    }
}
