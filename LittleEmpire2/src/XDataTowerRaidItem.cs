/*
 * Holds background and selection sprites and left and right ladder objects. Awake registers it
 * with CodeUpdateManager by class name.
 */
using UnityEngine;

public class XDataTowerRaidItem : MonoBehaviour {

    #region var
    public UISprite SpBackground;
    public UISprite SpOnSelect;
    public GameObject GoLadderLeft;
    public GameObject GoLadderRight;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion
}
