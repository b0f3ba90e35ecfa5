/*
 * A dialog callback that takes one bool, confirm; GameLogic.UI declares a separate delegate type
 * with the same shape.
 */
namespace LittleEmpire2.BuildIn.UI {
    public delegate void DialogEventHandler(bool confirm);
}
