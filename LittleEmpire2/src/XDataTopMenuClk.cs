/*
 * Has no fields; Awake only registers its GameObject with CodeUpdateManager by class name.
 */
using UnityEngine;

public class XDataTopMenuClk : MonoBehaviour {

    #region init
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start() {
    }
    #endregion

}
