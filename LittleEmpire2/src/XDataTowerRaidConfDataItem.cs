/*
 * Holds the hero root, selection, stage, stairs and tweener objects and a level label of one tower
 * raid entry. Awake registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataTowerRaidConfDataItem : MonoBehaviour {

    #region var
    public GameObject GoHeroRoot;
    public GameObject GoOnSelect;
    public GameObject GoStage;
    public GameObject GoStairs;
    public GameObject GoTweener;
    public UILabel LabLevel;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion
}
