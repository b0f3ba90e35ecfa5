/*
 * Shows VIP details in a panel: the player's current level, progress toward the next one, and a
 * browsable description of any level from 0 to the configured maximum, with a gift-bag purchase
 * for the browsed level. Levels are zero-based internally and displayed one higher. UpdateVipInfo
 * resets the browse index to the player's level. The left and right buttons then move that index,
 * and ShowCurVipInfo and OnBuy act on it.
 */
using System;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic;

using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.Conf;
using UnityEngine;
using LittleEmpire2.Base.Sound;

public class VipInfoWrapper : MonoBehaviour
{
	public UILabel CurVip;
	public UISprite Vip;
	public UIButton BtnLeft;
	public UIButton BtnRight;
	public UILabel NextVip;
	public UILabel DiamondToNextVip;
    public UILabel VipDesc;
    public UILabel CurVipLab;
    public UILabel RewardCost;
    public UILabel RewardName;
	public UILabel Progress;
	public GameObject RewardGrid;
	public GameObject RewardItem;
	public GameObject BuyBtn;
	public GameObject BtnLight;
    public GameObject VipBar;
    public GameObject NeedHideVip1;
    public GameObject NeedHideVip2;
    /// <summary>
    /// Spawned reward objects keyed by int; VipRewardClear destroys them all.
    /// </summary>
    public Dictionary<int, GameObject> Objs = new Dictionary<int, GameObject>();
    /// <summary>
    /// Read from the global config when the component is constructed, so that config must already
    /// be loaded.
    /// </summary>
    readonly int MaxVipLevel = LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf.maxVipLevel;
    /// <summary>
    /// Zero-based level being browsed; 0 is displayed as 1.
    /// </summary>
    int curVipIdx = 0;

    /// <summary>
    /// Clamps at 0 and hides the left arrow there; the right arrow is shown again because a step
    /// left always leaves room to go right.
    /// </summary>
    void OnVipLeft()
    {
        curVipIdx--;
        if (curVipIdx <= 0)
        {
            curVipIdx = 0;
            BtnLeft.gameObject.SetActive(false);
        }
        BtnRight.gameObject.SetActive(true);
        ShowCurVipInfo();
        App.SoundMgr.Play(AudioResources.clickbutton);
    }

    /// <summary>
    /// Clamps at MaxVipLevel, which is itself a browsable index, and hides the right arrow there.
    /// </summary>
    void OnVipRight()
    {
        curVipIdx++;
        if (curVipIdx >= MaxVipLevel)
        {
            curVipIdx = MaxVipLevel;
            BtnRight.gameObject.SetActive(false);
        }
        BtnLeft.gameObject.SetActive(true);
        ShowCurVipInfo();
        App.SoundMgr.Play(AudioResources.clickbutton);
    }

    /// <summary>
    /// A level with no config leaves the previous description and label in place.
    /// </summary>
    void ShowCurVipInfo()
    {
        config.PBVipConf vipConf = LittleEmpire2.App.Game.ConfigureMgr.GetVipConf(curVipIdx);
        if (vipConf == null)
        {
            return;
        }

        VipDesc.text = MultilanguageMgr.GetMutiText(vipConf.displayInfo);
        CurVipLab.text = (curVipIdx + 1).ToString();
    }

    void InvalidatePanel()
    {
        // Invoke finds InvalidatePanelImpl by name after 0.01 seconds, so renaming that method
        // breaks the call without a compile error.
        Invoke("InvalidatePanelImpl", 0.01f);
    }

    void InvalidatePanelImpl()
    {
        RewardGrid.transform.parent.gameObject.GetComponent<UIPanel>().SetDirty();
    }

    /// <summary>
    /// Destroys every spawned reward object and empties the map so it can be refilled.
    /// </summary>
    void VipRewardClear()
    {
        if (Objs.Count == 0)
        {
            return;
        }

        foreach (GameObject go in Objs.Values)
        {
            GameObject.Destroy(go);
        }
        Objs.Clear();
    }

