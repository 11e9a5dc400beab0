// Stand-in for the game: the members the mod uses, and the game's part of the start.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Verse;

namespace Verse
{
    public class StaticConstructorOnStartup : Attribute { }
    public class ThingDef { public string defName; }
    public class Thing { public ThingDef def; }
    public class QuickSearchFilter { public string Text; }
    public class QuickSearchWidget { public QuickSearchFilter filter = new QuickSearchFilter(); }
}

namespace RimWorld
{
    public class Dialog_MapSearch
    {
        public QuickSearchWidget CommonSearchWidget = new QuickSearchWidget();

        // The game's label matching is not rebuilt; not inlined, so that the patch reaches each call.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CanAddThing(Thing thing) => false;

        // Arguments: the mod's dll, the search text, the defNames of the things on the map.
        static void Main(string[] args)
        {
            foreach (var type in Assembly.LoadFrom(args[0]).GetTypes())
                if (type.IsDefined(typeof(StaticConstructorOnStartup), false))
                    RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            var search = new Dialog_MapSearch();
            search.CommonSearchWidget.filter.Text = args[1];
            for (int i = 2; i < args.Length; i++)
                if (search.CanAddThing(new Thing { def = new ThingDef { defName = args[i] } }))
                    Console.WriteLine(args[i]);
        }
    }
}
