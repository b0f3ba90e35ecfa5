/*
 * Draws one material-fragment slot on the artifact synthesis screen. A slot is in one of two
 * states. It is owned when viewFragment holds the user's fragment data. It is not owned when only
 * dontHaveFragmentGid is known, the count is 0 and BlackMask is shown. The two RefreshFragment
 * overloads switch between these states, and RefreshFragmentData re-reads user data by the stored
 * gid. MoveToCenter uses the amount from SetNeededTotalNum to show the remainder and flies a clone
 * to the centre, with iTween driving it through MoveUpdate and OnMoveFinished. OnClick opens
 * either the adventure list or the fragment info frame, and BuyStamina and UserItem handle buying
 * and using a stamina item.
 */
using System;
using System.Linq;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;
using config;
using view;

/// <summary>
/// 神器合成碎片
/// </summary>
public class LootFragmentItem : LotteryItem  
{
    //父节点赋的值
    public int Index;

    /// <summary>
    /// Disabled while a clone is flying and re-enabled in OnMoveFinished.
    /// </summary>
    public BoxCollider collider;

    public UISprite BlackMask;

    /// <summary>
    /// When false, clicking an unowned artifact fragment shows a toast instead of opening the info
    /// frame.
    /// </summary>
    public bool CanLoot = true;

    // 移动相关的数据
    float time;
    //移动后复制出来的动态移动碎片
    GameObject moveCloneFragment;
    /// <summary>
    /// Null means the user holds none of this fragment. Both RefreshFragment overloads set
    /// dontHaveFragmentGid, so it holds the current gid in either state.
    /// </summary>
    private PBViewArtifactFragment viewFragment = null;
    private int dontHaveFragmentGid;//不同时拥有的碎片gid

    /// <summary>
    /// Sideways offset, in local units, that pushes the path's control points away from the
    /// straight line to the centre.
    /// </summary>
    private float bendCurve = 60.0f;
    /// <summary>
    /// Start point, two control points and the end point, which is the parent's local origin.
    /// </summary>
    private Vector3[] path = new Vector3[4];

    protected override void Awake()
    {
        base.Awake();
        XDataLootFragmentItem thisData = this.GetComponent<XDataLootFragmentItem>();
        if (thisData != null)
        {
            this.enabled = thisData.enabled;
            this.Index = thisData.Index;
            this.collider = thisData.collider;
            this.BlackMask = thisData.BlackMask;
        }
    }

    void Start()
    { }

    void Update()
    { }

    /// <summary>
    /// Needs viewFragment to be set, as after RefreshFragment with data or a true
    /// RefreshFragmentData. The displayed count is count minus showNeededNum: with count 5 and
    /// needed 3 it shows 2 without the mask, and with count 3 it shows 0 with the mask. The return
    /// value tests the raw count, so it is true only when count is above 1.
    /// </summary>
    public bool MoveToCenter(float time)
    {
        this.RefreshItemByGid(viewFragment.gid, 0, viewFragment.count - this.showNeededNum);
        if (viewFragment.count - this.showNeededNum <= 0)
        {
            this.BlackMask.gameObject.SetActive(true);
        }
        else
        {
            this.BlackMask.gameObject.SetActive(false);
        }
        
        this.time = time;
        path[0] = this.transform.localPosition;
        path[3] = Vector3.zero;
        // Forward crossed with the position gives a perpendicular in the XY plane. At (100,0,0)
        // the bend is (0,1,0), so path[1] is (50,60,0) and path[2] is (0,30,0).
        Vector3 bend = Vector3.Cross(Vector3.forward, this.transform.localPosition);
        bend.Normalize();
        path[1] = this.transform.localPosition * 0.5f + bend * bendCurve;
        path[2] = bend * bendCurve * 0.5f;
        // A clone is only created when none exists. A second call during a flight reuses the
        // existing clone and starts it again from this slot.
        if (null == moveCloneFragment)
        {
            moveCloneFragment = GameObject.Instantiate(this.gameObject) as GameObject;
            moveCloneFragment.transform.parent = this.transform.parent;
            moveCloneFragment.transform.localScale = Vector3.one;
            // The clone copies this whole object; its count text is blanked and its collider
            // disabled so it cannot be clicked.
            moveCloneFragment.GetComponent<LootFragmentItem>().NumText.text = string.Empty;
            moveCloneFragment.GetComponent<BoxCollider>().enabled = false;
            moveCloneFragment.AddComponent<Deleter>().DelayTime = time;
        }
        moveCloneFragment.transform.localPosition = this.transform.localPosition;
        moveCloneFragment.SetActive(true);
        collider.enabled = false;
        // iTween calls MoveUpdate on this object with values from 0 to 1 and OnMoveFinished at the
        // end, both by method name, so renaming either method breaks the animation.
        iTween.ValueTo(this.gameObject, iTween.Hash("from", 0, "to", 1, "time", time, "onupdate", "MoveUpdate", "oncomplete", "OnMoveFinished"));
        return viewFragment.count - 1 > 0;
    }

