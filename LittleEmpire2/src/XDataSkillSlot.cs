/*
 * Holds the lock, description and add objects of one skill slot. Awake registers it with
 * CodeUpdateManager by class name.
 */
using UnityEngine;

public class XDataSkillSlot : MonoBehaviour {

    #region var
    public GameObject Lock;
    public GameObject Desc;
    public GameObject Add;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start() {
    }

    #endregion
}
