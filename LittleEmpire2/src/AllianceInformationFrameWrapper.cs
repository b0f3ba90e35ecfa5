/*
 * Shows one alliance's summary and decides which application button to show. InitAllianceInfo sets
 * the icon and the level background. It passes the text fields to InitContent, with the member cap
 * taken from the alliance level config. A player who already has an alliance sees neither button.
 * Otherwise the alliance key is matched against the player's pending applications to choose
 * between apply and cancel.
 */
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.Utils;
using rpc;
using UnityEngine;

using LittleEmpire2;

/// <summary>
/// 联盟信息界面
/// </summary>
public class AllianceInformationFrameWrapper : MonoBehaviour
{

    /// <summary>
    /// 联盟图标
    /// </summary>
    public LotteryItem Icon;

    /// <summary>
    /// 联盟名称
    /// </summary>
    public UILabel AllianceName;

    /// <summary>
    /// 联盟盟主
    /// </summary>
    public UILabel LeaderName;

    /// <summary>
    /// 联盟人数
    /// </summary>
    public UILabel PeopleNum;

    /// <summary>
    /// 联盟排名
    /// </summary>
    public UILabel Rank;

    /// <summary>
    /// 联盟描述
    /// </summary>
    public UILabel Desc;

    /// <summary>
    /// 申请加入
    /// </summary>
    public GameObject ApplyButton;

    /// <summary>
    /// 取消加入
    /// </summary>
    public GameObject DeApplyButton;
    
    /// <summary>
    /// 初始化详情界面
    /// </summary>
    /// <param name="alliance"></param>
    public void InitAllianceInfo(view.PBViewAllianceSimple alliance)
    {
        Icon.RefreshItemByGid(alliance.icon);
        Icon.IconBackGound.spriteName = UIUtils.GetAllianceLevelIconByLevel(alliance.level);
        // The cap is the maxMemberCount of the alliance's level, so 18 members at a level capped
        // at 30 read "18/30".
        InitContent(alliance.allianceName, alliance.leaderName, alliance.count, App.Game.ConfigureMgr.GetAllianceLvConf(alliance.level).maxMemberCount, alliance.rank, alliance.sign);
        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        // Both the alliance and its simple view must be present to count as membership; then both
        // buttons are hidden.
        if (dataUser.ViewUser.alliance != null && dataUser.ViewUser.alliance.allianceSimple != null)
        {
            ApplyButton.SetActive(false);
            DeApplyButton.SetActive(false);
        }
        else
        {
            // Applications are matched by alliance key.
            var apply = dataUser.ViewUser.userAppAlliance.Find((view.PBViewAllianceSimple e) =>
            {
                return e.key == alliance.key;
            });
            // With no matching application the apply button is shown.
            if (apply != null)
            {
                ApplyButton.SetActive(false);
                DeApplyButton.SetActive(true);
            }
            else
            {
                ApplyButton.SetActive(true);
                DeApplyButton.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 初始化显示详细信息
    /// </summary>
    /// <param name="name"></param>
    /// <param name="leaderName"></param>
    /// <param name="currentPeople"></param>
    /// <param name="totalPeople"></param>
    /// <param name="rank"></param>
    /// <param name="desc"></param>
    public void InitContent(string name, string leaderName, int currentPeople, int totalPeople, int rank, string desc)
    {
        AllianceName.text = name;
        LeaderName.text = leaderName;
        // Renders as "current/total" with no spacing.
        PeopleNum.text = currentPeople.ToString() + "/" + totalPeople.ToString();
        Rank.text = rank.ToString();
        Desc.text = desc;
    }

    void Awake()
    {
        // Icon is resolved to the LotteryItem on the XData reference's GameObject, and one is
        // added if missing. The other references are copied as they are.
        XDataAllianceInformationFrameWrapper xdata = GetComponent<XDataAllianceInformationFrameWrapper>();
        if (xdata != null)
        {
            this.enabled = xdata.enabled;
            if (xdata.Icon != null)
            {
                Icon = xdata.Icon.gameObject.GetComponent<LotteryItem>();
                if (Icon == null)
                {
                    Icon = xdata.Icon.gameObject.AddComponent<LotteryItem>();
                }
            }
            AllianceName = xdata.AllianceName;
            LeaderName = xdata.LeaderName;
            PeopleNum = xdata.PeopleNum;
            Rank = xdata.Rank;
            Desc = xdata.Desc;
            ApplyButton = xdata.ApplyButton;
            DeApplyButton = xdata.DeApplyButton;
        }
    }
}
