/*
 * Runs an equipment-upgrade screen with four toggle-selected tabs (all, weapon, armor,
 * decoration), each filled from the item data system through an InfiniteListPopulator, plus a 3D
 * building model drawn under a separate model camera and pooled floating labels that list
 * attribute gains after an upgrade. Awake may copy scene references from a sibling XData
 * component. Start then stops the particle effects, requests the model's mesh and two textures
 * asynchronously and creates the label pool. The model is built only after all three loads have
 * called back. Choosing an equipment hands it to the upgrade controller and fades that panel in
 * while the model rises and shrinks. Several steps are timed with delayed Invoke calls after a
 * table is built.
 */
using UnityEngine;
using LittleEmpire2.Base.InfiniteList;
using System;
using System.Collections;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.Base.Util;
using LittleEmpire2.UnityEx;
using config;
using view;
using LittleEmpire2;

public class EquipUpgradeFrameWrapper : MonoBehaviour
{
    public GameObject AllGrid;
	public GameObject WeaponGrid;
	public GameObject ArmorGrid;
	public GameObject DecorationGrid;
	
	public InfiniteListPopulator AllListPopulator;
	public InfiniteListPopulator WeaponListPopulator;
	public InfiniteListPopulator ArmorListPopulator;
	public InfiniteListPopulator DecorationListPopulator;
	
	public UIToggle AllToggle;
	public UIToggle WeaponToggle;
	public UIToggle ArmorToggle;
	public UIToggle DecorationToggle;
	
	public GameObject NoticeLabel;

    public Camera modelCamera;
    public Camera uiCamera;
	
	/// <summary>
	/// Id of the highlighted equipment, 0 meaning none; RefreshSelected broadcasts it to the
	/// visible grid and OnDisable clears it.
	/// </summary>
	private long selectEquipId = 0;
	
    public GameObject TemplateItem;

    public GameObject smithyClone;
	
	public EquipUpgradeController upgradeController;
	
	public GameObject effect;
	
	/// <summary>
	/// Local positions under modelCamera; the model starts at modelOrginPos and
	/// OnUpgradeUIFadeUpdate moves it toward modelTargetPos, which differs only in y (about 1.86
	/// units higher).
	/// </summary>
	private Vector3 modelTargetPos = new Vector3(-5.853711f, 0.6948242f, 26.04648f);
	private Vector3 modelOrginPos = new Vector3(-5.853711f, -1.169922f, 26.04648f);
	private Vector3 modelOrginScale = new Vector3(1.2f, 1.2f, 1.2f);
	
	public GameObject AttShowRoot;
	public UILabel   AttShowLabel;
	/// <summary>
	/// Pool of attribute labels: idleQueue holds free ones, activeQueue holds shown ones with the
	/// newest first and the oldest last.
	/// </summary>
	private LinkedList<TweenPosition> activeQueue = new LinkedList<TweenPosition>();
	private LinkedList<TweenPosition> idleQueue = new LinkedList<TweenPosition>();
	
	/// <summary>
	/// Staggers the labels by 0.25s each, so three attributes start after 0, 0.25 and 0.5 seconds;
	/// a null or empty list shows nothing.
	/// </summary>
	public void ShowEquipUpgradeAtts(List<string> atts)
	{
		if (atts == null || atts.Count == 0)
			return;
		for (int i=0; i<atts.Count; ++i)
		{
			ShowAtt(atts[i], i * 0.25f);
		}
	}
	
	public void ShowAtt(string content, float delay)
	{
		// Takes a free label if there is one, otherwise recycles the oldest shown label, which
		// sits at the end of activeQueue.
		TweenPosition tupos = null;
		if (idleQueue.Count > 0) {
			tupos = idleQueue.Last.Value;
			idleQueue.RemoveLast();
		}
		else {
			tupos = activeQueue.Last.Value;
			activeQueue.RemoveLast();
		}
		// Adding at the front keeps the last node the oldest, which both the recycle branch and
		// OneDeadItemBack rely on.
		activeQueue.AddFirst(tupos);
		tupos.delay = delay;
		tupos.ResetToBeginning();
		tupos.PlayForward();
		// ResetToBeginning has just placed the label at the tween's start; a delayed label is
		// moved 1000 units along -z until its tween begins.
		if (delay > 0) {
			tupos.transform.localPosition = -Vector3.forward * 1000;
		}
        tupos.GetComponent<UILabel>().text = content;
	}
	
