/*
 * Runs a panel where the player picks unequipped equipment and decomposes it for rewards. Awake
 * copies widget references from the XData companion component. Picks arrive from the select frame
 * through OnEquipSelect, or from OnAutoSelect. Both replace selectedIDs and then call RefreshUI,
 * which makes the slot items match that list. OnDecompose sends selectedIDs to the server. On
 * success it fills the reward frame, plays the effect, clears the selection and opens the reward
 * frame half a second later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Util;

public class EquipDecompose2FrameWrapper : MonoBehaviour
{
    #region 定义

    #region xData定义
    public ItemIcon EquipIcon;
    public ItemBackground EquipBg;
    public ItemFrame EquipFrame;
    public UISprite EquipDecoSprite;

    public UIButton[] EquipSlotButtons;

    public EquipDecomposeItem[] EquipDecomposeItems;
    public GameObject SelectBtnObj;
    public UILabel CostLabel;
    public UILabel EquipNameLabel;

    public ParticleSystem DecomposeEffect;

    #endregion
    #endregion

    #region Mono函数

    /// <summary>
    /// When a XData component is present, every reference is copied from it. For icon, background,
    /// frame and each decompose slot, it reuses the matching component on the referenced object or
    /// adds one. A set source reference therefore always yields a non-null field, while null array
    /// entries stay null.
    /// </summary>
    void Awake()
    {
        XDataEquipDecompose2FrameWrapper data = GetComponent<XDataEquipDecompose2FrameWrapper>();
        if (data != null)
        {
            enabled = data.enabled;
            #region xData中取出来的字段
            if (data.EquipIcon != null)
            {
                EquipIcon = data.EquipIcon.gameObject.GetComponent<ItemIcon>();
                if (EquipIcon == null)
                {
                    EquipIcon = data.EquipIcon.gameObject.AddComponent<ItemIcon>();
                }
            }
            if (data.EquipBg != null)
            {
                EquipBg = data.EquipBg.gameObject.GetComponent<ItemBackground>();
                if (EquipBg == null)
                {
                    EquipBg = data.EquipBg.gameObject.AddComponent<ItemBackground>();
                }
            }
            if (data.EquipFrame != null)
            {
                EquipFrame = data.EquipFrame.gameObject.GetComponent<ItemFrame>();
                if (EquipFrame == null)
                {
                    EquipFrame = data.EquipFrame.gameObject.AddComponent<ItemFrame>();
                }
            }
            EquipDecoSprite = data.EquipDecoSprite;
            EquipSlotButtons = data.EquipSlotButtons;
            // The array is sized to the source array so that slot indices line up one to one.
            EquipDecomposeItems = new EquipDecomposeItem[data.EquipDecomposeItems.Length];
            for (int i = 0; i < data.EquipDecomposeItems.Length; ++i)
            {
                if (data.EquipDecomposeItems[i] != null)
                {
                    EquipDecomposeItems[i] = data.EquipDecomposeItems[i].gameObject.GetComponent<EquipDecomposeItem>();
                    if (EquipDecomposeItems[i] == null)
                    {
                        EquipDecomposeItems[i] = data.EquipDecomposeItems[i].gameObject.AddComponent<EquipDecomposeItem>();
                    }
                }
            }
            SelectBtnObj = data.SelectBtnObj;
            CostLabel = data.CostLabel;
            EquipNameLabel = data.EquipNameLabel;

            DecomposeEffect = data.DecomposeEffect;

            #endregion
        }
        // This runs whether or not XData was found, so CostLabel must already be set here, from
        // XData or the inspector, or this line throws.
        costLabelDefaultColor = CostLabel.color;
    }

    void Start()
    {
        // Both labels start empty; RefreshUI then writes the cost text again through
        // RefreshCostUI.
        EquipNameLabel.text = string.Empty;
        CostLabel.text = string.Empty;
        RefreshUI();
    }

    #endregion

    #region 回调
    //选择装备
    public void OnEquipSelectButton()
    {
        #region
        // Finds which slot button raised the click by comparing UIButton.current with each array
        // entry. If the click came from a button outside the array, index stays -1 and nothing
        // happens.
        int index = -1;
        for (int i = 0; i < EquipSlotButtons.Length; ++i)
        {
            if (UIButton.current == EquipSlotButtons[i])
            {
                index = i;
                break;
            }
        }

        if (index != -1)
        {
            DataSysItem dsItem = (DataSysItem)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM);
            // The selection is cleared and refilled with the IDs of every equipment whose heroId
            // is 0, ordered by gid through CompareChain. That list object is what the select frame
            // receives, and OnEquipSelect later rewrites it with the final choice.
            selectedIDs.Clear();

            DataSysUser dsUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
            List<view.PBViewEquip> equips = new List<view.PBViewEquip>();
            equips.AddRange(dsUser.ViewUser.equips);
            equips = equips.FindAll(e => e.heroId == 0);
            equips.Sort(new CompareChain<view.PBViewEquip>(false)
                    .Add(e => e.gid, false));

            for (int i = 0; i < equips.Count; ++i)
            {
                selectedIDs.Add(equips[i].id);
            }
            EquipSelectFrame.ShowPanel(ItemSelectType.EItemSelectEquip, OnEquipSelect, selectedIDs);
        }
        #endregion
    }

    //移除装备
    public void OnEquipRemoveButton()
    {
        #region   
        // The clicked button's grandparent is matched against each slot object, so the remove
        // button must sit two levels below its EquipDecomposeItem. The matched slot's ID leaves
        // selectedIDs and the slot empties; the cost is refreshed even when the slot was already
        // empty.
        for (int i = 0; i < EquipDecomposeItems.Length; ++i)
        {
            if (UIButton.current.transform.parent.parent.gameObject == EquipDecomposeItems[i].gameObject)
            {
                view.PBViewEquip viewEquip = EquipDecomposeItems[i].Equip;
                if (viewEquip != null)
                {
                    selectedIDs.Remove(viewEquip.id);
                    EquipDecomposeItems[i].SetData(null);
                }
                RefreshCostUI();
                break;
            }
        }
        #endregion
    }

    #endregion

    #region 数据

    /// <summary>
    /// Equipment IDs chosen for decomposition. RefreshUI reconciles the slots against this list,
    /// and OnDecompose sends it to the server.
    /// </summary>
    List<long> selectedIDs = new List<long>();

    Color costLabelDefaultColor;

    #endregion

    #region 内部

    /// <summary>
    /// Works in two passes. The first empties each slot whose equipment is no longer selected and
    /// records those still selected. The second fills empty slots, in order, with selected IDs not
    /// yet shown. Example: slots A, B, empty with selection B, C, D: A is cleared, B is kept, C
    /// goes to slot 0 and D to slot 2. Any new IDs beyond the empty slots are not shown but stay
    /// selected.
    /// </summary>
    private void RefreshUI()
    {
        DataSysItem dsItem = (DataSysItem)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM);

        List<long> existedIDs = new List<long>();
        for (int i = 0; i < EquipDecomposeItems.Length; ++i)
        {
            if (EquipDecomposeItems[i].Equip != null)
            {
                if (!selectedIDs.Contains(EquipDecomposeItems[i].Equip.id))
                {
                    EquipDecomposeItems[i].SetData(null);
                }
                else
                {
                    existedIDs.Add(EquipDecomposeItems[i].Equip.id);
                }
            }
        }

        List<long> newIDs = selectedIDs.FindAll(id => !existedIDs.Contains(id)).ToList();

        for (int i = 0, j = 0; i < EquipDecomposeItems.Length && j < newIDs.Count; ++i)
        {
            if (EquipDecomposeItems[i].Equip == null)
            {
                EquipDecomposeItems[i].SetData(dsItem.GetEquip(newIDs[j++]));
            }
        }
        RefreshCostUI();
    }

    private void RefreshCostUI()
    {
        CostLabel.text = CalculateSelectedCost().ToString();
    }

    private int CalculateSelectedCost()
    {
        return 0;
    }

    /// <summary>
    /// Replaces the current selection with the IDs chosen in the select frame, then redraws the
    /// slots and the cost.
    /// </summary>
    private void OnEquipSelect(List<long> selectedIDs)
    {
        this.selectedIDs.Clear();
        this.selectedIDs.AddRange(selectedIDs);
        RefreshUI();
    }

    /// <summary>
    /// True when the user's mojo is at least cost; a cost of 0 always passes for a non-negative
    /// mojo.
    /// </summary>
    private bool HasEnoughMojo(int cost)
    {
        DataSysUser dsUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);
        return dsUser.ViewUser.mojo >= cost;
    }
    #endregion

    public void OnInfo()
    {
        DescriptionDialogFrame.Instance.ShowDescriptionDialog(MultilanguageMgr.GetMutiText("text_1023"), string.Empty);
    }

    /// <summary>
    /// Selects up to six unequipped items, taking the first six in gid order; with fewer it takes
    /// all of them. With none, the slots are emptied and a toast is shown.
    /// </summary>
    public void OnAutoSelect()
    {
        selectedIDs.Clear();
        DataSysUser dsUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);

        List<view.PBViewEquip> equips = new List<view.PBViewEquip>();
        equips.AddRange(dsUser.ViewUser.equips);
        equips = equips.FindAll(e => e.heroId == 0);

        equips.Sort(new CompareChain<view.PBViewEquip>(false)
            .Add(e => e.gid, false));

        for (int i = 0; i < equips.Count && selectedIDs.Count < 6; ++i)
        {
            selectedIDs.Add(equips[i].id);
        }
        RefreshUI();

        if (selectedIDs.Count == 0)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1275"), 0);
        }
    }

    /// <summary>
    /// An empty selection only shows a toast. Too little mojo leads to the diamond purchase flow;
    /// otherwise the request is sent and the callback handles the result.
    /// </summary>
    public void OnDecompose()
    {
        if (selectedIDs.Count > 0)
        {
            if (HasEnoughMojo(CalculateSelectedCost()))
            {
                LittleEmpire2.GameLogic.HttpMsgSender.HttpItemSender.SendEquipDecomposeRequset(selectedIDs, (success, rewards) => 
                {
                    if(success)
                    {
                        // The reward frame gets its data before the null check, so this happens
                        // even if this panel is gone.
                        ReceiveRewardFrame frame = App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ReceiveRewardFrame) as ReceiveRewardFrame;
                        frame.Rewards = rewards;
                        frame.ViewType = 3;

                        // Unity's overloaded null test is true once this component is destroyed.
                        // It guards the Invoke and field access when the server reply arrives
                        // after the panel has closed.
                        if (this != null)
                        {
                            // ShowRewardsUI runs after 0.5 seconds, so the effect starts before
                            // the reward frame appears.
                            Invoke("ShowRewardsUI", 0.5f);
                            this.DecomposeEffect.Play();
                            selectedIDs.Clear();
                            RefreshUI();
                            // This runs after RefreshUI, so it replaces the cost text RefreshUI
                            // just wrote.
                            CostLabel.text = string.Empty;
                        }
                    }
                    
                });
            }
            else
            {
                UICommon.ToBuyDiamond();
            }
        }
        else
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1040"), 0);
        }
    }

    void ShowRewardsUI()
    {
        App.Game.GUIFrameMgr.Active(GUIFrameID.ReceiveRewardFrame);
    }
}
