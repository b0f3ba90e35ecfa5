/*
 * Wires up the feedback panel's two buttons. The forum button opens the configured bbsUrl; the
 * feedback button, on the next frame, builds a query string of user and device details and opens
 * the configured customer service URL with it. Awake copies the label and button references from
 * an XDataFeedbackFrameWrapper component, and Start needs them to be set.
 */
using System;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.UnityEx;
using UnityEngine;

// XData GameObject Script
public class FeedbackFrameWrapper : MonoBehaviour
{
    public UILabel LabDesc;

	void Awake()
	{
		XDataFeedbackFrameWrapper XData = gameObject.GetComponent<XDataFeedbackFrameWrapper>();
		if (XData != null)
		{
			enabled = XData.enabled;
            LabDesc = XData.LabDesc;
            BtnForum = XData.BtnForum;
            BtnFeedback = XData.BtnFeedback;
		}
    }
    public UIButton BtnForum;
    public UIButton BtnFeedback;

    void Start()
    {
        UIEventListener.Get(BtnFeedback.gameObject).onClick = (go) =>
        {
            this.ExecuteNextFrame(() =>
            {
                var user= App.Game.DataSysMgr.GetDataSys(DataSysType.User) as DataSysUser;
                var form= new Dictionary<string, string>();
                form.Add("id",user.ViewUser.userInfo.id.ToString());
                form.Add("v","1.1.3");
                // Only the name is URI-escaped, and every value still has its spaces stripped by
                // AddFormParams.
                form.Add("na", Uri.EscapeUriString(user.ViewUser.userInfo.name));
                form.Add("lan", MultilanguageMgr.CurrentLanguageIndex.ToString());
                form.Add("m", SystemInfo.deviceModel);
                form.Add("server", user.ViewUser.userInfo.serverId);
                form.Add("r", SystemInfo.operatingSystem);

                var url = AddFormParams(App.Game.ConfigureMgr.Cfg.globalConf.customerServiceUrl, form);
                Application.OpenURL(url);
            });
		};

        UIEventListener.Get(BtnForum.gameObject).onClick = (go) =>
        {
            Application.OpenURL(App.Game.ConfigureMgr.Cfg.globalConf.bbsUrl);
        };
    }

    private string AddFormParams(string url, Dictionary<string, string> form)
    {
        // Appends key=value& for each entry and then removes the last character, which is the
        // trailing & or, for an empty form, the ?.
        var sb = new System.Text.StringBuilder(url + "?");
        foreach(KeyValuePair<string,string> kv in form)
        {
            sb.Append(kv.Key);
            sb.Append("=");
            var v = kv.Value.Replace(" ", string.Empty);
            sb.Append(v);
            sb.Append("&");
        }
        sb.Remove(sb.Length - 1, 1);
        return sb.ToString();
    }

}