	/// <summary>
	/// Returns the oldest shown label to the idle pool and blanks its text; does nothing when no
	/// label is shown.
	/// </summary>
	public void OneDeadItemBack()
	{
		if (activeQueue.Count > 0) {
			TweenPosition item = activeQueue.Last.Value;
			item.GetComponent<UILabel>().text = string.Empty;
			activeQueue.RemoveLast();
			idleQueue.AddLast(item);
		}
	}
	
    /// <summary>
    /// The particle systems are collected once and stopped here, so they run only through
    /// PlayEffect.
    /// </summary>
    private void Start()
    {
		particleSystem = effect.GetComponentsInChildren<ParticleSystem>();
		for (int i = 0; i < particleSystem.Length; i++)
		{
			particleSystem[i].Stop();
		}
		
		LoadBuildingModel();
		
		// Six labels are cloned under AttShowRoot, so at most six attribute lines show at once and
		// a seventh recycles the oldest.
		for (int i=0; i<6; ++i)
		{
			GameObject item = GameObject.Instantiate(AttShowLabel.gameObject) as GameObject;
			item.transform.parent = AttShowRoot.transform;
			item.transform.localScale = Vector3.one;
			item.transform.localPosition = Vector3.zero;
			idleQueue.AddLast(item.GetComponent<TweenPosition>());
		}
    }

    /// <summary>
    /// Keeps the model camera's enabled state in step with the UI camera each frame, so the 3D
    /// model hides and shows with the UI.
    /// </summary>
    private void Update()
    {
        if (modelCamera.enabled != uiCamera.enabled)
        {
            modelCamera.enabled = uiCamera.enabled;
        }
    }

    /// <summary>
    /// Resets the screen on every open: no equipment in the controller, notice label visible,
    /// controller panel transparent, and the model back at its start position with unit scale.
    /// </summary>
    private void OnEnable()
    {
		upgradeController.SetEquip(null);
		
		NoticeLabel.SetActive(true);
		
		if (smithyClone != null)
        {
            smithyClone.transform.localPosition = modelOrginPos;
            smithyClone.transform.localScale = Vector3.one;
        }

        upgradeController.GetComponent<UIPanel>().alpha = 0;
    }

    /// <summary>
    /// Clears both the local and the static selection id, so a reopened screen does not highlight
    /// an earlier choice.
    /// </summary>
    private void OnDisable()
    {
        selectEquipId = 0;

        EquipItem.currentSelectId = 0;
    }
	
    /// <summary>
    /// Activates the parent of each grid, not the grid itself.
    /// </summary>
    public void EnableAllTable()
    {
        AllGrid.transform.parent.gameObject.SetActive(true);
        WeaponGrid.transform.parent.gameObject.SetActive(true);
        ArmorGrid.transform.parent.gameObject.SetActive(true);
        DecorationGrid.transform.parent.gameObject.SetActive(true);
    }
    
    /// <summary>
    /// Searches the items of all four grids, because one equipment can appear in the All tab and in
    /// its category tab; every item with a matching id gets a fresh UIGameItem, and items without
    /// data are skipped.
    /// </summary>
    public void UpdateItem(PBViewEquip viewEquip)
    {
        List<EquipItem> items = new List<EquipItem>();
        items.AddRange(AllGrid.GetAllComponentsInChildren<EquipItem>());
        items.AddRange(WeaponGrid.GetAllComponentsInChildren<EquipItem>());
        items.AddRange(ArmorGrid.GetAllComponentsInChildren<EquipItem>());
        items.AddRange(DecorationGrid.GetAllComponentsInChildren<EquipItem>());
        foreach (var equipItem in items)
        {
            if (equipItem.Item != null && equipItem.Item.ViewEquip != null && equipItem.Item.ViewEquip.id == viewEquip.id)
            {
                equipItem.UpdateItem(new UIGameItem(viewEquip,0));
            }
        }
    }
	
