/*
 * Checks the maker in the stub world, with the maker at the origin and a hopper west of it. After
 * 750 powered ticks, a log on a hopper becomes one stack of 3 WoodMulch two cells ahead, for each
 * facing. A log with no hopper under it is not picked up, and unpowered ticks bring no output.
 */
using RimWorld;
using Verse;
using Xunit;

public class QuickMulchMakerTests
{
    private readonly CompPowerTrader power = new CompPowerTrader { PowerOn = true };
    private readonly QuickMulchMaker maker = new QuickMulchMaker();

    private void Place(IntRot facing, IntVec3 log)
    {
        // Find.ThingGrid is static, so a fresh grid keeps things spawned by an earlier test off
        // these cells.
        Find.ThingGrid = new ThingGrid();
        maker.rotation = facing;
        maker.comp = power;
        GenSpawn.Spawn(maker, new IntVec3());
        GenSpawn.Spawn(ThingDef.Named("HopperMulcher"), IntVec3.west);
        GenSpawn.Spawn(ThingDef.Named("WoodLog"), log);
    }

    private void Tick(int ticks)
    {
        for (int i = 0; i < ticks; i++)
            maker.Tick();
    }

    [Theory]
    [InlineData(IntRot.north, 0, 2)]
    [InlineData(IntRot.east, 2, 0)]
    [InlineData(IntRot.south, 0, -2)]
    [InlineData(IntRot.west, -2, 0)]
    public void TurnsAHopperLogIntoMulch(IntRot facing, int x, int z)
    {
        Place(facing, IntVec3.west);
        Tick(750);
        Assert.Equal(3, Assert.Single(Find.ThingGrid.ThingsAt(new IntVec3 { x = x, z = z }), t => t.def == ThingDef.Named("WoodMulch")).stackCount);
        Assert.False(maker.HasSawDustInHopper);
    }

    [Fact]
    public void WaitsForPowerAndALogOnAHopper()
    {
        Place(IntRot.north, IntVec3.east);
        Assert.False(maker.GotSawDust);
        // Puts a hopper under the east log, so the maker now has a log on a hopper.
        GenSpawn.Spawn(ThingDef.Named("HopperMulcher"), IntVec3.east);
        Tick(749);
        // 749 powered ticks is one short of output; the 2000 unpowered ticks that follow must not
        // finish it, and the next powered tick must.
        power.PowerOn = false;
        Tick(2000);
        Assert.Empty(Find.ThingGrid.ThingsAt(IntVec3.north * 2));
        power.PowerOn = true;
        Tick(1);
        Assert.Single(Find.ThingGrid.ThingsAt(IntVec3.north * 2));
    }
}
