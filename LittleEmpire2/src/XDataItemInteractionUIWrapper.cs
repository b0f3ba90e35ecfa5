using UnityEngine;

/// <summary>
/// Holds two labels, a close object and an icon for an item interaction UI, and binds its
/// GameObject to CodeUpdateManager in Awake.
/// </summary>
public class XDataItemInteractionUIWrapper : MonoBehaviour {

    public UILabel LabelDescription;
    public UILabel LabelNum;
    public GameObject UIButtonClose;
    public GameObject Icon;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
}
