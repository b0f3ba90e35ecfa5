/*
 * Three dialog callback delegates with the same shapes as those in BuildIn.UI, but separate types.
 */
namespace LittleEmpire2.GameLogic.UI
{
    public delegate void DialogEventHandler(bool confirm);
    public delegate void DialogFeature1EventHandler();
    public delegate void DialogFeature2EventHandler();
}
