/*
 * Shows a prompt with a title and a row of reward items from AppPraiseFrame.Instance. Both buttons
 * close the frame, run the instance's optional OnClose callback and report the player's choice to
 * the server with a bool. Only the review button then opens the review page.
 */
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgSender;

public partial class AppPraiseFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// Grid
    /// </summary>
    public GameObject GridObj;

    /// <summary>
    /// Item
    /// </summary>
    public GameObject ItemObj;

    /// <summary>
    /// Set from AppPraiseFrame.Instance.Title at the end of InitUI.
    /// </summary>
    public UILabel Title;

	/// <summary>
	/// Use this for initialization
	/// </summary>
    void Start()
    {
    }

	/// <summary>
	/// Update is called once per frame
	/// </summary>
    void Update()
    {
    }

    /// <summary>
    /// Rewards is a flat list read in groups of three, and each group is passed as the three
    /// arguments of RefreshItemByGid. Its count must be a multiple of three: for example, 6 entries
    /// give 2 items.
    /// </summary>
    public void InitUI()
    {
        // Old children are removed first, so calling InitUI again does not stack items.
        GridObj.RemoveAllChildren();
        List<int> datas = AppPraiseFrame.Instance.Rewards;
        for (int i = 0; i < datas.Count; i += 3)
        {
            GameObject go = NGUITools.AddChild(GridObj, ItemObj);
            go.SetActive(true);
            go.GetComponent<LotteryItem>().RefreshItemByGid(datas[i], datas[i + 1], datas[i + 2]);
        }
        UIGrid grid = GridObj.GetComponent<UIGrid>();
        grid.repositionNow = true;

        Title.text = AppPraiseFrame.Instance.Title;
    }

    public void OnCanel()
    {
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.AppPraiseFrame);
        if (AppPraiseFrame.Instance.OnClose != null)
        {
            AppPraiseFrame.Instance.OnClose();
        }
        // false records that the player declined. OnGotoReview sends true.
        HttpGeneralSender.SendPBSetEvaluationLinkResultMessage(false);
    }

    public void OnGotoReview()
    {
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.AppPraiseFrame);
        if (AppPraiseFrame.Instance.OnClose != null)
        {
            AppPraiseFrame.Instance.OnClose();
        }
        HttpGeneralSender.SendPBSetEvaluationLinkResultMessage(true);

        // The review page opens only after the frame is closed and the result is sent.
        GameLogicUtil.GotoReviewPage();
    }
}
