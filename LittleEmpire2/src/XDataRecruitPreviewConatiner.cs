/*
 * Holds an Inspector-filled array of preview item objects. Awake registers it with
 * CodeUpdateManager by class name.
 */
using UnityEngine;

public class XDataRecruitPreviewConatiner : MonoBehaviour {

    #region var
    public GameObject[] Items;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start() {
    }
    #endregion
}
