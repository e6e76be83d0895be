/// <summary>
/// A subpanel is a panel that resides on top of or inside of a board panel.
/// Subpanels are generally fixed in position. 
/// </summary>
public abstract class ASubPanelTemplate : SubPanelDefinition
{
    /// <summary>
    /// Handles an instance of damage done to a subpanel.
    /// </summary>
    /// <returns><c>true</c>, if hit was goted, <c>false</c> otherwise.</returns>
    /// <param name="sbp">Sbp.</param>
    public override bool gotHit(SubBoardPanel sbp)
    {
        // Effects play before the decrement, so a playAudioVisuals override that reads durability
        // sees the value from before this hit.
        playAudioVisuals(sbp);
        // Each hit removes exactly one point, with no check against zero here.
        sbp.durability--;
        // Every hit is reported as taken, whatever durability remains.
        return true;
    }

    /// <summary>
    /// Invoked when game start.
    /// </summary>
    /// <param name="sbp">Sbp.</param>
    public override void onGameStart(SubBoardPanel sbp)
    {

    }

    /// <summary>
    /// Invoked when the subpanel is added to a panel via <c>BoardPanel.changeSubPanelType</c>.
    /// You can use this to set the durability of the panel, or to initialize other variables.
    /// </summary>
    /// <param name="sbp">Sbp.</param>
    public override void onPanelCreate(SubBoardPanel sbp)
    {

    }

    /// <summary>
    /// Invoked when the subpanel is code wise destroyed via <c>BoardPanel.destroyPanel</c>.
    /// </summary>
    /// <param name="sbp">Sbp.</param>
    public override void onPanelDestroy(SubBoardPanel sbp)
    {

    }

    /// <summary>
    /// Invoked when the player successfully performs a swap.
    /// </summary>
    /// <param name="sbp">Sbp.</param>
    public override void onPlayerMove(SubBoardPanel sbp)
    {

    }

    /// <summary>
    /// Invoked when board stabilize after the player's match.
    /// </summary>
    /// <param name="sbp">Sbp.</param>
    public override void onBoardStabilize(SubBoardPanel sbp)
    {

    }

    /// <summary>
    /// By default tiles may fall into this cell. WallSubPanel returns false here to stop them.
    /// </summary>
    public override bool allowsGravity(SubBoardPanel sbp)
    {
        return true;
    }

    /// <summary>
    /// Return true if you want to make the subpanel match with others, false otherwise.
    /// </summary>
    /// <returns><c>true</c>, if matchable was ised, <c>false</c> otherwise.</returns>
    /// <param name="sbp">Sbp.</param>
    public override bool isMatchable(SubBoardPanel sbp)
    {
        return true;
    }

    /// <summary>
    /// Return true if you want the subpanel to be able to be swapped.
    /// </summary>
    /// <returns><c>true</c>, if switchable was ised, <c>false</c> otherwise.</returns>
    /// <param name="sbp">Sbp.</param>
    public override bool isSwitchable(SubBoardPanel sbp)
    {
        return true;
    }

    /// <summary>
    /// Return true to make the subpanel block other panels (mainpanels) that do not have a subpanel.
    /// </summary>
    /// <returns><c>true</c>, if solid was ised, <c>false</c> otherwise.</returns>
    /// <param name="sbp">Sbp.</param>
    public override bool isSolid(SubBoardPanel sbp)
    {
        // Not solid by default, so main panels without a subpanel are not blocked by this one.
        return false;
    }

    /// <summary>
    /// Plays the audio and visual effects of the subpanel.
    /// </summary>
    /// <param name="sbp">Sbp.</param>
    public override void playAudioVisuals(SubBoardPanel sbp)
    {

    }

}

/// <summary>
/// A wall subpanel stops gravity from entering the panel. pretty straightforward
/// </summary>
public class WallSubPanel : SubPanelDefinition
{
    public WallSubPanel()
    {
    }

    /// <summary>
    /// A wall inverts all four template defaults. Tiles cannot fall into the cell, and it cannot
    /// match or be swapped.
    /// </summary>
    public override bool allowsGravity(SubBoardPanel bp)
    {
        return false;
    }

    public override bool isMatchable(SubBoardPanel bp)
    {
        return false;
    }

    public override bool isSwitchable(SubBoardPanel bp)
    {
        return false;
    }

    /// <summary>
    /// Solid, so it blocks neighbouring main panels that have no subpanel.
    /// </summary>
    public override bool isSolid(SubBoardPanel bp)
    {
        return true;
    }

    public override void playAudioVisuals(SubBoardPanel bp)
    {

    }
}
