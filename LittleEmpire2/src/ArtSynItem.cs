/*
 * Displays one artifact or scroll fragment slot and reacts to clicks on it. Each RefreshFragment
 * overload records either the owned fragment view or a bare gid, sets the count through the base
 * class and toggles the black mask. That recorded state later decides what a click opens.
 * MoveToCenter animates a disabled, count-less clone of the slot along a four-point curve to the
 * parent's origin through iTween, which calls MoveUpdate each update and OnMoveFinished at the
 * end. A click is routed by whether the fragment is owned and whether its gid is a scroll, and
 * ends by either opening the adventure list frame or sending SelectSubArtComponent up the
 * hierarchy.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2.Base;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;
using App = LittleEmpire2.App;
using config;
using view;
using LittleEmpire2.GameLogic.UI.LogicFrame;

public class ArtSynItem : LotteryItem
{
    public int Index;

    public BoxCollider collider;
    public UISprite BlackMask;

	private float time;

    private GameObject moveCloneFragment;

	public int ShowItemType;

    private PBViewHeroArtifact viewArtifact = null;    		// 碎片相关信息
	/// <summary>
	/// Gid last shown by either RefreshFragment overload; click handling uses it whenever
	/// viewArtifact is null.
	/// </summary>
	private int dontHaveArtifactGid = 0;

	/// <summary>
	/// Sideways offset, in local units, of the curve's control points built in MoveToCenter.
	/// </summary>
	private float bendCurve = 60f;
	
	/// <summary>
	/// Control points for iTween.PointOnPath: the start position, two bend points and the local
	/// origin.
	/// </summary>
	private Vector3[] path = new Vector3[4];


    /// <summary>
    /// After the base Awake, settings serialized on an XDataArtSynItem of the same object replace
    /// the inspector values when that component exists.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
		XDataArtSynItem dataRef = GetComponent<XDataArtSynItem>();
		if(null != dataRef)
		{
			enabled = dataRef.enabled;
            Index = dataRef.Index;
            collider = dataRef.collider;
            BlackMask = dataRef.BlackMask;
			ShowItemType = dataRef.ShowItemType;
		}
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

	// 移动至中心
	public bool MoveToCenter( float time )
	{
        // Requires an earlier RefreshFragment(PBViewHeroArtifact), because viewArtifact is
        // dereferenced. artNum is one more than the unoccupied count, so artNum - 1 below is that
        // count. Scrolls keep artNum at 1, which gives a count of 0, shows the mask and returns
        // false.
        int artNum = 1;
	    if (((GlobalType)viewArtifact.gid).IsScroll())
	    {
	        
	    }
	    else
	    {
			DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
	        artNum = user.GetUnoccupiedArtifactCount(viewArtifact.gid) + 1;
	    }

        RefreshItemByGid(viewArtifact.gid, 0, artNum - 1, -1);

        if (artNum - 1 <= 0)
        {
            BlackMask.gameObject.SetActive(true);
        }
        else
        {
            BlackMask.gameObject.SetActive(false);
        }
		
		this.time = time;
		
		path[0] = transform.localPosition;
		path[3] = Vector3.zero;
		
		// Crossing with the forward axis gives the in-plane perpendicular of the start position.
		// From (100,0,0) it normalizes to (0,100,0), so the path becomes (100,0,0), (50,60,0),
		// (0,30,0), (0,0,0), a curve bowing sideways toward the centre. At the origin the cross
		// product is zero and every point collapses to the origin.
		Vector3 outer = Vector3.Cross( Vector3.forward, transform.localPosition );
		outer.Normalize();
		
		path[1] = transform.localPosition * 0.5f + outer * bendCurve;
		path[2] = outer * bendCurve * 0.5f;

        // A clone left from an unfinished move is reused. A new one copies this slot with its
        // count text cleared and its collider off so it cannot be clicked, and is given a Deleter
        // with the same duration.
        if (null == moveCloneFragment)
        {
            moveCloneFragment = Object.Instantiate(this.gameObject) as GameObject;
			moveCloneFragment.transform.parent = transform.parent;
            moveCloneFragment.transform.localScale = Vector3.one;
            moveCloneFragment.GetComponent<ArtSynItem>().NumText.text = string.Empty;
            moveCloneFragment.GetComponent<BoxCollider>().enabled = false;

            moveCloneFragment.AddComponent<Deleter>().DelayTime = time;
        }
        moveCloneFragment.transform.localPosition = transform.localPosition;
        moveCloneFragment.SetActive(true);
        // The real slot stays unclickable until OnMoveFinished turns the collider back on.
        collider.enabled = false;
        // Tweens a value from 0 to 1 over time seconds, feeding it to MoveUpdate on every update
        // and calling OnMoveFinished when done.
        iTween.ValueTo(this.gameObject, iTween.Hash("from", 0, "to", 1, "time", time, "onupdate", "MoveUpdate", "oncomplete", "OnMoveFinished"));
        // True when at least one unoccupied fragment is left.
        return artNum - 1 > 0;
	}

    public bool RefreshFragmentData()
    {
        // Copying ShowItemType into the base display mode replaces any mode set by
        // SetNeededTotalNum. The slot is then redrawn from the stored state, and the return value
        // tells whether an owned fragment view is held.
        showNumModel = ShowItemType;

        DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        if (null == viewArtifact)
        {
            RefreshFragment(dontHaveArtifactGid, 0);
        }
        else
        {
            RefreshFragment(viewArtifact);
        }
        return (viewArtifact != null);
    }

	void MoveUpdate( float percent )
	{
        // percent runs from 0 to 1, and PointOnPath maps it onto the curve through the four path
        // points.
        moveCloneFragment.transform.localPosition = iTween.PointOnPath(path, percent);
	}
	
	void OnMoveFinished()
	{
        collider.enabled = true;

        // Clearing the field lets the next MoveToCenter build a fresh clone.
        Object.Destroy(moveCloneFragment);
        moveCloneFragment = null;
	}

    // 如果用户有碎片，使用此方法
    public void RefreshFragment(PBViewHeroArtifact viewArtifact)
    {
        DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;

        this.viewArtifact = viewArtifact;
        // Keeping the same gid as the fallback means the not-owned code paths read the same
        // artifact later.
        this.dontHaveArtifactGid = viewArtifact.gid;
        
        // Scrolls get no count here; only the mask is hidden.
        if (((GlobalType)viewArtifact.gid).IsScroll())
        {
     
        }
        else
        {
            int occupancyNum = user.GetUnoccupiedArtifactCount(viewArtifact.gid);
            // 取出未占用的碎片数量，填充ViewItem
            RefreshItemByGid(viewArtifact.gid, 0, occupancyNum, -1);
        }
        BlackMask.gameObject.SetActive(false);
    }

    // 方法作用于：：只要能显示出灰色，就调用这个方法，以使NumText 文本更新
    public void RefreshFragment(int gid, int num)
    {
        // Marks the slot as not owned. The mask is shown and viewArtifact is cleared, so clicks
        // take the not-owned branch in ShowArtifactComponentInfo.
        dontHaveArtifactGid = gid;
        RefreshItemByGid(dontHaveArtifactGid, 0, num, -1);
        BlackMask.gameObject.SetActive(true);
        viewArtifact = null;
    }

	public void SetNeededTotalNum( int total )
	{
        // Switches the base display to mode 1 with the given total; a later RefreshFragmentData
        // resets the mode from ShowItemType.
        showNumModel = 1;
		showNeededNum = total;
	}

    private void OnClick()
    {
        // NGUI delivers OnClick only through the collider, which is why MoveToCenter disables it
        // during the move.
        App.SoundMgr.Play("clickbutton");

        ShowArtifactComponentInfo();
    }

    void ShowArtifactComponentInfo()
    {
        // For a not-owned scroll, a scroll the user can loot goes upward to component selection,
        // and any other scroll opens the adventure list frame. An owned scroll opens that frame
        // every time.
        if (null == viewArtifact)
        {
            GlobalType fragmentType = (GlobalType)dontHaveArtifactGid;
            if (fragmentType.IsScroll())
            {
                // 判断是否可以进行合成
                if (CanThisArtifactBeLooted(dontHaveArtifactGid))
                {
                    SendMessageUpwards("SelectSubArtComponent", dontHaveArtifactGid);
                }
                else
                {
                    PBScrollConf scrollConf = App.Game.ConfigureMgr.GetScrollConf(this.dontHaveArtifactGid);
                     ArtifactAdventureListFrame frame = (ArtifactAdventureListFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ArtifactAdventureListFrame);
                    frame.SetScrollConfig(scrollConf);
                    App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactAdventureListFrame);
                }
            }
            else
            {
                ClickOnNormalArtifact(dontHaveArtifactGid);
            }

        }
        else
        {
            GlobalType fragmentType = (GlobalType)viewArtifact.gid;
            if (fragmentType.IsScroll())
            {
                PBScrollConf scrollConf = App.Game.ConfigureMgr.GetScrollConf(viewArtifact.gid);
                ArtifactAdventureListFrame frame = (ArtifactAdventureListFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ArtifactAdventureListFrame);
                frame.SetScrollConfig(scrollConf);
                App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactAdventureListFrame);
            }
            else
            {
                ClickOnNormalArtifact(viewArtifact.gid);
            }
        }

    }
    //跳转到碎片对应的卷轴界面
    void GoToScrollByGid(int artifactGid)
    {
        // Delivered to this object and to every ancestor that has a JumpToScrollPage method.
        SendMessageUpwards("JumpToScrollPage", artifactGid);
    }
    void ClickOnNormalArtifact(int gid)
    {
        
        PBArtifactConf data = App.Game.ConfigureMgr.GetArtifactConf(gid);
        // Artifacts with flop guide entries open the adventure list frame; the rest go upward to
        // component selection.
        if (data.flopGuideInstance.Count > 0)
        {
            ArtifactAdventureListFrame frame = (ArtifactAdventureListFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ArtifactAdventureListFrame);
            frame.SetArtifactConfig(data);
            App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactAdventureListFrame);
        }
        else
        {
            SendMessageUpwards("SelectSubArtComponent", gid);
        }
    }
    public bool CanThisArtifactBeLooted(int artifactGid)
    {
        // Returns true when the scroll has showLv 0. It also returns true when the user holds at
        // least one fragment whose gid is among the scroll's synthesis materials or the artifact's
        // synConf entries. One match is enough, and an empty material list gives false.
        List<int> fragmentGids = new List<int>();
        DataSysUser user = App.Game.DataSysMgr.DataSysUser;
        if (GlobalTypeExtension.IsScroll((GlobalType)artifactGid))
        {
            
            PBScrollConf scrollConfig = App.Game.ConfigureMgr.GetScrollConf(artifactGid);
            
            // 判断是否需要用卷神鉴
            if(scrollConfig.showLv == 0)
            {
                return true;
            }

            foreach(PBScrollConf.PBScrollConfSynthesisConf conf in scrollConfig.synthesisMaterialMap)
            {
                fragmentGids.Add(conf.gid);
            }
        }
        else
        {
            PBArtifactConf config = App.Game.ConfigureMgr.GetArtifactConf(artifactGid);
            foreach (var conf in config.synConf)
            {
                fragmentGids.Add(conf.gid);
            }
        }
        foreach (int fragmentGid in fragmentGids)
        {
            // FindIndex returns -1 when no held fragment has this gid.
            int index = user.ViewUser.heroArtFragments.FindIndex(fragment => fragment.gid == fragmentGid);
            if(index != -1)
            {
                return true;
            }
        }
        
        return false;
    }
}
