/*
 * Has no fields; Awake only registers its GameObject with CodeUpdateManager by class name.
 */
using UnityEngine;

public class XDataTweenOverFuns : MonoBehaviour {

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start() {
    }
    #endregion
}
