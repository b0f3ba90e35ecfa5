/*
 * Drives the alliance entry panel. It has four buttons that take the player either to alliance
 * screens or, for a player with no alliance, to the creation frame or a toast, plus two red-dot
 * indicators for alliance events. Awake takes its references from a sibling XData component. Start
 * caches the user data system, refreshes the dots and wires the click handlers. The handlers read
 * sysUser when clicked, so membership is checked at click time, not when Start ran. The war and
 * boss buttons ask the server first and pick the frame to open inside the response callback.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using rpc;
using UnityEngine;

using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;

/// <summary>
/// 联盟入口
/// </summary>
public class AllianceEntranceFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// 联盟信息
    /// </summary>
    public UIButton BtnEntry1;

    /// <summary>
    /// 联盟商店
    /// </summary>
    public UIButton BtnEntry2;

    /// <summary>
    /// 联盟战
    /// </summary>
    public UIButton BtnEntry3;

    /// <summary>
    /// 联盟王位战指示器
    /// </summary>
    public GameObject AllianceBattleIndicator;

    /// <summary>
    /// 联盟群邀和联盟爵位介绍指示器
    /// </summary>
    public GameObject GoIndictorAllianceNewApply;

    /// <summary>
    /// 联盟世界BOSS
    /// </summary>
    public UIButton BtnEntry4;

    public GameObject GoIndictorAllianceBoss;

    /// <summary>
    /// Set in Start and read by every click delegate. RefreshIndicator fetches its own local copy,
    /// so it does not depend on this field being set.
    /// </summary>
    private DataSysUser sysUser;
    

    void Awake()
    {
        // If an XData component sits on the same GameObject, its enabled flag and references
        // replace the serialized ones; otherwise the inspector values stay.
        XDataAllianceEntranceFrameWrapper xdata = GetComponent<XDataAllianceEntranceFrameWrapper>();
        if(xdata != null)
        {
            this.enabled = xdata.enabled;
            BtnEntry1 = xdata.BtnEntry1;
            BtnEntry2 = xdata.BtnEntry2;
            BtnEntry3 = xdata.BtnEntry3;
            BtnEntry4 = xdata.BtnEntry4;
            AllianceBattleIndicator = xdata.AllianceBattleIndicator;
            GoIndictorAllianceNewApply = xdata.GoIndictorAllianceNewApply;
            GoIndictorAllianceBoss = xdata.GoIndictorAllianceBoss;
        }
    }

    #region 红点
    /// <summary>
    /// The battle dot follows one flag. The second dot combines new applications with the daily
    /// reward, so either condition alone lights it.
    /// </summary>
    public void RefreshIndicator()
    {        
        DataSysUser sysUser = App.Game.DataSysMgr.DataSysUser;
        this.AllianceBattleIndicator.SetActive(sysUser.HaveAllianceBattleIndicator());
        this.GoIndictorAllianceNewApply.SetActive(sysUser.HaveAllianceNewApply() || sysUser.HaveAllianceDailyReward());
    }
    #endregion

    void Start()
    {
        this.sysUser = App.Game.DataSysMgr.DataSysUser;        
        // 刷新小红点
        RefreshIndicator();
        
        // Members open the alliance main frame; players without an alliance get the creation frame
        // instead.
        UIEventListener.Get(this.BtnEntry1.gameObject).onClick = delegate
        {
            if (sysUser.HaveAlliance())
            {
                //联盟信息
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.AllianceMainFrame);
            }
            else
            {
                //联盟创建
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.AllianceCreateFrame);
            }
        };

        UIEventListener.Get(this.BtnEntry2.gameObject).onClick = delegate
        {
            if (sysUser.HaveAlliance())
            {
                // The shared arena shop frame gets its type before activation, so it opens as the
                // alliance shop.
                ArenaShopFrame.Instance.ShopType = ArenaShopFrame.AllianceShop;
                App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArenaShopFrame);
            }
            else
            {
                // Non-members get the same text_2011 toast here and on the war button.
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2011"));
            }
        };

        UIEventListener.Get(this.BtnEntry3.gameObject).onClick = delegate
        {
            if (sysUser.HaveAlliance())
            {
                // The member list is requested first, and the branch is chosen in its callback
                // from the alliance data system. During a war, the war map is requested; otherwise
                // the match frame opens.
                HttpAllianceSender.SendPBAllianceWarMemberListMessage(() =>
                {
                    DataSysAlliance dataAlliance = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ALLIANCE) as DataSysAlliance;
                    if (dataAlliance.InAllianceBattle())
                    {
                        HttpAllianceSender.SendPBAllianceWarMapMessage();
                    }
                    else
                    {
                        App.Game.GUIFrameMgr.Active((int)GUIFrameID.AllianceBattleMatchFrame);
                    }
                });
            }
            else
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2011"));
            }                         
        };

        // Unlike the other buttons, this one does no membership check; the refresh request is
        // always sent.
        UIEventListener.Get(BtnEntry4.gameObject).onClick = delegate
        {
            HttpAllianceSender.SendPBAllianceBossRefreshMessage((req,res) => 
                {
                    PBAllianceBossRefreshMessage msg = res.allianceBossRefresh;
                    // A failed response does nothing. An ended boss war shows a toast. Otherwise
                    // the boss frame gets the response data and its First flag before it is
                    // activated.
                    if(msg.commonResponse.success)
                    {
                        if(msg.response.bossWarStatus == (int) AllianceBossMapStatus.AllianceBossMapStatusEnd)
                        {
                            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_5058"));
                        }
                        else
                        {
                            UnionBossMainFrame.Instance.WorldData = msg.response;
                            UnionBossMainFrame.Instance.First = true;
                            App.Game.GUIFrameMgr.Active((int)GUIFrameID.UnionBossMainFrame);
                        }
                        
                    }
                }
            );
        };
    }
}
