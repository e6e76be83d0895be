using Xunit;

/// <summary>
/// Subpanels made from the template, and the wall.
/// </summary>
public class SubPanelTests
{
    /// <summary>
    /// A subpanel from the template whose effects note the durability they see.
    /// </summary>
    private class Crate : ASubPanelTemplate
    {
        public int seen;

        public override void playAudioVisuals(SubBoardPanel sbp)
        {
            seen = sbp.durability;
        }
    }

    [Fact]
    public void AHitTakesOnePointAfterTheEffects()
    {
        Crate crate = new Crate();
        SubBoardPanel panel = new SubBoardPanel { durability = 2 };
        Assert.True(crate.gotHit(panel));
        Assert.Equal(1, panel.durability);
        Assert.Equal(2, crate.seen);
    }

    [Fact]
    public void AWallBlocksGravityMatchingAndSwappingAndTakesAPointAHit()
    {
        WallSubPanel wall = new WallSubPanel();
        SubBoardPanel panel = new SubBoardPanel { durability = 1 };
        Assert.False(wall.allowsGravity(panel));
        Assert.False(wall.isMatchable(panel));
        Assert.False(wall.isSwitchable(panel));
        Assert.True(wall.isSolid(panel));
        Assert.True(wall.gotHit(panel));
        Assert.Equal(0, panel.durability);
    }
}
