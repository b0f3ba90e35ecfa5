/*
 * Holds one indicator object. Awake registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataTimeScaleRecover : MonoBehaviour {

    public GameObject Indictor;

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion
}