	/// <summary>
	/// Skipped while ingnoreToggle is set, which InitAllTables does for 0.02s right after building.
	/// </summary>
	public void BuildOrShowTargetTable()
	{
        if (ingnoreToggle)
            return;
		
		DataSysItem dataSysI = App.Game.DataSysMgr.GetDataSys(201) as DataSysItem;
        // The bag list is rebuilt first so the lists read below are current.
        dataSysI.ReBuildBagList();
		List<UIGameItem> armors = new List<UIGameItem>();
		armors.AddRange(dataSysI.GetHelmetList());
		armors.AddRange(dataSysI.GetArmorList());
		
        // Only one tab is built, the first switched-on toggle in the order All, Weapon, Armor,
        // Decoration; the Armor tab combines helmets and armors.
        if (AllToggle.value)
        {
            BuildTable(dataSysI.GetEquipList(), AllListPopulator);
        }
        else if (WeaponToggle.value)
        {
            BuildTable(dataSysI.GetWeaponList(), WeaponListPopulator);
        }
        else if (ArmorToggle.value)
        {
			BuildTable(armors, ArmorListPopulator);
        }
		else if (DecorationToggle.value)
		{
			BuildTable(dataSysI.GetDecorationList(), DecorationListPopulator);
		}
	}
	
	/// <summary>
	/// Builds the visible tab, ignores toggle-driven rebuilds for 0.02s, and refreshes the
	/// highlight after 0.1s, once the populator has created its items.
	/// </summary>
	public void InitAllTables()
	{
		BuildOrShowTargetTable();
        ingnoreToggle = true;
        Invoke("ResetIgnore", 0.02f);

        Invoke("RefreshSelected", 0.1f);
	}

    private void ResetIgnore()
    {
        ingnoreToggle = false;
    }
	
	/// <summary>
	/// If BuildTable preselected an equipment, the All tab is switched on first; then the first
	/// toggled object of each unselected toggle is deactivated.
	/// </summary>
	private void RealHideFunction()
	{
        if (needShowAllGrid)
        {
            AllToggle.value = true;
            needShowAllGrid = false;
        }
		if (!AllToggle.value)
		{
			AllToggle.GetComponent<UIToggledObjects>().activate[0].SetActive(false);
		}
		if (!WeaponToggle.value)
		{
			WeaponToggle.GetComponent<UIToggledObjects>().activate[0].SetActive(false);
		}
		if (!ArmorToggle.value)
		{
			ArmorToggle.GetComponent<UIToggledObjects>().activate[0].SetActive(false);
		}
		if (!DecorationToggle.value)
		{
			DecorationToggle.GetComponent<UIToggledObjects>().activate[0].SetActive(false);
		}
	}

	private void HideOtherTable()
	{
		Invoke("RealHideFunction", 0.1f);
	}

	private enum ETable
	{
		weapon = 0,
		helmet = 1,
		armor = 2,
		decoration = 3,
	}
	
    ETable currentTable;

