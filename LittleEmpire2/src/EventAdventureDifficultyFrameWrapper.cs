/*
 * Builds the difficulty-selection panel for one event adventure type. RefreshUI reads the type's
 * config and play data, clones the LevelBtn template into Grid for each level the config returns,
 * and then scrolls the view so the last level the player's level unlocks is in sight. SetType and
 * SetBelongType must be called before RefreshUI, because both are keys for the config lookup.
 * Awake can take all serialized references from an XData companion component.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.UnityEx;
using UnityEngine;
using PBEventInstanceMetaType = config.PBRaidConf.PBRaidType;

public class EventAdventureDifficultyFrameWrapper : MonoBehaviour
{
    public EventAdventureLevelBtn LevelBtn;
    public UIGrid Grid;
    public UILabel ChallengeCountLabel;
    public UILabel StaminaCostLabel;
    public UILabel TitleLabel;
    public int MaxLevelCount;
    public UIScrollView ScrollView;

    private int type;
    private int belongType;

    public void SetType(int type)
    {
        this.type = type;
    }

    public void SetBelongType(int belongType)
    {
        this.belongType = belongType;
    }

    public void RefreshUI()
    {
        DataSysEventAdventure dataSys = App.Game.DataSysMgr.GetDataSys(302) as DataSysEventAdventure;
        DataSysEventAdventure.Data data = dataSys.GetData(type);
        EventInstanceConfig config = App.Game.ConfigureMgr.EventInstanceConfMgr.GetConfig(type, this.belongType);
        TitleLabel.text = MultilanguageMgr.GetMutiText(config.NameID);

        // With no play data for the type, the challenge label keeps its previous text. Otherwise
        // it shows remaining over maximum: MaxCount 5 and PlayCount 2 give "3/5".
        if (data != null)
        {
            ChallengeCountLabel.text = (data.MaxCount - data.PlayCount) + "/" + data.MaxCount;
        }
        StaminaCostLabel.text = config.StaminaCost.ToString();

        DataSysUser dataSysUser = App.Game.DataSysMgr.DataSysUser;

        int current = -1;
        for (int i = 0; i < MaxLevelCount; i++)
        {
            //当前最大星级数
            int max_star = 0;
            //英雄试炼特殊处理，以当前波数作为限制
            if (config.Type == (int)PBEventInstanceMetaType.kRaidPalace)
            {
                max_star = App.Game.DataSysMgr.DataSysUser.ViewUser.raidPalace.waveCount;
            }

            // Palace raids pass the user's wave count as the limit; every other type passes 0.
            EventInstanceLevelConfig levelConfig = config.GetLevelConfig(i, max_star);
            if (levelConfig != null)
            {
                GameObject obj = NGUITools.AddChild(Grid.gameObject, LevelBtn.gameObject);
                obj.SetActive(true);
                EventAdventureLevelBtn script = obj.GetComponent<EventAdventureLevelBtn>();
                script.SetConfig(levelConfig);

                // The first level whose MinUserLevel is above the player's level sets current to
                // the index before it. For example, a player at level 20 whose first level-25
                // requirement is at index 3 gets current 2. If index 0 is locked, current becomes
                // -1, so the next locked level sets it again.
                if (current == -1 && dataSysUser.ViewUser.level < levelConfig.MinUserLevel)
                {
                    current = i - 1;
                }
            }
        }

        // When no level was locked, the view aims at the last slot.
        if (current == -1)
        {
            current = MaxLevelCount - 1;
        }

        if (current >= 0)
        {
            // The scroll runs a frame later, after the grid flagged for repositioning below has
            // laid out the new buttons, so the bounds it reads include them.
            this.ExecuteNextFrame(() =>
            {
                ScrollView.ResetPosition();
                // gap is negative when the content is wider than the clipped panel, and Max clamps
                // the shift so it never scrolls past the end. For example, cellWidth 200 and
                // current 3 ask for -600, but a gap of -400 limits the move to -400.
                float gap = ScrollView.panel.width - ScrollView.bounds.size.x - 2 * ScrollView.panel.clipSoftness.x;
                ScrollView.MoveRelative(new Vector3(Mathf.Max(-Grid.cellWidth * current, gap), 0, 0));
            });
        }

        Grid.repositionNow = true;
    }

    public void OnInfoBtn()
    {
        EventInstanceConfig config = App.Game.ConfigureMgr.EventInstanceConfMgr.GetConfig(type, this.belongType);

        DescriptionDialogFrame.Instance.ShowDescriptionDialog(MultilanguageMgr.GetMutiText(config.DescriptionID), string.Empty);
    }

    void Awake()
    {
        // When an XData component exists, the references are copied from it. The level button
        // template is taken from its object, which gets an EventAdventureLevelBtn added if it has
        // none.
        XDataEventAdventureDifficultyFrameWrapper xData = GetComponent<XDataEventAdventureDifficultyFrameWrapper>();
        if (xData != null)
        {
            enabled = xData.enabled;
            if (xData.LevelBtn != null)
            {
                LevelBtn = xData.LevelBtn.gameObject.GetComponent<EventAdventureLevelBtn>();
                if (LevelBtn == null)
                {
                    LevelBtn = xData.LevelBtn.gameObject.AddComponent<EventAdventureLevelBtn>();
                }
            }
            Grid = xData.Grid;
            ChallengeCountLabel = xData.ChallengeCountLabel;
            StaminaCostLabel = xData.StaminaCostLabel;
            TitleLabel = xData.TitleLabel;
            MaxLevelCount = xData.MaxLevelCount;
            ScrollView = xData.ScrollView;
        }
    }
}
