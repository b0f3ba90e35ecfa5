/*
 * Drives a two-tab panel. The fund tab lists level rewards from activity config and user data for
 * id 1010, and the welfare tab lists rewards from id 1039. Each tab is rebuilt by cloning a
 * template into an NGUI grid. RefreshUI is the public entry point: it updates both red dots and
 * the four-digit total, then reopens the tab whose Up object is active. Opening a tab swaps the
 * button and panel objects and rebuilds that tab's rows. Awake can replace the scene references
 * from an XDataFundActivityWarpper on the same object.
 */
using UnityEngine;
using System.Collections.Generic;
using view;
using userconfigs;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Sound;
using LittleEmpire2;

/// <summary>
/// 基金包装
/// </summary>
public class FundActivityWarpper : MonoBehaviour
{

    public GameObject                 FundIndicator;            //红点指示

    /// <summary>
    /// OnFundTrigger and OnWelfareTrigger always toggle each tab's Up and Down objects as an
    /// opposite pair. RefreshUI reads the two Up objects to choose which tab to reopen.
    /// </summary>
    public GameObject                 FundTriggerButtonUp;      //触发器按钮显示
    public GameObject                 FundTriggerButtonDown;    //触发器按钮
    public GameObject                 WelfareTriggerButtonUp;   //触发器按钮显示
    public GameObject                 WelfareTriggerButtonDown; //触发器按钮
    public GameObject                 FundPanel;                //内容框
    public GameObject                 WelfarePanel;             //内容面板
    public GameObject                 JoinFundBtn;              //购买投资基金
    public GameObject                 AlreadyJoinFundHit;       //已经投资基金的提示
    public UILabel      JoinFundCost;             //参与基金费用
    public UILabel      JoinFundVip;              //参与基金VIP等级
    public GameObject                 FundGrid;                 //基金表格
    /// <summary>
    /// AddFundItem clones this template, so it must carry a FundItem component, and the parent of
    /// FundGrid must hold a UIScrollView.
    /// </summary>
    public GameObject                 FundItem;                 //基金表格
    /// <summary>
    /// Four digit labels, thousands first, filled by RefreshTotalNum.
    /// </summary>
    public UILabel[]    Numbers;                  //总共领取个数
    #region welfare

    public GameObject WelfareIndicator;            //福利系统指示
    public GameObject                 WelfareGrid;              //福利表格
    public GameObject                 WelfareItem;              //福利表格

    #endregion welfare


    /// <summary>
    /// Both tabs share these labels. Each tab refresh rewrites SubTitle1 and SubTitle2, and the
    /// fund tab shows SubTitle3 and SubTitle4 while the welfare tab hides them.
    /// </summary>
    public UILabel      SubTitle1;
    public UILabel      SubTitle2;
    public UILabel      SubTitle3;
    public UILabel      SubTitle4;
    void Start()
    {
    }

    //刷新总领取个数
    void RefreshTotalNum()
    {
        DataSysUser dsUser = App.Game.DataSysMgr.GetDataSys( DataSysID.DS_USER )as DataSysUser;
        PBViewUserActivity ac = dsUser.GetActivity( 1039 );
        if ( ac != null )
        {
            // value1 is split into decimal digits: 1234 gives 1, 2, 3, 4 and 56 gives 0, 0, 5, 6.
            // From 10000 up, the first label takes every digit above the hundreds, so 12345 shows
            // 12, 3, 4, 5.
            int value = ac.value1;
            Numbers[0].text = ( value / 1000 ).ToString();
            Numbers[1].text = ( value % 1000 / 100 ).ToString();
            Numbers[2].text = ( value % 100 / 10 ).ToString();
            Numbers[3].text = ( value % 10 ).ToString();
        }
    }

    /// <summary>
    /// 点开基金面板
    /// </summary>
    void OnFundTrigger()
    {
        // RefreshUI checks the Up/Down state set here on its next call, so a later refresh stays
        // on the fund tab.
        FundTriggerButtonUp.SetActive( true );
        FundTriggerButtonDown.SetActive( false );
        WelfareTriggerButtonUp.SetActive( false );
        WelfareTriggerButtonDown.SetActive( true );
        FundPanel.SetActive( true );
        WelfarePanel.SetActive( false );
        RefreshFund();
    }

