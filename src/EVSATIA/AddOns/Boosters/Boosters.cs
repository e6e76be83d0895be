namespace EVSATIA.AddOns.Boosters
{
    /// <summary>
    /// Sold by the shop's Zpow Button.
    /// </summary>
    public class BombBoost : Booster
    {
    }

    /// <summary>
    /// Sold by the shop's H Button.
    /// </summary>
    public class HBoost : Booster
    {
    }

    /// <summary>
    /// Sold by the shop's Rainbow Button.
    /// </summary>
    public class Special5Boost : Booster
    {
    }

    /// <summary>
    /// Sold by the shop's B Button.
    /// </summary>
    public class Special6Boost : Booster
    {
    }

    /// <summary>
    /// Sold by the shop's V Button.
    /// </summary>
    public class VBoost : Booster
    {
    }
}
