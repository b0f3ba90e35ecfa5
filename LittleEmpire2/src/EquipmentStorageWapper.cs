using LittleEmpire2;
using UnityEngine;

using LittleEmpire2.GameLogic.DataSystem;
using view;

/// <summary>
/// Storage screen: one grid item per equipment id that the player owns.
/// </summary>
public class EquipmentStorageWapper : MonoBehaviour {
	
	public GameObject Grid;
	
	public GameObject EquipItem;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void UpdataEquipment()
	{
		ClearChildren();
		DataSysItem dataSysI = App.Game.DataSysMgr.GetDataSys(201) as DataSysItem;
		var equips = dataSysI.GetEquipDic();
		foreach(long id in equips.Keys)
		{
			AddEquipItem(id);
		}
	}
		
	void ClearChildren()
	{
		Transform[] allTransfrom = Grid.GetComponentsInChildren<Transform>();
		foreach(Transform t in allTransfrom)
		{
			// Keeps the grid itself and the template item, which may live inside the grid; only direct children are removed.
			if(t.gameObject == Grid || t.gameObject == EquipItem || t.parent != Grid.transform)
				continue;
			GameObject.DestroyObject(t.gameObject);
		}
	}
	
	void AddEquipItem(long itemID)
	{
		// The template is kept inactive, so only the clones show. Each clone is activated and then
		// initialized with its id.
		EquipItem.SetActive(false);
		GameObject itemObj = Instantiate(EquipItem) as GameObject;
		itemObj.SetActive(true);
		itemObj.transform.parent = Grid.transform;
		itemObj.transform.localPosition = Vector3.zero;
		itemObj.transform.localScale = Vector3.one;
		itemObj.SendMessage("InitEquipItem", itemID);
		Grid.GetComponent<UIGrid>().repositionNow = true;
	}
}
