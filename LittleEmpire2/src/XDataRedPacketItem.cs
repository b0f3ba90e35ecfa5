/*
 * Holds the name label of a red packet entry. Awake registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataRedPacketItem : MonoBehaviour {

    public UILabel Name;

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start() {
    }
    #endregion
}
