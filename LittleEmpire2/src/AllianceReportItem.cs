/*
 * Renders one alliance log entry as a localized message and a chat-style timestamp, and stores its
 * log id in Logid.
 */
using System;
using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.UnityEx;
using UnityEngine;
using rpc;
using view;

public class AllianceReportItem : MonoBehaviour {
    public UILabel DataLabel;
    public UILabel ContentLabel;

    public long Logid;

    /// <summary>
    /// 填充item数据
    /// </summary>
    public void InitItem(PBViewAllianceLog log) {
        // A startPatternPos of -1 shows the text id as is. Any other value formats the text with
        // textValue, starting at that position.
        ContentLabel.text = log.startPatternPos == -1 ? MultilanguageMgr.GetMutiText(log.textId) : MultilanguageMgr.Format(log.textId, log.textValue.ToArray(), log.startPatternPos);
        //填充时间
        DateTime resttime = SysUtil.ServerLongToDateTime(log.creatTime / 1000);
        DataLabel.text = SysUtil.ToChatDateTimeString(resttime.ToLocalTime());
        Logid = log.logId;

    }

    void Awake() {
        var xData = GetComponent<XDataAllianceReportItem>();
        if (xData != null) {
            enabled = xData.enabled;
            DataLabel = xData.DataLabel;
            ContentLabel = xData.ContentLabel;
        }
    }


}
