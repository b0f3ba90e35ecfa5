/*
 * Lays out one chapter's level buttons on the adventure map. It projects each level's 3D anchor
 * from the instance camera into UI space and links consecutive buttons with line renderers.
 * SetChapter or SetMode triggers RefreshUI, which first Cleans the old buttons and edges, then
 * clones the LevelButton template per level sorted by Index. The most recently constructed canvas
 * is published in the static ActiveCanvas for other scripts such as the close button.
 */
using System;
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic.Conf;
using UnityEngine;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Adventure;
using LittleEmpire2.GameLogic.Camera;

public class AdventureLevelCanvas : MonoBehaviour {
	public enum AdventureMode {
		Normal,
		Elite
	}
	
	private const string LevelBtnPrefix = "LevelBtn";
	
	private const float LineWidth = 0.05f;

	private readonly Vector3 LineOffset = new Vector3(0,0,1);
	
	public int InstanceID {
		get {
			return instanceID;
		}
	}

	public static AdventureLevelCanvas ActiveCanvas;

	/// <summary>
	/// Each new instance replaces ActiveCanvas, and OnDestroy clears the field only if it still
	/// points at this canvas.
	/// </summary>
	public AdventureLevelCanvas() {
		ActiveCanvas = this;
	}

	void OnDestroy()
	{
		if(ActiveCanvas == this)
		{
			ActiveCanvas = null;
		}
	}
	
	/// <summary>
	/// Keeps the current instanceID and rebuilds for the new mode.
	/// </summary>
	public void SetMode(AdventureMode mode) {
		adventureMode = mode;
		RefreshUI ();
	}

	public void SetChapter(int instanceID, AdventureMode mode) {
		this.instanceID = instanceID;
		adventureMode = mode;
		RefreshUI ();
	}
	
	/// <summary>
	/// Converts a world position seen by the instance camera into a UI-camera world position. It
	/// goes world to screen, flattens z, then screen to world, with z zeroed again. Both cameras
	/// are found by name or path on first use and cached.
	/// </summary>
	private Vector3 CalculateUIPosition(Vector3 anchorPosition) {
		if (mainCamera == null) {
			mainCamera = GameObject.Find ("InstanceCamera").GetComponent<Camera> ();
		}
		if (uiCamera == null) {
			uiCamera = transform.root.FindChild ("UI Root/Camera").GetComponent<Camera> ();
		}
		Vector3 mainScreenPosition = mainCamera.WorldToScreenPoint (anchorPosition);
		mainScreenPosition.z = 0;
		Vector3 uiPosition = uiCamera.ScreenToWorldPoint (mainScreenPosition);
		uiPosition.z = 0;

		return uiPosition;
	}

	/// <summary>
	/// Normal levels use their own Index - 1 as the anchor slot. Any other level uses the slot of
	/// the level named by its OpenLevelID, so an elite level sits on the anchor of its opening
	/// level. For example, Index 3 maps to LevelAnchors[instanceIndex][2].
	/// </summary>
	public Transform GetLevelAnchor(int instanceIndex, InstanceLevelConfig levelConfig) {
		Transform result;
		int levelIndex = 0;
		if (levelConfig.IsNormalLevel) {
			int tmpLevelIndex = levelConfig.Index - 1;

			levelIndex = tmpLevelIndex;
		} else {
			int tmpLevelIndex = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceLevelConfig (levelConfig.OpenLevelID).Index - 1;

			levelIndex = tmpLevelIndex;
		}

		result = chapterModelButtons.LevelAnchors [instanceIndex] [levelIndex];

		return result;
	}

