/*
 * Lists the alliance's red packets. One copy of the Item template is created under Grid for each
 * packet in AllianceredbaglistFrame.Instance.RedPacketsForAlliance. Copies are tracked in Objs, so
 * each rebuild destroys the previous ones first. The other public methods show a help text and
 * open or close the related frames.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using view;

public class AllianceredbaglistFrameWrapper : MonoBehaviour {

    public GameObject Grid;
    public GameObject Item;
    /// <summary>
    /// Holds every item this wrapper created, so RedPacketlistClear can destroy them.
    /// </summary>
    public List<GameObject> Objs = new List<GameObject>();

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void RedPacketlistClear()
    {
        if (Objs.Count == 0)
        {
            return;
        }
        foreach (GameObject go in Objs)
        {
            Destroy(go);
        }
        Objs.Clear();
    }
    
	public void OnAbout()
	{
		// Turns literal backslash-n sequences in the text into real newlines, then removes every
		// space.
		string text = MultilanguageMgr.GetMutiText("text_2210").Replace("\\n","\n");
		text = text.Replace(" ",string.Empty);
		DescriptionDialogFrame.Instance.ShowDescriptionDialog(text,string.Empty);
	}

    public void InitAllianceRedBagList()
    {
        RedPacketlistClear();
        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        
        foreach (PBViewRedEnvelopForAlliance packet in AllianceredbaglistFrame.Instance.RedPacketsForAlliance)
        {
            // Each copy is activated, parented to the grid and given a reset position and scale
            // before its packet is assigned.
            GameObject go = (GameObject)Instantiate(Item);
            go.SetActive(true);
            go.transform.parent = this.Grid.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            Objs.Add(go);
            AllianceRedPacketItem script = go.GetComponent<AllianceRedPacketItem>();
            script.Packet = packet;
            script.InitAllianceRedPacketItem();
        }
        // Asks the grid to reposition the new items, then resets the scroll view on the grid's
        // parent back to its start.
        UIGrid grid = this.Grid.GetComponent<UIGrid>();
        grid.repositionNow = true;
        UIScrollView scrollview = this.Grid.transform.parent.gameObject.GetComponent<UIScrollView>();
        scrollview.ResetPosition();
    }
	public void OnCloseAllianceRedPacketList()
	{
		App.Game.GUIFrameMgr.DeActive (GUIFrameID.AllianceredbaglistFrame, false);
	}
	public void OnOpenAllianceRedPacketSend()
	{
		App.Game.GUIFrameMgr.Active (GUIFrameID.AllianceredbagsentFrame);
	}
	void Awake() {
	    XDataAllianceredbaglistFrameWrapper temp = GetComponent<XDataAllianceredbaglistFrameWrapper>();
		if (temp != null)
		{
			base.enabled = temp.enabled;
			Grid = temp.Grid;
			Item = temp.Item;
		}
	}
}
