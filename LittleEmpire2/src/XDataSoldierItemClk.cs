/*
 * Holds one SoldierItem object reference. Awake registers it with CodeUpdateManager by class name.
 */
using UnityEngine;

public class XDataSoldierItemClk : MonoBehaviour {

    #region var
    public GameObject SoldierItem;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start() {
    }
    #endregion


}
