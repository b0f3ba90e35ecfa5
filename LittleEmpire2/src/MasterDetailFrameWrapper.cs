/*
 * Manages a grid of detail items keyed by level, one item per level. AddDetailItem clones the Item
 * template under Grid, hands the clone its level through SendMessage and records it in Objs.
 * MasterItemClear destroys every recorded clone and empties Objs. RepositionNow asks the NGUI grid
 * to lay out again and resets the scroll view above it. Awake copies Grid, Item and enabled from
 * an XDataMasterDetailFrameWrapper on the same object, when one exists.
 */
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic.Conf;
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;
public class MasterDetailFrameWrapper : MonoBehaviour {


	public GameObject Grid;
	public GameObject Item;
    /// <summary>
    /// Maps a level to its clone, so a second request for the same level adds nothing.
    /// </summary>
    public Dictionary<int, GameObject> Objs = new Dictionary<int, GameObject>();

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	private void MasterItemClear()
	{
		if(Objs.Count==0)
		{
			return;
		}
		foreach(GameObject go in Objs.Values)
		{
			Destroy(go);
		}
		Objs.Clear();
	}

	private void AddDetailItem(int Lv)
	{
		if(!Objs.ContainsKey(Lv))
		{
			GameObject Newchild = (GameObject)Instantiate(Item);
			Newchild.SetActive(true);
			Newchild.transform.parent = Grid.transform;
			Newchild.transform.localPosition  = Vector3.zero;
			Newchild.transform.localScale = Vector3.one;
			// With RequireReceiver, Unity logs an error if no script on the clone handles
			// InitMasterAttrItem.
			Newchild.SendMessage("InitMasterAttrItem",Lv,SendMessageOptions.RequireReceiver);
			Objs.Add(Lv,Newchild);
		}

	}

	private void OnCloseMasterDetail()
	{
		App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.MasterDetailFrame);
	}

	private void RepositionNow()
	{
		UIGrid g=Grid.GetComponent<UIGrid>();
		g.repositionNow=true;
		// The scroll view is taken to be Grid's direct parent; resetting it brings the list back
		// to its start after a rebuild.
		GameObject ScrollView=Grid.transform.parent.gameObject;
		UIScrollView sow=ScrollView.GetComponent<UIScrollView>();
		sow.ResetPosition();
	}

	void Awake()
	{
		XDataMasterDetailFrameWrapper wrapper = GetComponent<XDataMasterDetailFrameWrapper>();
		if (null != wrapper)
		{
			enabled = wrapper.enabled;
			Grid = wrapper.Grid;
			Item = wrapper.Item;
		}
	}
}
