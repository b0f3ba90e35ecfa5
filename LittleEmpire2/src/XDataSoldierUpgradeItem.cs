/*
 * Holds eight GameObject references for one soldier upgrade entry: background, gold and gold
 * label, level, locked label, root, name and texture. Awake registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataSoldierUpgradeItem : MonoBehaviour {

    #region var
    public GameObject BK;
    public GameObject Gold;
    public GameObject GoldLabel;
    public GameObject LevelLabel;
    public GameObject LockedLabel;
    public GameObject SoldierRoot;
    public GameObject nameLabel;
    public GameObject textureUI;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start() {
    }
    #endregion
}
