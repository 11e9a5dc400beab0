/*
 * Lets the map search also match a thing whose defName contains the typed text, ignoring case,
 * through a Harmony postfix on CanAddThing that the startup constructor applies.
 */
using HarmonyLib;
using RimWorld;
using System;
using Verse;

namespace defNameSearch
{
    [StaticConstructorOnStartup]
    public static class defNameSearch_Patch_harmony
    {
        static defNameSearch_Patch_harmony()
        {
            new Harmony("gardenia.defNameSearch_Patch").PatchAll();
        }
    }

    [HarmonyPatch(typeof(Dialog_MapSearch), "CanAddThing")]
    public static class Patch_CanAddThing
    {
        public static void Postfix(Thing thing, ref bool __result, Dialog_MapSearch __instance)
        {
            // Things the normal search already accepted stay accepted; this postfix only turns
            // false into true.
            if (__result) return;

            if (thing is null || thing.def is null) return;

            string text = __instance.CommonSearchWidget?.filter?.Text;
            if (string.IsNullOrEmpty(text)) {
                return;
            }

            string defName = thing.def.defName;
            
            // For example, the text "steel" matches the defName "Steel".
            if (!string.IsNullOrEmpty(defName) && defName.IndexOf(text, StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                __result = true;
            }
        }
    }
}
