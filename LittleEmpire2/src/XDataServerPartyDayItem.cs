/*
 * Holds the name label, selection mask and indicator of one server party day entry. Awake
 * registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataServerPartyDayItem : MonoBehaviour {

    #region var
    public UILabel Name;
    public GameObject SelectMask;
    public GameObject Indicator;
    #endregion
    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start() {
    }
    #endregion
}
