// A plain stand-in for the game: only the members the mod calls.
using System.Collections.Generic;

namespace Verse;

public enum IntRot { north, east, south, west }

public struct IntVec3
{
    public int x, z;
    public static readonly IntVec3 north = new IntVec3 { z = 1 }, south = new IntVec3 { z = -1 },
        east = new IntVec3 { x = 1 }, west = new IntVec3 { x = -1 };

    public static IntVec3 operator +(IntVec3 a, IntVec3 b)
    {
        return new IntVec3 { x = a.x + b.x, z = a.z + b.z };
    }

    public static IntVec3 operator *(IntVec3 a, int n)
    {
        return new IntVec3 { x = a.x * n, z = a.z * n };
    }
}

public class ThingDef
{
    private static Dictionary<string, ThingDef> defs = new Dictionary<string, ThingDef>();

    /// <summary>
    /// An unknown name creates and caches a new def in this stub, unlike the game, which looks it
    /// up in its def database and reports an error.
    /// </summary>
    public static ThingDef Named(string name)
    {
        if (!defs.ContainsKey(name))
            defs[name] = new ThingDef();
        return defs[name];
    }
}

public class Thing
{
    public ThingDef def;
    public IntVec3 Position;
    public IntRot rotation;
    public int stackCount = 1;
    public object comp;

    public virtual void SpawnSetup()
    {
        Find.ThingGrid.things.Add(this);
    }

    public virtual void Tick()
    {
    }

    public T GetComp<T>() where T : class
    {
        return comp as T;
    }

    /// <summary>
    /// This stub only lowers the count and removes the thing at zero, unlike the game's SplitOff,
    /// which returns the split-off Thing.
    /// </summary>
    public void SplitOff(int count)
    {
        stackCount -= count;
        if (stackCount <= 0)
            Find.ThingGrid.things.Remove(this);
    }
}

public class Building : Thing
{
}

public class ThingGrid
{
    public List<Thing> things = new List<Thing>();

    public IEnumerable<Thing> ThingsAt(IntVec3 c)
    {
        return things.FindAll(t => t.Position.Equals(c));
    }
}

public static class Find
{
    public static ThingGrid ThingGrid = new ThingGrid();
}

public static class GenAdj
{
    public static IEnumerable<IntVec3> AdjacentSquaresCardinal(Thing t)
    {
        IntVec3 p = t.Position;
        return new IntVec3[] { p + IntVec3.north, p + IntVec3.east, p + IntVec3.south, p + IntVec3.west };
    }
}

public static class ThingMaker
{
    public static Thing MakeThing(ThingDef def)
    {
        return new Thing { def = def };
    }
}

public static class GenSpawn
{
    public static Thing Spawn(ThingDef def, IntVec3 c)
    {
        return Spawn(ThingMaker.MakeThing(def), c);
    }

    public static Thing Spawn(Thing t, IntVec3 c)
    {
        t.Position = c;
        t.SpawnSetup();
        return t;
    }
}