	private void RefreshUI() {
		Clean();
		if (chapterModelButtons == null) {
			chapterModelButtons = transform.root.FindChild("ChapterButtonModels").GetComponent<ChapterModelButtons>();
		}
		int instanceIndex = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceIndex(instanceID);
		InstanceConfig instanceConfig = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceConfig (instanceID);
		List<InstanceLevelConfig> levelConfigs = new List<InstanceLevelConfig>();
		// Takes the elite level dictionary in Elite mode and the normal one otherwise, then sorts
		// ascending by Index so buttons and edges follow level order.
		levelConfigs.AddRange(adventureMode == AdventureMode.Normal? instanceConfig.LevelConfigDict.Values: instanceConfig.EliteLevelConfigDict.Values);
		levelConfigs.Sort(
			(lhs, rhs) => {
				return lhs.Index < rhs.Index? -1: (lhs.Index == rhs.Index? 0: 1);
			});

		ChapterTitleLabel.text = App.Game.ConfigureMgr.InstanceConfMgr.GetInstanceName (instanceID);

		DataSysAdventure dataSys = (DataSysAdventure)App.Game.DataSysMgr.GetDataSys (GlobalType.DataSysAdventure);
		// Defaults to 0 when no level has a new rank.
		int newlyRankedLevelID = dataSys.NewlyRankedLevelID.HasValue? dataSys.NewlyRankedLevelID.Value: 0;

		Vector3 lastLevelButtonPosition = Vector3.zero;
		for (int i = 0; i < levelConfigs.Count; i++) {
			InstanceLevelConfig config = levelConfigs[i];

			GameObject item = GameObject.Instantiate(LevelButton.gameObject) as GameObject;
			item.SetActive (true);

			item.transform.parent = this.transform;
			item.transform.ResetLocalTRS();
			AdventureLevelButton levelButton = item.GetComponent<AdventureLevelButton>();
			levelButton.name = LevelBtnPrefix + config.LevelID;
			levelButton.SetData(config.LevelID);
			// The level that just gained stars animates from its old rank to its new one: old 1
			// and new 3 animate stars 1 and 2. Reset is called right after, so later refreshes do
			// not replay it.
			if (config.LevelID == newlyRankedLevelID) {
				levelButton.PlayStarAnimation(dataSys.NewlyRankedLevelOldRank, dataSys.NewlyRankedLevelNewRank - dataSys.NewlyRankedLevelOldRank);
				dataSys.ResetNewlyOpenLevel();
			}

			Vector3 levelButtonPosition = GetLevelAnchor (instanceIndex, config).position;

			levelButton.transform.position = CalculateUIPosition(levelButtonPosition);
			// Setting world position and then zeroing local z keeps the button on the canvas plane
			// while taking x and y from the projection.
			levelButton.transform.localPosition = new Vector3 (levelButton.transform.localPosition.x, levelButton.transform.localPosition.y, 0);

			// Each level after the first gets an edge from the previous button. The edge uses the
			// unpassed renderer template when the current level is locked. Both ends are shifted
			// by LineOffset so the line sits one unit behind the buttons on z.
			if (i > 0) {
				GameObject levelEdgeObject = NGUITools.AddChild(LevelEdgeGroup, dataSys.IsLevelLocked(config.LevelID) ? UnpassedLevelEdgeRenderer.gameObject : LevelEdgeRenderer.gameObject);
				levelEdgeObject.SetActive(true);
				LineRenderer levelEdgeLineRenderer = (LineRenderer)levelEdgeObject.GetComponent<Renderer>();
				levelEdgeLineRenderer.SetVertexCount(2);
				levelEdgeLineRenderer.SetWidth(LineWidth, LineWidth);
				levelEdgeLineRenderer.SetColors(Color.white, Color.white);
				levelEdgeLineRenderer.SetPosition(0, lastLevelButtonPosition);
				levelEdgeLineRenderer.SetPosition(1, levelButton.transform.position + LineOffset);
			}
			lastLevelButtonPosition = levelButton.transform.position + LineOffset;
		}
	}

	/// <summary>
	/// Destroys all spawned level buttons and edge lines, so RefreshUI can rebuild without
	/// duplicates.
	/// </summary>
	public void Clean() {
		gameObject.RemoveChildrenWithComponent<AdventureLevelButton>(true);
		LevelEdgeGroup.RemoveChildrenWithComponent<LineRenderer>(true);
	}

	void Awake()
	{
		XDataAdventureLevelCanvas XData = this.GetComponent<XDataAdventureLevelCanvas>();
		if(XData!=null)
		{
			this.enabled = XData.enabled;
			// Makes sure the template object has an AdventureLevelButton, adding one if missing,
			// so every clone can be configured through it.
			if(XData.LevelButton != null)
			{
				LevelButton = XData.LevelButton.gameObject.GetComponent<AdventureLevelButton>();
				if(LevelButton == null)
				{
					LevelButton = XData.LevelButton.gameObject.AddComponent<AdventureLevelButton>();
				}
			}
			ChapterTitleLabel = XData.ChapterTitleLabel;
			LevelEdgeGroup = XData.LevelEdgeGroup;
			LevelEdgeRenderer = XData.LevelEdgeRenderer;
			UnpassedLevelEdgeRenderer = XData.UnpassedLevelEdgeRenderer;
		}
	}
	
	public AdventureLevelButton LevelButton;
	public UILabel ChapterTitleLabel;

	public GameObject LevelEdgeGroup;
	public LineRenderer LevelEdgeRenderer;
	public LineRenderer UnpassedLevelEdgeRenderer;

	private int instanceID;
	private Camera mainCamera;
	private Camera uiCamera;

	private AdventureMode adventureMode;

	private ChapterModelButtons chapterModelButtons;
}
