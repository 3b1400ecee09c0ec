/*
 * Sends fleeing colonists to the nearest bunker spot they can reach. A Harmony prefix on the
 * flee-destination search returns that spot's cell, and the original search still runs for other
 * pawns or when no spot is reachable.
 */
using System.Collections.Generic;
using HarmonyLib;
using RimWorld;
using Verse;
using Verse.AI;

namespace RunandHide.Harmony
{
    [HarmonyPatch(typeof(CellFinderLoose))]
    [HarmonyPatch("GetFleeDestToolUser")]
    public static class CellFinderLoosePatch
    {
        [HarmonyPrefix]
        public static bool GetFleeDestToolUserPatch(ref IntVec3 __result, Pawn pawn, List<Thing> threats, float distance)
        {
            if (pawn.IsColonist)
            {
                // The search counts only spots the pawn can path onto, even through deadly danger.
                Thing thing = GenClosest.ClosestThingReachable(pawn.Position,
                    map: pawn.Map,
                    thingReq: ThingRequest.ForDef(ThingDefOfRunandHide.BunkerSpot),
                    peMode: PathEndMode.OnCell,
                    traverseParams: TraverseParms.For(pawn, Danger.Deadly, TraverseMode.ByPawn));
                if (thing != null)
                {
                    __result = thing.Position;
                    // Returning false skips the original search, so __result stands.
                    return false;
                }
            }

            return true;
        }
    }
}
