/*
 * Holds the name, level and count labels and the icon sprite of one soldier icon entry. Awake
 * registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataSoldierIconItem : MonoBehaviour {

    #region var
    public UILabel SName;
    public UILabel SLevel;
    public UILabel SCount;
    public UISprite SIcon;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start() {
    }

    #endregion

}