    /// <summary>
    /// Sorts dataList in place by quality, then by level among equal quality, before handing it to
    /// the populator.
    /// </summary>
    void BuildTable(List<UIGameItem> dataList, InfiniteListPopulator populator)
	{
        DataSysWarrior dataSysWarrior = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(200);

        dataList.Sort(new CompareChain<UIGameItem>(true).
            Add(delegate(UIGameItem item) { return item.Quality; }, false).
            Add(delegate(UIGameItem item) { return item.ViewEquip.level; }, false));
		
        ArrayList itemDataArray = new ArrayList();
        // Stays 0 when no item matches, so the list then opens at its first item.
        int selectIndex = 0;
        UIGameItem selectItem = null;
        for (int i = 0; i < dataList.Count; i++)
        {
            itemDataArray.Add(dataList[i]);
            // Looks for the equipment id preset on EquipUpgradeFrame.Instance; if the id occurs
            // twice, the later match wins.
            if (EquipUpgradeFrame.Instance.ToBeUpgradeEquipId != 0 && dataList[i].ViewEquip.id == EquipUpgradeFrame.Instance.ToBeUpgradeEquipId)
            {
                selectItem = dataList[i];
                selectIndex = i;
            }
        }
        populator.InitTableView(itemDataArray, selectIndex);

        // A preselected item is chosen at once, the All tab is queued for RealHideFunction, and
        // the model scale is reduced to 0.85 of its value for one second.
        if(selectItem != null)
        {
            needShowAllGrid = true;
            ChooseEquip(selectItem);

            scaleParam = 0.85f;
            Invoke("ClearScaleParam", 1f);
        }

        // The preset id is used up: it becomes the selection and is then reset to 0, so a later
        // rebuild does not reselect it; without a preset the selection becomes 0.
        selectEquipId = EquipUpgradeFrame.Instance.ToBeUpgradeEquipId;
        EquipUpgradeFrame.Instance.ToBeUpgradeEquipId = 0;

        EquipItem.currentSelectId = selectEquipId;
	}
	
	/// <summary>
	/// Destroys every descendant of Grid except Grid itself, then resets the scroll view on Grid's
	/// parent.
	/// </summary>
	private void ClearTableContent(GameObject Grid)
	{
		Transform[] allTransform = Grid.GetComponentsInChildren<Transform>();
		foreach (Transform t in allTransform)
		{
			if (t.gameObject == Grid)
				continue;
			GameObject.Destroy(t.gameObject);
		}
		Grid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
	}
	
	/// <summary>
	/// Clears the static selection before deactivating the GUI frame.
	/// </summary>
	public void CloseUI()
	{
        EquipItem.currentSelectId = 0;
		App.Game.GUIFrameMgr.DeActive(228, false);
	}
	
    /// <summary>
    /// Reads the mesh and texture names from the building config; the lightmap texture name is the
    /// texture name plus "_lm". The three loads finish in any order, and each callback checks
    /// through ResReadyNotify whether all have arrived.
    /// </summary>
    public void LoadBuildingModel()
    {
		var building = App.Game.ConfigureMgr.GetBuildingUpgradeConf(10000005, 0);
        string meshres = building.model;
        string texres = building.texture;
        string lmtexres = texres + "_lm";
        App.ResourceMgr.GetAsset(meshres + ".prefab",
          meshres + ".prefab",
          new LittleEmpire2.Base.ResMgr.ResListener(OnLoadMeshPrefab, string.Empty), false);

        App.ResourceMgr.GetAsset(texres+".png",
          texres + "_tex",
          new LittleEmpire2.Base.ResMgr.ResListener(OnLoadTexture, string.Empty), false);

        App.ResourceMgr.GetAsset(lmtexres + ".png",
          texres + "_tex",
         new LittleEmpire2.Base.ResMgr.ResListener(OnLoadlmTexture, string.Empty), false);
    }

    /// <summary>
    /// Set briefly by InitAllTables so BuildOrShowTargetTable returns early.
    /// </summary>
    private bool ingnoreToggle = false;
    /// <summary>
    /// Multiplier used by OnScaleUpdate: 0.85 for one second after a preselection, otherwise 1.
    /// </summary>
    private float scaleParam = 1.0f;
    /// <summary>
    /// Set by BuildTable on a preselection and used up by RealHideFunction.
    /// </summary>
    private bool needShowAllGrid = false;
    private void ClearScaleParam()
    {
        scaleParam = 1.0f;
    }

    /// <summary>
    /// Divides the model scale by the UI show-animation scale, so the model does not shrink and
    /// grow with the UI: scaleSize 0.5 gives 1.2 / 0.5 = 2.4, or 2.04 while scaleParam is 0.85.
    /// </summary>
    public void OnScaleUpdate(float scaleSize)
	{
        if (smithyClone != null)
        {
            smithyClone.transform.localScale = modelOrginScale / scaleSize * scaleParam;
        }
	}
	
