/*
 * Row of a combined server list built from a ServerListCombineItem. Type 0 hides the header text
 * and fills every item slot from itemList. Types 1 and 2 show the header with one localized text
 * in both labels and hide all slots. The child table is then repositioned so the changed rows are
 * laid out again.
 */
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2;
using view;
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using static LittleEmpire2.MultilanguageMgr;

public class ServerListItemContainer : MonoBehaviour {
	public GameObject GoText;
	public UILabel Text1;
	public UILabel Text2;
	public UISprite Background;
	public GameObject[] Items;
	
	void InitiateByData(object data)
	{
		ServerListCombineItem sData = (ServerListCombineItem)data;
		if (sData.type == 0) {
			GoText.SetActive(false);
			// itemList must hold at least Items.Length entries, since slot i takes itemList[i].
			for (int i = 0; i < Items.Length; i++) {
				Items[i].SetActive(true);
				Items[i].GetComponent<ServerListItem>().Refresh(sData.itemList[i]);
			}
		} else if (sData.type == 1) {
			GoText.SetActive(true);
			Text1.text = MultilanguageMgr.GetMutiText("text_309");
			Text2.text = MultilanguageMgr.GetMutiText("text_309");
			for(int i = 0; i < Items.Length; i++){
				Items[i].SetActive(false);
			}
		} else if (sData.type == 2) {
			GoText.SetActive(true);
			Text1.text = MultilanguageMgr.GetMutiText("text_310");
			Text2.text = MultilanguageMgr.GetMutiText("text_310");
			for(int i = 0; i < Items.Length; i++){
				Items[i].SetActive(false);
			}
		}
		
		// Also runs for types other than 0, 1 and 2, which leave the children unchanged.
		gameObject.GetComponentInChildren<UITable>().Reposition();
	}
		void Awake()
	{
		XDataServerListItemContainer mXData = GetComponent<XDataServerListItemContainer>();
		if(mXData != null)
		{
			this.enabled = mXData.enabled;
			this.GoText = mXData.GoText;
			this.Text1 = mXData.Text1;
			this.Text2 = mXData.Text2;
			this.Background = mXData.Background;
			this.Items = mXData.Items;
		}
	}
}
