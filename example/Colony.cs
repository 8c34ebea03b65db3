/*
 * Runs the mulch maker against the stub game: a powered maker faces east at the origin and a
 * hopper holding a two-log stack sits north of it. After 1500 ticks it prints any WoodMulch two
 * cells east and the logs left.
 */
#:project ../src/QuickMulchMaker.csproj
#:property NoWarn=NU1702
using RimWorld;
using Verse;

QuickMulchMaker maker = new QuickMulchMaker { rotation = IntRot.east, comp = new CompPowerTrader { PowerOn = true } };
GenSpawn.Spawn(maker, new IntVec3());
GenSpawn.Spawn(ThingDef.Named("HopperMulcher"), IntVec3.north);
Thing logs = GenSpawn.Spawn(ThingDef.Named("WoodLog"), IntVec3.north);
logs.stackCount = 2;
for (int i = 0; i < 1500; i++)
    maker.Tick();
foreach (Thing t in Find.ThingGrid.ThingsAt(IntVec3.east * 2))
    if (t.def == ThingDef.Named("WoodMulch"))
        System.Console.WriteLine($"{t.stackCount} WoodMulch at {t.Position.x},{t.Position.z}");
System.Console.WriteLine($"{logs.stackCount} WoodLog left");
