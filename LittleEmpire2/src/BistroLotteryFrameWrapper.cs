using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;

/// <summary>
/// The tavern draw's result screen: a copy of RewardItem in RewardGrid for each reward of the draw,
/// the user's gold and mojo, and the close.
/// </summary>
public class BistroLotteryFrameWrapper : MonoBehaviour
{
    public GameObject RewardGrid;
    public GameObject RewardItem;
    public UILabel UserGoldLabel;
    public UILabel UserMojoLabel;

    void Awake()
    {
        XDataBistroLotteryFrameWrapper xdata = GetComponent<XDataBistroLotteryFrameWrapper>();
        if (xdata != null)
        {
            enabled = xdata.enabled;
            RewardGrid = xdata.RewardGrid;
            RewardItem = xdata.RewardItem;
            UserGoldLabel = xdata.UserGoldLabel;
            UserMojoLabel = xdata.UserMojoLabel;
        }
    }

    /// <summary>
    /// Shows the rewards of the last draw, replacing the ones shown before.
    /// </summary>
    void InitUI()
    {
        GameObjectExtension.RemoveAllChildren(RewardGrid);
        foreach (view.PBViewUserReward reward in BistroLotteryFrame.Instance.rewards)
        {
            GameObject obj = GameObject.Instantiate(RewardItem);
            obj.SetActive(true);
            obj.AddToParent(RewardGrid, true);
            obj.GetComponent<LotteryItem>().RefreshItem(reward);
        }
        RewardGrid.GetComponent<UIGrid>().repositionNow = true;
        UpdateResourceUIValue();
    }

    void UpdateResourceUIValue()
    {
        DataSysUser dsUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        UserGoldLabel.text = dsUser.ViewUser.gold.ToString();
        UserMojoLabel.text = dsUser.ViewUser.mojo.ToString();
    }

    void CloseUI()
    {
        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.BistroLotteryFrame, false);
    }
}
