/*
 * A parameterless dialog callback; GameLogic.UI declares a separate type with the same name.
 */
namespace LittleEmpire2.BuildIn.UI {
    public delegate void DialogFeature2EventHandler();
}
