/*
 * Holds the sprites and the name, count and level labels of one opponent entry. Awake registers it
 * with CodeUpdateManager.
 */
using UnityEngine;

public class XDataTowerRaidOpponentItem : MonoBehaviour {
    #region var
    public UISprite ICON;
    public UISprite ICONFrame;
    public UISprite SpTexture;
    public UILabel LabelName;
    public UILabel LabelCount;
    public UILabel LableLevel;

    /// <summary>
    /// These are serialized ints; both stay 0 until they are assigned.
    /// </summary>
    public int OpponentId;
    public int OpponentLevel;
    #endregion
    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion
}
