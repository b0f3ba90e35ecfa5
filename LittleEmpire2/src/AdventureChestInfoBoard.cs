/*
 * Shows the star-chest row for one adventure instance: earned and total stars, a progress bar, and
 * each chest's icon, glow and threshold. RefreshUI rebuilds all of it from the adventure data
 * system and the instance and chest configs. Awake copies widget references from a sibling
 * XDataAdventureChestInfoBoard, and SetInstanceID picks the instance and normal or elite mode,
 * then redraws. User-data changes redraw the board while it is active. Chest clicks open
 * StarChestBoardFrame as locked, obtain or withdraw, and board clicks or PopChestPanelIfFull open
 * a reward frame.
 */
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using UnityEngine;
using config;

public class AdventureChestInfoBoard : MonoBehaviour
{
    private enum ChestState
    {
        Inactive,
        Active,
        Empty,
    }

    public UILabel EarnedStarLabel;
    public UILabel TotalStarLabel;
    public GameObject[] GlowObjs;

    /// <summary>
    /// Indexed by chest position in RefreshUI: a chest shows its closed sprite until it is
    /// withdrawn, then its open one.
    /// </summary>
    public static readonly string[] ClosedChestSpriteNames = {"ui_main_map_chest4", "ui_main_map_chest5", "ui_main_map_chest6"};
    public static readonly string[] OpenChestSpriteNames = {"ui_main_map_chest1", "ui_main_map_chest2", "ui_main_map_chest3"};

    private DataSysUser userData;
    private int instanceID;
    /// <summary>
    /// Sibling component holding the widget references; CopyField sets it and RefreshUI and
    /// OnChestButton read its icons, glows, labels and bar.
    /// </summary>
    private XDataAdventureChestInfoBoard baseType;
    /// <summary>
    /// StarProgressBar width captured in CopyField, used as the width of a full bar.
    /// </summary>
    private int progressBarFullWidth;
    private bool elite;

    void Start()
    {
        userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
        // The handler added here is removed in OnDestroy, which checks for null because Start may
        // not have run.
        userData.Change += OnDataChange;
    }

    void OnDestroy()
    {
        if (userData != null)
        {
            userData.Change -= OnDataChange;
        }
    }

    private void OnDataChange(DataSysUser userData)
    {
        // Hidden boards skip the redraw; a later SetInstanceID call redraws them.
        if (gameObject.activeInHierarchy)
        {
            RefreshUI();
        }
    }

    /// <summary>
    /// el selects elite mode; both values drive every later data and config lookup.
    /// </summary>
    public void SetInstanceID(int instanceID, bool el)
    {
        this.instanceID = instanceID;
        elite = el;
        RefreshUI();
    }

