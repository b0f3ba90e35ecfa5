/*
 * Holds one TopItem object reference. Awake registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataTopItemClk : MonoBehaviour {

    public GameObject TopItem;

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start() {
    }
    #endregion
}
