/*
 * Holds fourteen references for one soldier entry: background, gold and gold label, icon, level,
 * locked, count, population and population label, info, root, name, and time and time label. Every
 * field is a plain GameObject rather than a widget type. Awake registers it with
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataSoldierItem : MonoBehaviour {

    #region var
    public GameObject BK;
    public GameObject Gold;
    public GameObject GoldLabel;
    public GameObject Icon;
    public GameObject LevelLabel;
    public GameObject LockedLabel;
    public GameObject NumLabel;
    public GameObject Population;
    public GameObject PopulationLabel;
    public GameObject SoldierInfo;
    public GameObject SoldierRoot;
    public GameObject nameLabel;
    public GameObject time;
    public GameObject timeLabel;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start() {
    }
    #endregion

}
