/*
 * A void callback type with no parameters, so handlers receive no arguments.
 */
namespace LittleEmpire2.Base.Util
{
    public delegate void TimeOverHandle();
}
