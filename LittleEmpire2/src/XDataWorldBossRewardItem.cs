/*
 * Holds a grid and an item template, a reward description label, and can-obtain and
 * already-obtained state objects for one boss reward row. Awake registers it with
 * CodeUpdateManager by class name.
 */
using UnityEngine;

public class XDataWorldBossRewardItem : MonoBehaviour {

    #region var
    public GameObject GridObj;
    public GameObject Item;
    public UILabel RewardDesc;
    public GameObject CanObtain;
    public GameObject AlreadyObtain;
    #endregion

    #region method
    public void OnObtain() {
       
    }
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }


    void Start() {
    }
    #endregion


}
