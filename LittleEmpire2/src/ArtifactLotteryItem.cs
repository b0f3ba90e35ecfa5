/*
 * Drives one artifact lottery button. Assigning ArtifactLotteryConf runs Refresh, which checks
 * whether the user's artifactCoin covers the single or ten-draw cost, and greys the background and
 * disables the button when it does not. Start registers the click handler. That handler either
 * sends a draw request and routes the returned rewards to the one-draw or ten-draw result frame,
 * or shows a toast when the cost is not covered. IsTen must be set before ArtifactLotteryConf,
 * because Refresh reads it at assignment.
 */
using UnityEngine;
using rpc;
using config;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.Extension;
using ArtifactLotteryType = config.PBArtifactLotteryConf.PBConfRecruitType;

/// <summary>
/// ArtifactLotteryItem
/// </summary>
public class ArtifactLotteryItem : MonoBehaviour
{
    private PBArtifactLotteryConf mArtifactLotteryConf;
    public UILabel LabCost;
    public UISprite SpBackground;
    public UIButton BtnOnClick;

    /// <summary>
    /// Picks the ten-draw cost and the ten-draw frame for one-and-ten lotteries; read by both
    /// Refresh and the click handler.
    /// </summary>
    public bool IsTen { get; set; }

    public PBArtifactLotteryConf ArtifactLotteryConf
    {
        get { return mArtifactLotteryConf; }
        set { mArtifactLotteryConf = value; Refresh(); }
    }

    #region Prefab_Serialize
    /// <summary>
    /// Replaces the serialized references with those of an attached XDataArtifactLotteryItem.
    /// </summary>
    private void Awake()
    {

        XDataArtifactLotteryItem XData = GetComponent<XDataArtifactLotteryItem>();
        if (XData != null)
        {
            enabled = XData.enabled;  
            LabCost = XData.LabCost; 
            SpBackground = XData.SpBackground; 
            BtnOnClick = XData.BtnOnClick; 
        } 
    }
    #endregion 
    
    private bool isSending = false;
    /// <summary>
    /// isCostable is true when the user's artifactCoin is below the current cost, and then blocks
    /// sending.
    /// </summary>
    private bool isCostable = false;
    private void Start()
    {
        // Assigning onClick replaces any earlier listener on the button.
        UIEventListener.Get(BtnOnClick.gameObject).onClick = (go) => 
            {

                // isSending blocks a second request until the draw's successful response arrives.
                if (!isSending && !isCostable)
                {
                    isSending = true;
                    HttpShopSender.SendPBArtifactLotteryMessageRequest(ArtifactLotteryConf.type, IsTen,
                                                                       (msgReq, msgRsp) =>
                    {
                        // Cleared on every response, before success is checked.
                        isSending = false;
                        if (msgRsp.artifactLottery.commonResponse.success)
                        {
                            // Type EArtifactOne always uses the one-draw frame, while
                            // EArtifactOneAndTen picks the one or ten frame by IsTen. Each frame's
                            // reward list is replaced rather than appended to, and the frame is
                            // activated only if it is not already active.
                            if (ArtifactLotteryConf.type == (int)ArtifactLotteryType.EArtifactOne)
                            {
                                BistroLotteryOneFrame.Instance.rewards.Clear();
                                BistroLotteryOneFrame.Instance.rewards.AddRange(msgRsp.artifactLottery.response.rewards);
                                BistroLotteryOneFrame.Instance.type = BistroLotteryType.EArtifactOne;
                                if (!App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.BistroLotteryOneFrame))
                                {
                                    App.Game.GUIFrameMgr.Active((int)GUIFrameID.BistroLotteryOneFrame);
                                }
                            }
                            else if (ArtifactLotteryConf.type == (int)ArtifactLotteryType.EArtifactOneAndTen)
                            {
                                if (!IsTen)
                                {
                                    BistroLotteryOneFrame.Instance.rewards.Clear();
                                    BistroLotteryOneFrame.Instance.rewards.AddRange(
                                        msgRsp.artifactLottery.response.rewards);
                                    BistroLotteryOneFrame.Instance.type = BistroLotteryType.EArtifactOneEx;
                                    if (!App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.BistroLotteryOneFrame))
                                    {
                                        App.Game.GUIFrameMgr.Active((int)GUIFrameID.BistroLotteryOneFrame);
                                    }
                                }
                                else
                                {
                                    BistroLotteryTenFrame.Instance.rewards.Clear();
                                    BistroLotteryTenFrame.Instance.rewards.AddRange(
                                        msgRsp.artifactLottery.response.rewards);
                                    BistroLotteryTenFrame.Instance.type = BistroLotteryType.EArtifactTen;
                                    if (!App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.BistroLotteryTenFrame))
                                    {
                                        App.Game.GUIFrameMgr.Active((int)GUIFrameID.BistroLotteryTenFrame);
                                    }
                                }
                            }
                        }
                    }
                        );
                    // Runs right after the request is sent, not when its response arrives.
                    ArtifactSynthesisFrame.Instance.CallWapperFunction("RefreshLotteryPanel", null);
                    

                    return;
                }
                else if(isCostable)
                {
                    // When the cost is not covered, a text_2362 toast is shown and the panel is
                    // refreshed.
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2362"));
                    ArtifactSynthesisFrame.Instance.CallWapperFunction("RefreshLotteryPanel", null);
                }
                    

            };
    }

    private void Refresh()
    {
        DataSysUser DataUser = (DataSysUser)(App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER));

        // Type 1 always uses the single cost, whatever IsTen is; other types use tenCost only when
        // IsTen is set. For example, artifactCoin 90 against tenCost 100 sets isCostable true.
        if (ArtifactLotteryConf.type == 1)
        {
            isCostable = (DataUser.ViewUser.artifactCoin < (int)(ArtifactLotteryConf.cost.count))?true:false;
            LabCost.text = ArtifactLotteryConf.cost.count.ToString();
        }
        else if (IsTen == false)
        {
            isCostable = (DataUser.ViewUser.artifactCoin < (int)(ArtifactLotteryConf.cost.count)) ? true : false;
            LabCost.text = ArtifactLotteryConf.cost.count.ToString();   
        }
        else
        {
            isCostable = (DataUser.ViewUser.artifactCoin < (int)(ArtifactLotteryConf.tenCost.count)) ? true : false;
            LabCost.text = ArtifactLotteryConf.tenCost.count.ToString();
        }

        // Greys the background and disables the button exactly when the cost is not covered.
        SpBackground.SetSpriteInGray(isCostable);
        BtnOnClick.enabled = !isCostable;
    }

}