    /// <summary>
    /// 点开福利面板
    /// </summary>
    void OnWelfareTrigger()
    {
        FundTriggerButtonUp.SetActive( false );
        FundTriggerButtonDown.SetActive( true );
        WelfareTriggerButtonUp.SetActive( true );
        WelfareTriggerButtonDown.SetActive( false );
        FundPanel.SetActive( false );
        WelfarePanel.SetActive( true );
        RefreshWelfare();
    }

    void RefreshFund()
    {
        // The grid is emptied first, so every open rebuilds all rows instead of appending to the
        // previous ones.
        Radical.DeactivateChildren( FundGrid.transform );
        NGUITools.DestroyChildren( FundGrid.transform );
        SubTitle1.text = MultilanguageMgr.GetMutiText( "text_2032" );
        SubTitle2.text = MultilanguageMgr.GetMutiText( "text_2033" );
        SubTitle3.enabled = true;
        SubTitle4.enabled = true;

        DataSysUser dsUser = App.Game.DataSysMgr.GetDataSys( DataSysID.DS_USER )as DataSysUser;
        PBActivityConf conf = dsUser.GetActivityConf( 1010 );
        // With no 1010 config, the grid stays empty and the join button and cost labels keep their
        // previous state.
        if ( conf == null )
        {
            return;
        }

        PBViewUserActivity viewUser = dsUser.GetActivity( 1010 );

        // Counts only level rows, so each FundItem gets its position among them rather than its
        // rule index.
        int idIndex = 0;
        for (int i = 0;i < conf.rules.Count;i++ )
        {
            PBActivityRuleConf rule = conf.rules[i];
            // value1 selects the rule kind: 2 is a level reward row, 1 holds the join terms, and
            // other values are skipped. int.Parse throws FormatException on non-numeric text.
            int vat = int.Parse( rule.value1 );

            if ( vat == 2 )//等级需求
            {
                int lv = int.Parse( rule.value2 );
                int GotState = HasGotRewardNewLv(lv,viewUser);
                // Only the first reward's count is displayed for the row.
                int reward = rule.packageMessage.rewards[0].count;
                AddFundItem(idIndex, lv, GotState, reward);
                idIndex++;
            }
            else if ( vat == 1 )
            {
                // value3 is the cost and value2 the VIP level; the labels keep the raw strings
                // while ActivityFrame.Instance gets the parsed integers.
                JoinFundCost.text = rule.value3;
                JoinFundVip.text = rule.value2;

                ActivityFrame.Instance.JoinFundCost = int.Parse( rule.value3 );
                ActivityFrame.Instance.JoinFundVipLv = int.Parse( rule.value2 );
            }
        }

        // A positive value1 on the user's 1010 activity is read as already joined, so the join
        // button is hidden.
        if ( viewUser != null && viewUser.value1 > 0 )
        {
            JoinFundBtn.SetActive( false );
        }
        else
        {
            JoinFundBtn.SetActive( true );
        }
    }

    void RefreshWelfare()
    {
        Radical.DeactivateChildren( WelfareGrid.transform );
        NGUITools.DestroyChildren( WelfareGrid.transform );
        SubTitle1.text = MultilanguageMgr.GetMutiText( "text_2065" );
        SubTitle2.text = MultilanguageMgr.GetMutiText( "text_2066" );
        SubTitle3.enabled = false;
        SubTitle4.enabled = false;

        DataSysUser dsUser = App.Game.DataSysMgr.GetDataSys( DataSysID.DS_USER )as DataSysUser;
        PBActivityConf conf = dsUser.GetActivityConf( 1039 );
        if ( conf == null )
        {
            return;
        }

        PBViewUserActivity viewUser = dsUser.GetActivity( 1039 );
        // A rule gets a row only when the user's 1039 data has an entry whose key parses to the
        // rule id. That entry's valueInt becomes the row's claim state, and the rule id is passed
        // as the row's value.
        foreach ( PBActivityRuleConf RConf in conf.rules.ToArray() )
        {
            PBViewUserActivity.PBUserExtendData.PBUserActivityEntry entry = viewUser.data.entry.Find(e=> int.Parse(e.key) == (int)RConf.id);
            if( entry != null)
            {
                AddWelfareItem( RConf.packageMessage.rewards, entry.valueInt, string.Format( MultilanguageMgr.GetMutiText( "text_2056" ),RConf.value1 ), viewUser.activityId, (int)RConf.id );
            }
        }

        PBViewUserActivity JoinViewUser = dsUser.GetActivity( 1010 );
        if ( JoinViewUser != null && JoinViewUser.value1 > 0 )
        {
            JoinFundBtn.SetActive( false );
        }
        else
        {
            JoinFundBtn.SetActive( true );
        }
    }

