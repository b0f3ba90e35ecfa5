/*
 * A Unity NGUI panel that shows one hero's stats, name, level, stars, equipment slots and runes,
 * either for the player's own heroes or for another player's heroes. HeroToBattleFrame.Instance
 * supplies that mode through ViewOthersHeros. In own mode, data comes from the user and item data
 * systems. In the other mode, it comes from the OthersHeros, OtherEquips, OtherRunes and
 * OtherArmyEngineData collections. Awake first copies every scene reference from an
 * XDataHeroToBattleFrameWrapper on the same GameObject. The Show/Set methods then write into those
 * widgets, and the Add/Clear methods instantiate and destroy list rows kept in three dictionaries.
 * Battle abilities come from a warrior object: either one rebuilt from the other army's engine
 * data, or one from GameLogicUtil.CreateWarrior as a fallback. A static warrior array, rebuilt on
 * demand, backs the HP and friend lookups.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using view;
using config;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.Conf.Extension;
using VALRORIO.Data;


public class HeroToBattleFrameWrapper : MonoBehaviour
{
	#region temp Hero
 	/// <summary>
 	/// Shared by every instance and rebuilt by CreateAllVALRORIOHeroInfos; GetVALRORIOHero and GetFriends
 	/// read whatever the last rebuild produced.
 	/// </summary>
 	static VALRORIO.Warrior[] VALRORIOHeros = new VALRORIO.Warrior[1];   
    #endregion

	#region Init 
    /// <summary>
    /// Copies the widget references from the sibling data component, one field at a time. If that
    /// component is missing, every field keeps whatever the inspector assigned. GoHeroRoot is not
    /// among the copied fields.
    /// </summary>
    void Awake()
    {
		XDataHeroToBattleFrameWrapper XDataObj = GetComponent<XDataHeroToBattleFrameWrapper>() ;
		if (XDataObj != null)
		{
			// Mirrors the data component's enabled flag, so a disabled data component leaves this
			// behaviour disabled as well.
			this.enabled = XDataObj.enabled ;
			this.ArmetAdd = XDataObj.ArmetAdd ;
			this.ArtifactAdd = XDataObj.ArtifactAdd ;
			this.DecorationLeftAdd = XDataObj.DecorationLeftAdd ;
			this.DecorationRightAdd = XDataObj.DecorationRightAdd ;
			this.ClothAdd = XDataObj.ClothAdd ;
			this.WeaponAdd = XDataObj.WeaponAdd ;
			this.ArmetIndicator = XDataObj.ArmetIndicator ;
			this.DecorationLeftIndicator = XDataObj.DecorationLeftIndicator ;
			this.DecorationRightIndicator = XDataObj.DecorationRightIndicator ;
			this.ClothIndicator = XDataObj.ClothIndicator ;
			this.WeaponIndicator = XDataObj.WeaponIndicator ;
			this.ArmetGem = XDataObj.ArmetGem ;
			this.DecorationLeftGem = XDataObj.DecorationLeftGem ;
			this.DecorationRightGem = XDataObj.DecorationRightGem ;
			this.ClothGem = XDataObj.ClothGem ;
			this.WeaponGem = XDataObj.WeaponGem ;
			this.WeaponAttTweens = XDataObj.WeaponAttTweens ;
			this.ClothAttTweens = XDataObj.ClothAttTweens ;
			this.ArmetAttTweens = XDataObj.ArmetAttTweens ;
			this.DecorationLeftAttTweens = XDataObj.DecorationLeftAttTweens ;
			this.DecorationRightAttTweens = XDataObj.DecorationRightAttTweens ;
			this.HeroAttTweens = XDataObj.HeroAttTweens ;
			this.Armet = XDataObj.Armet ;
			this.ArmetLv = XDataObj.ArmetLv ;
			this.ArmetQuality = XDataObj.ArmetQuality ;
			this.ArmetQualityBack = XDataObj.ArmetQualityBack ;
			this.ArmetQua = XDataObj.ArmetQua ;
			this.ArmetStarLevel = XDataObj.ArmetStarLevel ;
			this.Artifact = XDataObj.Artifact ;
			this.ArtifactAtlas = XDataObj.ArtifactAtlas ;
			this.ArtifactLv = XDataObj.ArtifactLv ;
			this.ArtifactQuality = XDataObj.ArtifactQuality ;
			this.ArtifactStarLevel = XDataObj.ArtifactStarLevel ;
			this.ArtifactQualityBack = XDataObj.ArtifactQualityBack ;
			this.Atk = XDataObj.Atk ;
			this.AtkDistance = XDataObj.AtkDistance ;
			this.BattlePower = XDataObj.BattlePower ;
			this.BattlePowerAll = XDataObj.BattlePowerAll ;
			this.ChangeHeroBtn = XDataObj.ChangeHeroBtn ;
			this.Cloths = XDataObj.Cloths ;
			this.ClothsLv = XDataObj.ClothsLv ;
			this.ClothsQuality = XDataObj.ClothsQuality ;
			this.ClothsQualityBack = XDataObj.ClothsQualityBack ;
			this.ClothsQua = XDataObj.ClothsQua ;
			this.ClothsStarLevel = XDataObj.ClothsStarLevel ;
			this.DecorationLeft = XDataObj.DecorationLeft ;
			this.DecorationLeftLv = XDataObj.DecorationLeftLv ;
			this.DecorationLeftQuality = XDataObj.DecorationLeftQuality ;
			this.DecorationLeftQualityBack = XDataObj.DecorationLeftQualityBack ;
			this.DecorationLeftQua = XDataObj.DecorationLeftQua ;
			this.DecorationStarLevel = XDataObj.DecorationStarLevel ;
			this.DecorationRight = XDataObj.DecorationRight ;
			this.DecorationRightLv = XDataObj.DecorationRightLv ;
			this.DecorationRightQuality = XDataObj.DecorationRightQuality ;
			this.DecorationRightQualityBack = XDataObj.DecorationRightQualityBack ;
			this.DecorationRightQua = XDataObj.DecorationRightQua ;
			this.DecorationRightStarLevel = XDataObj.DecorationRightStarLevel ;
			this.Def = XDataObj.Def ;
			this.Desc = XDataObj.Desc ;
			this.EquipAtlas = XDataObj.EquipAtlas ;
			this.Fq = XDataObj.Fq ;
			this.Grid = XDataObj.Grid ;
			this.GridHeroGroup = XDataObj.GridHeroGroup ;
			this.HeroAttr = XDataObj.HeroAttr ;
			this.HeroCom1 = XDataObj.HeroCom1 ;
			this.HeroCom2 = XDataObj.HeroCom2 ;
			this.HeroCom3 = XDataObj.HeroCom3 ;
			this.HeroCom4 = XDataObj.HeroCom4 ;
			this.HeroDesc = XDataObj.HeroDesc ;
			this.HeroEquip = XDataObj.HeroEquip ;
			this.HeroGroupDesc = XDataObj.HeroGroupDesc ;
			this.HeroGroupItem = XDataObj.HeroGroupItem ;
			this.HeroItem = XDataObj.HeroItem ;
			this.HeroModel = XDataObj.HeroModel ;
			this.HeroModelItem = XDataObj.HeroModelItem ;
			this.HeroModelPanel = XDataObj.HeroModelPanel ;
			this.HeroRoot = XDataObj.HeroRoot ;
			this.Hp = XDataObj.Hp ;
			this.IconViewArmet = XDataObj.IconViewArmet ;
			this.IconViewArt = XDataObj.IconViewArt ;
			this.IconViewCloths = XDataObj.IconViewCloths ;
			this.IconViewDL = XDataObj.IconViewDL ;
			this.IconViewDR = XDataObj.IconViewDR ;
			this.IconViewWeapon = XDataObj.IconViewWeapon ;
			this.Lv = XDataObj.Lv ;
			this.Mk = XDataObj.Mk ;
			this.ModelGrid = XDataObj.ModelGrid ;
			this.GoBreakOut = XDataObj.GoBreakOut ;
			this.Name = XDataObj.Name ;
			this.Weapon = XDataObj.Weapon ;
			this.WeaponLv = XDataObj.WeaponLv ;
			this.WeaponQuality = XDataObj.WeaponQuality ;
			this.WeaponQualityBack = XDataObj.WeaponQualityBack ;
			this.WeaponQua = XDataObj.WeaponQua ;
			this.WeaponStarLevel = XDataObj.WeaponStarLevel ;
			this.mainCamera = XDataObj.mainCamera ;
			this.subCamera = XDataObj.subCamera ;
			this.subCameraGui = XDataObj.subCameraGui ;
			this.HeroTypeIcon = XDataObj.HeroTypeIcon ;
			this.AllEquipUp = XDataObj.AllEquipUp ;
			this.LightObj = XDataObj.LightObj ;
			this.EquipsEffects = XDataObj.EquipsEffects ;

			// Rebuilds the rune slots at the source's length. A null source entry stays null. Each
			// non-null entry resolves to the LotteryItem on that GameObject, and one is added when
			// none exists, so ShowRune can call RefreshRuneItem on it. ShowRune dereferences every
			// slot up to the rune count, so those slots must be non-null.
			this.SelectedRunes = new LotteryItem[XDataObj.SelectedRunes.Length];
			for (int i = 0; i < XDataObj.SelectedRunes.Length; i++)
			{
				if (XDataObj.SelectedRunes[i] != null)
				{
					this.SelectedRunes[i] = XDataObj.SelectedRunes[i].gameObject.GetComponent<LotteryItem>();
					if (this.SelectedRunes[i] == null)
					{
						this.SelectedRunes[i] = XDataObj.SelectedRunes[i].gameObject.AddComponent<LotteryItem>();
					}
				}
			}
		}
    }

	/// <summary>
	/// Maps each hero to the row object instantiated for it. The Add methods use Dictionary.Add, so
	/// adding the same key twice throws an ArgumentException. The matching Clear method destroys
	/// the values before emptying the map.
	/// </summary>
	public Dictionary<PBViewHero,GameObject> HeroGroupObjs = new Dictionary<PBViewHero, GameObject>();
	public Dictionary<PBViewHero,GameObject> HeroModelObjs = new Dictionary<PBViewHero, GameObject>();
	/// <summary>
	/// Keyed by BattleHeroInfo rather than by hero. SetHeroSelected walks these keys to flag the
	/// selected row and redraw every row.
	/// </summary>
	public Dictionary<BattleHeroInfo,GameObject> HeroObjs = new Dictionary<BattleHeroInfo, GameObject>();
	
	/// <summary>
	/// The "+" markers are shown by SetHeroEquip only for an empty slot of the player's own hero,
	/// and only when HasEquip reports usable equipment for that slot.
	/// </summary>
	public UISprite ArmetAdd ;
	public UISprite ArtifactAdd ;
	public UISprite DecorationLeftAdd ;
	public UISprite DecorationRightAdd ;
	public UISprite ClothAdd ;
	public UISprite WeaponAdd ;

	/// <summary>
	/// Shown by SetHeroEquip when UIUtils.GetEquipState returns 2 for the worn equipment of one of
	/// the player's own heroes.
	/// </summary>
	public UISprite ArmetIndicator ;
	public UISprite DecorationLeftIndicator ;
	public UISprite DecorationRightIndicator ;
	public UISprite ClothIndicator ;
	public UISprite WeaponIndicator ;

	/// <summary>
	/// Shown by SetHeroEquip when UIUtils.GetEquipState returns 1 for the worn equipment of one of
	/// the player's own heroes.
	/// </summary>
	public UISprite ArmetGem ;
	public UISprite DecorationLeftGem ;
	public UISprite DecorationRightGem ;
	public UISprite ClothGem ;
	public UISprite WeaponGem ;

	/// <summary>
	/// Each tween array must hold at least two entries, and each entry's GameObject must carry a
	/// UILabel. Entry 0 is the first attribute popup. Entry 1 is the second popup, which is played
	/// with a 0.3 second delay.
	/// </summary>
	public TweenPosition[] WeaponAttTweens;
	public TweenPosition[] ClothAttTweens;
	public TweenPosition[] ArmetAttTweens;
	public TweenPosition[] DecorationLeftAttTweens;
	public TweenPosition[] DecorationRightAttTweens;
	public TweenPosition[] HeroAttTweens;
	public UISprite Armet ;
	public UILabel ArmetLv ;
	public UISprite ArmetQuality ;
	public UISprite ArmetQualityBack ;
	public UISprite ArmetQua ;
	public UILabel ArmetStarLevel ;
	public UISprite Artifact ;
	public UIAtlas ArtifactAtlas;
	public UILabel ArtifactLv ;
	public UISprite ArtifactQuality ;
	public UILabel ArtifactStarLevel ;
	public UISprite ArtifactQualityBack;
	public UILabel Atk ;
	public UILabel AtkDistance ;
	public UILabel BattlePower ;
	public UILabel BattlePowerAll ;
	public GameObject ChangeHeroBtn ;
	public UISprite Cloths ;
	public UILabel ClothsLv ;
	public UISprite ClothsQuality ;
	public UISprite ClothsQualityBack ;
	public UISprite ClothsQua ;
	public UILabel ClothsStarLevel ;
	public UISprite DecorationLeft ;
	public UILabel DecorationLeftLv ;
	public UISprite DecorationLeftQuality ;
	public UISprite DecorationLeftQualityBack ;
	public UISprite DecorationLeftQua ;
	public UILabel DecorationStarLevel ;
	public UISprite DecorationRight ;
	public UILabel DecorationRightLv ;
	public UISprite DecorationRightQuality ;
	public UISprite DecorationRightQualityBack ;
	public UISprite DecorationRightQua ;
	public UILabel DecorationRightStarLevel ;
	public UILabel Def ;
	public UILabel Desc ;
	public UIAtlas EquipAtlas ;
	public UILabel Fq ;
	public GameObject Grid ;
	public GameObject GridHeroGroup;
	public GameObject HeroAttr ;
	public UILabel HeroCom1 ;
	public UILabel HeroCom2 ;
	public UILabel HeroCom3 ;
	public UILabel HeroCom4 ;
	public GameObject HeroDesc ;
	public GameObject HeroEquip ;
	public GameObject HeroGroupDesc;
	public GameObject HeroGroupItem;
	public GameObject HeroItem ;
	public GameObject HeroModel ;
	public GameObject HeroModelItem;
	public GameObject HeroModelPanel;
	public GameObject HeroRoot ;
	public GameObject GoHeroRoot;
	public UILabel Hp ;
	public GameObject IconViewArmet ;
	public GameObject IconViewArt ;
	public GameObject IconViewCloths ;
	public GameObject IconViewDL ;
	public GameObject IconViewDR ;
	public GameObject IconViewWeapon ;
	public UILabel Lv ;
	public UILabel Mk ;
	public GameObject ModelGrid;
	public UILabel Name ;
	public GameObject GoBreakOut;
	public UISprite Weapon ;
	public UILabel WeaponLv ;
	public UISprite WeaponQuality ;
	public UISprite WeaponQualityBack;
	public UISprite WeaponQua ;
	public UILabel WeaponStarLevel ;
	public Camera mainCamera ;
	public Camera subCamera ;
	public Camera subCameraGui;
	public UISprite HeroTypeIcon;
	public GameObject AllEquipUp;
	/// <summary>
	/// Static, so it is shared by every instance. PlayHeroAttTween reads it to choose which
	/// equipment's attributes to announce, and a value of zero or less makes that method do
	/// nothing.
	/// </summary>
	public static long CurEquipId = 0;
	public LotteryItem[] SelectedRunes;
	public GameObject LightObj;
	/// <summary>
	/// Indexed by slot: 0 weapon, 1 cloth, 2 left decoration, 3 right decoration, 4 armet. Each
	/// entry needs a ParticleSystem at its first child's first child, because SetHeroEquip
	/// recolours it there.
	/// </summary>
	public GameObject[] EquipsEffects;
	private Rect originSubCameraRect = new Rect();
	#endregion
	#region Attribute Animation
	/// <summary>
	/// Pops up the stat gain from an equipment level-up. index 0 to 4 picks the slot's tween pair,
	/// and any other index falls back to the weapon pair. No gain (toLevel not above startLevel) or
	/// no equipment returns at once. For each attribute in the equip config, growth times the
	/// levels gained is formatted by GetAblityInfo. Only the first two attributes get a label;
	/// later ones are counted but not shown.
	/// </summary>
	public void PlayAttTween(int index, long equipId, int startLevel, int toLevel)
	{
		if(equipId <= 0 || startLevel >= toLevel)
			return;
		TweenPosition tweenLeft;
		TweenPosition tweenRight;
		switch(index)
		{
		case 0:
			tweenLeft = WeaponAttTweens[0];
			tweenRight = WeaponAttTweens[1];
			break;
		case 1:
			tweenLeft = ClothAttTweens[0];
			tweenRight = ClothAttTweens[1];
			break;
		case 2:
			tweenLeft = ArmetAttTweens[0];
			tweenRight = ArmetAttTweens[1];
			break;
		case 3:
			tweenLeft = DecorationLeftAttTweens[0];
			tweenRight = DecorationLeftAttTweens[1];
			break;
		case 4:
			tweenLeft = DecorationRightAttTweens[0];
			tweenRight = DecorationRightAttTweens[1];
			break;
		default:
			tweenLeft = WeaponAttTweens[0];
			tweenRight = WeaponAttTweens[1];
			break;
		}

		// Levels gained. For example, startLevel 3 and toLevel 5 give factor 2, so an attrGrowth
		// of 12 shows a gain of 24.
		int factor = toLevel - startLevel;

		var dse = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
		// equipId must belong to the current user's own equip list, because the result's gid is
		// read on the next line.
		var equip = dse.ViewUser.equips.Find(e=>e.id == equipId);
		var equipConf = App.Game.ConfigureMgr.GetEquipConf(equip.gid);
		int count = 0;
		foreach(var att in equipConf.attrList)
		{
			var attConf = App.Game.ConfigureMgr.GetAttributeConf(att.attrType);
			var ab = att.attrGrowth * factor;
			// The (int) cast drops any fractional part of growth times factor before formatting.
			var abilityInfo = attConf.GetAblityInfo((int)ab);
			
			if(count == 0)
			{
				tweenLeft.gameObject.SetActive(true);
				tweenLeft.GetComponent<UILabel>().text = abilityInfo;
				// ResetToBeginning before PlayForward restarts the popup from its first frame,
				// even if it already played for an earlier upgrade.
				tweenLeft.ResetToBeginning();
				tweenLeft.PlayForward();
			}
			else if(count == 1)
			{
				tweenRight.gameObject.SetActive(true);
				tweenRight.GetComponent<UILabel>().text = abilityInfo;
				// Staggers the second popup behind the first so the two do not appear together.
				tweenRight.delay = 0.3f;
				tweenRight.ResetToBeginning();
				tweenRight.PlayForward();
			}
			count++;
		}
	}
	/// <summary>
	/// Announces the total attributes of the equipment in CurEquipId when it is put on or taken
	/// off. The equip flag picks the " +" or " -" sign. Each value is initValue plus attrGrowth
	/// times the equipment's current level. For example, initValue 100, growth 10 and level 4 give
	/// "Name +140". As in PlayAttTween, only the first two attributes get labels.
	/// </summary>
	public void PlayHeroAttTween(bool equip)
	{
		if (CurEquipId <= 0)
			return;
		TweenPosition tweenLeft = HeroAttTweens[0];
		TweenPosition tweenRight = HeroAttTweens[1];
		var dse = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
		var viewEquip = dse.ViewUser.equips.Find(e=>e.id == CurEquipId);
		// An id that is not in the user's equip list is handed to PlayHeroArtAttTween instead of
		// being looked up as equipment.
		if(viewEquip == null)
		{
			PlayHeroArtAttTween(equip : equip);
			return;
		}
		int level = viewEquip.level;
		var equipConf = App.Game.ConfigureMgr.GetEquipConf(viewEquip.gid);
		int count = 0;
		foreach(var equipAtt in equipConf.attrList)
		{
			var ac = App.Game.ConfigureMgr.GetAttributeConf(equipAtt.attrType);
			string att = MultilanguageMgr.GetMutiText(ac.nameId);
			if(equip)
				att += " +";
			else
				att += " -";
			att += (equipAtt.initValue + equipAtt.attrGrowth * level).ToString();

			if(count == 0)
			{
				tweenLeft.gameObject.SetActive(true);
				tweenLeft.GetComponent<UILabel>().text = att;
				tweenLeft.ResetToBeginning();
				tweenLeft.PlayForward();
			}
			else if(count == 1)
			{
				tweenRight.gameObject.SetActive(true);
				tweenRight.GetComponent<UILabel>().text = att;
				tweenRight.delay = 0.3f;
				tweenRight.ResetToBeginning();
				tweenRight.PlayForward();
			}
			count++;
		}
	}
	public void PlayHeroArtAttTween(bool equip)
	{
		if (CurEquipId <= 0)
			return;
	}
	#endregion
	
	#region Unity Methods
	void Start()
	{

	}
	
	void Update()
	{

	}
	#endregion
	
	#region Normal Functions
	/// <summary>
	/// Switches between the single-hero detail widgets and the group description by setting
	/// localScale to zero or one instead of deactivating them. The GameObjects stay active, so
	/// their components keep running while hidden. The chosen mode is also recorded on
	/// HeroToBattleFrame.Instance.ClkChangeToHeroGroup.
	/// </summary>
	void ShowGroup(bool Flag)
	{
		if (Flag)
		{
			HeroToBattleFrame.Instance.ClkChangeToHeroGroup = true;
			HeroAttr.transform.localScale = Vector3.zero;
			HeroDesc.transform.localScale = Vector3.zero;
			HeroModel.transform.localScale = Vector3.zero;	
			HeroEquip.transform.localScale = Vector3.zero;
			ChangeHeroBtn.transform.localScale = Vector3.zero;
			HeroTypeIcon.gameObject.transform.localScale = Vector3.zero;
			AllEquipUp.transform.localScale = Vector3.zero;
			HeroGroupDesc.transform.localScale = Vector3.one;
		}else
		{
			HeroToBattleFrame.Instance.ClkChangeToHeroGroup = false;
			HeroAttr.transform.localScale = Vector3.one;
			HeroDesc.transform.localScale = Vector3.one;
			HeroModel.transform.localScale = Vector3.one;		
			HeroEquip.transform.localScale = Vector3.one;	
			ChangeHeroBtn.transform.localScale = Vector3.one;
			HeroTypeIcon.gameObject.transform.localScale = Vector3.one;
			AllEquipUp.transform.localScale = Vector3.one;
			HeroGroupDesc.transform.localScale = Vector3.zero;
		}
	}
	
	/// <summary>
	/// Unity's Destroy is deferred to the end of the frame, so the row objects stay briefly in the
	/// scene. The dictionary, however, is emptied immediately, so it can be refilled in the same
	/// frame without duplicate-key errors.
	/// </summary>
	private void ClearHeroModelObjs()
	{
		if (HeroModelObjs.Count != 0)
		{
			foreach(GameObject go in HeroModelObjs.Values)
			{
				Destroy(go);
			}	
		}
		
		HeroModelObjs.Clear();
	}
	private void ClearHeroToBattleObjs()
	{
		if (HeroObjs.Count != 0)
		{
			foreach(GameObject go in HeroObjs.Values)
			{
				Destroy(go);
			}	
		}
		
		HeroObjs.Clear();
	}
	private void ClearHeroGroupObjs()
	{
		if (HeroGroupObjs.Count != 0)
		{
			foreach(GameObject go in HeroGroupObjs.Values)
			{
				Destroy(go);
			}	
		}
		
		HeroGroupObjs.Clear();
	}
	
	/// <summary>
	/// Instantiates the model row template under ModelGrid. Setting transform.parent keeps the
	/// world transform, so local position and scale are reset to sit the row at the grid's origin
	/// at unit scale. InitHeroModelItem is sent with DontRequireReceiver, so a template without
	/// that handler fails silently. repositionNow asks the UIGrid to lay out its children again.
	/// </summary>
	private void AddHeroModelObjs(BattleHeroInfo heroInfo)
	{
		GameObject Instance = Instantiate(HeroModelItem) as GameObject;
		Instance.SetActive(true);	
		Instance.transform.parent = ModelGrid.transform;
		Instance.transform.localPosition = Vector3.zero;
		Instance.transform.localScale = Vector3.one;
		Instance.SendMessage("InitHeroModelItem",heroInfo,SendMessageOptions.DontRequireReceiver);
		
 		ModelGrid.GetComponent<UIGrid>().repositionNow = true;
		
		// Keyed by the info's hero, so two infos carrying the same hero make Add throw.
		HeroModelObjs.Add(heroInfo.Hero,Instance);
	}
	
	private void AddHeroModelObjsAsync(PBViewHero Hero)
	{
	}
	
	/// <summary>
	/// Builds a hero list row under Grid. An empty slot gets a fixed object name instead of the
	/// template's clone name. After the row is added and the grid flagged for layout, the
	/// UIScrollView on Grid's parent is reset. Grid's parent must therefore carry a UIScrollView,
	/// or usv is null.
	/// </summary>
	private void AddHeroObjs(BattleHeroInfo Info)
	{
		GameObject Instance = Instantiate(HeroItem) as GameObject;
		Instance.SetActive(true);	
		if (Info.IsEmpty)
		{
			Instance.name = "HeroItemNewbieGuide";	
		}
		Instance.transform.parent = Grid.transform;
		Instance.transform.localPosition = Vector3.zero;
		Instance.transform.localScale = Vector3.one;
		Instance.SendMessage("InitBattleHeroItem",Info,SendMessageOptions.DontRequireReceiver);
		
		UIGrid ug = Grid.GetComponent<UIGrid>() ;
 		ug.repositionNow = true;
		
		HeroObjs.Add(Info,Instance);
		
		UIScrollView usv = Grid.transform.parent.gameObject.GetComponent<UIScrollView>();
		usv.ResetPosition();
	}
	
	/// <summary>
	/// Same row-building pattern as AddHeroObjs for the group list. Here the row is registered in
	/// HeroGroupObjs before the grid is flagged for layout, and the scroll view on GridHeroGroup's
	/// parent is reset last.
	/// </summary>
	private void AddHeroGroupObjs(PBViewHero Hero)
	{
		GameObject Instance = Instantiate(HeroGroupItem) as GameObject;
		Instance.SetActive(true);	
		Instance.transform.parent = GridHeroGroup.transform;
		Instance.transform.localPosition = Vector3.zero;
		Instance.transform.localScale = Vector3.one;
		Instance.SendMessage("InitHeroGroupItem",Hero,SendMessageOptions.DontRequireReceiver);

		HeroGroupObjs.Add(Hero,Instance);
		
		UIGrid ug = GridHeroGroup.GetComponent<UIGrid>() ;
 		ug.repositionNow = true;
		
		UIScrollView usv = GridHeroGroup.transform.parent.gameObject.GetComponent<UIScrollView>();
		usv.ResetPosition();
	}
	
	/// <summary>
	/// Clears IsSelected on every info and sets it on each info whose Hero compares equal to the
	/// argument. InitBattleHeroItem is then re-sent to every row so each one redraws with its new
	/// flag. Only the infos' fields change, not the dictionary, so editing inside the foreach is
	/// allowed.
	/// </summary>
	private void SetHeroSelected(PBViewHero Hero)
	{
		foreach(BattleHeroInfo info in HeroObjs.Keys)
		{
			info.IsSelected = false;
			if (Hero == info.Hero)
				info.IsSelected = true;
			
			HeroObjs[info].SendMessage("InitBattleHeroItem",info,SendMessageOptions.DontRequireReceiver);
		}
	}
	
	/// <summary>
	/// Collects the heroes whose warriors back the static cache. In own mode, it walks the carried
	/// hero ids in order and keeps only ids found in the user's hero list, skipping the rest. In
	/// other-hero mode, it copies OthersHeros as given.
	/// </summary>
	private static void CreateAllVALRORIOHeroInfos()
	{
		var heros = new System.Collections.Generic.List<PBViewHero>();

		if (!HeroToBattleFrame.Instance.ViewOthersHeros)
		{
			//本人英雄
			DataSysUser dsu = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
			DataSysWarrior dswr = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
			foreach(var heroId in dswr.CarryedHeros)
			{
				var views = dsu.ViewUser.heroes.Find(e=>e.id == heroId);
				if (views != null)
				{
					heros.Add(views);
				}
			}
		}
		else
		{
			//观看敌方英雄
			foreach(var villain in HeroToBattleFrame.Instance.OthersHeros)
			{
				heros.Add(villain);
			}
		}			

		// Replaces the whole cached array, so warriors from an earlier rebuild are no longer
		// reachable through GetVALRORIOHero or GetFriends.
		VALRORIOHeros = GameLogicUtil.CreateWarriors(heros.ToArray());
	}
	
	/// <summary>
	/// Linear search of the static cache for the first warrior whose Type equals the hero's gid.
	/// Returns null when no warrior matches.
	/// </summary>
	private static VALRORIO.Warrior GetVALRORIOHero(PBViewHero Hero)
	{
		VALRORIO.Warrior result = null;
		for (int i = 0; i < VALRORIOHeros.Length; i++)
		{
			if (VALRORIOHeros[i].Type == Hero.gid)
			{
				result = VALRORIOHeros[i];
				break;
			}
		}
		return result;
	}
	
	/// <summary>
	/// Returns the value of the given ability type. No break follows a match, so if the type
	/// appears twice the last entry wins. A missing type yields 0. The float is truncated toward
	/// zero, so 123.9 becomes 123.
	/// </summary>
	private static int GetValue(VALRORIO.AbilityType Type,VALRORIO.Ability[] Abi)
	{
		float result = 0;
		for (int i = 0; i < Abi.Length; i++)
		{
			if (Type == Abi[i].type)
			{
				result = Abi[i].value;
			}
		}
		return (int)result;
	}
	
	/// <summary>
	/// Fills HeroAttrDetailFrame.Instance from the hero's warrior config and battle warrior, then
	/// activates that frame. Every field is assigned before Active is called. The warrior comes
	/// from getHeroWarrior, so it reflects the other army's engine data when that data holds a hero
	/// of the same gid.
	/// </summary>
	private void ShowHeroDetailAttr(PBViewHero Hero)
	{
		var conf = App.Game.ConfigureMgr.GetWarriorConf(Hero.gid);
		var war =  getHeroWarrior(Hero);
		
		var BattleData = war.Abilities;
		
		HeroAttrDetailFrame.Instance.Star = Hero.star;
		HeroAttrDetailFrame.Instance.HeroGid = Hero.gid;
		HeroAttrDetailFrame.Instance.Abi = BattleData;
		HeroAttrDetailFrame.Instance.AtkRange = conf.attackRange;
		HeroAttrDetailFrame.Instance.Shoot = war.Shoot;
		HeroAttrDetailFrame.Instance.Miss = war.Miss;
		HeroAttrDetailFrame.Instance.Critical = war.Critical;
		HeroAttrDetailFrame.Instance.Tenacity = war.Tenacity;

		HeroAttrDetailFrame.Instance.HeroDesc = MultilanguageMgr.GetMutiText(conf.descId);
		HeroAttrDetailFrame.Instance.ViewHero = Hero;
		HeroAttrDetailFrame.OpenMode = HeroAttrDetailFrameOpenMode.EFromHeroInfo;
		
		App.Game.GUIFrameMgr.Active(GUIFrameID.HeroAttrDetailFrame);
	}
	
	/// <summary>
	/// Skips the warrior whose Id equals CurHeroId but collects Types, not Ids. For cached warriors
	/// with Ids 7, 8, 9 and Types 101, 102, 103, passing 8 returns [101, 103].
	/// </summary>
	private int[] GetFriends(int CurHeroId)
	{
		List<int> heros = new List<int>();
		
		foreach(var valrorio in VALRORIOHeros)
		{
			if (valrorio.Id != CurHeroId)
			{
				heros.Add(valrorio.Type);
			}
		}
		
		return heros.ToArray();
	}
	
	/// <summary>
	/// Rebuilds the static cache on every call, then looks the hero up by gid. A hero outside the
	/// carried or others list gets a freshly created warrior instead. Returns the hp ability
	/// truncated to int, or 0 when the warrior has no hp entry.
	/// </summary>
	public static int GetHeroHp(PBViewHero viewHero)
	{
		CreateAllVALRORIOHeroInfos();
		var war = GetVALRORIOHero(viewHero);
		if (war == null)
		{
			war = GameLogicUtil.CreateWarrior(viewHero);
		}
		VALRORIO.Ability[] BattleData = null;	
		BattleData = war.Abilities;	
		return GetValue(VALRORIO.AbilityType.hp,BattleData);
	}
	
	/// <summary>
	/// Maps hero type codes 1 to 6 to icon sprite names. Any other code returns an empty string,
	/// which clears the sprite.
	/// </summary>
	private string GetTypeIcon(int i)
	{
		string result = string.Empty;
		
		switch(i)
		{
			case 1:
			result = "icon_sinker";
			break;
			case 2:
			result = "icon_dagger";
			break;
			case 3:
			result = "icon_shield";
			break;
			case 4:
			result = "icon_rod";
			break;
			case 5:
			result = "icon_quarterstaff";
			break;
			case 6:
			result = "icon_arrow01";
			break;
		}
		
		return result;
	}

	/// <summary>
	/// True only when the equipment exists in the user's equip list and its level is below the
	/// user's level. For example, equipment level 9 with user level 10 gives true, while 10 against
	/// 10 gives false.
	/// </summary>
	private bool CanUpgradeEquip(long equipId)
	{
		if (equipId <= 0)
			return false;
		DataSysUser dsu = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER) as DataSysUser;
		var equip = dsu.ViewUser.equips.Find(e=>e.id == equipId);
		if (equip == null)
			return false;
		return equip.level < dsu.ViewUser.level;
	}
	
	//获得Hero的lbeWarrior
	private VALRORIO.Warrior getHeroWarrior(PBViewHero Hero)
	{

		VALRORIO.Warrior war =  null;
		
		// Decodes the other army's engine data into a fresh ArmyInfo on every call, using
		// OtherArmyEngineVersion. The first hero whose Type matches the gid becomes a single
		// warrior via ArmyHelper.CreateSingle. If none matches, which includes heroes missing from
		// that data, the warrior is built directly from the view hero.
		ArmyInfo mArmyInfo = new ArmyInfo();
		mArmyInfo.Initiate(PlaybackElem.ToIntsInts(HeroToBattleFrame.Instance.OtherArmyEngineData.ToArray()), HeroToBattleFrame.Instance.OtherArmyEngineVersion);
		
		for (int i = 0; i < mArmyInfo.GetHeroCount(); i++)
		{
			VALRORIO.Data.HeroInfo h = mArmyInfo.GetHero(i);
			if (h.Type == Hero.gid)
			{
				war = VALRORIO.Utils.ArmyHelper.CreateSingle(h, mArmyInfo);
				break;
			}
		}
		if (war == null)
		{
			war = GameLogicUtil.CreateWarrior(Hero);
		}
 
		return war;
	}
	
	/// <summary>
	/// PowerList is a flat list of pairs, as in [gid, power, gid, power]. It must have even length,
	/// because i + 1 is read without a bound check. No break follows a match, so the last pair for
	/// a gid wins. With [101, 500, 102, 700], gid 102 gives 700, and an unknown gid gives 0.
	/// </summary>
	private int GetHeroBattlePower(int Gid)
	{
		int result = 0;
		int[] Powers = HeroToBattleFrame.Instance.PowerList.ToArray();
		for (int i = 0; i < Powers.Length; i += 2)
	    {
			if (Powers[i] == Gid)
			{
				result = Powers[i + 1];
			}
	    }
		return result;
	}
	
	/// <summary>
	/// Sums every second entry of the pair list. With [101, 500, 102, 700], the result is 1200.
	/// </summary>
	private int GetAllHeroBattlePower()
	{
		int result = 0;
		int[] Powers = HeroToBattleFrame.Instance.PowerList.ToArray();
		for (int i = 0; i < Powers.Length; i += 2)
	    {
			result += Powers[i + 1];
	    }
		return result;
	}
	
	/// <summary>
	/// Writes the stat labels from the battle warrior's abilities and the warrior config's attack
	/// range, and the team and hero battle power from PowerList. It also sets the type icon through
	/// UIUtils and hides the AllEquipUp widget.
	/// </summary>
	private void SetHeroData(PBViewHero Hero)
	{
		var conf = App.Game.ConfigureMgr.GetWarriorConf(Hero.gid);
		var war = getHeroWarrior(Hero);
		ArmyInfo mArmyInfo = new ArmyInfo();
		mArmyInfo.Initiate(PlaybackElem.ToIntsInts(HeroToBattleFrame.Instance.OtherArmyEngineData.ToArray()), HeroToBattleFrame.Instance.OtherArmyEngineVersion);
		AllEquipUp.SetActive(false);
		var BattleData = war.Abilities;

		BattlePowerAll.text = GetAllHeroBattlePower().ToString();
		BattlePower.text = GetHeroBattlePower(Hero.gid).ToString();
		
		Hp.text = GetValue(VALRORIO.AbilityType.hp,BattleData).ToString();
		Atk.text = GetValue(VALRORIO.AbilityType.attack,BattleData).ToString();
		Def.text = GetValue(VALRORIO.AbilityType.physicalArmor,BattleData).ToString();
		Fq.text = GetValue(VALRORIO.AbilityType.ap,BattleData).ToString();
		Mk.text = GetValue(VALRORIO.AbilityType.magicArmor,BattleData).ToString();
		AtkDistance.text = conf.attackRange.ToString();

		HeroTypeIcon.spriteName = UIUtils.GetHeroNewTypeIcon(conf.type);
	}
	
	private Color GetQualityColor(int Quality)
	{
		return UIUtils.GetQualityColor(Quality);
	}
	
	/// <summary>
	/// Fills the hero's name, level, colours and stars. The name starts cleared, so a raid or PVP
	/// branch that finds no matching rank leaves it blank. For the main character, the name source
	/// is tried in order: raid tower rank, PVP rank, visited friend, activity rank name, OtherName,
	/// cross-PVP avatar name, and finally the hero's own name. Every branch appends " + n" when
	/// upgrade is non-zero, so an upgrade of 2 gives "Name + 2".
	/// </summary>
	private void ShowHeroModel(PBViewHero Hero)
	{
		Debug.Log("----> Hero:" + Hero.gid);
		DataSysFriends dsf = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_FRIENDS) as DataSysFriends;
		
		Name.text =string.Empty;
		
		if (HeroToBattleFrame.Instance.ViewOthersHeros)
		{
			// Changing heroes is offered only for the player's own heroes, so the button is hidden
			// while viewing another player's heroes.
			ChangeHeroBtn.SetActive(false);
		}else
		{
			ChangeHeroBtn.SetActive(true);
		}
		
		var conf = App.Game.ConfigureMgr.GetWarriorConf(Hero.gid);
		LightObj.SetActive(HeroToBattleFrame.Instance.UseLight);
		if (PBViewHeroExtension.IsMainCharacter(Hero) && HeroToBattleFrame.Instance.RaidUserIndex != -1)
		{
			
			if (TowerRankUIFrame.Instance.TowerRankList != null && TowerRankUIFrame.Instance.TowerRankList.Count > 0)
			{
				var item = TowerRankUIFrame.Instance.TowerRankList.Find((rankItem) => {
					return rankItem.rank == HeroToBattleFrame.Instance.RaidUserIndex;
				});
				
				if (item != null)
					Name.text = item.name + (Hero.upgrade != 0 ? " + " + Hero.upgrade : string.Empty);	
			}
		}else if (PBViewHeroExtension.IsMainCharacter(Hero) && HeroToBattleFrame.Instance.PVPRankId != -1)
		{
			DataSysBattleList dsbl = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_BATTLELIST) as DataSysBattleList;
			if (dsbl.TopListInfos != null && dsbl.TopListInfos.Count > 0)
			{
				// Scans every top-list entry with no break, so if two entries carry the same rank,
				// the later one sets the name.
				foreach(var item in dsbl.TopListInfos.Values)
				{
					if (item.TopItem.rank == HeroToBattleFrame.Instance.PVPRankId)
					{
						Name.text = item.TopItem.name + (Hero.upgrade != 0 ? " + " + Hero.upgrade : string.Empty);
					}
				}
			}
		}
		else if(PBViewHeroExtension.IsMainCharacter(Hero) && dsf.VisitUser != null)
		{
			Name.text = dsf.VisitUser.name + (Hero.upgrade != 0 ? " + " + Hero.upgrade : string.Empty);
		
		}else if(PBViewHeroExtension.IsMainCharacter(Hero) && !string.IsNullOrEmpty(RankItem.ActivityRankName))
		{
			Name.text = RankItem.ActivityRankName + (Hero.upgrade != 0 ? " + " + Hero.upgrade : string.Empty);
		
		}
        else if (PBViewHeroExtension.IsMainCharacter(Hero) && HeroToBattleFrame.Instance.OtherName != null)
        {
            Name.text = HeroToBattleFrame.Instance.OtherName + (Hero.upgrade != 0 ? " + " + Hero.upgrade : string.Empty);
        }
        else if (PBViewHeroExtension.IsMainCharacter(Hero) && HeroToBattleFrame.Instance.CrossPvpOtherAvatarName != null)
        {
            Name.text = HeroToBattleFrame.Instance.CrossPvpOtherAvatarName + (Hero.upgrade != 0 ? " + " + Hero.upgrade : string.Empty);
        }
        else
        {
            Name.text = PBViewHeroExtension.GetName(Hero) + (Hero.upgrade != 0 ? " + " + Hero.upgrade : string.Empty);
        }

        // The stored level is zero-based and shown one-based, so level 0 displays as "1".
        Lv.text = (Hero.level + 1).ToString();

		if (PBViewHeroExtension.IsMainCharacter(Hero))
		{
			// The main character is coloured by the quality of PlayerDestiny. Any other hero is
			// coloured by its warrior config quality.
			Name.color = UIUtils.GetTextColorByHeroQuality(App.Game.ConfigureMgr.GetDestinyQuality(HeroToBattleFrame.Instance.PlayerDestiny));
		}else
		{
			Name.color = UIUtils.GetTextColorByHeroQuality(PBWarriorItemConfExtension.GetQuality(conf)) ;
		}

		Lv.color = Color.white ;
	
		RichIconView richiv = GoBreakOut.GetComponent<RichIconView>();
		// Star count is stored zero-based, so star 0 shows one star.
		richiv.SetStarCount(Hero.star+1);
	}
	
	/// <summary>
	/// Searches only OthersHeros, returns the first hero with the id, and returns null when none
	/// matches. Own heroes are not found here.
	/// </summary>
	public static PBViewHero GetHero(long Id)
	{
		PBViewHero result = null;
		foreach(PBViewHero h in HeroToBattleFrame.Instance.OthersHeros)
		{
			if (h.id == Id)
			{
				result = h;
				break;
			}
		}
		return result;
	}
	
	/// <summary>
	/// Searches only OtherEquips and returns null when no id matches. SetHeroEquip reads gid from
	/// the result in other-hero mode, so every non-zero equip id of a viewed hero must be present
	/// in OtherEquips.
	/// </summary>
	public static PBViewEquip GetEquip(long Id)
	{
		PBViewEquip result = null;
		foreach(PBViewEquip h in HeroToBattleFrame.Instance.OtherEquips)
		{
			if (h.id == Id)
			{
				result = h;
				break;
			}
		}
		return result;
	}
	
	/// <summary>
	/// Blanks the equipment icons, quality frames and backgrounds, level and stat labels, and name,
	/// and hides the change-hero button.
	/// </summary>
	private void SetNullHero()
	{
		ChangeHeroBtn.SetActive(false);
		Weapon.spriteName = string.Empty;
		Cloths.spriteName = string.Empty;
		DecorationLeft.spriteName = string.Empty;
		DecorationRight.spriteName = string.Empty;
		Armet.spriteName = string.Empty;
		Artifact.spriteName = string.Empty;
		WeaponLv.text = string.Empty;
		ClothsLv.text =string.Empty; 
		DecorationLeftLv.text = string.Empty;
		DecorationRightLv.text = string.Empty;
		ArmetLv.text = string.Empty;
		ArtifactLv.text = string.Empty;
		WeaponQuality.spriteName = string.Empty;
		ClothsQuality.spriteName = string.Empty;
		DecorationLeftQuality.spriteName = string.Empty;
		DecorationRightQuality.spriteName = string.Empty;
		ArmetQuality.spriteName = string.Empty;
		ArtifactQuality.spriteName = string.Empty;
		WeaponQualityBack.spriteName = string.Empty;
		ClothsQualityBack.spriteName = string.Empty;
		DecorationLeftQualityBack.spriteName = string.Empty;
		DecorationRightQualityBack.spriteName = string.Empty;
		ArmetQualityBack.spriteName = string.Empty;
		ArtifactQualityBack.spriteName = string.Empty;
		WeaponQua.spriteName = string.Empty;
		ClothsQua.spriteName = string.Empty;
		DecorationLeftQua.spriteName = string.Empty;
		DecorationRightQua.spriteName = string.Empty;
		ArmetQua.spriteName = string.Empty;
		
		Name.text = string.Empty;
		Lv.text = string.Empty;
		Hp.text = string.Empty;
		Atk.text = string.Empty;
		Def.text = string.Empty;
		Fq.text = string.Empty;
		Mk.text = string.Empty;
		AtkDistance.text = string.Empty;
		BattlePower.text = string.Empty;

	
	}
	
	/// <summary>
	/// Acts only in other-hero mode. Rune i fills slot i, so the rune count must not exceed
	/// SelectedRunes.Length. Slots past the rune count are hidden. Assigning onClick with =
	/// replaces any earlier handler, so calling this repeatedly does not stack click handlers. The
	/// handler reads the clicked LotteryItem's Reward type to show its tips.
	/// </summary>
	private void ShowRune()
	{
		if (HeroToBattleFrame.Instance.ViewOthersHeros)
		{
			var runes = HeroToBattleFrame.Instance.OtherRunes;
			for (int i = 0; i < runes.Count; i++)
			{
				SelectedRunes[i].RefreshRuneItem(runes[i].runeGid, runes[i].quality);
				SelectedRunes[i].gameObject.SetActive(true);
				
				UIEventListener.Get(SelectedRunes[i].gameObject).onClick = delegate(GameObject go) {
                    LotteryItem item = go.GetComponent<LotteryItem>();
                    UIUtils.OnIconClickShowTips(item.Reward.type, 0, false, 0, 0);
                };
			}
			for (int i = runes.Count; i < SelectedRunes.Length; i++)
			{
				SelectedRunes[i].gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Starts by hiding every "+", indicator and gem marker and every suit effect, so nothing from
	/// a previously shown hero survives. Each slot is then filled the same way. Own heroes read the
	/// item data system and show a gem for state 1 or an indicator for state 2. Viewed heroes read
	/// OtherEquips and may show a suit particle effect. An empty slot is blanked and, for own
	/// heroes, shows "+" when HasEquip passes; the slot codes used are 1 weapon, 2 cloth, 5 left
	/// decoration, 4 right decoration and 3 armet.
	/// </summary>
	private void SetHeroEquip(PBViewHero Hero)
	{
		ArmetAdd.gameObject.SetActive(false);
		ArtifactAdd.gameObject.SetActive(false);
		DecorationLeftAdd.gameObject.SetActive(false);
		DecorationRightAdd.gameObject.SetActive(false);
		ClothAdd.gameObject.SetActive(false);
		WeaponAdd.gameObject.SetActive(false);	
		ArmetIndicator.gameObject.SetActive(false);
		DecorationLeftIndicator.gameObject.SetActive(false);
		DecorationRightIndicator.gameObject.SetActive(false);
		ClothIndicator.gameObject.SetActive(false);
		WeaponIndicator.gameObject.SetActive(false);	
		ArmetGem.gameObject.SetActive(false);
		DecorationLeftGem.gameObject.SetActive(false);
		DecorationRightGem.gameObject.SetActive(false);
		ClothGem.gameObject.SetActive(false);
		WeaponGem.gameObject.SetActive(false);	
		
		var dsi = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM) as DataSysItem;
		
		foreach(var go in EquipsEffects)
		{
			go.SetActive(false);
		}

		// Gids of everything the viewed hero wears, passed to IsSuitEffectActived for each slot.
		// The right decoration's gid is added only if not already present, so two identical
		// decorations count once toward a suit.
		List<int> suitEquipIds = new List<int>();

		if (HeroToBattleFrame.Instance.ViewOthersHeros)
		{
			if (Hero.weaponId != 0)
            {
                suitEquipIds.Add(GetEquip(Hero.weaponId).gid); 
            }
			if (Hero.clothId != 0)
            {
                suitEquipIds.Add(GetEquip(Hero.clothId).gid); 
            }
			if (Hero.decorationLeftId != 0)
            {
                suitEquipIds.Add(GetEquip(Hero.decorationLeftId).gid); 
            }
			if (Hero.decorationRightId != 0)
            {
				int id = GetEquip(Hero.decorationRightId).gid; 
				if(!suitEquipIds.Contains(id))
                	suitEquipIds.Add(id); 
            }
			if (Hero.armetId != 0)
            {
                suitEquipIds.Add(GetEquip(Hero.armetId).gid); 
            }
		}

		if (Hero.weaponId != 0)
		{
			PBViewEquip ve;
			if (!HeroToBattleFrame.Instance.ViewOthersHeros)
			{
				ve = dsi.GetEquip(Hero.weaponId);
				int state = 0;
				state = UIUtils.GetEquipState(ve);
				if (state == 1)
				{
					WeaponGem.gameObject.SetActive(true);
				}else if (state == 2)
				{
					WeaponIndicator.gameObject.SetActive(true);
				}
			}else
			{
				ve = GetEquip(Hero.weaponId);

				var enable = GameLogicUtil.IsSuitEffectActived(suitEquipIds, ve.gid);
				var go = EquipsEffects[0];
				go.SetActive(enable);
				if (enable)
				{
					// The effect's ParticleSystem sits at its first child's first child. It is
					// tinted with the RGB of the equipment quality's background colour at a fixed
					// alpha of 0.7.
					var ps = go.transform.GetChild(0).GetChild(0).GetComponent<ParticleSystem>();
					var v3 = UIUtils.GetBackgroundTextureByQuality(App.Game.ConfigureMgr.GetEquipConf(ve.gid).quality);
					ps.startColor = new Color(v3.r, v3.g, v3.b, 0.7f);
				}
			}
			var conf = App.Game.ConfigureMgr.GetEquipConf(ve.gid);
			if (conf == null)
            {
                UICommon.ShowMessageBox("error Equip conf");
            }
			
			Weapon.spriteName = conf.icon;
			// Equipment level is zero-based, so level 4 displays as "Lv5".
			WeaponLv.text = "Lv" + (ve.level + 1);
			int qua = conf.quality;
			if (qua > 4)
                {
                    qua = 4;
                }
			WeaponQuality.spriteName =UIUtils.GetEquipFrameByQuality(conf.quality);
			// The shared flash background sprite is tinted per quality, so the sprite name is
			// fixed and only the colour changes.
			WeaponQualityBack.spriteName ="ui_common_item_bg_flash";
			WeaponQualityBack.color = UIUtils.GetQualityColor(conf.quality);
			WeaponStarLevel.text = ve.GetEquipLevelText();
			WeaponStarLevel.color = ve.GetEquipNameColor();
			WeaponQua.spriteName =UIUtils.GetFrameDecorationForEquip(conf.quality, 0);
		}else
		{
			Weapon.spriteName = string.Empty;
			WeaponQuality.spriteName =string.Empty;
			WeaponQualityBack.spriteName = string.Empty;
			WeaponLv.text = string.Empty;
			WeaponQua.spriteName =string.Empty;
			WeaponStarLevel.text = string.Empty;
			WeaponStarLevel.color = Color.white;
			if (!HeroToBattleFrame.Instance.ViewOthersHeros && HasEquip(1))
			{
				WeaponAdd.gameObject.SetActive(true);
			}
		}
		
		if (Hero.clothId != 0)
		{
			PBViewEquip ve;
			if (!HeroToBattleFrame.Instance.ViewOthersHeros)
			{
				ve = dsi.GetEquip(Hero.clothId);
				int state = 0;
				state = UIUtils.GetEquipState(ve);
				if (state == 1)
				{
					ClothGem.gameObject.SetActive(true);
				}else if (state == 2)
				{
					ClothIndicator.gameObject.SetActive(true);
				}
			}else
			{
				ve = GetEquip(Hero.clothId);
				var enable = GameLogicUtil.IsSuitEffectActived(suitEquipIds, ve.gid);
				var go = EquipsEffects[1];
				go.SetActive(enable);
				if (enable)
				{
					var ps = go.transform.GetChild(0).GetChild(0).GetComponent<ParticleSystem>();
					var v3 = UIUtils.GetBackgroundTextureByQuality(App.Game.ConfigureMgr.GetEquipConf(ve.gid).quality);
					ps.startColor = new Color(v3.r, v3.g, v3.b, 0.7f);
				}
			}
			var conf = App.Game.ConfigureMgr.GetEquipConf(ve.gid);
			Cloths.spriteName = conf.icon;
			ClothsLv.text = "Lv" + (ve.level + 1);
			int qua = conf.quality;
			if (qua > 4)
                {
                    qua = 4;
                }
			ClothsQuality.spriteName = UIUtils.GetEquipFrameByQuality(conf.quality);
			ClothsQualityBack.spriteName ="ui_common_item_bg_flash";
			ClothsQualityBack.color = UIUtils.GetQualityColor(conf.quality);
			ClothsStarLevel.text = ve.GetEquipLevelText();
			ClothsStarLevel.color = ve.GetEquipNameColor();
			ClothsQua.spriteName = UIUtils.GetFrameDecorationForEquip(conf.quality, 0);
		}else
		{
			Cloths.spriteName = string.Empty;
			ClothsQuality.spriteName =string.Empty;
			ClothsQualityBack.spriteName = string.Empty;
			ClothsLv.text =string.Empty; 
			ClothsQua.spriteName = string.Empty;
			ClothsStarLevel.text = string.Empty;
			ClothsStarLevel.color = Color.white;
			if (!HeroToBattleFrame.Instance.ViewOthersHeros && HasEquip(2))
			{
				ClothAdd.gameObject.SetActive(true);
			}
		}

		// Holds the left decoration's gid, set only in other-hero mode. The right decoration uses
		// it to avoid showing a second suit effect for an identical pair.
		int decLeftGid = 0;
		if (Hero.decorationLeftId != 0)
		{
			PBViewEquip ve;
			if (!HeroToBattleFrame.Instance.ViewOthersHeros)
			{
				ve = dsi.GetEquip(Hero.decorationLeftId);
				int state = 0;
				state = UIUtils.GetEquipState(ve);
				if (state == 1)
				{
					DecorationLeftGem.gameObject.SetActive(true);
				}else if (state == 2)
				{
					DecorationLeftIndicator.gameObject.SetActive(true);
				}
			}else
			{
				ve = GetEquip(Hero.decorationLeftId);
				var enable = GameLogicUtil.IsSuitEffectActived(suitEquipIds, ve.gid);
				decLeftGid = ve.gid;
				var go = EquipsEffects[2];
				go.SetActive(enable);
				if (enable)
				{
					var ps = go.transform.GetChild(0).GetChild(0).GetComponent<ParticleSystem>();
					var v3 = UIUtils.GetBackgroundTextureByQuality(App.Game.ConfigureMgr.GetEquipConf(ve.gid).quality);
					ps.startColor = new Color(v3.r, v3.g, v3.b, 0.7f);
				}
			}
			var conf = App.Game.ConfigureMgr.GetEquipConf(ve.gid);
			DecorationLeft.spriteName = conf.icon;
			DecorationLeftLv.text = "Lv" + (ve.level + 1);
			int qua = conf.quality;
			if (qua > 4)
                {
                    qua = 4;
                }
			DecorationLeftQuality.spriteName = UIUtils.GetEquipFrameByQuality(conf.quality);
			DecorationLeftQualityBack.spriteName ="ui_common_item_bg_flash";
			DecorationLeftQualityBack.color = UIUtils.GetQualityColor(conf.quality);
			DecorationStarLevel.text = ve.GetEquipLevelText();
			DecorationStarLevel.color = ve.GetEquipNameColor();
			DecorationLeftQua.spriteName = UIUtils.GetFrameDecorationForEquip(conf.quality, 0);
		}else
		{
			DecorationLeft.spriteName = string.Empty;
			DecorationLeftQuality.spriteName = string.Empty;
			DecorationLeftQualityBack.spriteName = string.Empty;
			DecorationLeftLv.text = string.Empty;
			DecorationLeftQua.spriteName = string.Empty;
			DecorationStarLevel.text = string.Empty;
			DecorationStarLevel.color = Color.white;
			if (!HeroToBattleFrame.Instance.ViewOthersHeros && HasEquip(5))
			{
				DecorationLeftAdd.gameObject.SetActive(true);
			}
		}
		
		if (Hero.decorationRightId != 0)
		{
			PBViewEquip ve ;
			if (!HeroToBattleFrame.Instance.ViewOthersHeros)
			{
				ve = dsi.GetEquip(Hero.decorationRightId);
				int state = 0;
				state = UIUtils.GetEquipState(ve);
				if (state == 1)
				{
					DecorationRightGem.gameObject.SetActive(true);
				}else if (state == 2)
				{
					DecorationRightIndicator.gameObject.SetActive(true);
				}
			}else
			{
				ve = GetEquip(Hero.decorationRightId);
				bool enable = false;
				// When both decorations share a gid, only the left effect, index 2, is lit. This
				// effect stays off.
				if (decLeftGid != ve.gid)
				{
					enable = GameLogicUtil.IsSuitEffectActived(suitEquipIds, ve.gid);
				}
				var go = EquipsEffects[3];
				go.SetActive(enable);
				if (enable)
				{
					var ps = go.transform.GetChild(0).GetChild(0).GetComponent<ParticleSystem>();
					var v3 = UIUtils.GetBackgroundTextureByQuality(App.Game.ConfigureMgr.GetEquipConf(ve.gid).quality);
					ps.startColor = new Color(v3.r, v3.g, v3.b, 0.7f);
				}
			}
			var conf = App.Game.ConfigureMgr.GetEquipConf(ve.gid);
			DecorationRight.spriteName = conf.icon;
			DecorationRightLv.text = "Lv" + (ve.level + 1);
			int qua = conf.quality;
			if (qua > 4)
                {
                    qua = 4;
                }
			DecorationRightQuality.spriteName = UIUtils.GetEquipFrameByQuality(conf.quality);
			DecorationRightQualityBack.spriteName ="ui_common_item_bg_flash";
			DecorationRightQualityBack.color = UIUtils.GetQualityColor(conf.quality);
			DecorationRightStarLevel.text = ve.GetEquipLevelText();
			DecorationRightStarLevel.color = ve.GetEquipNameColor();
			DecorationRightQua.spriteName =UIUtils.GetFrameDecorationForEquip(conf.quality, 0);
		}else
		{
			DecorationRight.spriteName = string.Empty;
			DecorationRightQuality.spriteName = string.Empty;
			DecorationRightQualityBack.spriteName = string.Empty;
			DecorationRightLv.text = string.Empty;
			DecorationRightQua.spriteName =string.Empty;
			DecorationRightStarLevel.text = string.Empty;
			DecorationRightStarLevel.color = Color.white;
			if (!HeroToBattleFrame.Instance.ViewOthersHeros && HasEquip(4))
			{
				DecorationRightAdd.gameObject.SetActive(true);
			}
		}
		
		if (Hero.armetId != 0)
		{
			PBViewEquip ve;
			if (!HeroToBattleFrame.Instance.ViewOthersHeros)
			{
				ve = dsi.GetEquip(Hero.armetId);
				int state = 0;
				state = UIUtils.GetEquipState(ve);
				if (state == 1)
				{
					ArmetGem .gameObject.SetActive(true);
				}else if (state == 2)
				{
					ArmetIndicator.gameObject.SetActive(true);
				}
			}else
			{
				ve = GetEquip(Hero.armetId);
				var enable = GameLogicUtil.IsSuitEffectActived(suitEquipIds, ve.gid);
				var go = EquipsEffects[4];
				go.SetActive(enable);
				if (enable)
				{
					var ps = go.transform.GetChild(0).GetChild(0).GetComponent<ParticleSystem>();
					var v3 = UIUtils.GetBackgroundTextureByQuality(App.Game.ConfigureMgr.GetEquipConf(ve.gid).quality);
					ps.startColor = new Color(v3.r, v3.g, v3.b, 0.7f);
				}
			}
			var conf = App.Game.ConfigureMgr.GetEquipConf(ve.gid);
			Armet.spriteName = conf.icon;
			ArmetLv.text = "Lv" + (ve.level + 1);
			int qua = conf.quality;
			if (qua > 4)
                {
                    qua = 4;
                }
			ArmetQuality.spriteName = UIUtils.GetEquipFrameByQuality(conf.quality);
			ArmetQualityBack.spriteName ="ui_common_item_bg_flash";
			ArmetQualityBack.color = UIUtils.GetQualityColor(conf.quality);
			ArmetStarLevel.text = ve.GetEquipLevelText();
			ArmetStarLevel.color = ve.GetEquipNameColor();
			ArmetQua.spriteName = UIUtils.GetFrameDecorationForEquip(conf.quality, 0);
		}else
		{
			Armet.spriteName = string.Empty;
			ArmetQuality.spriteName = string.Empty;
			ArmetQualityBack.spriteName = string.Empty;
			ArmetLv.text = string.Empty;
			ArmetQua.spriteName = string.Empty;
			ArmetStarLevel.text = string.Empty;
			ArmetStarLevel.color = Color.white;
			if (!HeroToBattleFrame.Instance.ViewOthersHeros && HasEquip(3))
			{
				ArmetAdd.gameObject.SetActive(true);
			}
		}
		
		// Artifacts are keyed by config gid rather than an equip id, and GetOtherArtifact supplies
		// the level and star level in both modes. A missing config leaves the slot's previous
		// contents untouched. A missing artifact record gives level 0, shown as "Lv1", and leaves
		// the star label as it was.
		if (Hero.artifactGid != 0)
		{
			var conf = App.Game.ConfigureMgr.GetArtifactConf(Hero.artifactGid);
			if (conf != null)
			{
				Artifact.atlas = ArtifactAtlas;
				Artifact.spriteName = conf.icon;
				
				int lv = 0;
				var hero = HeroToBattleFrame.Instance.GetOtherArtifact(Hero.artifactGid);
				
				if (hero != null)
				{
					lv = hero.level;
					if (hero.starLevel > 0)
					{
						// Only a positive star level gets a label, for example 3 shows "+3",
						// coloured by the artifact config's quality.
						ArtifactStarLevel.text = string.Format("+{0}", hero.starLevel);
                        ArtifactStarLevel.color = hero.GetConf().GetConfQualityColor();
					}else
					{					
						ArtifactStarLevel.text = string.Empty;
					}
				}
				
				ArtifactLv.text = "Lv" + (lv + 1);
				ArtifactQuality.spriteName = UIUtils.GetSpriteNameByQuality(conf.quality);
				ArtifactQualityBack.spriteName = "ui_common_item_bg_flash";
				ArtifactQualityBack.color = UIUtils.GetQualityColor(conf.quality);
			}
		}else
		{
			Artifact.spriteName = string.Empty;
			ArtifactQuality.spriteName = string.Empty;
			ArtifactQualityBack.spriteName = string.Empty;
			ArtifactQualityBack.color = Color.white;
			ArtifactLv.text = string.Empty;
			ArtifactStarLevel.text = string.Empty;
			if (!HeroToBattleFrame.Instance.ViewOthersHeros && HasArt())
			{
				ArtifactAdd.gameObject.SetActive(true);
			}
		}
	}
	#endregion
	
	#region Logic Functions
	//有无可升级装备
	public static bool CanEquipUpgrade(PBViewHero Hero)
	{
		// Reads the player's own item data for each worn slot. Returns true when any slot's
		// GetEquipState is above 0, so a state of 1 or 2 both count as upgradable.
		bool result = false;
		
		var dsi = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM) as DataSysItem;
		
		PBViewEquip ve; 
		int wep = 0;
		int CL = 0;
		int DL = 0;
		int DR = 0;
		int Ar = 0;
		
		if (Hero.armetId > 0)
		{
			ve = dsi.GetEquip(Hero.armetId);
			Ar = UIUtils.GetEquipState(ve);
		}
		if (Hero.weaponId > 0)
		{
			ve = dsi.GetEquip(Hero.weaponId);
			wep = UIUtils.GetEquipState(ve);
		}
		if (Hero.decorationLeftId > 0)
		{
			ve = dsi.GetEquip(Hero.decorationLeftId);
			DL = UIUtils.GetEquipState(ve);
		}
		if (Hero.decorationRightId > 0)
		{
			ve = dsi.GetEquip(Hero.decorationRightId);
			DR = UIUtils.GetEquipState(ve);
		}
		if (Hero.clothId > 0)
		{
			ve = dsi.GetEquip(Hero.clothId);
			CL = UIUtils.GetEquipState(ve);
		}
		
		result = Ar > 0 || wep > 0 || DL > 0 || DR > 0 || CL > 0;
		
		return result;
	}
	
	//有无可装备
	public static bool HasEquip(int ChangeEquipIndex)
	{
		// Chooses the bag list by slot code. The left and right decoration codes both check the
		// same decoration list, and a code matching no EquipType value returns false.
		var dsi = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM) as DataSysItem;
		bool result = false;
		
		if (ChangeEquipIndex == (int)BattleHeroInfo.EquipType.Wep)
		{
			result = GetCanUseEquip(dsi.GetWeaponList());
		}else if (ChangeEquipIndex == (int)BattleHeroInfo.EquipType.CL)
		{
			result = GetCanUseEquip(dsi.GetArmorList());
		}else if (ChangeEquipIndex == (int)BattleHeroInfo.EquipType.Ar)
		{
			result = GetCanUseEquip(dsi.GetHelmetList());
		}else if (ChangeEquipIndex == (int)BattleHeroInfo.EquipType.DL)
		{
			result = GetCanUseEquip(dsi.GetDecorationList());
		}else if (ChangeEquipIndex == (int)BattleHeroInfo.EquipType.DR)
		{
			result = GetCanUseEquip(dsi.GetDecorationList());
		}
		
		return result;
	}

	public static bool HasArt()
	{
		bool result = false;
		return result;
	}
	
	public static bool GetCanUseEquip(List<UIGameItem> equipList)
	{
		bool result = false;
		DataSysItem dsi = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM) as DataSysItem;
		dsi.ReBuildBagList();
		
		
		return result;
	}
	#endregion 
}