	/// <summary>
	/// Used for the preset selection from BuildTable; it sets the controller but leaves
	/// selectEquipId and the highlight to the caller.
	/// </summary>
	public void ChooseEquip(UIGameItem item)
	{
		upgradeController.SetEquip(item.ViewEquip);
		
		// The fade-in runs only while the notice label is still visible, so only the first choice
		// after opening shows it.
		if (NoticeLabel.activeSelf)
		{
			ShowUpradeUI();
		}
	}
	
	/// <summary>
	/// Handles a clicked item: records and highlights it, sends any pending batch request for a
	/// different equipment before the controller switches, then shows the equipment.
	/// </summary>
	public void ChooseEquip(EquipItem equipItem)
	{
        selectEquipId = equipItem.Item.ViewEquip.id;

        RefreshSelected();

        if (EquipUpgradeFrame.Instance.BatchViewEquip != equipItem.Item.ViewEquip && EquipUpgradeFrame.Instance.BoolBatchMessage)
        {
            EquipUpgradeFrame.Instance.SendEquipEnhanceRequest();
        }
        
		upgradeController.SetEquip(equipItem.Item.ViewEquip);
		
		if (NoticeLabel.activeSelf)
		{
			ShowUpradeUI();
		}
	}

    /// <summary>
    /// Broadcasts SelectEquip with the current id only to the grid of the switched-on tab.
    /// </summary>
    public void RefreshSelected()
    {
        if (AllToggle.value)
        {
            AllGrid.BroadcastMessage("SelectEquip", selectEquipId);
        }
        else if (WeaponToggle.value)
        {
            WeaponGrid.BroadcastMessage("SelectEquip", selectEquipId);
        }
        else if (ArmorToggle.value)
        {
            ArmorGrid.BroadcastMessage("SelectEquip", selectEquipId);
        }
        else if (DecorationToggle.value)
        {
            DecorationGrid.BroadcastMessage("SelectEquip", selectEquipId);
        }
    }
	
	/// <summary>
	/// Refreshes the matching items from the data system's stored copy rather than from the passed
	/// object.
	/// </summary>
	public void OnUpgradeFromServer(PBViewEquip viewEquip)
	{
		DataSysItem dataSys = App.Game.DataSysMgr.GetDataSys(201) as DataSysItem;
        UpdateItem(dataSys.GetEquip(viewEquip.id));
	}
	
	/// <summary>
	/// After refreshing items and totals and playing the effect, builds one floating line per
	/// configured attribute from its growth value cast to int (12.7 becomes 12); without an
	/// equipment config no lines are shown.
	/// </summary>
	public void OnUpgradeSuccess(PBViewEquip viewEquip)
	{
		DataSysItem dataSys = App.Game.DataSysMgr.GetDataSys(201) as DataSysItem;
        UpdateItem(dataSys.GetEquip(viewEquip.id));
        upgradeController.RefreshTotal(viewEquip);

        PlayEffect();

        PBEquipConf equipInfo = App.Game.ConfigureMgr.GetEquipConf(viewEquip.gid);
        if (equipInfo == null)
            return;
        List<string> attList = new List<string>();
        foreach (var attr in equipInfo.attrList)
        {
            var attrConfg = App.Game.ConfigureMgr.GetAttributeConf(attr.attrType);

            int value = (int)attr.attrGrowth;

            string str = PBAttributeConfExtension.GetAblityInfo(attrConfg, value);

            attList.Add(str);
        }
        
        ShowEquipUpgradeAtts(attList);
	}
	