    /// <summary>
    /// Indicators and the total counter are refreshed before one tab is rebuilt. The tab whose Up
    /// object is active is kept, and the fund tab opens when neither is active.
    /// </summary>
    public void RefreshUI()
    {
        RefreshFundIndicator();         //刷新基金红点
        RefreshWalfareIndicator();      //刷新福利红点
        RefreshTotalNum();              //刷新总数
        bool f = FundTriggerButtonUp.activeSelf;
        bool w = WelfareTriggerButtonUp.activeSelf;
        if(f)
        {
            OnFundTrigger();
        }
        else if(w)
        {
            OnWelfareTrigger();
        }
        else
        {
            OnFundTrigger();//默认打开基金
        }
    }

    /// <summary>
    /// Scans the 1010 rules in order and stops at the first level rule that settles the result; a
    /// missing user activity clears the dot. A kind 2 rule counts only when the player qualifies
    /// for it (ViewUser.level + 1 &gt;= lv). For such a rule, no entries shows the dot, an entry[0]
    /// array of exactly 8 values hides it, and otherwise the dot shows when lv - 1 is absent.
    /// Example at level 4 with claimed [2]: an lv 3 rule finds 2 present and scanning goes on; an
    /// lv 5 rule finds 4 absent, so the dot shows.
    /// </summary>
    void RefreshFundIndicator()
    {
        bool needIndicate = false;

        DataSysUser dsUser = App.Game.DataSysMgr.GetDataSys( DataSysID.DS_USER )as DataSysUser;
        PBActivityConf conf = dsUser.GetActivityConf( 1010 );
        PBViewUserActivity viewUser = dsUser.GetActivity( 1010 );
        if ( conf != null )
        {
            foreach ( PBActivityRuleConf rule in conf.rules )
            {
                int lv = int.Parse( rule.value2 );
                int vat = int.Parse( rule.value1 );

                if ( viewUser == null )
                {
                    needIndicate = false;
                    break;
                }

                if ( viewUser != null && vat == 2 && dsUser.ViewUser.level + 1 >= lv )
                {
                    // Claimed levels are stored as lv - 1, the same form FundItem sends as Level.
                    if ( viewUser.data.entry.Count == 0 )
                    {
                        needIndicate = true;
                        break;
                    }
                    else if ( viewUser.data.entry.Count > 0 && viewUser.data.entry[0].valueIntArray.Count == 8 )
                    {
                        needIndicate = false;
                        break;
                    }
                    else if ( viewUser.data.entry.Count > 0 && !viewUser.data.entry[0].valueIntArray.Contains( lv - 1 ) )
                    {
                        needIndicate = true;
                        break;
                    }
                }
            }
        }

        FundIndicator.SetActive( needIndicate );
    }
    void RefreshWalfareIndicator()
    {
        DataSysUser u = App.Game.DataSysMgr.GetDataSys( DataSysID.DS_USER ) as DataSysUser;
        PBViewUserActivity ac = u.GetActivity( 1039 );
        // Without the 1039 activity, the welfare dot keeps its previous state.
        if ( ac == null )
        {
            return;
        }
        // The dot shows when any entry has valueInt 1, the value RefreshWelfare passes to a row as
        // its claim state.
        int ind = ac.data.entry.FindIndex(e=>e.valueInt == 1);
        WelfareIndicator.SetActive( ind != -1 );//只要不等于-1表示需要提示
    }

