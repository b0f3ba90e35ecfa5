/*
 * Holds a UITable, a title label and a reward template for one tournament reward row. Awake
 * registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataTournamentRewardItem : MonoBehaviour {

    #region var
    public UITable TabCtl;
    public UILabel LabTitle;
    public GameObject GoPrefabReward;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion
}
