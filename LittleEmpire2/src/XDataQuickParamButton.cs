/*
 * Holds an int, long, float and string parameter alongside a function name, receiver and trigger,
 * all editable in the inspector. Awake registers its GameObject with CodeUpdateManager.
 */
using UnityEngine;

public class XDataQuickParamButton : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    public int _int;
    public long _long;
    public float _float;
    public string _string;
    public string functionName;
    public Receiver receiver;
    public Trigger trigger;

    public enum Receiver
    {
        FrameMgr,
        UIRoot
    }

    /// <summary>
    /// Members keep their declared order as values 0 to 5, and these values are what serialized
    /// components store.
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
