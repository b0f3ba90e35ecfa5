/*
 * Builds the hero selection list by creating one item per hero under a grid, tracking each item in
 * HeroObjs keyed by its hero, and showing the count of tracked items. The frame's open type from
 * HeroChooseFrame.Instance picks the title text and, for battle mode, the item type. On Awake the
 * scene references are copied from a sibling XData component when one exists.
 */
using UnityEngine;
using System.Collections.Generic;
using view;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.UI;

public class HeroChooseFrameWrapper : MonoBehaviour 
{

	public GameObject Grid;

	public GameObject HeroChooseItem;

	public UILabel HeroCount;
	
	public UILabel LabelFrameTitle;

	public GameObject GoCollect;	
	
	/// <summary>
	/// Maps each listed hero to its created item. Dictionary.Add throws on a duplicate key, so the
	/// same hero can be added once until the list is cleared.
	/// </summary>
	public Dictionary<PBViewHero,GameObject> HeroObjs = new Dictionary<PBViewHero, GameObject >() ;
	
	private void SetTitle()
	{

        if (LittleEmpire2.GameLogic.UI.HeroChooseFrame.Instance.OpenType == LittleEmpire2.GameLogic.UI.HeroChooseFrame.TypeForHeroReset)
		{
            if (LabelFrameTitle != null)
            {
                LabelFrameTitle.text = MultilanguageMgr.GetMutiText("text_712");
            }
		}
		else
		{
            if(LabelFrameTitle != null)
            {
                LabelFrameTitle.text = MultilanguageMgr.GetMutiText("text_392");
            }
			
		}
		
	}
	
	private void SetHeroCount()
	{
        // Counts the items currently tracked, not the total number of heroes.
        HeroCount.text = HeroObjs.Count.ToString();
	}
	
	private void ClearHeroChooseObjs()
	{
		if(this.HeroObjs.Count != 0)
		{
			foreach(GameObject go in this.HeroObjs.Values)
			{
				Destroy(go);	
			}
		}
		
		// Destroying the objects does not remove the dictionary entries, so the map is cleared as
		// well, which keeps the count at zero afterwards.
		this.HeroObjs.Clear();		
	}
	
	private void AddHeroChooseObjs(PBViewHero Info)
	{
		GameObject go = GameObject.Instantiate(this.HeroChooseItem) as GameObject;
		go.SetActive(true);
		if(HeroChooseFrame.Instance.OpenType == HeroChooseFrame.TypeForHeroBattle)
		{
			HeroChooseItem item = go.GetComponent<HeroChooseItem>();
			item.type = 4;
		}
		go.transform.parent = this.Grid.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		
		// The item sets itself up from the hero through a SendMessage call to InitHeroChooseItem.
		go.SendMessage("InitHeroChooseItem", Info);
		
		UIGrid g = this.Grid.GetComponent<UIGrid>();
		g.repositionNow = true;
		
		this.HeroObjs.Add(Info, go);
		
		// The grid's parent is expected to hold the UIScrollView, which is reset so the list shows
		// from its start.
		UIScrollView view = this.Grid.transform.parent.gameObject.GetComponent<UIScrollView>();
		
		view.ResetPosition();
		
		this.SetHeroCount();
				
	}

    void Awake()
    {
        XDataHeroChooseFrameWrapper wrap = this.GetComponent<XDataHeroChooseFrameWrapper>();
        if (wrap != null)
        {
            this.enabled = wrap.enabled;
            Grid = wrap.Grid;
            HeroChooseItem = wrap.HeroChooseItem;
            HeroCount = wrap.HeroCount;
            LabelFrameTitle = wrap.LabelFrameTitle;
            GoCollect = wrap.GoCollect;
        }
    }
	
	
}
