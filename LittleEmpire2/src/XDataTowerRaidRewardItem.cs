/*
 * Holds icon, texture and frame sprites and name, count and level labels for one reward entry.
 * Awake registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataTowerRaidRewardItem : MonoBehaviour {

    #region var
    public UISprite ICON;
    public UISprite ICONTexture;
    public UISprite ICONFrame;
    public UILabel LabelName;
    public UILabel LabelCount;
    public UILabel LableLevel;
    #endregion
    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion
}
