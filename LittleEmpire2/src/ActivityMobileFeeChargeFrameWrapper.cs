/*
 * Fills a two-panel mobile-fee activity frame from the user's GetMobileFee activity config, then
 * asks the server for participant counts. Awake copies the UI references from an XData component
 * on the same object, and Start, which runs after it, works on those references. Start writes the
 * title and content for the first two rules and shows either the tips or the confirm buttons. It
 * fills the status labels only when the refresh callback reports success.
 */
using System;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.HttpMsgHandler;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using UnityEngine;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI.Utils;
using rpc;

public class ActivityMobileFeeChargeFrameWrapper : MonoBehaviour
{
    public UITable TabCtl;
    public UILabel LabTitle1;
    public UILabel LabTitle2;
    public UILabel LabContent1;
    public UILabel LabContent2;
    public UILabel LabStatus1;
    public UILabel LabStatus2;
    public GameObject BtnConfirm1;
    public GameObject BtnConfirm2;
    public GameObject LabTip1;
    public GameObject LabTip2;

    void Awake()
    {
        var xobj = GetComponent<XDataActivityMobileFeeChargeFrameWrapper>();
        if (xobj != null)
        {
            enabled = xobj.enabled;
            TabCtl = xobj.TabCtl;
            LabTitle1 = xobj.LabTitle1;
            LabTitle2 = xobj.LabTitle2;
            LabContent1 = xobj.LabContent1;
            LabContent2 = xobj.LabContent2;
            LabStatus1 = xobj.LabStatus1;
            LabStatus2 = xobj.LabStatus2;
            BtnConfirm1 = xobj.BtnConfirm1;
            BtnConfirm2 = xobj.BtnConfirm2;
            LabTip1 = xobj.LabTip1;
            LabTip2 = xobj.LabTip2;

        }
    }

    void Start()
    {
        var user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        var activityconf = user.GetActivityConf((int)userconfigs.PBActivityConf.PBActivityType.GetMobileFee);
        // These stay empty when no rule fills their panel, so the status text then gets an empty
        // second argument.
        string valueCount1 = string.Empty;
        string valueCount2 = string.Empty;
        for (int i = 0; i < activityconf.rules.Count; i++)
        {
            var rule = activityconf.rules[i];
            // Rule 0 fills panel 1 and rule 1 fills panel 2, each only when its value1 converts to
            // 0; any later rules are read but not shown.
            if(rule.value1 != null && Convert.ToInt32(rule.value1) == 0 && i == 0)                
            {
                
                LabTitle1.text = rule.value3;
                // Config text holds a backslash followed by n, which is turned into a real line
                // break here; the parent table is then repositioned so the new text height is laid
                // out again.
                LabContent1.text = rule.value6.Replace("\\n", "\n");                
                valueCount1 = rule.value2;
                LabContent1.GetComponentInParent<UITable>().Reposition();
            }
            if (rule.value1 != null && Convert.ToInt32(rule.value1) == 0 && i == 1)
            {   
                LabTitle2.text =rule.value3;
                LabContent2.text = rule.value6.Replace("\\n", "\n");
                valueCount2 = rule.value2;
                LabContent2.GetComponentInParent<UITable>().Reposition();
            }
        }
        
        // When this returns true, the tip objects are shown and both confirm buttons are hidden.
        bool bLastDay = GameLogicUtil.GetActivity1042MobilePhoneStatus();
        LabTip1.SetActive(bLastDay);
        LabTip2.SetActive(bLastDay);
        BtnConfirm1.SetActive(!bLastDay);
        BtnConfirm2.SetActive(!bLastDay);
        TabCtl.Reposition();
        //获取人数
        HttpActivitySender.SendRefreshActivityRequestEx(activityconf.rules[0].activityId , (msgReq,msgRsp)=>{
            if (msgRsp.refreshActivity.commonResponse.success == true)
            { 
                LabStatus1.text = string.Format(MultilanguageMgr.GetMutiText("text_2310"), msgRsp.refreshActivity.response.ruleParticipantCount[1] , valueCount1);
                LabStatus2.text = string.Format(MultilanguageMgr.GetMutiText("text_2310"), msgRsp.refreshActivity.response.ruleParticipantCount[3], valueCount2);
            }
        });

    }
}
