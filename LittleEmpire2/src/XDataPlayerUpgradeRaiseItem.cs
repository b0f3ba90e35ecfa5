/*
 * Shows one value's old figure in a plain label and its new figure through a LabelScrollEffect,
 * registering with CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataPlayerUpgradeRaiseItem : MonoBehaviour
{
    public UILabel LabelName;

    public UILabel LabelOldValue;

    public LabelScrollEffect LabelNewValue;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }
}
