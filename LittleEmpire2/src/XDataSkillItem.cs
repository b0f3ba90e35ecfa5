/*
 * Holds the icon, background, fill and flash sprites of one skill entry, with a selection object,
 * a level label, and lock, equipped, mask and effect objects. Awake registers it with
 * CodeUpdateManager by class name.
 */
using UnityEngine;

public class XDataSkillItem : MonoBehaviour {

    #region var
    public UISprite Icon;
    public UISprite IconBack;
    public UISprite IconFill;
    public UISprite IconFlash;
    public GameObject SelHit;
    public UILabel Lv;
    public GameObject Lock;
    public GameObject Equiped;
    public GameObject Mask;
    public GameObject GoEffect;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion

    #region method
    public void OnRepeatClick(GameObject go, bool longPress) {
    }

    #endregion
}
