/*
 * Drives an alliance war report screen with four tabs: a summary of totals, an event log, and the
 * two sides' member lists. All of its data comes from static fields on
 * AllianceBattleReportDetailFrame (Self, Opponent, Events, RefreshOldData). Awake copies the scene
 * references from a sibling XDataAllianceBattleReportDetailFrameWrapper, and Start then picks the
 * opening tab and wires each toggle to its Show method. Each Show method builds its panel when its
 * tab is selected and returns early once the container it fills holds more than one child. The
 * summary and event tabs both instantiate a header from GoAllianceBattleInfo, with this alliance
 * on the left and the opponent on the right, before filling a pooled scroll list.
 */
using UnityEngine;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base;
using LittleEmpire2.UnityEx;
using config;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.GameLogic.DataSystem;


public class AllianceBattleReportDetailFrameWrapper : MonoBehaviour
{
        /// <summary>
        /// Template for the header row; the summary and event panels each instantiate their own
        /// copy rather than using this object directly.
        /// </summary>
        [SerializeField]
        public UnityEngine.GameObject GoAllianceBattleInfo;
            [SerializeField]
        public UIScrollViewPool ScrollData;
            [SerializeField]
        public UIScrollViewPool ScrollEvents;
            [SerializeField]
        public UIScrollViewPool ScrollOwn;
            [SerializeField]
        public UIScrollViewPool ScrollFoe;
            [SerializeField]
        public UITable TableData;
            [SerializeField]
        public UITable TableEvents;
            [SerializeField]
        public UIToggle ToggleAllianceData;
            [SerializeField]
        public UIToggle ToggleAllianceEvent;
            [SerializeField]
        public UIToggle ToggleAllianceOwn;
            [SerializeField]
        public UIToggle ToggleAllianceFoe;
    void CloseUI()
    {
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceBattleReportDetailFrame);
    }

    /// <summary>
    /// Runs after Awake, so the references copied there are in place before any panel is built.
    /// </summary>
    private void Start()
    {
        // A set flag opens the event tab instead of the summary; clearing it makes the next
        // opening default back to the summary.
        if (AllianceBattleReportDetailFrame.RefreshOldData)
		{
			ToggleAllianceData.value = false;
			ToggleAllianceEvent.value = true;
			ShowPanelEvents();
			AllianceBattleReportDetailFrame.RefreshOldData = false;
		}
		else
		{
			ShowPanelData();
			ToggleAllianceData.value = true;
		}


		// Listeners are added only after the initial toggle values are set, so the starting tab's
		// panel is built by the explicit call above rather than through these handlers.
		EventDelegate.Add(ToggleAllianceData.onChange, delegate()
		{
			// onChange fires when a toggle switches off as well as on, so only the toggle that is
			// now on builds its panel.
			if (ToggleAllianceData.value)
			{
				ShowPanelData ();
			}
			

		});
		EventDelegate.Add(ToggleAllianceEvent.onChange, delegate()
		{
			if (ToggleAllianceEvent.value)
			{
				ShowPanelEvents ();
			}
			

		});
		EventDelegate.Add(ToggleAllianceOwn.onChange, delegate()
		{
			if (ToggleAllianceOwn.value)
			{
				ShowPanelOwn ();
			}
			

		});
		EventDelegate.Add(ToggleAllianceFoe.onChange, delegate()
		{
			if (ToggleAllianceFoe.value)
			{
				ShowPanelFoe ();
			}
			

		});
    }

    void InitUI()
    {
    }

    void ShowPanelData()
	{
		// More than one child under the table is taken to mean the panel was built on an earlier
		// visit; returning keeps a second header and list from being added when the tab is
		// selected again.
		if (TableData.GetChildList().Count > 1)
			return;
		
		GameObject goTemp = UnityEngine.Object.Instantiate (GoAllianceBattleInfo) as GameObject;
		XDataAllianceBattleReportInfo temp = goTemp.GetComponent<XDataAllianceBattleReportInfo> ();

		temp.gameObject.SetActive (true);
		// The left side is this alliance and the right side the opponent: icon by gid, background
		// sprite by alliance level, then name, rank and score as text.
		temp.GetComponent<AllianceBattleReportInfo>().LeftIcon.RefreshItemByGid(AllianceBattleReportDetailFrame.Self.icon,0,0,-1);
		temp.GetComponent<AllianceBattleReportInfo>().LeftIcon.IconBackGound.spriteName = LittleEmpire2.GameLogic.UI.Utils.UIUtils.GetAllianceLevelIconByLevel(AllianceBattleReportDetailFrame.Self.level);

		temp.GetComponent<AllianceBattleReportInfo>().RightIcon.RefreshItemByGid(AllianceBattleReportDetailFrame.Opponent.icon,0,0,-1);
		temp.GetComponent<AllianceBattleReportInfo>().RightIcon.IconBackGound.spriteName = LittleEmpire2.GameLogic.UI.Utils.UIUtils.GetAllianceLevelIconByLevel(AllianceBattleReportDetailFrame.Opponent.level);

		temp.GetComponent<AllianceBattleReportInfo> ().LeftName.text = AllianceBattleReportDetailFrame.Self.name;
		temp.GetComponent<AllianceBattleReportInfo> ().LeftRank.text = AllianceBattleReportDetailFrame.Self.rank.ToString();
		temp.GetComponent<AllianceBattleReportInfo> ().LeftScore.text = AllianceBattleReportDetailFrame.Self.score.ToString();

		temp.GetComponent<AllianceBattleReportInfo> ().RightName.text = AllianceBattleReportDetailFrame.Opponent.name;
		temp.GetComponent<AllianceBattleReportInfo> ().RightRank.text = AllianceBattleReportDetailFrame.Opponent.rank.ToString();
		temp.GetComponent<AllianceBattleReportInfo> ().RightScore.text = AllianceBattleReportDetailFrame.Opponent.score.ToString();

		// The header is parented under the table and repositioned so the table lays it out before
		// the list is filled.
		temp.gameObject.AddToParent( TableData.gameObject, true);


		TableData.Reposition();

		List<PoolItemData> abDataItems = new List<PoolItemData> ();
		// Six rows, each pairing this alliance's value (left) with the opponent's (right). The
		// first is attacks made, wins plus losses: 7 wins and 3 losses show 10.
		abDataItems.Add (new AllianceBattleDataItem (MultilanguageMgr.GetMutiText("text_1178"),
			AllianceBattleReportDetailFrame.Self.attackWinCount + AllianceBattleReportDetailFrame.Self.attackLoseCount,
			AllianceBattleReportDetailFrame.Opponent.attackWinCount + AllianceBattleReportDetailFrame.Opponent.attackLoseCount,
			UnityEngine.Color.white));
		// Colour channels run 0..1, so 255/255, 121/255 and 62/255 give about 1.0, 0.47 and 0.24.
		abDataItems.Add (new AllianceBattleDataItem (MultilanguageMgr.GetMutiText("text_1179"),
			AllianceBattleReportDetailFrame.Self.attackWinCount,
			AllianceBattleReportDetailFrame.Opponent.attackWinCount,
			new UnityEngine.Color(255.0f/255.0f, 121.0f/255.0f, 62.0f/255.0f)));
		abDataItems.Add (new AllianceBattleDataItem (MultilanguageMgr.GetMutiText("text_1180"),
			AllianceBattleReportDetailFrame.Self.attackLoseCount,
			AllianceBattleReportDetailFrame.Opponent.attackLoseCount,
			new UnityEngine.Color(215.0f, 121.0f/255.0f, 51.0f/255.0f)));
		abDataItems.Add (new AllianceBattleDataItem (MultilanguageMgr.GetMutiText("text_1181"),
			AllianceBattleReportDetailFrame.Self.remainCount,
			AllianceBattleReportDetailFrame.Opponent.remainCount,
			UnityEngine.Color.white));
		abDataItems.Add (new AllianceBattleDataItem (MultilanguageMgr.GetMutiText("text_1182"),
			AllianceBattleReportDetailFrame.Self.defenceTotalCount,
			AllianceBattleReportDetailFrame.Opponent.defenceTotalCount,
			UnityEngine.Color.white));
		abDataItems.Add (new AllianceBattleDataItem (MultilanguageMgr.GetMutiText("text_1183"),
			AllianceBattleReportDetailFrame.Self.defenceWinCount,
			AllianceBattleReportDetailFrame.Opponent.defenceWinCount,
			new UnityEngine.Color(255.0f, 121.0f/255.0f, 62.0f/255.0f)));
		// The pool is cleaned before Init hands it the new rows.
		ScrollData.Clean ();

		// Init calls this for each pooled widget with the row it should show; the widget is
		// activated and given the label, both values and the colour.
		ScrollData.Init( abDataItems, delegate(PoolItemObject abDataItem, PoolItemData abData)
            {
                
                AllianceBattleDataItem aData = abData as AllianceBattleDataItem;

				XDataABdataItem itemData = abDataItem.ItemWidget.GetComponent<XDataABdataItem>();

                itemData.gameObject.SetActive(true);
                
                itemData.GetComponent<ABdataItem>().InitiateByData(new ABdataItem.DataItem(aData.text, aData.left, aData.right, aData.color));

            });

		// A second reposition and a scroll reset lay out the filled list and show it from its
		// start.
		TableData.Reposition();
        ScrollData.LoopScrollView.ResetPosition();
	}

    void ShowPanelEvents()
	{
		// Same built-once guard as the summary tab, applied to the events table.
		if (TableEvents.GetChildList().Count > 1)
			return;
		
		GameObject goTemp = UnityEngine.Object.Instantiate (GoAllianceBattleInfo) as GameObject;
		XDataAllianceBattleReportInfo temp = goTemp.GetComponent<XDataAllianceBattleReportInfo> ();

		temp.gameObject.SetActive (true);
		temp.GetComponent<AllianceBattleReportInfo>().LeftIcon.RefreshItemByGid(AllianceBattleReportDetailFrame.Self.icon,0,0,-1);
		temp.GetComponent<AllianceBattleReportInfo>().LeftIcon.IconBackGound.spriteName = LittleEmpire2.GameLogic.UI.Utils.UIUtils.GetAllianceLevelIconByLevel(AllianceBattleReportDetailFrame.Self.level);

		temp.GetComponent<AllianceBattleReportInfo>().RightIcon.RefreshItemByGid(AllianceBattleReportDetailFrame.Opponent.icon,0,0,-1);
		temp.GetComponent<AllianceBattleReportInfo>().RightIcon.IconBackGound.spriteName = LittleEmpire2.GameLogic.UI.Utils.UIUtils.GetAllianceLevelIconByLevel(AllianceBattleReportDetailFrame.Opponent.level);

		temp.GetComponent<AllianceBattleReportInfo> ().LeftName.text = AllianceBattleReportDetailFrame.Self.name;
		temp.GetComponent<AllianceBattleReportInfo> ().LeftRank.text = AllianceBattleReportDetailFrame.Self.rank.ToString();
		temp.GetComponent<AllianceBattleReportInfo> ().LeftScore.text = AllianceBattleReportDetailFrame.Self.score.ToString();

		temp.GetComponent<AllianceBattleReportInfo> ().RightName.text = AllianceBattleReportDetailFrame.Opponent.name;
		temp.GetComponent<AllianceBattleReportInfo> ().RightRank.text = AllianceBattleReportDetailFrame.Opponent.rank.ToString();
		temp.GetComponent<AllianceBattleReportInfo> ().RightScore.text = AllianceBattleReportDetailFrame.Opponent.score.ToString();

		temp.gameObject.AddToParent( TableEvents.gameObject, true);


		TableEvents.Reposition();

		List<PoolItemData> abEventItems = new List<PoolItemData> ();

		// One list row per war event, in the order Events yields them.
		foreach (rpc.PBAllianceWarReportDetail.PBWarEvent abEvent in AllianceBattleReportDetailFrame.Events) {
			abEventItems.Add (new AllianceBattleEventItem (abEvent));
		}
		ScrollEvents.Clean ();

		ScrollEvents.Init( abEventItems, delegate(PoolItemObject abEventItem, PoolItemData abEvent)
            {
				// Each row is filled one frame later. Its height is taken from ABeventItemHeight
				// after InitiateByData, so rows can differ in height, and the table is
				// repositioned after each row to follow the new sizes.
				this.ExecuteNextFrame(()=>{
					AllianceBattleEventItem aEvent = abEvent as AllianceBattleEventItem;
					abEventItem.ItemWidget.gameObject.SetActive (true);
					abEventItem.ItemWidget.gameObject.EnsureComponent<ABeventItem> ().InitiateByData (aEvent.ABEventData);

					abEventItem.ItemWidget.height = abEventItem.ItemWidget.GetComponent<ABeventItem>().ABeventItemHeight;

					TableEvents.Reposition();
				});

            });

		// The delayed pass lays out the item parent's UITable and the outer table again after the
		// per-row work queued above, then resets the scroll to the start.
		this.ExecuteLater(()=>{
			ScrollEvents.GoPrefabItemParent.GetComponent<UITable> ().Reposition ();
			TableEvents.Reposition ();
			ScrollEvents.LoopScrollView.ResetPosition();
		},0.1f);
	}

    void ShowPanelOwn()
	{
        // Built-once guard for the own tab; it counts children of the grid that holds the pooled
        // items rather than of a UITable.
        if (ScrollOwn.GoPrefabItemParent.GetComponent<UIGrid>().GetChildList().Count > 1)
            return;
            
		List<PoolItemData> playerItems = new List<PoolItemData> ();

		// One row per member of this alliance; ShowPanelFoe mirrors this with Opponent.players.
		foreach (rpc.PBAllianceWarReportDetail.PBWarPlayer abPlayer in AllianceBattleReportDetailFrame.Self.players) {
			playerItems.Add (new AllianceBattlePlayerItem (abPlayer));
		}
		// For each pooled widget, the member data is applied before the widget is activated.
		ScrollOwn.Init( playerItems, delegate(PoolItemObject abPlayerItem, PoolItemData abPlayerData)
            {
                AllianceBattlePlayerItem aPlayer = abPlayerData as AllianceBattlePlayerItem;

				XDataABmemberItem itemData = abPlayerItem.ItemWidget.GetComponent<XDataABmemberItem>();
                itemData.GetComponent<ABmemberItem>().InitiateByData(aPlayer.ABWarPlayer);
                
                itemData.gameObject.SetActive(true);

            });

        ScrollOwn.LoopScrollView.ResetPosition();
	}

    void ShowPanelFoe()
	{
        if (ScrollFoe.GoPrefabItemParent.GetComponent<UIGrid>().GetChildList().Count > 1)
            return;
            
		List<PoolItemData> playerItems = new List<PoolItemData> ();

		foreach (rpc.PBAllianceWarReportDetail.PBWarPlayer abPlayer in AllianceBattleReportDetailFrame.Opponent.players) {
			playerItems.Add (new AllianceBattlePlayerItem (abPlayer));
		}
		ScrollFoe.Init( playerItems, delegate(PoolItemObject abPlayerItem, PoolItemData abPlayerData)
            {
                AllianceBattlePlayerItem aPlayer = abPlayerData as AllianceBattlePlayerItem;

				XDataABmemberItem itemData = abPlayerItem.ItemWidget.GetComponent<XDataABmemberItem>();
                itemData.GetComponent<ABmemberItem>().InitiateByData(aPlayer.ABWarPlayer);
                
                itemData.gameObject.SetActive(true);

            });

        ScrollFoe.LoopScrollView.ResetPosition();
	}

    /// <summary>
    /// Copies all eleven scene references from the sibling data component and mirrors its enabled
    /// state; with no such component it returns and the serialized values stay as they are.
    /// </summary>
    void Awake()
    {
        XDataAllianceBattleReportDetailFrameWrapper aWrapper = GetComponent<XDataAllianceBattleReportDetailFrameWrapper>();
        if (aWrapper == null) return;

        this.enabled = aWrapper.enabled;

        GoAllianceBattleInfo = aWrapper.GoAllianceBattleInfo;
            ScrollData = aWrapper.ScrollData;
            ScrollEvents = aWrapper.ScrollEvents;
            ScrollOwn = aWrapper.ScrollOwn;
            ScrollFoe = aWrapper.ScrollFoe;
            TableData = aWrapper.TableData;
            TableEvents = aWrapper.TableEvents;
            ToggleAllianceData = aWrapper.ToggleAllianceData;
            ToggleAllianceEvent = aWrapper.ToggleAllianceEvent;
            ToggleAllianceOwn = aWrapper.ToggleAllianceOwn;
            ToggleAllianceFoe = aWrapper.ToggleAllianceFoe;
   
    }
}
