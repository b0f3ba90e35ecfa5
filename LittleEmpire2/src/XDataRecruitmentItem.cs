/*
 * Holds the icon, count-label and time-label objects of a recruitment entry, all as plain
 * GameObjects. Awake registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataRecruitmentItem : MonoBehaviour {

    #region var
    public GameObject Icon;
    public GameObject NumLabel;
    public GameObject LeftTimeLabel;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start() {
    }
    #endregion
}
