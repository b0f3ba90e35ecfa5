/*
 * Holds the recruit and close buttons, the reward grid and its prefab, the cost sprite and label,
 * and the effects of the ten-draw bistro frame; Awake binds the GameObject to CodeUpdateManager.
 */
using UnityEngine;

public class XDataBistroLotteryTenFrameWrapper : MonoBehaviour
{
    public UIButton BtnRecuit;
    public UIButton BtnClose;
    public UIGrid GridRewards;
    public GameObject GoPrefabReward;
    public UISprite SpCost; 
    public UILabel LabCost; 
    public GameObject GoRewardEffect;
    /// <summary>
    /// LotteryOneEffect specail
    /// </summary>
    public GameObject GoLights;
    /// <summary>
    /// LotteryOneEffect specail
    /// </summary>
    public GameObject GoHeroRoot;
    public GameObject GoHeroEffect;

    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