    /// <summary>
    /// At the maximum level the progress widgets and right arrow are hidden. Otherwise progress
    /// uses the next level's config: at level 2 (shown as 3), with a next-level diamondCount of 500
    /// and chargeCount 320, the text shows 180 needed, the label reads 320/500 and the bar scale is
    /// 0.64.
    /// </summary>
    public void UpdateVipInfo()
    {
		DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
		CurVip.text = (user.ViewUser.vip.vipLevel + 1).ToString();
        curVipIdx = (int)user.ViewUser.vip.vipLevel;

        if (user.ViewUser.vip.vipLevel == MaxVipLevel)
        {
            ShowCurVipInfo();
            VipBar.SetActive(false);
            NeedHideVip1.SetActive(false);
            NeedHideVip2.SetActive(false);
            BtnRight.gameObject.SetActive(false);
            return;
        }
        VipBar.SetActive(true);
        NeedHideVip1.SetActive(true);
        NeedHideVip2.SetActive(true);
        //储存当前位置
        CurVip.text = (user.ViewUser.vip.vipLevel + 1).ToString();
        NextVip.text = (user.ViewUser.vip.vipLevel + 2).ToString();
        
        curVipIdx = (int)user.ViewUser.vip.vipLevel;
        ShowCurVipInfo();

        config.PBVipConf vipConf = LittleEmpire2.App.Game.ConfigureMgr.GetVipConf((int)user.ViewUser.vip.vipLevel + 1);
        int needDiamondToNextVip = vipConf.diamondCount - (int)user.ViewUser.vip.chargeCount;
        DiamondToNextVip.text = MultilanguageMgr.GetMutiText("text_579").Replace("{0}", needDiamondToNextVip.ToString());
        
        config.PBVipConf preConf = LittleEmpire2.App.Game.ConfigureMgr.GetVipConf((int)user.ViewUser.vip.vipLevel);
        int basetotal = vipConf.diamondCount;
        Progress.text = user.ViewUser.vip.chargeCount.ToString() + "/" + basetotal.ToString();
        float baseNum = (float)user.ViewUser.vip.chargeCount / (float)basetotal;
        Vip.gameObject.transform.localScale = new Vector3(baseNum, 1, 1);

        if (curVipIdx == 0)
        {
            BtnLeft.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Returns 0 when the level is above the player's, 1 when it is reached, and 2 when it is in
    /// buyRewardLevel; 2 overrides 1.
    /// </summary>
    int GetBuyType(int Lv)
    {
        int type = 0;
        DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        if (user.ViewUser.vip.vipLevel >= Lv)
        {
            type = 1;
        }
		foreach (int item in user.ViewUser.vip.buyRewardLevel)
        {
            if (Lv == item)
            {
                type = 2;
            }
        }
        return type;
    }

    /// <summary>
    /// Levels already bought do nothing. When mojo is below giftBagPrice, the shop's
    /// insufficient-mojo handling runs instead of the request.
    /// </summary>
    void OnBuy()
    {
        int buyType = GetBuyType(curVipIdx);
        if (buyType == 2)
        {
            return;
        }
        DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        config.PBVipConf confObj = LittleEmpire2.App.Game.ConfigureMgr.GetVipConf(curVipIdx);
        if (user.ViewUser.mojo < confObj.giftBagPrice)
        {
            ShopFrame.Instance.DealInsufficientMojo();
            return;
        }
        HttpShopSender.BuyVipRequest(curVipIdx);
    }
    
	/// <summary>
	/// Copies references from the data component when present; Objs then refers to that component's
	/// dictionary instance, not a copy.
	/// </summary>
	void Awake()
	{
		XDataVipInfoWrapper _XDataVipInfoWrapper = GetComponent<XDataVipInfoWrapper>();
		if (_XDataVipInfoWrapper != null)
		{
			this.enabled = _XDataVipInfoWrapper.enabled;
			
			CurVip = _XDataVipInfoWrapper.CurVip;
			Vip = _XDataVipInfoWrapper.Vip;
			BtnLeft = _XDataVipInfoWrapper.BtnLeft;
			BtnRight = _XDataVipInfoWrapper.BtnRight;
			NextVip = _XDataVipInfoWrapper.NextVip;
			DiamondToNextVip = _XDataVipInfoWrapper.DiamondToNextVip;
			VipDesc = _XDataVipInfoWrapper.VipDesc;
			CurVipLab = _XDataVipInfoWrapper.CurVipLab;
			RewardCost = _XDataVipInfoWrapper.RewardCost;
			RewardName = _XDataVipInfoWrapper.RewardName;
			Progress = _XDataVipInfoWrapper.Progress;
			RewardGrid = _XDataVipInfoWrapper.RewardGrid;
			RewardItem = _XDataVipInfoWrapper.RewardItem;
			BuyBtn = _XDataVipInfoWrapper.BuyBtn;
			BtnLight = _XDataVipInfoWrapper.BtnLight;
			Objs = _XDataVipInfoWrapper.Objs;
			VipBar = _XDataVipInfoWrapper.VipBar;
			NeedHideVip1 = _XDataVipInfoWrapper.NeedHideVip1;
			NeedHideVip2 = _XDataVipInfoWrapper.NeedHideVip2;
 			
		}
	}
}
