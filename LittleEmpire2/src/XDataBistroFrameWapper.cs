using UnityEngine;

/// <summary>
/// Holds the recruiting screen: recruit costs, the free and remaining counts, currency labels and
/// the mystery card slots.
/// </summary>
public class XDataBistroFrameWapper : MonoBehaviour
{

    /// <summary>
    /// 金钻招募
    /// </summary>
    public GameObject MoneyLabel;


    /// <summary>
    /// 首次奖励
    /// </summary>
    public GameObject FirstLottery;

    /// <summary>
    /// 铜钱招募一次所需铜钱
    /// </summary>
    public UILabel LabBronzeOneCost;
    /// <summary>
    /// 铜钱招募十次所需铜钱
    /// </summary>
    public UILabel LabBronzeTenCost; 
    /// <summary>
    /// 黄金招募花花费
    /// </summary>
    public UILabel LabGoldOneCost; 
    /// <summary>
    /// 黄金招募十次花费
    /// </summary>
    public UILabel LabGoldTenCost; 

    /// <summary>
    /// Update Time
    /// </summary>
    public UILabel leftTimeSmall;

    /// <summary>
    /// 免费次数
    /// </summary>
    public UILabel smallInfo;

    /// <summary>
    /// 下一次返回方式
    /// </summary>
    public UILabel middleInfo;

    /// <summary>
    /// 今日剩余次数
    /// </summary>
    public UILabel CurrnetRecruitText;
    /// <summary>
    /// User Gold
    /// </summary>
    public UILabel UserGoldLabel;

    public UILabel UserMojoLabel;

    /// <summary>
    /// 神秘卡牌
    /// </summary>
    public UILabel LeftNumberToGetHero;
    public UILabel LeftNumberToGetHero2;

    public GameObject heroTavernAdvanceEffect;
    public GameObject NormalRoot;
    public GameObject MysteryRoot;

    public XDataLotteryItem WeeklyMystery;
    public XDataLotteryItem[] DayMystery;
    public UILabel MysteryCost;

    // Use this for initialization
    void Awake()
    {
        // The key is the class name as spelled, so logic loaded later must look it up under
        // exactly that name.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
