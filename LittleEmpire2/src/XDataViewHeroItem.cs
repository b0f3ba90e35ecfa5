/*
 * Holds the frame, hero icon, texture, add, minus and soul sprites of one hero view slot. Awake
 * registers it with CodeUpdateManager by class name.
 */
using UnityEngine;

public class XDataViewHeroItem : MonoBehaviour {

    #region var
    public UISprite SpFrame;
    public UISprite SpHeroICON;
    public UISprite SpTexture;
    public UISprite SpAdd;
    public UISprite SpMinus;
    public UISprite SpSoul;
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion

}
