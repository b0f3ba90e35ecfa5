/*
 * Handles the share popup: closing it, choosing between sharing to friends or to the timeline, and
 * reacting to a share result. A result code of 0 reports the share for the frame's activity and
 * rule, then refreshes the activity frame when the reply comes back. Any result closes the popup.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic;

using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.Conf;
using UnityEngine;

public class WeixinShareFrameWrapper : MonoBehaviour
{
    #region 弹出式UI的生命周期

    void Start()
    {
    }

    void Update()
    {
    }

    #endregion
    #region 微信分享

    public void OnCloseUI()
    {
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.WeixinShareFrame);

    }

    /// <summary>
    /// Friends passes timeline false; ShareToTimeLine passes true.
    /// </summary>
    public void ShareToFriends()
    {
        shareToWechat(false);
    }

    public void ShareToTimeLine()
    {
        shareToWechat(true);
    }

    private void shareToWechat(bool timeline)
    {
        var title = MultilanguageMgr.GetMutiText("text_2373");
        var desp = MultilanguageMgr.GetMutiText("text_2374");
    }

    /// <summary>
    /// The success toast shows at once, before the server reply arrives, and the popup is
    /// deactivated after either toast.
    /// </summary>
    private void wechatShareResult(int err)
    {
        if (err == 0) {
            HttpActivitySender.SendPBWechatShareMessage(WeixinShareFrame.Instance.ActivityId, WeixinShareFrame.Instance.RuleId, (req, res) =>
            {
                ActivityFrame.Instance.Refresh();
                ActivityFrame.Instance.CallWapperFunction("RefreshActivityIcon", false);
            });
        
            UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2301", null), 0f);
        }
        else
        {
            UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2302", null), 0f);
        }


        App.Game.GUIFrameMgr.DeActive(GUIFrameID.WeixinShareFrame);
  }
    #endregion 微信分享
    
	/// <summary>
	/// Only the enabled state is copied; this class has no serialized references to take.
	/// </summary>
	void Awake()
	{
		XDataWeixinShareFrameWrapper _XDataWeixinShareFrameWrapper = GetComponent<XDataWeixinShareFrameWrapper>();
		if (_XDataWeixinShareFrameWrapper != null)
		{
			this.enabled = _XDataWeixinShareFrameWrapper.enabled;			
		}
	}
}
