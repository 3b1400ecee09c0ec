/*
 * Static handle to the bunker spot def, which DefOf loading fills by field name.
 */
using RimWorld;
using Verse;

namespace RunandHide
{
    [DefOf]
    public static class ThingDefOfRunandHide
    {
        public static ThingDef BunkerSpot;
    }
}
