/*
 * Stores a function name, a receiver choice and a trigger choice set in the inspector, and
 * registers its GameObject with CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataQuickButton : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    public string functionName;
    public Receiver receiver;
    public Trigger trigger;

    /// <summary>
    /// Unity serializes enum fields as their integer value, so reordering members changes what
    /// saved components select.
    /// </summary>
    public enum Receiver
    {
        FrameMgr,
        UIRoot
    }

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
