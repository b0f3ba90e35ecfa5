/*
 * Stores an int parameter, a function name and a trigger choice from the inspector, and registers
 * its GameObject with CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataQuickIntMessage : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    public int param;
    public string functionName;
    public Trigger trigger;

    public enum Receiver
    {
        UIRoot
    }

    /// <summary>
    /// The trigger field of a new component defaults to OnClick, the member with value 0.
    /// </summary>
    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease,
        OnDoubleClick
    }
}