    public bool RefreshFragmentData()
    {
        DataSysUser du = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        // Looks up by the stored gid, so one of the RefreshFragment overloads must have run first.
        viewFragment = du.GetArtifactFragment(this.dontHaveFragmentGid);

        if (viewFragment == null)
        {
            RefreshFragment(this.dontHaveFragmentGid, 0);
        }
        else
        {
            RefreshFragment(viewFragment);
        }

        return null != viewFragment;
    }

    /// <summary>
    /// Stores the amount MoveToCenter subtracts and sets showNumModel to 1 for the base class
    /// display.
    /// </summary>
    public void SetNeededTotalNum(int total)
    {
        this.showNumModel = 1;
        this.showNeededNum = total;
    }

    private void MoveUpdate(float percent)
    {
        moveCloneFragment.transform.localPosition = iTween.PointOnPath(path, percent);
    }
    private void OnMoveFinished()
    {
        collider.enabled = true;
        GameObject.Destroy(moveCloneFragment);
        moveCloneFragment = null;
    }

    public void RefreshFragment(PBViewArtifactFragment viewFragment)
    {
        // Owned state: the count is shown and the mask is hidden.
        this.viewFragment = viewFragment;
        this.dontHaveFragmentGid = viewFragment.gid;
        RefreshItemByGid(viewFragment.gid, 0, viewFragment.count);
        this.BlackMask.gameObject.SetActive(false);
    }

    public void RefreshFragment(int gid, int num)
    {
        this.dontHaveFragmentGid = gid;
        RefreshItemByGid(gid, 0, num);
        this.BlackMask.gameObject.SetActive(true);
        // Cleared so that later clicks and RefreshFragmentData take the unowned, gid-based path.
        viewFragment = null;
    }

    private void OnClick()
    {
        App.SoundMgr.Play("clickbutton", false, 1);
        int gid;
        if (viewFragment == null)
        {
            gid = dontHaveFragmentGid;
        }
        else
        {
            gid = viewFragment.gid;
        }

        // Type 2 fragments jump to the adventure list; every other type goes through
        // ShowArtifactFragmentInfo.
        PBArtifactFragmentConf metaArtifactFragmentConf = App.Game.ConfigureMgr.GetArtifactFragmentConf(gid);

        if (metaArtifactFragmentConf.type == 2)
        // 在冒险峡谷(仅剩的试炼地)掉落的碎片进行跳转
        {
            OpenInstanceOutputMapUI(gid);
        }
        else
        {
            ShowArtifactFragmentInfo();
        }

    }

