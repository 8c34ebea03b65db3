/*
 * Turns wood logs into mulch: while powered and a hopper beside it holds a log, it counts ticks,
 * and at 750 it uses one log and spawns a mulch stack of 3. SpawnSetup must run first, because it
 * sets the power component and the output cell.
 */
using UnityEngine;
using Verse;
using RimWorld;

public partial class QuickMulchMaker : Building
{
    public bool GotSawDust
    {
        get
        {
            return powerComp.PowerOn && HasSawDustInHopper;
        }
    }
    public bool Powered
    {
        get
        {
            return powerComp.PowerOn;
        }
    }
    public bool HasSawDustInHopper
    {
        get
        {
            return SawDustInHopper != null;
        }
    }
    /// <summary>
    /// Only a cardinally adjacent cell holding both a log and a hopper counts, and the log from the
    /// first such cell is returned.
    /// </summary>
    private Thing SawDustInHopper
    {
        get
        {
            ThingDef def = ThingDef.Named("HopperMulcher");
            foreach (IntVec3 vec in GenAdj.AdjacentSquaresCardinal(this))
            {
                Thing thing1 = null;
                Thing thing2 = null;
                foreach (Thing thing in Find.ThingGrid.ThingsAt(vec))
                {
                    if (thing.def == ThingDef.Named("WoodLog"))
                        thing1 = thing;
                    if (thing.def == def)
                        thing2 = thing;
                }
                if (thing1 != null && thing2 != null)
                    return thing1;
            }
            return null;
        }
    }

    public QuickMulchMaker()
    {
        this.CompostCount = 0;
    }

    public override void SpawnSetup()
    {
        base.SpawnSetup();
        powerComp = GetComp<CompPowerTrader>();
        // The output cell is two cells out in the facing direction; for example, facing east at
        // (10,5) gives (12,5).
        if (rotation == IntRot.north)
            MulchOutPut = Position + IntVec3.north*2;
        else if (rotation == IntRot.south)
            MulchOutPut = Position + IntVec3.south*2;
        else if (rotation == IntRot.east)
            MulchOutPut = Position + IntVec3.east*2;
        else
        {
            if (rotation != IntRot.west)
                return;
            MulchOutPut = Position + IntVec3.west*2;
        }
    }

    public override void Tick()
    {
        // Unpowered or logless ticks return early, so the counter pauses rather than resets.
        if (!GotSawDust)
            return;
        base.Tick();
        ++CompostCount;
        if (CompostCount < 750)
            return;
        int wanted = 1;
        int taken = 0;
        Thing log = SawDustInHopper;
        // Since wanted is 1, the first pass splits one item off the log stack and breaks.
        do
        {
            int count = Mathf.Min(log.stackCount, wanted);
            taken += count;
            log.SplitOff(count);
            if (taken >= wanted)
                break;
            log = SawDustInHopper;
        }
        while (log != null);
        ThingMaker.MakeThing(ThingDef.Named("WoodMulch"));
        GenSpawn.Spawn(ThingDef.Named("WoodMulch"), MulchOutPut).stackCount = 3;
        this.CompostCount = 0;
    }
    static QuickMulchMaker()
    {
        CollectDuration = 50;
    }
}
