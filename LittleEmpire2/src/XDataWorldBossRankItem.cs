/*
 * Holds a rank label, plus a grid and an item template for one boss rank row. Awake registers it
 * with CodeUpdateManager.
 */
using UnityEngine;

public class XDataWorldBossRankItem : MonoBehaviour {

    #region var
    public UILabel RankLabel;
    public GameObject GridObj;
    public GameObject ItemObj;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start() {
    }
    #endregion
}
