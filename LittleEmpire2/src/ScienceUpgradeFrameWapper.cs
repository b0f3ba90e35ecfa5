/*
 * Fills a scrolling grid with science-upgrade items and shows one item's description and spend
 * time. Each item is cloned from a template, parented to the grid, set up through SendMessage and
 * tracked in Objs by its info, so the clear routine can destroy every clone. Awake takes the
 * references from the XData component when it exists.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;

public class ScienceUpgradeFrameWapper : MonoBehaviour {

	public GameObject Grid								= null;
	public GameObject ScienceUpgradeItemObj				= null;
	public GameObject Desc								= null;
	public GameObject SpendTime							= null;	
	public Dictionary<ScienceUpgradeInfo, GameObject> Objs	= new Dictionary<ScienceUpgradeInfo, GameObject>();

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	void ScienceUpgradeItemClear()
	{
        if (Objs.Count == 0)
		{
			return;
		}

        foreach (var Obj in Objs.Values)
		{
            Destroy(Obj);
		}
        Objs.Clear();
	}

	void AddScienceUpgradeItem(ScienceUpgradeInfo Info)
	{
		GameObject Obj = (GameObject)Instantiate(ScienceUpgradeItemObj);
		Obj.SetActive(true);
		Obj.transform.parent = Grid.transform;
        Obj.transform.localPosition = Vector3.zero;
		Obj.transform.localScale = Vector3.one;
		// RequireReceiver makes Unity log an error if the clone has no InitScienceUpgradeItem
		// handler.
		Obj.SendMessage("InitScienceUpgradeItem",Info,SendMessageOptions.RequireReceiver);

        UIGrid GridObj = Grid.GetComponent<UIGrid>();
		// The grid lays out its children again on its next update.
		GridObj.repositionNow = true;

        // A duplicate info throws here, after the clone is already in the grid.
        Objs.Add(Info, Obj);

        // The grid's parent must carry a UIScrollView.
        var scrollView = Grid.transform.parent.gameObject.GetComponent<UIScrollView>();
        scrollView.ResetPosition();
    }

	void UpdateScienceUpgradeDesc(ScienceUpgradeInfo Info)
	{
		//Desc
        UILabel DescObj   = Desc.GetComponent<UILabel>();
        DescObj.text = MultilanguageMgr.GetMutiText(Info.Desc);
        var str = MultilanguageMgr.GetMutiText(Info.Desc);

		//SpendTime
        DescObj           = SpendTime.GetComponent<UILabel>();
        // Shows the raw number with no unit or formatting.
        DescObj.text = Info.SpendTime.ToString();
	}

	void Awake()
	{
		var wrapper = GetComponent<XDataScienceUpgradeFrameWapper>();
		if (wrapper != null)
		{
			enabled = wrapper.enabled;

			Grid = wrapper.Grid;
			ScienceUpgradeItemObj = wrapper.ScienceUpgradeItemObj;
			Desc = wrapper.Desc;
			SpendTime = wrapper.SpendTime;
		}
	}
}
