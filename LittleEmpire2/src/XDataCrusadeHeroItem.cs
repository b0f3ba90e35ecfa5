/*
 * Holds a hero portrait's sprites, level label, health and energy progress bars, mask object and
 * star sprite, and binds to CodeUpdateManager during Awake.
 */
using UnityEngine;

/// <summary>
/// 征伐英雄头像组件，用于玩家英雄、雇佣英雄、好友英雄。一般用于信息显示。
/// </summary>
public class XDataCrusadeHeroItem : MonoBehaviour
{
    public UISprite Icon;
    public UISprite IconBackGoundTex;
    public UISprite IconBackGound;
    public UISprite IconDecoration;

    public UILabel Level;
    
    public XDataProgressBarView hpProgress;
    
    public XDataProgressBarView energyProgress;

    public GameObject Mask;
    
    public UISprite StarSprite;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
    
    // Use this for initialization
    void Start ()
    {
    }
}
