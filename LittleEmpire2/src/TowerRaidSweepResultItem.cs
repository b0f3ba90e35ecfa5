/*
 * Renders one sweep result row. InitiateByData casts its object argument to a sweep reward, which
 * throws InvalidCastException for any other type, and assigns it to TowerSweepReward. The setter
 * rebuilds the row: it writes the floor label from the raid conf, clears the table and
 * instantiates one prefab per reward. An empty reward list leaves the table empty.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;
using UnityEngine;
using rpc;
using config;

public class TowerRaidSweepResultItem : MonoBehaviour
{
    public UISprite Background;
    public UILabel Floor;
    public UITable TableRewards;
    public GameObject PrefabReward;

    public PBRaidTowerSweepMessage.PBTowerSweepReward TowerSweepReward
    {
        get { return mReward; }
        set
        {
            mReward = value;
            UpdateFacade();
        }
    }

    void Awake()
    {
        XDataTowerRaidSweepResultItem xData = GetComponent<XDataTowerRaidSweepResultItem>();
        if (xData != null)
        {
            enabled = xData.enabled;
            Background = xData.Background;
            Floor = xData.Floor;
            TableRewards = xData.TableRewards;
            PrefabReward = xData.PrefabReward;
        }
    }

    void InitiateByData(object data)
    {
        TowerSweepReward = (PBRaidTowerSweepMessage.PBTowerSweepReward)data;
    }

    void UpdateFacade()
    {
        var raidTowerConf = App.Game.ConfigureMgr.GetRaidTowerConf(TowerSweepReward.raidGid);
        Floor.text = App.Game.ConfigureMgr.GetRaidTowerConf(TowerSweepReward.raidGid).GetCurrentLevelStr();

        TableRewards.gameObject.RemoveAllChildren();
        for (var index = 0; index < TowerSweepReward.reward.Count; index++)
        {
            var reward = TowerSweepReward.reward[index];
            var go = Instantiate(PrefabReward);
            var xdata = go.GetComponent<XDataTowerRaidRewardItem>();
            // The prefab copy is activated explicitly, and its icon, frame and labels are filled
            // from the reward before it is added to the table.
            xdata.gameObject.SetActive(true);
            UIUtils.SetIconFrame(reward, xdata.ICONFrame, xdata.ICONTexture, xdata.ICON,
                xdata.LabelName, xdata.LabelCount);

            xdata.gameObject.AddToParent(TableRewards.gameObject, true);
        }
        // Makes the UITable lay out the new children.
        TableRewards.repositionNow = true;
    }

    private PBRaidTowerSweepMessage.PBTowerSweepReward mReward;
}
