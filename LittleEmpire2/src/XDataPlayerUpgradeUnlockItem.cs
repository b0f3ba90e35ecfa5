/*
 * Holds an arrow sprite plus name and description labels for one entry, and registers itself with
 * CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataPlayerUpgradeUnlockItem : MonoBehaviour
{
    /// <summary>
    /// 箭头
    /// </summary>
    public UISprite GOArrow;
    public UILabel LabelName;
    public UILabel LabelDescription;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }
}
