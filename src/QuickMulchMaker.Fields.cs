/*
 * Private maker state; CollectDuration is static, so every maker shares one value.
 */
using Verse;
using RimWorld;

public partial class QuickMulchMaker
{
    private CompPowerTrader powerComp;
    private int CompostCount;
    private IntVec3 MulchOutPut;
    private static int CollectDuration;
}
