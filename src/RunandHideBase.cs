using HugsLib;

namespace RunandHide
{
    /// <summary>
    /// Entry point HugsLib discovers; it only supplies the identifier, all behaviour comes from the
    /// Harmony patch.
    /// </summary>
    public class RunandHideBase : ModBase
    {
        // ModIdentifier allows other mods to find and interact with your mod.
        // It must be unique to your mod (e.g. not be the same as any other Steam Workshop mod)
        public override string ModIdentifier
        {
            get { return "RunandHide"; }
        }
    }
}