    /// <summary>
    /// Clones the template under FundGrid and resets local position and scale after reparenting. It
    /// then flags the UIGrid to lay out its children on its next update and snaps the enclosing
    /// scroll view back to its start, once per row.
    /// </summary>
    void AddFundItem( int idx, int lv, int got , int reward )
    {
        GameObject Item = Instantiate<GameObject>( FundItem );
        Item.SetActive( true );
        Item.transform.parent = FundGrid.transform;
        Item.transform.localPosition = Vector3.zero;
        Item.transform.localScale = Vector3.one;
        Item.GetComponent<FundItem>().InitFundItem( idx, lv, got, reward );

        // 刷新元素排列
        UIGrid grid = FundGrid.GetComponent<UIGrid>();
        grid.repositionNow = true;

        UIScrollView scrollView = FundGrid.transform.parent.gameObject.GetComponent<UIScrollView>();
        scrollView.ResetPosition();
    }
    /// <summary>
    /// Same steps as AddFundItem for the welfare grid; Val carries the rule id and ActivityId the
    /// user activity's id.
    /// </summary>
    void AddWelfareItem( List<PBViewReward>Rewards, int GotRewardState,string desc,int ActivityId ,int Val)
    {
        GameObject Item = Instantiate<GameObject>( WelfareItem );
        Item.SetActive( true );
        Item.transform.parent = WelfareGrid.transform;
        Item.transform.localPosition = Vector3.zero;
        Item.transform.localScale = Vector3.one;
        Item.GetComponent<ActivityRewardItem>().InitActivityRewardInfo( Rewards, GotRewardState, desc, ActivityId, Val );
         
        // 刷新元素排列
        UIGrid grid = WelfareGrid.GetComponent<UIGrid>();
        grid.repositionNow = true;

        UIScrollView scrollView = WelfareGrid.transform.parent.gameObject.GetComponent<UIScrollView>();
        scrollView.ResetPosition();
    }

    /// <summary>
    /// 判断玩家是否已经领取了相应等级的礼包
    /// Level 等级，Activity 玩家的基金数据
    /// return： 0：不能领取， 1：可以领取，2已经领取
    /// </summary>
    int HasGotRewardNewLv( int Level, PBViewUserActivity Activity )
    {
        // Returns 0 for locked, 1 for claimable and 2 for claimed. Example: joined (value1 > 0),
        // ViewUser.level 9 and Level 10 gives 9 + 1 >= 10, so 1; if entry[0].valueIntArray holds 9
        // it becomes 2. With Level 11 the result stays 0.
        int RewardState = 0;
        if ( Activity == null )
        {
            return RewardState;
        }
        // Without a join, every row is locked whatever the player's level.
        if ( Activity != null && Activity.value1 <= 0 )
        {
            return RewardState;
        }

        DataSysUser u = App.Game.DataSysMgr.GetDataSys( DataSysID.DS_USER ) as DataSysUser;
        if(u.ViewUser.level + 1 >= Level)//玩家可领取
        {
            RewardState = 1;
            if(Activity.data != null && Activity.data.entry.Count > 0 && Activity.data.entry[0] != null)
            {
                foreach( var lv in Activity.data.entry[0].valueIntArray)//如果有lv，说明该item已经领取
                {
                    if(lv == Level - 1)
                    {
                        RewardState = 2;
                        break;
                    }
                }
            }
        }

        return RewardState;
    }

        private void Awake()
        {
            // When an XDataFundActivityWarpper sits on the same object, its enabled flag and
            // references replace the serialized fields before Start runs; otherwise the inspector
            // values stay.
            var xdata = GetComponent<XDataFundActivityWarpper>();
            if (xdata != null)
            {
                this.enabled = xdata.enabled;
        JoinFundBtn = xdata.JoinFundBtn;
            JoinFundCost = xdata.JoinFundCost;
            JoinFundVip = xdata.JoinFundVip;
            FundGrid = xdata.FundGrid;
            FundItem = xdata.FundItem;
            FundTriggerButtonUp = xdata.FundTriggerButtonUp;
            FundTriggerButtonDown = xdata.FundTriggerButtonDown;
            WelfareTriggerButtonUp = xdata.WelfareTriggerButtonUp;
            WelfareTriggerButtonDown = xdata.WelfareTriggerButtonDown;
            FundPanel = xdata.FundPanel;
            WelfarePanel = xdata.WelfarePanel;
            FundIndicator = xdata.FundIndicator;
            WelfareIndicator = xdata.WelfareIndicator;
            Numbers = xdata.Numbers;
            WelfareGrid = xdata.WelfareGrid;
            WelfareItem = xdata.WelfareItem;
            AlreadyJoinFundHit = xdata.AlreadyJoinFundHit;
            SubTitle1 = xdata.SubTitle1;
            SubTitle2 = xdata.SubTitle2;
            SubTitle3 = xdata.SubTitle3;
            SubTitle4 = xdata.SubTitle4;
        }
    }
}
