/*
 * Holds a time zone name label and a UTC label for one list entry. Awake registers it with
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataServerTimeZoneItem : MonoBehaviour {

    #region var
    public UILabel LabTimeZoneName;
    public UILabel LabUTCName;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion
    
}
