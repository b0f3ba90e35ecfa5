/*
 * Holds one TaskItem object reference. Awake registers it with CodeUpdateManager under its class
 * name.
 */
using UnityEngine;

public class XDataTaskLinkClk : MonoBehaviour {

    #region var
    public GameObject TaskItem;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start() {
    }
    #endregion
}
