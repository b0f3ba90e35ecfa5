/*
 * Fills a head-icon picker. Awake copies scene references from an XDataChangeHeadWrapper.
 * AddHeadItem and AddHeroHeadItem clone prefabs into two NGUI grids, pass each config by
 * SendMessage and record the clones in dictionaries keyed by config. HeadItemClear destroys both
 * sets, and SetHeroHeadPos shifts the hero grid and its backdrop down by rows.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using config;
using userconfigs;

public class ChangeHeadWrapper : MonoBehaviour
{

	public GameObject Grid;
	public GameObject HeadItemObj;
	public GameObject Desc;	
	public GameObject HeroGrid;
	public GameObject HeroBack;
	public GameObject HeroHeadItemObj;
	public Dictionary<PBIconConf, GameObject> Objs = new Dictionary<PBIconConf, GameObject>();
	public Dictionary<PBWarriorItemConf, GameObject> HeroObjs = new Dictionary<PBWarriorItemConf, GameObject>();

	// Use this for initialization
	void Awake()
	{
		XDataChangeHeadWrapper iXData = this.GetComponent<XDataChangeHeadWrapper>();

		if (iXData != null)
		{
			this.enabled = iXData.enabled;
			{
			   this.Grid = iXData.Grid;
			   this.HeadItemObj = iXData.HeadItemObj;
			   this.Desc = iXData.Desc;	
			   this.HeroGrid = iXData.HeroGrid;	
			   this.HeroBack = iXData.HeroBack;	
			   this.HeroHeadItemObj = iXData.HeroHeadItemObj;								    
			}
		}
	}

	private void HeadItemClear()
	{		
		// Returns when there are no head items, so hero items are cleared only when at least one
		// head item exists.
		if (this.Objs.Count == 0)
			return;

		foreach (var o in this.Objs.Values)
		{
			Destroy(o);
		}
		
		this.Objs.Clear();
		
		foreach (var o in this.HeroObjs.Values)
		{
			Destroy(o);
		}
		
		this.HeroObjs.Clear();
	}
    
	private void AddHeadItem(PBIconConf Conf)
	{
		GameObject go = GameObject.Instantiate(this.HeadItemObj) as GameObject;
		go.SetActive(true);
		go.transform.parent = this.Grid.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		
		// With DontRequireReceiver, a clone lacking an InitHeadItemInfo handler raises no error
		// and stays uninitialized.
		go.SendMessage("InitHeadItemInfo", Conf, SendMessageOptions.DontRequireReceiver);
		
		UIGrid grid = Grid.GetComponent<UIGrid>();
		// Asks the grid to lay out again on its next update after each added item.
		grid.repositionNow = true;
		
		// Keyed by the config object; adding the same config twice throws.
		this.Objs.Add(Conf, go);
	}
	
	private void AddHeroHeadItem(PBWarriorItemConf Conf)
	{
		GameObject go = GameObject.Instantiate(this.HeroHeadItemObj) as GameObject;
		go.SetActive(true);
		go.transform.parent = this.HeroGrid.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
		
		go.SendMessage("InitHeroHeadItemInfo", Conf, SendMessageOptions.DontRequireReceiver);
		
		UIGrid grid = HeroGrid.GetComponent<UIGrid>();
		grid.repositionNow = true;
		
		this.HeroObjs.Add(Conf, go);
	}
	
	private void SetHeroHeadPos(int Row)
	{
		// Each row moves things 200 units down: e.g. Row 2 gives -400, placing the backdrop at y
		// -400 and the hero grid 70 lower at -470.
		int value = -Row * 200;
		
		this.HeroGrid.transform.localPosition = new Vector3(HeroGrid.transform.localPosition.x, value - 70,
		                                                    HeroGrid.transform.localPosition.z);	
		
		this.HeroBack.transform.localPosition = new Vector3(HeroBack.transform.localPosition.x, value,
		                                                    HeroBack.transform.localPosition.z);	
	}

}
