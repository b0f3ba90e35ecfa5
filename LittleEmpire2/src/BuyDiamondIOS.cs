/*
 * Builds two diamond-purchase screens on NGUI. Each wrapper reads the player's VIP data from the
 * user data system to fill level labels and a progress bar. The bar is scaled by the amount
 * charged over the next level's threshold. Each wrapper also clones a price-item prefab under a
 * grid for every price config and records it in Objs by gid. BuyDiamondFrameWrapper shows only
 * in-app prices, ordered into three groups. BuyDiamond2FrameWrapper adds a left column of channel
 * buttons built from third-party prices grouped by pay submethod, and OnClickChannelType refills a
 * cloned right grid with one channel's items. Both copy scene references from a matching XData
 * component in Awake and defer grid layout through Invoke.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using config;
using userconfigs;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.Base.Util;

/// <summary>
/// Single-column shop screen listing only the in-app price packs.
/// </summary>
public class BuyDiamondFrameWrapper : MonoBehaviour
{
    public GameObject Grid;
    public GameObject ItemObj;

    //vip
    public UILabel CurVip;
    public UISprite Vip;
    public UILabel NextVip;
    public UILabel DiamondToNextVip;
    public UILabel Progress;
    public GameObject VipBar;
    public GameObject NeedHideVip1;
    public GameObject NeedHideVip2;

    public GameObject Indicator;
    public UILabel IndicatorCount;

    /// <summary>
    /// Price items keyed by gid; AddItem uses Dictionary.Add, so a repeated gid throws instead of
    /// replacing the old item.
    /// </summary>
    public Dictionary<int, GameObject> Objs = new Dictionary<int, GameObject>();
    /// <summary>
    /// Read from the global config when the component instance is constructed, so the configuration
    /// must already be loaded by then.
    /// </summary>
    private readonly int MaxVipLevel = App.Game.ConfigureMgr.Cfg.globalConf.maxVipLevel;

    private void ClearItemList()
    {
        // Nothing to destroy or clear when no items exist.
        if (Objs.Count == 0)
            return;

        foreach (var o in Objs.Values)
        {
            Destroy(o);
        }

        Objs.Clear();
    }
    
		private void SetBaseInfo()
		{
			DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
			// Levels are shown one higher than stored, so a stored vipLevel of 0 displays as "1".
			this.CurVip.text = (dataUser.ViewUser.vip.vipLevel + 1).ToString();
			
			// At the top level the bar and both extra objects are hidden and the method returns
			// before any next-level config lookup or label update.
			if (dataUser.ViewUser.vip.vipLevel == MaxVipLevel) {
				this.VipBar.SetActive(false);
				this.NeedHideVip1.SetActive (false);
				this.NeedHideVip2.SetActive (false);
				
				return;
			} else {
				this.VipBar.SetActive(true);
				this.NeedHideVip1.SetActive (true);
				this.NeedHideVip2.SetActive (true);
			}
			
			// Next level is shown as stored level plus two, e.g. stored 0 shows current "1" and
			// next "2".
			this.NextVip.text = (dataUser.ViewUser.vip.vipLevel + 2).ToString();				
			
			PBVipConf nextConfig = App.Game.ConfigureMgr.GetVipConf(dataUser.ViewUser.vip.vipLevel + 1);
			// Diamonds still needed: e.g. a next-level diamondCount of 500 with chargeCount 320
			// gives 180, which replaces {0} in text_579.
			int toNextVipDiamond = nextConfig.diamondCount - (int)dataUser.ViewUser.vip.chargeCount;
			
			DiamondToNextVip.text = MultilanguageMgr.GetMutiText("text_579").Replace("{0}", toNextVipDiamond.ToString());
			
			PBVipConf nowConfig = App.Game.ConfigureMgr.GetVipConf(dataUser.ViewUser.vip.vipLevel);
			//下个vip配置表
			int	nextRechargeCount = nextConfig.diamondCount;
			
			Progress.text = dataUser.ViewUser.vip.chargeCount.ToString() + "/" + nextRechargeCount.ToString();
			
			// Float division keeps the fraction; 320 / 500 gives 0.64, which becomes the sprite's
			// x scale so the bar fills 64% of its width.
			float step = (float)dataUser.ViewUser.vip.chargeCount / (float)nextRechargeCount ; 
			
			Vip.gameObject.transform.localScale = new Vector3(step,1,1); 
			
			// Number of VIP levels whose reward is not yet recorded in buyRewardLevel.
			int count = GetVipGiftCount();
			if (count > 0)
			{
				Indicator.SetActive(false);
				IndicatorCount.text = count.ToString();
			}
			else
			{
				Indicator.SetActive(false);
			}
		}
		
		private int GetVipGiftCount()
		{
			DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
			// Stored level minus claimed entries, e.g. level 3 with one entry in buyRewardLevel
			// gives 2.
			int count = dataUser.ViewUser.vip.vipLevel - dataUser.ViewUser.vip.buyRewardLevel.Count;
			return count;
		}

    private void InitBuyDiamondItemList()
    {
        this.ClearItemList();

        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
				
        // Sorts the shared in-app price list in place, applying the keys mojoPerDay, type,
        // firstTimeMojo and mojo in that order. Only otherlist keeps this order in the end,
        // because the other two groups are re-sorted by mojo below.
        dataUser.MojoConfs[(int)MojoChannelEnum.IN_APP].prices.Sort(new CompareChain<PBMojoPriceConf>(false)
      	          .Add<int>(delegate (PBMojoPriceConf data){ return data.mojoPerDay; }, true)
    		      .Add<int>(delegate (PBMojoPriceConf data){ return data.type;  })
      	          .Add<int>(delegate (PBMojoPriceConf data){ return data.firstTimeMojo; }, true)
    		      .Add<int>(delegate (PBMojoPriceConf data){ return data.mojo; }));

        List<PBMojoPriceConf> list = new List<PBMojoPriceConf>();
        List<PBMojoPriceConf> typelist = new List<PBMojoPriceConf>();
        List<PBMojoPriceConf> firstList = new List<PBMojoPriceConf>();
        List<PBMojoPriceConf> otherlist = new List<PBMojoPriceConf>();

        // A pack with both type > 0 and firstTimeMojo > 0 goes into the type list only, so each
        // gid is added once.
        foreach (var conf in dataUser.MojoConfs[(int)MojoChannelEnum.IN_APP].prices)
        {
            if (conf.type > 0)
            {
                typelist.Add(conf);
            }
            
            else if (conf.firstTimeMojo > 0)
            {
                firstList.Add(conf);
            }
            
            // Checked separately from the branches above. A pack whose type is below zero, or
            // whose type is zero and firstTimeMojo is below zero, matches none of the three tests
            // and is not shown.
            if (conf.type == 0 &&  conf.firstTimeMojo == 0)
            {
                otherlist.Add(conf);
            }
        }
        
        typelist.Sort(new CompareChain<PBMojoPriceConf>(false).Add<int>(delegate(PBMojoPriceConf data){ return data.mojo; })); 
        firstList.Sort(new CompareChain<PBMojoPriceConf>(false).Add<int>(delegate(PBMojoPriceConf data){ return data.mojo; })); 
        
        // Display order: typed packs first, then first-time packs, then the rest.
        list.AddRange(typelist);
        list.AddRange(firstList);
        list.AddRange(otherlist);
        
        foreach (var conf in list)
        {
            this.AddItem(conf);
        }

        // Layout is requested only after every item has been parented to the grid.
        this.InvalidatePanel();
    }

    private void InvalidatePanel()
    {
        //这里要未来一帧刷新，不然里面数据还没清空就会取出异常唯独，解决方案第一帧放置删除，或则未来一帧设置boolean值
        Invoke("InvalidatePanelImpl", 0.001f);
    }

    private void InvalidatePanelImpl()
    {
        // Marks the panel for a rebuild so the new widgets draw.
        this.GetComponent<UIPanel>().SetDirty();
        // repositionNow makes the UIGrid lay out its current children on its next update.
        this.Grid.GetComponent<UIGrid>().repositionNow = true;

        // The scroll view must sit on the grid's direct parent; its position is reset to the start
        // of the list.
        UIScrollView sv = Grid.transform.parent.gameObject.GetComponent<UIScrollView>();
        sv.ResetPosition();
    }
    
    /// <summary>
    /// Turns the BoxCollider of every listed item on or off, which decides whether the item can be
    /// clicked; every item prefab needs a BoxCollider.
    /// </summary>
    public void EnableAllItems(bool enable)
    {
        Debug.Log("EnableAllItems(bool enable)");
		
        foreach (var o in Objs.Values)
        {
            o.GetComponent<BoxCollider>().enabled = enable;
            
            Debug.Log("EnableAllItems:" + enable);
        }
    }

    private void AddItem(PBMojoPriceConf Conf)
    {
        GameObject ItemGo = GameObject.Instantiate(this.ItemObj) as GameObject;
        // The prefab may be an inactive template, so each clone is activated explicitly.
        ItemGo.SetActive(true);
        // Setting transform.parent keeps the world transform, so local position and scale are
        // reset afterwards to sit cleanly in the grid.
        ItemGo.transform.parent = this.Grid.transform;
        ItemGo.transform.localPosition = Vector3.zero;
        ItemGo.transform.localScale = Vector3.one;

        // The prefab must carry a BuyDiamondItem, which receives the price config.
        ItemGo.GetComponent<BuyDiamondItem>().InitBuyDiamondItem(Conf);

        Objs.Add(Conf.gid,ItemGo);
    }

    // Use this for initialization
    private void Awake()
    {
        // When an XDataBuyDiamondFrameWrapper is present, its enabled state and references replace
        // this component's. Objs then refers to the same dictionary object as the XData component.
        XDataBuyDiamondFrameWrapper iXData = this.GetComponent<XDataBuyDiamondFrameWrapper>();
        if (iXData != null)
        {
            this.enabled = iXData.enabled;
            {
                this.Grid = iXData.Grid;
                this.ItemObj = iXData.ItemObj;
                this.Objs = iXData.Objs;
                this.CurVip = iXData.CurVip;
                this.Vip = iXData.Vip;
                this.NextVip = iXData.NextVip;
                this.DiamondToNextVip = iXData.DiamondToNextVip;
                this.Progress = iXData.Progress;
                this.VipBar = iXData.VipBar;
                this.NeedHideVip1 = iXData.NeedHideVip1;
                this.NeedHideVip2 = iXData.NeedHideVip2;
                this.Indicator = iXData.Indicator;
                this.IndicatorCount = iXData.IndicatorCount;
            }
        }
    }

}

/// <summary>
/// Two-column shop screen: channel buttons on the left, the selected channel's price items on the
/// right.
/// </summary>
public class BuyDiamond2FrameWrapper : MonoBehaviour
{

    public GameObject GridLeft;
	public GameObject GridRight;
	/// <summary>
	/// Working copy of GridRight that receives the price items; GridRight itself is only cloned,
	/// never filled.
	/// </summary>
	private GameObject GridRightClone;

    public GameObject ItemObjLeft;
	public GameObject ItemObjRight;

    //vip
    public UILabel CurVip;
    public UISprite Vip;
    public UILabel NextVip;
    public UILabel DiamondToNextVip;
    public UILabel Progress;
    public GameObject VipBar;
    public GameObject NeedHideVip1;
    public GameObject NeedHideVip2;

    public GameObject Indicator;
    public UILabel IndicatorCount;

    public Dictionary<int, GameObject> Objs = new Dictionary<int, GameObject>();
    private readonly int MaxVipLevel = App.Game.ConfigureMgr.Cfg.globalConf.maxVipLevel;

    /// <summary>
    /// Third-party price configs grouped by paySubmethod, each list in ascending gid order.
    /// </summary>
    public Dictionary<int, List<userconfigs.PBMojoPriceConf>> PriceConfs = new Dictionary<int, List<userconfigs.PBMojoPriceConf>>();

    /// <summary>
    /// Channel buttons: the fixed ones from ItemObjLeftFix followed by one generated per non-card
    /// submethod.
    /// </summary>
    private List<BuyDiamondChannelItem> ChannelItemController = new List<BuyDiamondChannelItem>();
    public GameObject[] ItemObjLeftFix;

    private void ClearRightItem()
    {
        if (Objs.Count == 0)
            return;

        foreach (var o in Objs.Values)
        {
            Destroy(o);
        }

        Objs.Clear();
		
		// Destroys the filled clone and makes a fresh empty one, so no stale children remain in
		// the grid. When Objs is empty the method returns earlier and keeps the existing clone.
		DestroyObject(this.GridRightClone);
		InitGridRight();
    }
	
	private void InitGridRight() {
		// Clones GridRight under the same parent at the same local position, with unit scale.
		this.GridRightClone = GameObject.Instantiate(GridRight) as GameObject;
		
		this.GridRightClone.name = "price_item";
		this.GridRightClone.transform.parent = this.GridRight.transform.parent;
		this.GridRightClone.transform.localPosition = this.GridRight.transform.localPosition;
		this.GridRightClone.transform.localScale = Vector3.one;
		
		
	}

    private void ClearItemList()
    {		
		// Clears the right items first, then the price groups and the channel button list.
		ClearRightItem();

        PriceConfs.Clear();

        ChannelItemController.Clear();
    }

    private void DeactiveAllChannel()
    {
        foreach (var o in ChannelItemController)
        {
            o.Deactive();
        }
    }
    
    private void SetBaseInfo()
    {
        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        this.CurVip.text = (dataUser.ViewUser.vip.vipLevel + 1).ToString();
        
        if (dataUser.ViewUser.vip.vipLevel == MaxVipLevel) {
            this.VipBar.SetActive(false);
            this.NeedHideVip1.SetActive (false);
            this.NeedHideVip2.SetActive (false);
            
            return;
        } else {
            this.VipBar.SetActive(true);
            this.NeedHideVip1.SetActive (true);
            this.NeedHideVip2.SetActive (true);
        }
        
        this.NextVip.text = (dataUser.ViewUser.vip.vipLevel + 2).ToString();				
        
        PBVipConf nextConfig = App.Game.ConfigureMgr.GetVipConf(dataUser.ViewUser.vip.vipLevel + 1);
        int toNextVipDiamond = nextConfig.diamondCount - (int)dataUser.ViewUser.vip.chargeCount;
        
        DiamondToNextVip.text = MultilanguageMgr.GetMutiText("text_579").Replace("{0}", toNextVipDiamond.ToString());
        
        PBVipConf nowConfig = App.Game.ConfigureMgr.GetVipConf(dataUser.ViewUser.vip.vipLevel);
        //下个vip配置表
        int	nextRechargeCount = nextConfig.diamondCount;
        
        Progress.text = dataUser.ViewUser.vip.chargeCount.ToString() + "/" + nextRechargeCount.ToString();
        
        float step = (float)dataUser.ViewUser.vip.chargeCount / (float)nextRechargeCount ; 
        
        Vip.gameObject.transform.localScale = new Vector3(step,1,1); 
        
        int count = GetVipGiftCount();
        if (count > 0)
        {
            Indicator.SetActive(false);
            IndicatorCount.text = count.ToString();
        }
        else
        {
            Indicator.SetActive(false);
        }
    }

    private int GetVipGiftCount()
    {
        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
        int count = dataUser.ViewUser.vip.vipLevel - dataUser.ViewUser.vip.buyRewardLevel.Count;
        return count;
    }

	private void InitBuyDiamondItemList()
	{
		this.ClearItemList();

		DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
		
		// Sorts both lists by ascending gid; e.g. gids 7 and 3 compare as 4, so 3 comes first.
		dataUser.MojoConfs[(int)MojoChannelEnum.IN_APP].prices.Sort(delegate (PBMojoPriceConf a, PBMojoPriceConf b) {
			return a.gid - b.gid;
		});
	
		dataUser.ThirdPartyMojoConf.prices.Sort(delegate (PBMojoPriceConf a, PBMojoPriceConf b) {
			return a.gid - b.gid;
		});
		
		
		// Because the list was sorted first, each submethod's group keeps gid order.
		foreach (var conf in dataUser.ThirdPartyMojoConf.prices)
		{
			if (!PriceConfs.ContainsKey(conf.paySubmethod)) {
				PriceConfs[conf.paySubmethod] = new List<PBMojoPriceConf>();
			}
			
			PriceConfs[conf.paySubmethod].Add(conf);
		}
		
		// Must run after PriceConfs is filled, since one button is created per submethod key;
		// channel 0 is then shown by default.
		this.InitLeftItem();

        this.OnClickChannelType(0);

        this.InvalidatePanel();
	}

    private void InvalidatePanel()
    {
        //这里要未来一帧刷新，不然里面数据还没清空就会取出异常唯独，解决方案第一帧放置删除，或则未来一帧设置boolean值
        Invoke("InvalidatePanelImpl", 0.001f);
    }

    private void InvalidatePanelImpl()
    {
        this.GetComponent<UIPanel>().SetDirty();
        // Uses the clone, so InitGridRight must already have run, which Awake ensures.
        this.GridRightClone.GetComponent<UIGrid>().repositionNow = true;

        UIScrollView sv = this.GridRightClone.transform.parent.gameObject.GetComponent<UIScrollView>();
        sv.ResetPosition();
    }
    
    public void EnableAllItems(bool enable)
    {
        Debug.Log("EnableAllItems(bool enable)");
		
        foreach (var o in Objs.Values)
        {
            o.GetComponent<BoxCollider>().enabled = enable;
            
            Debug.Log("EnableAllItems:" + enable);
        }
    }

	private void AddItem(PBMojoPriceConf Conf)
	{
		GameObject ItemGo = GameObject.Instantiate(this.ItemObjRight) as GameObject;
		ItemGo.SetActive(true);
		ItemGo.transform.parent = this.GridRightClone.transform;
		ItemGo.transform.localPosition = Vector3.zero;
		ItemGo.transform.localScale = Vector3.one;

        ItemGo.GetComponent<BuyDiamondItem>().InitBuyDiamondItem(Conf);

        // Every gid shown at once must be unique, including across all card lists merged for
        // channel 100, or Add throws.
        Objs.Add(Conf.gid,ItemGo);
	}
    
	private void InitLeftItem() {	
		
        foreach (var o in this.ItemObjLeftFix)
        { 
            BuyDiamondChannelItem fixItem = o.GetComponent<BuyDiamondChannelItem>();
            ChannelItemController.Add(fixItem);
        }

		foreach (var channelType in PriceConfs.Keys)
		{
            // Submethods for which IsPurchaseCards is true get no button of their own here.
            if (!UIUtils.IsPurchaseCards(channelType))
            {
                GameObject ItemGo = GameObject.Instantiate(this.ItemObjLeft) as GameObject;
                ItemGo.SetActive(true);
                ItemGo.transform.parent = this.GridLeft.transform;
                ItemGo.transform.localPosition = Vector3.zero;
                ItemGo.transform.localScale = Vector3.one;

                BuyDiamondChannelItem channelItem = ItemGo.GetComponent<BuyDiamondChannelItem>();
                // The button is given its channel value and this screen's GameObject.
                channelItem.Init(channelType, this.gameObject);

                ChannelItemController.Add(channelItem);
            }
		}
	}


    private void OnClickChannelType(int channelType)
    {
        // Clears the right grid before every selection.
        ClearRightItem();

        // Value 0 lists the in-app prices, 100 merges every submethod from
        // UIUtils.AllPurchaseCards, and any other value shows that one submethod.
        if (channelType == 0)
        {
            DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;

            foreach (var conf in dataUser.MojoConfs[(int)MojoChannelEnum.IN_APP].prices)
            {
                this.AddItem(conf);
            }
        }
        else if(channelType == 100)
        {
            foreach (var o in UIUtils.AllPurchaseCards())
            { 
                this.SelectChannelType(o);
            }
        }
        else {
            this.SelectChannelType(channelType);
        }
        this.InvalidatePanel();
	}
    
	private void SelectChannelType(int channelType)
	{
		// An unknown channel adds nothing and leaves the right grid empty.
		if (this.PriceConfs.ContainsKey(channelType)) {
			foreach (var conf in PriceConfs[channelType]) {
				this.AddItem(conf);
			}
		}
	}

    // Use this for initialization
    

    private void Awake()
    {
       XDataBuyDiamond2FrameWrapper iXData = this.GetComponent<XDataBuyDiamond2FrameWrapper>();

        if (iXData != null)
        {
            // The enabled state and references come from XDataBuyDiamond2FrameWrapper when it
            // exists; Objs then refers to that component's dictionary object.
            this.enabled = iXData.enabled;
            {
                this.GridLeft = iXData.GridLeft;
				this.GridRight = iXData.GridRight;

                this.ItemObjLeft = iXData.ItemObjLeft;
				this.ItemObjRight = iXData.ItemObjRight;

                this.Objs = iXData.Objs;
                this.CurVip = iXData.CurVip;
                this.Vip = iXData.Vip;
                this.NextVip = iXData.NextVip;
                this.DiamondToNextVip = iXData.DiamondToNextVip;
                this.Progress = iXData.Progress;
                this.VipBar = iXData.VipBar;
                this.NeedHideVip1 = iXData.NeedHideVip1;
                this.NeedHideVip2 = iXData.NeedHideVip2;
                this.Indicator = iXData.Indicator;
                this.IndicatorCount = iXData.IndicatorCount;
                this.ItemObjLeftFix = iXData.ItemObjLeftFix;
            }
        }

		// Runs after the references are copied, so the clone is made from the GridRight taken from
		// XData.
		this.InitGridRight();
    }

}