    /// <summary>
    /// 弹出提示关卡可以领取奖励
    /// </summary>
    public void PopChestPanelIfFull()
    {
        var data = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ADVENTURE);
        if (data != null)
        {
            int totalStarCount = data == null ? 0 : data.GetTotalLevelRank(instanceID, elite);
            InstanceChestConfig chestConf;
            if (App.Game.ConfigureMgr.InstanceChestConfMgr.ChestConfigDict.TryGetValue(instanceID, out chestConf))
            {
                List<int> starCounts = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceStarChestOpenCounts(instanceID, elite);
                // Stops at the shorter of the reward list and the threshold list, and opens the
                // auto-pop panel at most once, for the first chest whose threshold is reached but
                // which is not yet withdrawn.
                for (int i = 0; i < Mathf.Min(chestConf.Rewards.Count, starCounts.Count); ++i)
                {
                    if (totalStarCount >= starCounts[i] && !data.IsStarChestWithdrawn(instanceID, i))
                    {
                        PopChestPanel(autoPop: true);
                        break;
                    }
                }
            }
        }
    }

    private void RefreshUI()
    {
        var data = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ADVENTURE);
        int totalStarCount = data == null ? 0 : data.GetTotalLevelRank(instanceID, elite);
        int instStarCount = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceTotalStarCount(instanceID, elite);
        List<int> starCounts = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceStarChestOpenCounts(instanceID, elite);
        // Copies the fields here if Awake has not already done so.
        if (baseType == null)
        {
            CopyField();
        }
        InstanceChestConfig chestConf;
        // With no chest config for the instance the method returns before anything is drawn, the
        // star label included.
        if (!App.Game.ConfigureMgr.InstanceChestConfMgr.ChestConfigDict.TryGetValue(instanceID, out chestConf))
        {
            return;
        }
        List<List<PBConfReward>> rewards = elite ? chestConf.EliteRewards : chestConf.Rewards;
        // Elite chests are checked under an offset ID: instance 12 in elite mode is looked up as
        // 1000012, so its withdraw records stay apart from normal instance 12.
        int withdrawIndex = elite ? 1000000 : 0;
        // Icons past the reward count are hidden; a shown chest glows only when earned stars reach
        // its threshold and it has not been withdrawn.
        for (int i = 0; i < baseType.ChestIcons.Length; ++i)
        {
            if (i < rewards.Count)
            {
                baseType.ChestIcons[i].gameObject.SetActive(true);
                bool withDrawed = data.IsStarChestWithdrawn(instanceID + withdrawIndex, i);
                SetButtonSpriteName(baseType.ChestIcons[i], (withDrawed ? OpenChestSpriteNames : ClosedChestSpriteNames)[i]);
                baseType.GlowObjs[i].SetActive(totalStarCount >= starCounts[i] && !withDrawed);
                baseType.StarCountLabels[i].text = starCounts[i].ToString();
            }
            else
            {
                baseType.ChestIcons[i].gameObject.SetActive(false);
            }
        }
        // With no stars the bar is hidden; otherwise its width grows linearly, multiplying before
        // the integer division, e.g. full width 300 with 6 of 18 stars gives 300*6/18 = 100.
        if (totalStarCount == 0)
        {
            baseType.StarProgressBar.gameObject.SetActive(false);
        }
        else
        {
            baseType.StarProgressBar.gameObject.SetActive(true);
            baseType.StarProgressBar.width = progressBarFullWidth * totalStarCount / instStarCount;
        }
        TotalStarLabel.text = totalStarCount + "/" + instStarCount;
    }

    private void SetButtonSpriteName(UISprite sprite, string name)
    {
        UIButton btn = sprite.GetComponent<UIButton>();
        sprite.spriteName = name;
        if (btn != null)
        {
            // All four button state sprites get the same name, so the button cannot swap the
            // chest's look on press, hover or disable.
            btn.pressedSprite = btn.normalSprite = btn.hoverSprite = btn.disabledSprite = name;
        }
    }

    public void OnChestButton()
    {
        // Finds the clicked chest by matching UIButton.current's object; if none matches, index
        // stays 0.
        int index = 0;
        for (int i = 0; i < baseType.ChestIcons.Length; ++i)
        {
            if (baseType.ChestIcons[i].gameObject == UIButton.current.gameObject)
            {
                index = i; break;
            }
        }
        var data = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ADVENTURE);
        int totalStarCount = data == null ? 0 : data.GetTotalLevelRank(instanceID, elite);
        List<int> starCounts = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceStarChestOpenCounts(instanceID, elite);
        // Below the threshold the board is Locked; at or above it, WithDraw if already withdrawn,
        // otherwise Obtain.
        if (totalStarCount >= starCounts[index])
        {
            // 达到宝箱领取次数了，检查是否打开过宝箱
            int withdrawIndex = elite ? 1000000 : 0;
            if (data.IsStarChestWithdrawn(instanceID + withdrawIndex, index))
            {
                StarChestBoardFrame.Instance.BoardType = StarChestBoardFrame.Type.WithDraw;
            }
            else
            {
                StarChestBoardFrame.Instance.BoardType = StarChestBoardFrame.Type.Obtain;
            }
        }
        else
        {
            StarChestBoardFrame.Instance.BoardType = StarChestBoardFrame.Type.Locked;
        }
        // Instance, index and elite are set on the frame before Active runs, so they are in place
        // when it opens.
        StarChestBoardFrame.Instance.InstanceID = instanceID;
        StarChestBoardFrame.Instance.Index = index;
        StarChestBoardFrame.Instance.Elite = elite;
        App.Game.GUIFrameMgr.Active((int)GUIFrameID.StarChestBoardFrame);
    }

    void OnClick()
    {
        PopChestPanel(autoPop: false);
    }

    private void PopChestPanel(bool autoPop = false)
    {
        // The auto-pop path passes fetchLevel -1; the manual path gives the reward frame the
        // instance ID before activating it.
        if (autoPop)
        {
            AdventureAutoPopRewardFrame.Instance.ShowPanel(instanceID, fetchLevel: -1);
        }
        else
        {
            AdventureRewardFrame frame = (AdventureRewardFrame)App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.AdventureRewardFrame);
            frame.InstanceID = instanceID;
            App.Game.GUIFrameMgr.Active((int)GUIFrameID.AdventureRewardFrame);
        }
    }

    void Awake()
    {
        CopyField();
    }

    private bool hasAssignField;

    private void CopyField()
    {
        // hasAssignField makes this run at most once per component, even when no
        // XDataAdventureChestInfoBoard is found, so a later RefreshUI call cannot retry it.
        if (hasAssignField)
            return;
        baseType = GetComponent<XDataAdventureChestInfoBoard>();
        if (baseType != null)
        {
            this.enabled = baseType.enabled;
            EarnedStarLabel = baseType.EarnedStarLabel;
            TotalStarLabel = baseType.TotalStarLabel;
            GlowObjs = baseType.GlowObjs;
            progressBarFullWidth = baseType.StarProgressBar.width;
        }
        hasAssignField = true;
    }
}
