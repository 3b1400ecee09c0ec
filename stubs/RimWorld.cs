// Stands in for RimWorld and HugsLib, which can't be had here.
using System.Reflection;
using System.Xml.Linq;
using Verse;

var defs = Directory.GetFiles(args[0] + "/Defs", "*.xml").SelectMany(file => XDocument.Load(file).Descendants("defName"))
    .ToDictionary(name => name.Value, name => new ThingDef());
var types = Directory.GetFiles(args[0] + "/Assemblies", "*.dll").SelectMany(file => Assembly.LoadFrom(file).GetTypes()).ToList();
foreach (var field in types.Where(type => type.IsDefined(typeof(RimWorld.DefOfAttribute))).SelectMany(type => type.GetFields()))
{
    field.SetValue(null, defs.GetValueOrDefault(field.Name) ?? throw new KeyNotFoundException(field.Name));
}
foreach (var type in types.Where(type => type.IsSubclassOf(typeof(HugsLib.ModBase))))
{
    Activator.CreateInstance(type);
}

var map = new Map();
map.AddRange(args[1].Select((cell, x) => cell == 'B' ? new Thing { def = defs["BunkerSpot"], Position = new IntVec3 { x = x } }
    : cell is 'C' or 'V' ? new Pawn { IsColonist = cell == 'C', Map = map, Position = new IntVec3 { x = x } } : null).OfType<Thing>());
foreach (var pawn in map.OfType<Pawn>())
{
    Console.WriteLine($"{pawn.Position.x} -> {CellFinderLoose.GetFleeDestToolUser(pawn, new(), 10).x}");
}

namespace Verse
{
    public struct IntVec3 { public int x; }
    public class ThingDef { }
    public class Thing { public ThingDef def; public IntVec3 Position; }
    public class Pawn : Thing { public bool IsColonist; public Map Map; }
    public class Map : List<Thing> { }
    public enum Danger { Deadly }
    public enum TraverseMode { ByPawn }
    /// <summary>
    /// Here For ignores its arguments and returns default, while Verse fills in the pawn, danger
    /// and mode.
    /// </summary>
    public struct TraverseParms { public static TraverseParms For(Pawn pawn, Danger maxDanger, TraverseMode mode) => default; }
    public struct ThingRequest { public ThingDef def; public static ThingRequest ForDef(ThingDef def) => new ThingRequest { def = def }; }

    public static class GenClosest
    {
        // No walls: all is in reach.
        public static Thing ClosestThingReachable(IntVec3 root, Map map, ThingRequest thingReq,
            AI.PathEndMode peMode, TraverseParms traverseParams) =>
            map.Where(thing => thing.def == thingReq.def).MinBy(thing => Math.Abs(thing.Position.x - root.x));
    }

    public static class CellFinderLoose
    {
        /// <summary>
        /// Here the threats are ignored and x just drops by the distance (x 5, distance 10 gives
        /// -5), while RimWorld looks for a cell away from the threats.
        /// </summary>
        public static IntVec3 GetFleeDestToolUser(Pawn pawn, List<Thing> threats, float distance) =>
            new IntVec3 { x = pawn.Position.x - (int)distance };
    }
}

namespace Verse.AI { public enum PathEndMode { OnCell } }
namespace RimWorld { public class DefOfAttribute : Attribute { } }

namespace HugsLib
{
    public abstract class ModBase
    {
        protected ModBase() => new HarmonyLib.Harmony(ModIdentifier).PatchAll(GetType().Assembly);
        public abstract string ModIdentifier { get; }
    }
}
