/*
 * Holds an item object, original and current price labels, high and low cutoff objects with their
 * labels, two coin sprites and a mask for one wish group entry. Awake registers it with
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataWishActivityGroupItem : MonoBehaviour {
    #region var
    public GameObject Item;
    public UILabel OriPrice;
    public UILabel CurPrice;
    public GameObject HighCutoffGo;
    public UILabel HighCutOff;
    public GameObject LowCutoffGo;
    public UILabel LowCutOff;
    public UISprite Coin1;
    public UISprite Coin2;
    public GameObject Mask;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start() {
    }
    #endregion

}
