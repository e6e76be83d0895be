/// <summary>
/// The behaviour of a kind of subpanel, which a board panel asks about the subpanel it holds.
/// </summary>
public abstract class SubPanelDefinition
{
    /// <summary>
    /// Handles an instance of damage done to a subpanel: the effects, then one point of durability off.
    /// </summary>
    public virtual bool gotHit(SubBoardPanel sbp)
    {
        playAudioVisuals(sbp);
        sbp.durability--;
        return true;
    }

    public virtual void onGameStart(SubBoardPanel sbp)
    {
    }

    public virtual void onPanelCreate(SubBoardPanel sbp)
    {
    }

    public virtual void onPanelDestroy(SubBoardPanel sbp)
    {
    }

    public virtual void onPlayerMove(SubBoardPanel sbp)
    {
    }

    public virtual void onBoardStabilize(SubBoardPanel sbp)
    {
    }

    public abstract bool allowsGravity(SubBoardPanel sbp);

    public abstract bool isMatchable(SubBoardPanel sbp);

    public abstract bool isSwitchable(SubBoardPanel sbp);

    public abstract bool isSolid(SubBoardPanel sbp);

    public abstract void playAudioVisuals(SubBoardPanel sbp);
}

/// <summary>
/// One subpanel placed on a board cell.
/// </summary>
public class SubBoardPanel
{
    public int durability;
}
