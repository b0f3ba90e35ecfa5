/*
 * Holds the lights, hero root, effects, hero name objects, quality sprite, confirm and view
 * buttons and the soul tip label of the bistro lottery hero frame; Awake binds the GameObject to
 * CodeUpdateManager under its class name.
 */
using UnityEngine;

public class XDataBistroLotteryHeroFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// LotteryOneEffect specail
    /// </summary>
    public GameObject GoLights;
    /// <summary>
    /// LotteryOneEffect specail
    /// </summary>
    public GameObject GoHeroRoot;
    public GameObject GoLotteryEffect;
    public GameObject GoFrame;
    public GameObject GoRewardScrollEffect;
    public GameObject GoHeroName;
    public GameObject GoHeroNameH;
    public GameObject GoHeroBaseEffect;
    public GameObject GoHeroBackgroundEffect;
    public UISprite SpHeroQuality;
    public UIButton BtnConfirm;
    public UIButton BtnViewHero;
    public UILabel LabSoul2HeroTip;

    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
