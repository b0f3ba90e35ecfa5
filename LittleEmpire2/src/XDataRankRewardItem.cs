/*
 * Holds a rank label, plus an item template and a grid for that rank's rewards. Awake registers it
 * with CodeUpdateManager.
 */
using UnityEngine;

public class XDataRankRewardItem : MonoBehaviour {

    #region var
    public UILabel Rank;
    public GameObject Item;
    public GameObject Grid;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start() {
    }
    #endregion

}
