/*
 * Holds a background sprite, a floor label, and a reward table with its template for one sweep
 * result row. Awake registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataTowerRaidSweepResultItem : MonoBehaviour {

    #region var
    public UISprite Background;
    public UILabel Floor;
    public UITable TableRewards;
    public GameObject PrefabReward;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion
}
