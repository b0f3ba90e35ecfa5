/*
 * Holds an activity reward frame's title, its sign grid with an item template, a count label, a
 * VIP tab, closed and open box objects and an indicator. Awake registers it with
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataActivityRewardFrameWrapper : MonoBehaviour
{
    #region var
    public UILabel Title;
    public GameObject SignGrid;
    public GameObject SignItem;
    public UILabel SignCount;
    public GameObject VipSignTab;
    public GameObject Box;
    public GameObject BoxOpen;
    public GameObject Indicator;
    #endregion
    #region mono
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion
}
