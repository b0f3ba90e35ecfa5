/*
 * Holds the single bistro draw frame's sprite animation, lights, hero root, reward, effects,
 * vertical and horizontal hero names, quality sprite, recruit, view and close buttons, cost sprite
 * and label, and soul tip label.
 */
using UnityEngine;

public class XDataBistroLotteryOneFrameWrapper : MonoBehaviour
{
    public UISpriteAnimation SpAnimLotteryOne;
    /// <summary>
    /// LotteryOneEffect specail
    /// </summary>
    public GameObject GoLights;
    /// <summary>
    /// LotteryOneEffect specail
    /// </summary>
    public GameObject GoHeroRoot;
    public GameObject GoReward;
    public GameObject GoLotteryOneEffect;
    public GameObject GoHeroScrollEffect;
    public GameObject GoHeroNameV;
    public GameObject GoHeroNameH;
    public GameObject GoHeroBaseEffect;
    public GameObject GoHeroBackgroundEffect;
    public UISprite SpHeroQuality;
    public UIButton BtnRecuit;
    public UIButton BtnViewHero;
    public UIButton BtnClose;
    public UISprite SpCostOne; 
    public UILabel LabCostOne; 
    public UILabel LabSoul2HeroTip;


    // Use this for initialization
    void Awake()
    {
        // Uses the same bind as the other frames, keyed by the runtime class name.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
