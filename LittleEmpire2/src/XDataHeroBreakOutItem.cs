using UnityEngine;

/// <summary>
/// Hero breakthrough slot: icon, texture, frame and breakthrough effect node.
/// </summary>
public class XDataHeroBreakOutItem : MonoBehaviour 
{
    /// <summary>
    /// 英雄头像
    /// </summary>
    public UISprite SpHeroIcon;
    
    /// <summary>
    /// 英雄头像
    /// </summary>
    public UISprite SpHeroTexture;

    /// <summary>
    /// 背框
    /// </summary>
    public UISprite SpFrame;

    /// <summary>
    /// 突破特效
    /// </summary>
    public GameObject GoBreakOut;

    void Awake()
    {
        // Registered under its type name on wake.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
