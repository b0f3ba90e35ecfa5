/*
 * Gathers the controls of a fund and welfare view: red-dot indicators, paired up and down trigger
 * buttons, the two panels, the join-fund cost and VIP labels, the discount fund grid with its
 * number labels, the welfare grid and four subtitle labels, with no logic beyond registering in
 * Awake.
 */
using UnityEngine;

public class XDataFundActivityWarpper : MonoBehaviour
{
    // 基金标红控件
    public GameObject FundIndicator;

    // 福利标红控件
    public GameObject WelfareIndicator;

    // 基金按钮（上）
    public GameObject FundTriggerButtonUp;

    // 基金按钮（下）
    public GameObject FundTriggerButtonDown;

    // 福利按钮（上）
    public GameObject WelfareTriggerButtonUp;

    // 福利按钮（下）
    public GameObject WelfareTriggerButtonDown;

    // 基金面板
    public GameObject FundPanel;

    // 福利面板
    public GameObject WelfarePanel;

    // 购买按钮（折扣）
    public GameObject JoinFundBtn;

    // 已购买标记
    public GameObject AlreadyJoinFundHit;

    // 花费
    public UILabel JoinFundCost;

    // VIP需求
    public UILabel JoinFundVip;

    // 折扣基金列表
    public GameObject FundGrid;

    // 折扣基金条目
    public GameObject FundItem;

    // 折扣基金数字
    public UILabel[] Numbers;

    // 福利条目
    public GameObject WelfareGrid;
    public GameObject WelfareItem;

    // 类型说明，名称
    public UILabel SubTitle1;
    public UILabel SubTitle2;
    public UILabel SubTitle3;
    public UILabel SubTitle4;

    /// <summary>
    /// Passes the runtime type name rather than a fixed string, so a subclass registers under its
    /// own name.
    /// </summary>
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
