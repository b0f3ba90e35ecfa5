/*
 * Holds the name, texture and level objects of a science upgrade entry. Awake hands its class name
 * and GameObject to CodeUpdateManager.
 */
using UnityEngine;

public class XDataScienceUpgradeItem : MonoBehaviour {

    #region var
    public GameObject NameLabel;
    public GameObject textureUI;
    public GameObject LevelLabel;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start() {
    }
    #endregion
}
