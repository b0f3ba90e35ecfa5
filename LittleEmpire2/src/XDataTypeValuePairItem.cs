/*
 * Holds a type label and a value label for one pair entry. Awake registers it with
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataTypeValuePairItem : MonoBehaviour {

    #region var
    public UILabel LabType;
    public UILabel LabValue;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion
}
