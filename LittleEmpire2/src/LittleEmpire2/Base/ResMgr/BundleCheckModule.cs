/*
 * Two bundle check modes: eBasic is 0 and ePriority is 1.
 */
namespace LittleEmpire2.Base.ResMgr
{
    public enum BundleCheckModule
    {
        eBasic,
        ePriority
    }
}
