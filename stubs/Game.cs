// A plain stand-in for the game and Unity: only the members the mod calls.
namespace UnityEngine
{
    public static class Mathf
    {
        public static int Min(int a, int b)
        {
            return a < b ? a : b;
        }
    }
}

namespace RimWorld
{
    public class CompPowerTrader
    {
        public bool PowerOn;
    }
}
