/*
 * Holds background and selection sprites, a floor label, and a reward table with its template for
 * one chest preview entry. Awake registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataTowerRaidChestPreviewItem : MonoBehaviour {

    #region var
    public UISprite SpBackground;
    public UILabel LabFloor;
    public UITable TableRewards;
    public GameObject GoPrefabReward;
    public UISprite SpOnSelect;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion
}