    private void OpenInstanceOutputMapUI(int fragmentGid)
    {
        LittleEmpire2.GameLogic.UI.LogicFrame.ArtifactAdventureListFrame artifactAdventureListFrame = (LittleEmpire2.GameLogic.UI.LogicFrame.ArtifactAdventureListFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ArtifactAdventureListFrame);
        artifactAdventureListFrame.SetArtifactFragmentConfig(App.Game.ConfigureMgr.GetArtifactFragmentConf(fragmentGid));
        App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactAdventureListFrame);
    }

    private void ShowArtifactFragmentInfo()
    {
        DataSysUser du = App.Game.DataSysMgr.DataSysUser;
        if (viewFragment == null)
        {
            if (((GlobalType)dontHaveFragmentGid).IsArtifactFragment())
            {
                // Unowned artifact fragments need power above 1; otherwise the buy-stamina dialog
                // opens instead.
                if (du.ViewUser.power <= 1)
                {
                    LittleEmpire2.GameLogic.UI.UICommon.ShowBuyStaminaDlg(App.Game.ConfigureMgr.Cfg.globalConf.powerShopGid);
                    return;
                }

                if (this.CanLoot)
                {
                    LittleEmpire2.GameLogic.UI.ArtifactFragmentInfoFrame.Instance.ViewFragment = null;
                    LittleEmpire2.GameLogic.UI.ArtifactFragmentInfoFrame.Instance.Gid = dontHaveFragmentGid;
                    App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactFragmentInfoFrame);//可进入冒险但还没进入冒险的话到时候显示金币按钮
                }
                else 
                {
                    LittleEmpire2.GameLogic.UI.UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1575"), 0f);
                }

            }
            else
            {
                // Other unowned ids open the adventure list only while the synthesis frame is
                // active; otherwise the click does nothing.
                if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.ArtifactSynthesisFrame))//神器碎片不足不应该增加弹模板
                {
                    PBArtifactFragmentConf fragmentConf = App.Game.ConfigureMgr.GetArtifactFragmentConf(dontHaveFragmentGid);

                    LittleEmpire2.GameLogic.UI.LogicFrame.ArtifactAdventureListFrame artifactAdventureListFrame = (LittleEmpire2.GameLogic.UI.LogicFrame.ArtifactAdventureListFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ArtifactAdventureListFrame);
                    artifactAdventureListFrame.SetArtifactFragmentConfig(fragmentConf);
                    App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactAdventureListFrame);
                }
            }
            // This return keeps the unowned path away from the owned branch below, which reads
            // viewFragment.
            return;
        }
        {
            // During the guide step that targets this arrow path, the info frame is opened by gid
            // with no view data, as for an unowned fragment. Otherwise it gets the owned data with
            // Gid 0.
            if (this.viewFragment.gid == 32100013 && App.Game.NewbieGuideMgr.ActiveNewbieGuide != null && 
                    App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget == "middle/ArtifactCombineItem/NewguideFragmentPiece2")//新手提示阶段才做这个
            {
                LittleEmpire2.GameLogic.UI.ArtifactFragmentInfoFrame.Instance.ViewFragment = null;
                LittleEmpire2.GameLogic.UI.ArtifactFragmentInfoFrame.Instance.Gid = 32100013;
            }
            else
            {
                LittleEmpire2.GameLogic.UI.ArtifactFragmentInfoFrame.Instance.ViewFragment = this.viewFragment;
                LittleEmpire2.GameLogic.UI.ArtifactFragmentInfoFrame.Instance.Gid = 0;
            }
        }
        App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactFragmentInfoFrame);//可进入冒险但还没进入冒险的话到时候显示金币按钮
    }

    public void OnConfirmBattle(bool confirm)
    {
        // Handler for a confirm prompt; false does nothing. The guide advances only when its arrow
        // targets the matching path.
        if (confirm)
        {
            LittleEmpire2.GameLogic.UI.ArtifactFragmentInfoFrame.Instance.ViewFragment = null;
            LittleEmpire2.GameLogic.UI.ArtifactFragmentInfoFrame.Instance.Gid = dontHaveFragmentGid;
            App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactFragmentInfoFrame);//可进入冒险但还没进入冒险的话到时候显示金币按钮
            if (App.Game.NewbieGuideMgr.ActiveNewbieGuide != null && 
                    App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget == "middle/ArtifactCombineItem/NewguideFragmentPiece2")//新手提示阶段才做这个
            {
                App.Game.NewbieGuideMgr.NextStep();
            }
        }
    }

    public void BuyStamina()
    {
        DataSysUser du = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;

        config.PBStoreConf pbstoreConf = App.Game.ConfigureMgr.GetStoreItemConf(50000063, 0);

        DataSysShop dataSysShop = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SHOP) as DataSysShop;
        int price = dataSysShop.CalSingleShopItemMojo(50000063);
        // Mojo is checked before the purchase limit, so a user short of mojo is sent to
        // DealInsufficientMojo even when the limit is already reached.
        if (!LittleEmpire2.GameLogic.UI.ShopFrame.Instance.HasEnoughMojo(price, null))
        {
            LittleEmpire2.GameLogic.UI.ShopFrame.Instance.DealInsufficientMojo();
            return;
        }
        if (LittleEmpire2.GameLogic.UI.ShopFrame.Instance.GetMaxBuyNumber(50000063) <= 0)
        {
            LittleEmpire2.GameLogic.UI.UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1474"), 0f);
            return;
        }
        // The purchase request asks for one item. The dialog is closed and the synthesis frame
        // refreshed straight after the request is sent.
        LittleEmpire2.GameLogic.HttpMsgSender.HttpItemSender.SendBuyItemRequset(50000063, 0, 1);

        App.Game.GUIFrameMgr.DeActive(GUIFrameID.CommonDialogFrame, false);
        if (LittleEmpire2.GameLogic.UI.ArtifactSynthesisFrame.Instance.IsActive)
        {
            LittleEmpire2.GameLogic.UI.ArtifactSynthesisFrame.Instance.RefreshUI();
        }
    }

    public void UserItem()
    {
        DataSysUser du = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        PBViewItem po = du.GetItem(50000063);
        // A missing item and a zero count both show the same toast and send nothing.
        if (po == null || po.count <= 0)
        {
            LittleEmpire2.GameLogic.UI.UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_655"), 0f);
            return;
        }
        // Uses one unit of the held item by its instance id, then closes the dialog.
        LittleEmpire2.GameLogic.HttpMsgSender.HttpItemSender.SendPBItemUseMessage(po.id, 1);
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.CommonDialogFrame, false);
    }
}
