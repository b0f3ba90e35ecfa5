/*
 * Holds a level label and an icon sprite for one unlock or upgrade entry. Awake registers it with
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataUnLockUpgradeItem : MonoBehaviour
{
    #region var
    public UILabel Lv;
    public UISprite Icon;
    #endregion

    #region mono
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {
    }
    #endregion
}
