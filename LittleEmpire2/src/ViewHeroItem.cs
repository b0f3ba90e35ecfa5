/*
 * On Awake, copies the enabled state and all six sprite references from a sibling
 * XDataViewHeroItem component when one is present. Without that component, the values set in the
 * inspector stay as they are.
 */
using UnityEngine;
using config;
using LittleEmpire2.GameLogic;
using LittleEmpire2;

public class ViewHeroItem : MonoBehaviour
{
    public UISprite SpFrame;
    public UISprite SpHeroICON;
    public UISprite SpTexture;
    public UISprite SpAdd;
    public UISprite SpMinus;
    public UISprite SpSoul;
    
    private void Awake() 
    {
        XDataViewHeroItem XDataInstance = this.GetComponent<XDataViewHeroItem>();
        if (null != XDataInstance)
        {
            this.enabled = XDataInstance.enabled;
            this.SpFrame = XDataInstance.SpFrame;
            this.SpHeroICON = XDataInstance.SpHeroICON;
            this.SpTexture = XDataInstance.SpTexture;
            this.SpAdd = XDataInstance.SpAdd;
            this.SpMinus = XDataInstance.SpMinus;
            this.SpSoul = XDataInstance.SpSoul;
            
        }
    }
}