	/// <summary>
	/// Hides the notice and tweens a value from 0 to 1 over 0.2s after a 0.02s delay, passing it to
	/// OnUpgradeUIFadeUpdate.
	/// </summary>
	public void ShowUpradeUI()
	{
		NoticeLabel.SetActive(false);

        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 1,
                                               "onupdate", "OnUpgradeUIFadeUpdate",
                                               "time", 0.2,
                                               "delay", 0.02f));
    }
	
	/// <summary>
	/// For alpha from 0 to 1, sets the panel alpha, scales the model down to 85% (1.2 to 1.02) and
	/// moves it linearly toward modelTargetPos; at alpha 0.5 the y is about -0.238.
	/// </summary>
	public void OnUpgradeUIFadeUpdate(float alpha)
    {
        upgradeController.GetComponent<UIPanel>().alpha = alpha;

        if (null != smithyClone)
        {
            smithyClone.transform.localScale = modelOrginScale * (1 - 0.15f * alpha);
            smithyClone.transform.localPosition = (modelTargetPos - modelOrginPos) * alpha + modelOrginPos;
        }
		
	}
	
	/// <summary>
	/// Filled and stopped in Start.
	/// </summary>
	ParticleSystem[] particleSystem;
	
	/// <summary>
	/// Simulate(0) resets each system to its start, so Play restarts it even if it is still
	/// running.
	/// </summary>
	public void PlayEffect()
	{
		for (int i = 0; i < particleSystem.Length; i++)
		{
			particleSystem[i].Simulate(0);
			particleSystem[i].Play();
		}
	}
	
	/// <summary>
	/// Each flag is set by its own load callback; the object fields hold the loaded assets until
	/// the model is built.
	/// </summary>
	private bool meshLoaded = false;
    private bool texLoaded = false;
    private bool lmtexLoaded = false;
    private UnityEngine.Object meshObj;
    private UnityEngine.Object textureObj;
    private UnityEngine.Object lmtexObj;
    /// <summary>
    /// Builds the model once all three assets are loaded, applying both textures, a white colour
    /// and a named shader to the renderer's shared material.
    /// </summary>
    private void ResReadyNotify()
    {
        if (meshLoaded && texLoaded && lmtexLoaded)
        {
            smithyClone = Instantiate(meshObj) as GameObject;

            Texture texTarget = textureObj as Texture;
            Texture texLMTarget = lmtexObj as Texture;

            MeshRenderer targetRenderer = smithyClone.GetComponentInChildren<MeshRenderer>() as MeshRenderer;
            if (null != targetRenderer)
            {
                targetRenderer.sharedMaterial.shader = Shader.Find("Custom/Lightmapped/Diffuse");
                targetRenderer.sharedMaterial.SetTexture("_MainTex", texTarget);
                targetRenderer.sharedMaterial.SetTexture("_LightMap", texLMTarget);
                targetRenderer.sharedMaterial.SetColor("_Color", Color.white);
            }
            smithyClone.GetComponentInChildren<MeshRenderer>().gameObject.layer = LayerMask.NameToLayer("Default");
            // Loops the model's animation clip.
            smithyClone.GetComponent<Animation>()["Take 001"].wrapMode = WrapMode.Loop;

            // Parenting to modelCamera makes the model's position, scale and rotation
            // camera-local.
            smithyClone.transform.parent = modelCamera.transform;
            smithyClone.transform.localPosition = modelOrginPos;
            smithyClone.transform.localScale = modelOrginScale;
            smithyClone.transform.localRotation = Quaternion.Euler(new Vector3(346.0605f, 16.60369f, 346.871f));

			var building = App.Game.ConfigureMgr.GetBuildingUpgradeConf(10000005, 0);
			// Adds the building's effect prefab, taken from the same building config, as a child
			// of the model.
			GameObject effectClone = Instantiate(App.ResourceMgr.LoadRes("building/" + building.effect)) as GameObject;
            effectClone.transform.parent = smithyClone.transform;
            effectClone.transform.localPosition = Vector3.zero;
            effectClone.transform.localScale = Vector3.one;
            effectClone.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f, 0f));

            GUIShowAnim guiShowAnim = uiCamera.GetComponent<GUIShowAnim>();
            // From here on, the UI camera's show animation drives the model scale through
            // OnScaleUpdate.
            guiShowAnim.ScaleUpdateCallback += new GUIShowAnim.ScaleUpdateHandler(OnScaleUpdate);

            // The asset references are released after use; the loaded flags stay true.
            meshObj = null;
            textureObj = null;
            lmtexObj = null;
        }
    }
    /// <summary>
    /// A null asset is ignored, its flag stays false and the model is not built.
    /// </summary>
    private void OnLoadMeshPrefab(UnityEngine.Object Obj, string param)
    {
        if (null == Obj)
            return;
        meshObj = Obj;
        meshLoaded = true;
        ResReadyNotify();
    }
    private void OnLoadTexture(UnityEngine.Object Obj, string param)
    {
        if (null == Obj)
            return;
        textureObj = Obj;
        texLoaded = true;

        ResReadyNotify();
    }
    private void OnLoadlmTexture(UnityEngine.Object Obj, string param)
    {
        if (null == Obj)
            return;
        lmtexObj = Obj;
        lmtexLoaded = true;

        ResReadyNotify();
    }

    /// <summary>
    /// When a sibling XData component exists, copies its enabled state and references. For the
    /// populators and the controller it uses the component on the referenced GameObject, adding one
    /// if none is there.
    /// </summary>
    private void Awake()
    {
        XDataEquipUpgradeFrameWrapper Wrapper = this.GetComponent<XDataEquipUpgradeFrameWrapper>();

        if (null != Wrapper)
        {
            this.enabled = Wrapper.enabled;
            this.AllGrid = Wrapper.AllGrid;
            this.WeaponGrid = Wrapper.WeaponGrid;
            this.ArmorGrid = Wrapper.ArmorGrid;
            this.DecorationGrid = Wrapper.DecorationGrid;
            if (null != Wrapper.AllListPopulator)
            {
                this.AllListPopulator = Wrapper.AllListPopulator.gameObject.GetComponent<InfiniteListPopulator>();
                if (null == this.AllListPopulator)
                {
                    this.AllListPopulator = Wrapper.AllListPopulator.gameObject.AddComponent<InfiniteListPopulator>();
                }
            }
            if (null != Wrapper.WeaponListPopulator)
            {
                this.WeaponListPopulator = Wrapper.WeaponListPopulator.gameObject.GetComponent<InfiniteListPopulator>();
                if (null == this.WeaponListPopulator)
                {
                    this.WeaponListPopulator = Wrapper.WeaponListPopulator.gameObject.AddComponent<InfiniteListPopulator>();
                }
            }
            if (null != Wrapper.ArmorListPopulator)
            {
                this.ArmorListPopulator = Wrapper.ArmorListPopulator.gameObject.GetComponent<InfiniteListPopulator>();
                if (null == this.ArmorListPopulator)
                {
                    this.ArmorListPopulator = Wrapper.ArmorListPopulator.gameObject.AddComponent<InfiniteListPopulator>();
                }
            }
            if (null != Wrapper.DecorationListPopulator)
            {
                this.DecorationListPopulator = Wrapper.DecorationListPopulator.gameObject.GetComponent<InfiniteListPopulator>();
                if (null == this.DecorationListPopulator)
                {
                    this.DecorationListPopulator = Wrapper.DecorationListPopulator.gameObject.AddComponent<InfiniteListPopulator>();
                }
            }
            this.AllToggle = Wrapper.AllToggle;
            this.WeaponToggle = Wrapper.WeaponToggle;
            this.ArmorToggle = Wrapper.ArmorToggle;
            this.DecorationToggle = Wrapper.DecorationToggle;
            this.NoticeLabel = Wrapper.NoticeLabel;
            this.modelCamera = Wrapper.modelCamera;
            this.uiCamera = Wrapper.uiCamera;
            this.TemplateItem = Wrapper.TemplateItem;
            this.smithyClone = Wrapper.smithyClone;
            if (null != Wrapper.upgradeController)
            {
                this.upgradeController = Wrapper.upgradeController.gameObject.GetComponent<EquipUpgradeController>();
                if (null == this.upgradeController)
                {
                    this.upgradeController = Wrapper.upgradeController.gameObject.AddComponent<EquipUpgradeController>();
                }
            }
            this.effect = Wrapper.effect;
            this.AttShowRoot = Wrapper.AttShowRoot;
            this.AttShowLabel = Wrapper.AttShowLabel;
        }
    }
}
