/*
 * Shows and edits the details of one piece of equipment in an NGUI panel. Awake can replace the
 * widget references, Start wires the click handlers, and InitUI fills the icon, level, attributes,
 * suit and compose sections, gem slots and costs, choosing buttons by
 * EquipInformationFrame.OpenModel. Enhance (level) and star-up clicks change the shared
 * EquipInformationFrame.Instance.BatchViewEquip locally and set batch flags.
 * SendEquipBatchMessages later sends the HTTP requests, enhance first, then star-up from the
 * enhance callback. Closing or switching equips flushes these batches and waits with ExecuteWhen
 * until both flags are clear; BatchOriginalLv and BatchOriginalStar are the baselines that show
 * whether a change is pending.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.UnityEx;

//装备信息面板
public class  EquipInformationFrameWapper : MonoBehaviour
{
	public UISprite Icon;
	public UISprite IconBackGound;
	public UISprite IconBackGoundTex;
	public UISprite IconDecoration;
	public UILabel Desc;
	public UILabel EquipName;
	public UISprite SpEquipLevelIcon;
	public UILabel Level;
	public UILabel LevelDistinct;
	public UILabel User;
	/// <summary>
	/// Atts, AttObject, GemIcons, GemAtts and GemUnloadLabel are only assigned, in Awake, among the
	/// methods here; the attribute rows are built from AttItem instead.
	/// </summary>
	public UILabel[] Atts;
	public GameObject[] AttObject;
	public GameObject Star;
	public GameObject StarParent;
	
	/// <summary>
	/// Indexed by gem slot number. RefreshSlot walks all of them and reads the six-entry list from
	/// GetSlotGids for each slot below the equip's configured gemSlot, so a configured gemSlot
	/// above six would index past that list.
	/// </summary>
	public GameObject[] GemSlots;
	public GameObject[] GemIcons;
	public UILabel[] GemAtts;
	public UILabel[] GemUnloadLabel;
	
	public GameObject ChangeButton;
	public GameObject UnloadButton;
	public GameObject UpgradeButton;
	public GameObject InlayButton;
	public GameObject InlayButton2;
	public UIButton ButtonStrength;
	public UIButton ButtonLevelUp;
	public UIButton ButtonRefine;
	public UIWidget WdLevelUp;       // 装备等级上升区域
	public UIWidget WdRefine;        // 装备冶炼区域
	public UILabel superValue;
	public GameObject effect;
	ParticleSystem[] particleSystem;
	ParticleSystem[] particleSystemStrength;
	public Transform GemParent;
	public GameObject GemItem;
	
	public UIGrid AttGrid;
	public GameObject AttItem;
	
	public UIGrid HeroTypeGrid;
	public GameObject HeroTypeItem;
	
	public GameObject EquipUpgradeShowMark;
	public GameObject HeroWearBackGround;
	
	public GameObject GoEffectEnhance;
	public GameObject GoEffectLevelUp;
	
	public GameObject leftEquipButton;
	public GameObject rightEquipButton;
	
	public UILabel RefineCoin;    // 冶炼消耗
	public UISprite RefineICON;   // 冶炼石图标
	public UILabel Gold;    // 强化消耗
	public GameObject GoCostMaterials;
	public UISprite SpIconCostMaterial;
	public UILabel LabCountCostMaterial;
	
	public GameObject GoRefine;
	public GameObject GoEnforce;
	
	public GameObject ScrollPanel;    // 滚动面板
	public GameObject MainTitle;
	
	public GameObject SuitTitle;
	public UIGrid SuitGrid;
	public GameObject SuitEquipItem;
	public UIGrid SuitAttGrid;
	public GameObject SuitAttItem;
	public GameObject FinialDescObj;
	
	public GameObject EquipCompose;
	public GameObject ComposeTable;
	public GameObject ComposeObj;
	
	public GameObject GoIndictorUnEquipped;
	
	public UIScrollView ScrollCtl;
	public GameObject GoScrollSectionSuiteDestiny;
	
	public TweenPosition[] WeaponAttTweens;
	
	/// <summary>
	/// Set only by InitUI. UpgradeEquip and OnEquipLevelUpBtnClick assign this same object to
	/// BatchViewEquip and increment its level or star in place, so the shown equip carries unsent
	/// changes until the batch is flushed.
	/// </summary>
	public view.PBViewEquip CurViewEquip
	{
		get;
		private set;
	}
	private float Radius = 150f;
	private float AngleInterval = 60f;
	private int TotalNum = 6;
	private float StartAngel = 0f;
	private float pie = 3.14f;
	private int levelUpNeedTotalStone;
	private int totalComponents = 6;
	private List<GameObject> combineComponents = new List<GameObject>();
	
	void Start()
	{
		// With no equips in allHeroViewEquips there is nothing to page through, so both arrow
		// buttons are hidden; otherwise they keep their prefab state.
		if( EquipInformationFrame.allHeroViewEquips.Count == 0 )
		{
			leftEquipButton.SetActive( false );
			rightEquipButton.SetActive( false );
		}
		
		// UpgradeEquip has its own 0.2 second guard against repeated clicks, so no guard is needed
		// here.
		UIEventListener.Get( ButtonStrength.gameObject ).onClick = delegate ( GameObject go )
		{
			UpgradeEquip();
		};
		
		UIEventListener.Get( ButtonLevelUp.gameObject ).onClick = delegate ( GameObject go )
		{
			OnEquipLevelUpBtnClick();
		};
		
		// 装备等级上升处的点击处理：在按钮禁用的情况下作出提示
		UIEventListener.Get( WdLevelUp.gameObject ).onClick = delegate ( GameObject go )
		{
			if( !ButtonLevelUp.isEnabled )
			{
				UICommon.ShowToast( MultilanguageMgr.GetMutiText( "text_1818" ), 0f );
			}
		};
		
		// Refining opens EquipRefineFrame only when the user level is at least
		// globalConf.equipStarLevel and the equip is not at its top legend level; ViewEquip is
		// assigned before the frame is activated.
		UIEventListener.Get( ButtonRefine.gameObject ).onClick = delegate ( GameObject go )
		{
			DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys( DataSysID.DS_USER ) as DataSysUser;
			int needLevel = (int)App.Game.ConfigureMgr.Cfg.globalConf.equipStarLevel;
			if( dataSysUser.ViewUser.level >= needLevel )
			{
				if( !CurViewEquip.IsMaxLegend() )
				{
					EquipRefineFrame.Instance.ViewEquip = CurViewEquip;
					App.Game.GUIFrameMgr.Active( GUIFrameID.EquipRefineFrame );
				}
				else
				{
					UICommon.ShowToast( MultilanguageMgr.GetMutiText( "text_1663" ), 0f );
				}
			}
			else
			{
				string temp = MultilanguageMgr.GetMutiText( "text_1747" );
				// Levels are stored zero-based and shown one-based, as with the "Lv." label, so a
				// needLevel of 29 is shown as 30.
				temp = temp.Replace( "{0}", ( needLevel + 1 ).ToString() );
				UICommon.ShowToast( temp, 0f );
			}
			
		};
		// 精炼按钮点击及其他处理：在按钮不可用的情况下作出提示
		UIEventListener.Get( WdRefine.gameObject ).onClick = delegate ( GameObject go )
		{
			if( !ButtonRefine.isEnabled )
			{
				UICommon.ShowToast( MultilanguageMgr.GetMutiText( "text_1819" ), 0f );
			}
		};
		
		// Set once here because the refine stone icon does not depend on which equip is shown.
		RefineICON.SetSpriteNameByGlobalType( GlobalType.RefineStone );
		// 精炼石说明
		UIEventListener.Get( GoRefine ).onClick = delegate ( GameObject go )
		{
			// Shows the tip for the fixed id passed here, whatever equip is shown.
			UIUtils.OnIconClickShowTips( 50000023, 0, true, 0, 0);
		};
		
		// 消耗材料说明
		UIEventListener.Get( GoCostMaterials ).onClick = delegate ( GameObject go )
		{
			// A material type of 0 means the equip has no star-up material; RefreshIcon hides
			// GoCostMaterials in that case, and here no tip is shown.
			int intGemType = CurViewEquip.GetEquipStarUpMaterialType();
			if( intGemType != 0 )
			{
				UIUtils.OnIconClickShowTips( intGemType, 0, true, 0, 0);
			}
		};
	}
	
	// 判断相应请求是否已经返回
	bool IsRequestDone()
	{
		// Both flags are cleared by CleanUpGrade or CleanBreakout when a response arrives, or
		// directly when the send methods find nothing to send. ExecuteWhen callers poll this
		// before they switch equips, close the panel or refresh after a star-up.
		return ( !EquipInformationFrame.Instance.IsBatchEquipBreakOutMessage && !EquipInformationFrame.Instance.IsBatchEquipEnhanceMessage );
	}
	
	// 响应左侧装备按钮点击
	void OnLeftEquip()
	{
		// Any pending enhance or star-up belongs to the equip being left, so it is flushed first,
		// and the switch waits until both requests have returned.
		SendEquipBatchMessages();
		this.ExecuteWhen( delegate()
		{
			EquipInformationFrame.Instance.ChangeToNextEquip( true );
		}
		, delegate()
		{
			return IsRequestDone();
		} );
	}
	
	// 响应右侧装备按钮点击
	void OnRightEquip()
	{
		// Same as OnLeftEquip, but ChangeToNextEquip gets false to move the other way.
		SendEquipBatchMessages();
		this.ExecuteWhen( delegate()
		{
			EquipInformationFrame.Instance.ChangeToNextEquip( false );
		}
		, delegate()
		{
			return IsRequestDone();
		} );
	}
	
	/// <summary>
	/// Rebuilds everything under the scroll panel in a fixed vertical order: attribute rows, then
	/// the optional suit section under them, then the optional compose section under whichever came
	/// last. suitItemAtt carries the running y position between the sections.
	/// </summary>
	void RefreshEquipAtt( view.PBViewEquip viewEquip )
	{
		// 装备更换时，将ScrollPanel重置到顶端
		ScrollPanel.transform.localPosition = Vector3.zero;
		ScrollPanel.GetComponent<UIPanel>().clipOffset = Vector2.zero;	// 这个不这样设置，上次显示的套装装备后，再显示普通装备会错误！
		// A running SpringPanel would keep moving the panel after the reset above, so it is
		// stopped.
		SpringPanel sp = ScrollPanel.GetComponent<SpringPanel>();
		if( null != sp )
		{
			sp.enabled = false;
		}
		
		int intEquipID = viewEquip.gid;
		int intEquipLevel = viewEquip.level;
		// Without a config the method returns before anything is cleared, so the rows of the
		// previous equip stay visible.
		config.PBEquipConf conf = App.Game.ConfigureMgr.GetEquipConf( intEquipID );
		if( null == conf )
		{
			return;
		}
		
		// A suitId of 0 means the equip belongs to no suit, and the whole suit section is hidden.
		bool hasSuitFX = ( conf.suitId != 0 );
		
		// 属性
		Radical.DeactivateChildren( AttGrid.transform );
		NGUITools.DestroyChildren( AttGrid.transform );
		
		// Starts as the equip's star attribute types. Each base attribute that has a star bonus
		// removes its entry, so what is left are star-only attributes for the second loop.
		// Example: base [atk, hp] and star [hp, crit] show atk with its level value, hp with level
		// plus star, then crit with its star value alone.
		List<string> AttListTemp = new List<string>();
		AttListTemp.AddRange( viewEquip.GetStarConfAttrType() );
		// Rebuilt below with the base attribute labels only; star-only rows are not added, so
		// RefreshNewAtt can update only the base rows. Dictionary.Add throws if conf.attrList
		// repeats an attribute type.
		attLabelDic.Clear();
		
		// Counts the base rows and the star-only rows, so the suit title can be placed under the
		// last of them.
		int iCountTotalAttrs = 0;
		for( int index = 0; index < conf.attrList.Count; ++index )
		{
			iCountTotalAttrs ++;
			
			GameObject att = (GameObject)GameObject.Instantiate( AttItem );
			att.SetActive( true );
			att.transform.parent = AttGrid.transform;
			att.transform.localPosition = Vector3.zero;
			att.transform.localScale = Vector3.one;
			
			config.PBAttributeConf attConf = App.Game.ConfigureMgr.GetAttributeConf( conf.attrList[index].attrType );
			
			att.GetComponent<UISprite>().spriteName = attConf.icon;
			
			string strAblityInfo = string.Empty;
			int levelValue = viewEquip.GetEquipConfAttrTypeValue( conf.attrList[index].attrType );
			if( AttListTemp.Contains( conf.attrList[index].attrType ) )
			{
				int starValue = viewEquip.GetStarConfAttrTypeValue( conf.attrList[index].attrType );
				strAblityInfo = attConf.GetAblityInfo( starValue + levelValue );
				AttListTemp.Remove( conf.attrList[index].attrType );
			}
			else
			{
				strAblityInfo = attConf.GetAblityInfo( levelValue );
			}
			
			att.transform.FindChild( "gemAtt" ).GetComponent<UILabel>().text = string.Empty;    // 宝石带来的属性先清空一下
			att.transform.FindChild( "attDesc" ).GetComponent<UILabel>().text = strAblityInfo;
			
			attLabelDic.Add( conf.attrList[index].attrType, att.transform.FindChild( "attDesc" ).GetComponent<UILabel>() );
		}
		
		for( int intTemp = 0; intTemp < AttListTemp.Count; ++intTemp )
		{
			iCountTotalAttrs ++;
			GameObject att = (GameObject)GameObject.Instantiate( AttItem );
			att.SetActive( true );
			att.transform.parent = AttGrid.transform;
			att.transform.localPosition = Vector3.zero;
			att.transform.localScale = Vector3.one;
			config.PBAttributeConf attConf = App.Game.ConfigureMgr.GetAttributeConf( AttListTemp[intTemp] );
			int starValue = viewEquip.GetStarConfAttrTypeValue( AttListTemp[intTemp] );
			att.GetComponent<UISprite>().spriteName = attConf.icon;
			string strAblityInfo = attConf.GetAblityInfo( starValue );
			att.transform.FindChild( "attDesc" ).GetComponent<UILabel>().text = strAblityInfo;
			att.transform.FindChild( "gemAtt" ).GetComponent<UILabel>().text = string.Empty;
		}
		// Lays the rows out now rather than on the next update, because the y of the following
		// sections is computed from the grid right after this.
		AttGrid.ForceReposition();
		AttListTemp.Clear();
		
		// The y just under the last attribute row. Example: a grid at y -100 with cellHeight 30
		// and 4 rows gives -220, where the suit title goes.
		float suitItemAtt = AttGrid.transform.localPosition.y - AttGrid.cellHeight * iCountTotalAttrs;
		
		// 以上是属性
		
		SuitTitle.SetActive( hasSuitFX );
		
		// The panel only scrolls when a suit section makes the content taller; for equips without
		// a suit the panel stays fixed after the reset above.
		ScrollPanel.GetComponent<UIScrollView>().enabled = hasSuitFX;
		
		if( hasSuitFX )
		{
			// 以下是专属装备技
			
			DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys( DataSysID.DS_USER ) as DataSysUser;
			// Find returns null when no hero has this equip's heroId, and that null is what
			// GetHeroWaredSuits receives.
			view.PBViewHero viewHero = dataSysUser.ViewUser.heroes.Find( delegate(view.PBViewHero e)
			                                                            {
				return e.id == viewEquip.heroId;
			} );
			List<int> AllWaredEquips = GameLogicUtil.GetHeroWaredSuits( viewHero, conf.suitId );
			config.PBEquipSuitConf suitConf = App.Game.ConfigureMgr.GetEquipSuitConf( conf.suitId );
			bool isActived = GameLogicUtil.IsSuitEffectActived( AllWaredEquips, viewEquip.gid );
			// The number of this suit's pieces the hero wears; it decides which bonus tiers below
			// get the highlight color.
			int iCountSuit = AllWaredEquips.Count;
			
			Radical.DeactivateChildren( SuitGrid.transform );
			NGUITools.DestroyChildren( SuitGrid.transform );
			
			// The grid is disabled because every bonus row below is placed by hand with iDist; a
			// running grid would reposition them.
			SuitAttGrid.enabled = false;
			Radical.DeactivateChildren( SuitAttGrid.transform );
			NGUITools.DestroyChildren( SuitAttGrid.transform );
			
			SuitTitle.GetComponent<UILabel>().text = MultilanguageMgr.GetMutiText( suitConf.nameId );
			SuitTitle.transform.localPosition = new Vector3( SuitTitle.transform.localPosition.x, suitItemAtt, SuitTitle.transform.localPosition.z );
			
			// add equips item
			for( int i = 0; i < suitConf.equips.Count; ++i )
			{
				GameObject itemNew = (GameObject)GameObject.Instantiate( SuitEquipItem );
				itemNew.SetActive( true );
				itemNew.transform.parent = SuitGrid.transform;
				itemNew.transform.localPosition = Vector3.zero;
				itemNew.transform.localScale = Vector3.one;
				EquipSuitItem equipSuitItem = itemNew.GetComponent<EquipSuitItem>();
				equipSuitItem.InitSuitItem( suitConf.equips[i], AllWaredEquips.Contains( suitConf.equips[i] ), isActived );
			}
			
			SuitGrid.ForceReposition();
			
			// iDist is the running downward offset inside SuitAttGrid, always zero or negative.
			// suitAttSpace is the gap after each attribute or skill block, and attNumSpace the
			// smaller gap between a skill name and its description.
			float iDist = 0f;
			float suitAttSpace = 10f;
			float attNumSpace = 3f;
			
			// add property
			for( int i = 0; i < suitConf.addons.Count; ++i )
			{
				bool hasPass = false;
				//增加属性
				List<config.PBAbilityType> AttrTypes = suitConf.addons[i].attrTypes;
				List<int> AttrValues = suitConf.addons[i].attrValues;
				// An addon with neither attributes nor a passive skill gets no rows at all, but it
				// still uses its index, so later tiers keep their i + 2 piece count.
				if( AttrTypes.Count == 0 && suitConf.addons[i].passiveSkillId == 0 )
				{
					continue;
				}
				
				for( int j = 0; j < AttrTypes.Count; ++j )
				{
					GameObject SuitEffectItem = (GameObject)GameObject.Instantiate( SuitAttItem );
					SuitEffectItem.SetActive( true );
					SuitEffectItem.transform.parent = SuitAttGrid.transform;
					SuitEffectItem.transform.localPosition = new Vector3( 0, iDist , 0f );
					SuitEffectItem.transform.localScale = Vector3.one;
					
					UILabel effectSuit = SuitEffectItem.GetComponent<UILabel>();
					// Only the first row of a tier shows the tier header. hasPass records that a
					// header was shown, so the passive skill row of the same tier does not repeat
					// it.
					if( j == 0 )
					{
						effectSuit.enabled = true;
						effectSuit.text = string.Format( MultilanguageMgr.GetMutiText( "text_2047" ), ( i + 2).ToString() );
						hasPass = true;
					}
					else
					{
						effectSuit.enabled = false;
					}
					
					//设置文字数据
					config.PBAttributeConf attConf = App.Game.ConfigureMgr.GetAttributeConf( AttrTypes[j] );
					// AttrValues is read in parallel with AttrTypes by index, so it needs at least
					// as many entries.
					var ablityInfo = attConf.GetAblityInfo( AttrValues[j] );
					var txtComponent = SuitEffectItem.transform.GetChild( 0 ).GetComponent<UILabel>();
					txtComponent.text = ablityInfo;
					// Each row moves the next one down by its label height plus the gap. Example:
					// a 24 pixel label and the 10 pixel gap put the next row 34 pixels lower.
					iDist -= txtComponent.height;
					iDist -= suitAttSpace;
					if( iCountSuit >= i + 2 )
					{
						effectSuit.color = new Color( 144 / 255f, 92 / 255f, 28 / 255f );
						txtComponent.color = new Color( 144 / 255f, 92 / 255f, 28 / 255f );
					}
				}
				
				// The skill takes two rows: a name row with the level, shown one-based, and a
				// description row whose own header label is always disabled.
				if( suitConf.addons[i].passiveSkillId != 0 )
				{
					GameObject SuitEffectItem = (GameObject)GameObject.Instantiate( SuitAttItem );
					SuitEffectItem.SetActive( true );
					SuitEffectItem.transform.parent = SuitAttGrid.transform;
					SuitEffectItem.transform.localPosition = new Vector3( 0, iDist, 0f );
					SuitEffectItem.transform.localScale = Vector3.one;
					UILabel labelSkillNum = SuitEffectItem.GetComponent<UILabel>();
					if( !hasPass )
					{
						labelSkillNum.enabled = true;
						labelSkillNum.text = string.Format( MultilanguageMgr.GetMutiText( "text_2047" ), ( i + 2 ).ToString() );
					}
					else
					{
						labelSkillNum.enabled = false;
					}
					// 技能名称
					config.PBSkillConf skillConf = App.Game.ConfigureMgr.GetSkillConf( suitConf.addons[i].passiveSkillId );
					string strSkillInfo = MultilanguageMgr.GetMutiText( skillConf.nameId ) + " Lv." + ( suitConf.addons[i].passiveSkillLv + 1 ).ToString();
					UILabel labelSkillName = SuitEffectItem.transform.GetChild( 0 ).GetComponent<UILabel>();
					labelSkillName.text = string.Empty;
					labelSkillName.text = strSkillInfo;
					iDist -= labelSkillName.height;
					iDist -= attNumSpace;
					// 技能描述
					SuitEffectItem = (GameObject)GameObject.Instantiate( SuitAttItem );
					SuitEffectItem.SetActive( true );
					SuitEffectItem.transform.parent = SuitAttGrid.transform;
					SuitEffectItem.transform.localPosition = new Vector3( 0, iDist, 0f );
					SuitEffectItem.transform.localScale = Vector3.one;
					SuitEffectItem.GetComponent<UILabel>().enabled = false;
					strSkillInfo = skillConf.GetLvUpDescription( suitConf.addons[i].passiveSkillLv );
					UILabel labelDescriptioin = SuitEffectItem.transform.GetChild( 0 ).GetComponent<UILabel>();
					labelDescriptioin.text = string.Empty;
					labelDescriptioin.text = strSkillInfo;
					iDist -= labelDescriptioin.height;
					iDist -= suitAttSpace;
					if( iCountSuit >= i + 2 )
					{
						labelSkillNum.color = new Color( 144 / 255f, 92 / 255f, 28 / 255f );
						labelSkillName.color = new Color( 144 / 255f, 92 / 255f, 28 / 255f );
						labelDescriptioin.color = new Color( 144 / 255f, 92 / 255f, 28 / 255f );
					}
				}
			}
			
			// The y just under the last suit bonus row, from the title's y, the grid's local y and
			// the negative iDist. The compose section is placed there instead of under the
			// attributes.
			float suitDescHeight = SuitTitle.transform.localPosition.y + SuitAttGrid.transform.localPosition.y;
			suitDescHeight += iDist;
			suitItemAtt = suitDescHeight;
			
			// 以上是专属装备技
		}
		
		// 以下是装备合成
		
		List<config.PBHeroEquipConf> equipHeroDatas = App.Game.ConfigureMgr.QueryHeroEquipConfByEquip( viewEquip.gid );
		if( equipHeroDatas.Count > 0 )
		{
			view.PBViewHero currentHero = EquipInformationFrame.Instance.viewHero;
			// Old entries are removed before the section is rebuilt.
			GameObjectExtension.RemoveAllChildren( ComposeTable );
			EquipCompose.SetActive( true );
			Vector3 suitPos = EquipCompose.transform.localPosition;
			suitPos.y = suitItemAtt;
			EquipCompose.transform.localPosition = suitPos;
			foreach( var equipHeroConf in equipHeroDatas )
			{
				GameObject composeObj = NGUITools.AddChild( ComposeTable, ComposeObj );
				composeObj.SetActive( true );
				ArtifactComposeEffectItem composeEffect = composeObj.GetComponent<ArtifactComposeEffectItem>();
				composeEffect.SetHeroEquip( equipHeroConf );
				// The first argument is true when the viewed hero is not the config's hero, the
				// second when the equip's star is below needStarLv. With no viewed hero both are
				// true.
				if( currentHero != null )
				{
					composeEffect.SetGrey( currentHero.gid != equipHeroConf.heroId, viewEquip.star < equipHeroConf.needStarLv );
				}
				else
				{
					composeEffect.SetGrey( true, true );
				}
			}
			// repositionNow makes the UITable lay the new entries out on its next update.
			ComposeTable.GetComponent<UITable>().repositionNow = true;
		}
		else
		{
			EquipCompose.SetActive( false );
		}
		
		// 以上是装备合成
	}
	
	public void PlayEffect()
	{
		// Invoke finds the method by its name string 0.1 seconds later, so renaming RealPlay would
		// silently stop this.
		Invoke( "RealPlay", 0.1f );
	}
	
	public void RealPlay()
	{
		for( int i = 0; i < particleSystem.Length; ++i )
		{
			// Simulate(0) with its default restart rewinds the system, so Play starts the effect
			// from the beginning each time.
			particleSystem[i].Simulate( 0f );
			particleSystem[i].Play();
		}
	}
	
	void RefreshIcon( view.PBViewEquip equip )
	{
		// Every widget is checked for null, so a panel variant without some of them still works.
		var equipQuality = equip.GetEquipQuality();
		if( null != Icon )
		{
			Icon.spriteName = equip.GetEquipIconRes();
		}
		
		if( null != IconBackGound )
		{
			IconBackGound.spriteName = UIUtils.GetEquipFrameByQuality( equipQuality );
		}
		
		if( null != IconBackGoundTex )
		{
			IconBackGoundTex.color = UIUtils.GetBackgroundTextureByQuality( equipQuality );
		}
		
		if( null != EquipName )
		{
			EquipName.text = equip.GetEquipNameText();
			EquipName.color = equip.GetEquipNameColor();
		}
		
		if( null != SpEquipLevelIcon )
		{
			// GetConfLegends is indexed by the equip's legend value, so that value must be a valid
			// index into the legend list.
			SpEquipLevelIcon.spriteName = UIUtils.GetEquipRefineICONByLevel( equip.GetConfLegends()[equip.legend].legendLv );
		}
		
		if( null != SpIconCostMaterial )
		{
			// A material type of 0 hides the material cost; any other value is used as a
			// GlobalType for the icon.
			if( equip.GetEquipStarUpMaterialType() == 0 )
			{
				GoCostMaterials.SetActive( false );
			}
			else
			{
				GoCostMaterials.SetActive( true );
				SpIconCostMaterial.SetSpriteNameByGlobalType( (GlobalType)equip.GetEquipStarUpMaterialType() );
			}
		}
	}
	
	public void InitUI( view.PBViewEquip viewEquip )
	{
		Debug.Log("---> OpenModel:" + EquipInformationFrame.OpenModel );
		CurViewEquip = viewEquip;
		// The baselines are set to the equip's current star and level, so
		// IsBatchViewEquipLevelAvailable and IsBatchViewEquipStarAvailable see no pending change
		// until the user acts.
		EquipInformationFrame.Instance.BatchOriginalStar = viewEquip.star;
		EquipInformationFrame.Instance.BatchOriginalLv = viewEquip.level;
		// A previous equip may have left these disabled, and RefreshButtons below can only
		// disable, so they are enabled first.
		ButtonLevelUp.SetStatus( true );
		ButtonRefine.SetStatus( true );
		
		// Each open mode shows its own set of buttons. Any OpenModel value other than these four
		// leaves the buttons as they were.
		if( EquipInformationFrame.OpenModel == EquipInformationFrame.OpenModeDefault )
		{
			ChangeButton.SetActive( true );
			UnloadButton.SetActive( true );
			UpgradeButton.SetActive( true );
			ButtonStrength.gameObject.SetActive( true );
		}
		else if( EquipInformationFrame.OpenModel == EquipInformationFrame.OpenModeShowTipsInfo )
		{
			ChangeButton.SetActive( false );
			UnloadButton.SetActive( false );
			UpgradeButton.SetActive( false );
			ButtonLevelUp.gameObject.SetActive( false );
			ButtonStrength.gameObject.SetActive( false );
			GoCostMaterials.SetActive( false );
			GoRefine.gameObject.SetActive( false );
			GoEnforce.gameObject.SetActive( false );
		}
		else if( EquipInformationFrame.OpenModel == EquipInformationFrame.OpenModeOnlyStrength )
		{
			ChangeButton.SetActive( false );
			UnloadButton.SetActive( false );
			UpgradeButton.SetActive( false );
			ButtonStrength.gameObject.SetActive( true );
		}
		else if( EquipInformationFrame.OpenModel == EquipInformationFrame.OpenModeChange )
		{
			ChangeButton.SetActive( true );
			UnloadButton.SetActive( true );
			UpgradeButton.SetActive( false );
			ButtonStrength.gameObject.SetActive( true );
			// In change mode the batch equip is set at once, so a later batch flush sends this
			// equip's changes.
			EquipInformationFrame.Instance.BatchViewEquip = viewEquip;
		}
		
		// This config must exist: Desc, the gem slots, RefreshGold and the hero type icons below
		// all read it without a null check.
		config.PBEquipConf viewBaseEquip = App.Game.ConfigureMgr.GetEquipConf( viewEquip.gid );


		RefreshIcon( viewEquip );
		RefreshButtons( viewEquip );
		
		// The indicator for an unequipped position depends on HeroInformationFrame.Hero and is
		// shown only when the change button is visible.
		if( ChangeButton.activeSelf )
		{
			int index = GameLogicUtil.GetUnEquipedEquipIndex( viewEquip );
			GoIndictorUnEquipped.SetActive( GameLogicUtil.GetUnEquipedEquipByPos( HeroInformationFrame.Hero, index ) );
		}
		else
		{
			GoIndictorUnEquipped.SetActive( false );
		}
		
		// Stone and material costs are refreshed only in the change and strength-only modes; in
		// the others the cost labels are not updated here.
		if( EquipInformationFrame.OpenModel == EquipInformationFrame.OpenModeChange || EquipInformationFrame.OpenModel == EquipInformationFrame.OpenModeOnlyStrength )
		{
			RefreshEquipStone( viewEquip );
			NGUITools.SetActive( ButtonLevelUp.gameObject, true );
			IconDecoration.enabled = false;
		}
		
		Desc.text = MultilanguageMgr.GetMutiText( viewBaseEquip.information );
		// Stored levels are zero-based, so a level of 9 is shown as "Lv.10".
		Level.text = "Lv."+( viewEquip.level + 1 ).ToString();
		// 改为显示装备强化值
		 LevelDistinct.text = string.Format( MultilanguageMgr.GetMutiText( "text_2059" ), viewEquip.GetEquipDistinctLevel() );
		RefreshEquipAtt( viewEquip );
		
		// The gem slots: those past the equip's gemSlot are hidden.
		List<int> slotGids = GetSlotGids( viewEquip );
		for( int i = 0; i < GemSlots.Length; ++i )
		{
			// Example: gemSlot 2 with six GemSlots refreshes slots 0 and 1 with their stored gid,
			// where 0 means empty, and passes -1 to slots 2 to 5 so they are hidden.
			RefreshSlot( i, i < viewBaseEquip.gemSlot ? slotGids[i] : -1 );
		}
		
		DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys( DataSysID.DS_USER ) as DataSysUser;
		// Shows the gold for the next enhance and colors it by whether the user has that much.
		RefreshGold( dataSysUser.ViewUser.gold, viewBaseEquip.type, viewBaseEquip.quality, viewEquip.level, viewEquip.gid );
		
		
		// Hero type icons are rebuilt; each one keeps its type value in QuickIntMessage.param.
		Radical.DeactivateChildren( HeroTypeGrid.gameObject.transform );
		NGUITools.DestroyChildren( HeroTypeGrid.gameObject.transform );
		
		foreach( int value in viewBaseEquip.heroTypeList )
		{
			GameObject typeIcon = 	(GameObject)UnityEngine.Object.Instantiate( HeroTypeItem );
			typeIcon.SetActive( true );
			typeIcon.GetComponent<QuickIntMessage>().param = value;
			
			typeIcon.GetComponent<UISprite>().spriteName = UIUtils.GetHeroTypeIcon( value );
			
			typeIcon.transform.parent = HeroTypeGrid.transform;
			typeIcon.transform.localScale = Vector3.one;
			typeIcon.transform.localPosition = new Vector2( 0, 0 );
		}
		
		HeroTypeGrid.repositionNow = true;
		
		// In tips mode the user label is emptied; in the other modes it keeps its text.
		if( EquipInformationFrame.OpenModel == EquipInformationFrame.OpenModeShowTipsInfo )
		{
			User.text = string.Empty;
		}
		
		// 设置强化显示
		superValue.text = string.Format( MultilanguageMgr.GetMutiText( "text_819" ), 0 );
	}
	
	public void SendEquipBatchMessages()
	{
		// 如果同时有升级与升星请求,先发升级请求，等Http返回后再发升星请求
		if( EquipInformationFrame.Instance.IsBatchEquipEnhanceMessage )
		{
			SendEquipEnhanceRequest();
		}
		// Star-up is sent here only when no enhance is pending. If both are pending, only the
		// enhance goes now, and its success callback sends the star-up 0.5 seconds later.
		if( EquipInformationFrame.Instance.IsBatchEquipBreakOutMessage && !EquipInformationFrame.Instance.IsBatchEquipEnhanceMessage )
		{
			SendEquipBreakOutRequset();
		}
	}
	
	public void SendEquipEnhanceRequest()
	{
		// If the level still equals BatchOriginalLv there is nothing to send. The flag is cleared
		// so IsRequestDone can become true.
		if( !this.IsBatchViewEquipLevelAvailable() )
		{
			EquipInformationFrame.Instance.IsBatchEquipEnhanceMessage = false;
			return;
		}
		
		// Sends the equip id, its new level and the number of levels gained. Example: baseline 5,
		// clicked three times, so level 8 and a count of 3.
		HttpItemSender.SendEquipEnhanceRequset( EquipInformationFrame.Instance.BatchViewEquip.id, EquipInformationFrame.Instance.BatchViewEquip.level, EquipInformationFrame.Instance.BatchViewEquip.level - EquipInformationFrame.Instance.BatchOriginalLv, delegate( rpc.PBBaseMessage msgReq, rpc.PBBaseMessage msgRsp )
		{
			if( msgRsp.equipEnhance.commonResponse.success )
			{
				// After a successful enhance a pending star-up follows. Otherwise the batch equip
				// is released, because nothing else is pending.
				if( EquipInformationFrame.Instance.IsBatchEquipBreakOutMessage )
				{
					this.ExecuteLater( () =>
					{
						SendEquipBreakOutRequset();
					}
					, 0.5f );
				}
				else
				{
					EquipInformationFrame.Instance.BatchViewEquip = null;
				}
			}
			// Runs on every response, success or not: it clears the enhance flag and takes the new
			// baseline from EquipInformationFrame.viewEquip.
			CleanUpGrade();
		} );
	}
	
	public void SendEquipBreakOutRequset()
	{
		// With the star equal to BatchOriginalStar no request is needed, and the flag is cleared
		// so waiting callers can go on.
		if( !IsBatchViewEquipStarAvailable() )
		{
			EquipInformationFrame.Instance.IsBatchEquipBreakOutMessage = false;
			return;
		}
		
		// Sends the new star value; the callback clears the flag and takes a new baseline whatever
		// the response says.
		HttpItemSender.SendEquipBreakOutRequset( EquipInformationFrame.Instance.BatchViewEquip.id, EquipInformationFrame.Instance.BatchViewEquip.star, delegate( rpc.PBBaseMessage msgReq, rpc.PBBaseMessage msgRsp )
		{
			CleanBreakout();
		} );
	}
	
	/// <summary>
	/// Places star icons centered on StarParent, 20 units apart before scaling. Quality 1 gives two
	/// stars, 2 gives three, 3 gives four, and 4 and 5 give five. Any other quality still clears
	/// the old stars but adds none. Example: quality 2 gives x = -20, 0 and 20.
	/// </summary>
	private void RefreshStar( int Quality )
	{
		NGUITools.DestroyChildren( StarParent.transform );
		switch( Quality )
		{
		case 1:
			AddStar( new Vector3( -10f, 0f, 0f ) );
			AddStar( new Vector3( 10f, 0f, 0f ) );
			break;
			
		case 2:
			AddStar( new Vector3( -20f, 0f, 0f ) );
			AddStar( new Vector3( 0f, 0f, 0f ) );
			AddStar( new Vector3( 20f, 0f, 0f ) );
			break;
			
		case 3:
			AddStar( new Vector3( -30f, 0f, 0f ) );
			AddStar( new Vector3( -10f, 0f, 0f ) );
			AddStar( new Vector3( 10f, 0f, 0f ) );
			AddStar( new Vector3( 30f, 0f, 0f ) );
			break;
			
		case 4:
		case 5:
			AddStar( new Vector3( -40f, 0f, 0f ) );
			AddStar( new Vector3( -20f, 0f, 0f ) );
			AddStar( new Vector3( 0f, 0f, 0f ) );
			AddStar( new Vector3( 20f, 0f, 0f ) );
			AddStar( new Vector3( 40f, 0f, 0f ) );
			break;
		}
	}
	
	private void AddStar( Vector3 pos )
	{
		GameObject go = ( GameObject )UnityEngine.Object.Instantiate( Star );
		go.SetActive( true );
		go.transform.parent = StarParent.transform;
		go.transform.localScale = Vector3.one;
		// Only x is scaled by GameItem.starDisRate, so the spacing can be changed without touching
		// the offsets in RefreshStar.
		go.transform.localPosition = new Vector3( pos.x * GameItem.starDisRate, pos.y, pos.z );
	}
	
	/// <summary>
	/// gemID -1 hides the slot; otherwise the slot gets the gem and state that GetSlotGem finds for the shown
	/// equip, or, when the equip is only shown as a tip, its preview.
	/// </summary>
	public void RefreshSlot( int Index, int gemID )
	{
		GemSlots[Index].SetActive( gemID != -1 );
		if( gemID == -1 )
		{
			return;
		}
		XDataGemInlayItem.EGemSoltCurState state;
		int gid = GetSlotGem( CurViewEquip, Index, out state );
		if( EquipInformationFrame.OpenModel == EquipInformationFrame.OpenModeShowTipsInfo )
		{
			gid = gemID;
			// In tips mode the lookup result is replaced by the preview gem: a gemID above 0 is
			// shown as a preview inlay, and 0 as an empty preview slot.
			state = gemID > 0 ? XDataGemInlayItem.EGemSoltCurState.ePreviewInlayed : XDataGemInlayItem.EGemSoltCurState.ePreviewNotInlayed;
		}
		GemSlots[Index].GetComponent<GemInlayItem>().Init( gid, Index, state );
	}
	
	public static List<int> GetSlotGids( view.PBViewEquip equip )
	{
		// Entry i is slot i's stored gid, slots 0 to 5 in order. GetSlotGem treats a value of 0 or
		// below as an empty slot.
		return new List<int> { equip.slot0Gid, equip.slot1Gid, equip.slot2Gid, equip.slot3Gid, equip.slot4Gid, equip.slot5Gid };
	}
	
	/// <summary>
	/// The gem of a slot of the equip and its state: the gem inlaid there; else a gem held that no other slot
	/// holds, else one that the held fragments make, one that the equip's level allows first; else none (0).
	/// </summary>
	public static int GetSlotGem( view.PBViewEquip equip, int index, out XDataGemInlayItem.EGemSoltCurState state )
	{
		List<int> slotGids = GetSlotGids( equip );
		// Preset for the early return of a gem already inlaid.
		state = XDataGemInlayItem.EGemSoltCurState.eAlreadyInlayed;
		if( slotGids[index] > 0 )
		{
			return slotGids[index];
		}
		DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys( DataSysID.DS_USER ) as DataSysUser;
		List<int> held = new List<int>();
		List<int> made = new List<int>();
		// Only gem types with a count above zero are candidates.
		foreach( view.PBViewGem gem in dataSysUser.ViewUser.gem )
		{
			if( gem.count > 0 )
			{
				held.Add( gem.gid );
			}
		}
		foreach( view.PBViewGemFragment fragment in dataSysUser.ViewUser.gemFragment )
		{
			config.PBGemFragmentConf fragmentConf = App.Game.ConfigureMgr.GetGemFragmentConf( fragment.gid );
			// A fragment counts as a gem only when enough fragments are held to make one;
			// fragments with no config are skipped.
			if( fragmentConf != null && fragment.count >= fragmentConf.needCount )
			{
				made.Add( fragmentConf.gemGid );
			}
		}
		// Held gems are tried before gems made from fragments. A held gem is returned even when
		// its level is too high, ahead of a fragment gem that would fit.
		foreach( List<int> gids in new List<int>[] { held, made } )
		{
			// Gems already in any slot of this equip are dropped, and so are gems without a
			// config; this also keeps GetGemConf in the Find below from returning null.
			gids.RemoveAll( gid => slotGids.Contains( gid ) || App.Game.ConfigureMgr.GetGemConf( gid ) == null );
			if( gids.Count > 0 )
			{
				// Find returns the first gid whose equipLevel is at most the equip level, or 0
				// when none is. Example: held gems requiring levels 10 and 3 with equip level 5
				// give the second gem and eCanInlay; with equip level 2, fit is 0 and the first
				// gem comes back with eLevelNotEnough.
				int fit = gids.Find( gid => App.Game.ConfigureMgr.GetGemConf( gid ).equipLevel <= equip.level );
				if( gids == held )
				{
					state = fit != 0 ? XDataGemInlayItem.EGemSoltCurState.eCanInlay : XDataGemInlayItem.EGemSoltCurState.eLevelNotEnough;
				}
				else
				{
					state = fit != 0 ? XDataGemInlayItem.EGemSoltCurState.eCanSynThesis : XDataGemInlayItem.EGemSoltCurState.eCanSynThesisButLevelNotEnough;
				}
				return fit != 0 ? fit : gids[0];
			}
		}
		state = XDataGemInlayItem.EGemSoltCurState.eNoGemFit;
		return 0;
	}
	
	public void GemInlay( int index )
	{
		// Gems cannot be chosen when the equip is only shown as a tip.
		if( EquipInformationFrame.OpenModel == EquipInformationFrame.OpenModeShowTipsInfo )
		{
			return;
		}
		
		DataSysItem dataSysItem = App.Game.DataSysMgr.GetDataSys( DataSysID.DS_ITEM ) as DataSysItem;
		// The bag list is rebuilt before it is read, so the gem list reflects the current items.
		dataSysItem.ReBuildBagList();
		List<UIGameItem> gemList = dataSysItem.GetGemList();
		int inlayedGemID = 0;
		List<int> otherSlotGemList = new List<int>();
		// Builds the slot's current gem and the gems in the other slots. Only indexes 0 to 3 are
		// handled; any other index leaves inlayedGemID at 0 and the other-slot list empty.
		if( index == 0 )
		{
			inlayedGemID = EquipInformationFrame.viewEquip.slot0Gid;
			otherSlotGemList.Add( EquipInformationFrame.viewEquip.slot1Gid );
			otherSlotGemList.Add( EquipInformationFrame.viewEquip.slot2Gid );
			otherSlotGemList.Add( EquipInformationFrame.viewEquip.slot3Gid );
		}
		else if( index == 1 )
		{
			inlayedGemID = EquipInformationFrame.viewEquip.slot1Gid;
			otherSlotGemList.Add( EquipInformationFrame.viewEquip.slot0Gid );
			otherSlotGemList.Add( EquipInformationFrame.viewEquip.slot2Gid );
			otherSlotGemList.Add( EquipInformationFrame.viewEquip.slot3Gid );
		}
		else if( index == 2 )
		{
			inlayedGemID = EquipInformationFrame.viewEquip.slot2Gid;
			otherSlotGemList.Add( EquipInformationFrame.viewEquip.slot0Gid );
			otherSlotGemList.Add( EquipInformationFrame.viewEquip.slot1Gid );
			otherSlotGemList.Add( EquipInformationFrame.viewEquip.slot3Gid );
		}
		else if( index == 3 )
		{
			inlayedGemID = EquipInformationFrame.viewEquip.slot3Gid;
			otherSlotGemList.Add( EquipInformationFrame.viewEquip.slot0Gid );
			otherSlotGemList.Add( EquipInformationFrame.viewEquip.slot1Gid );
			otherSlotGemList.Add( EquipInformationFrame.viewEquip.slot2Gid );
		}
		
		// isShowingNoGemHint becomes true when any bag gem is missing from the other slots. The
		// toast and return happen when every bag gem is already in another slot and this slot is
		// empty. Example: the bag holds only G1, another slot holds G1, this slot is empty, so the
		// toast is shown.
		if( gemList.Count != 0 )
		{
			bool isShowingNoGemHint = false;
			foreach( var item in gemList )
			{
				if( !otherSlotGemList.Contains( item.ViewGem.gid ) )
				{
					isShowingNoGemHint = true;
				}
			}
			if( !isShowingNoGemHint && inlayedGemID <= 0 )
			{
				UICommon.ShowToast( MultilanguageMgr.GetMutiText( "gem_inlay_no_gem" ), 0f );   // 没有宝石
				return;
			}
		}
		
		// With an empty bag the chooser still opens when this slot has a gem, so that gem can be
		// handled there.
		if( gemList.Count == 0 && inlayedGemID <= 0 )
		{
			UICommon.ShowToast( MultilanguageMgr.GetMutiText( "gem_inlay_no_gem" ), 0f );     // 没有宝石
			return;
		}
		
		// The chooser's static inputs are set before the frame is activated.
		GemChooseFrame.ViewEquip = EquipInformationFrame.viewEquip;
		GemChooseFrame.SourceFrameId = GUIFrameID.EquipInformationFrame;
		GemChooseFrame.SlotIndex = index;
		
		App.Game.GUIFrameMgr.Active( GUIFrameID.GemChooseFrame );
	}
	
	public void CloseUI()
	{
		//发送末尾批量请求
		SendEquipBatchMessages();
		// The frame closes only after the flushed requests have returned, so the cleanup below
		// runs after the server has replied.
		this.ExecuteWhen( delegate()
		{
			App.Game.GUIFrameMgr.DeActive( GUIFrameID.EquipInformationFrame, false );
			//添加一个判断，如果标记为批量强化（或升星）没有完成，则设置IsBatchEquipEnhanceMessage（或IsBatchEquipBreakOutMessage）为false，这样不会导致异常
			CleanUpGrade();
			CleanBreakout();
			EquipInformationFrame.Instance.BatchViewEquip = null;
			// 添加刷新强化之后的属性
			HeroInformationFrame.Instance.Refresh();
		}
		, delegate()
		{
			return IsRequestDone();
		} );
	}
	
	public void HeroTypeMsg( int type )
	{
		UICommon.ShowToast( MultilanguageMgr.GetMutiText( UIUtils.GetHeroTypeText( type ) ), 0f );
	}
	
	/// <summary>
	/// Guards UpgradeEquip: it is set on a click and cleared 0.2 seconds later by CloseIgnore, so
	/// clicks within that time are dropped.
	/// </summary>
	bool ignoreMessage = false;
	
	void CloseIgnore()
	{
		ignoreMessage = false;
	}
	
	// 强化处理
	public void UpgradeEquip()
	{
		if( ignoreMessage )
		{
			return;
		}
		
		ignoreMessage = true;
		Invoke( "CloseIgnore", 0.2f );
		
		// The first enhance of a batch takes the baseline level and star from
		// EquipInformationFrame.viewEquip.
		if( EquipInformationFrame.Instance.BatchViewEquip == null )
		{
			EquipInformationFrame.Instance.BatchViewEquip = EquipInformationFrame.viewEquip;
			EquipInformationFrame.Instance.BatchOriginalLv = EquipInformationFrame.viewEquip.level;
			EquipInformationFrame.Instance.BatchOriginalStar = EquipInformationFrame.viewEquip.star;
		}
		
		// The level is raised first and rolled back on failure, so every check below sees the
		// target level.
		EquipInformationFrame.Instance.BatchViewEquip = CurViewEquip;
		EquipInformationFrame.Instance.BatchViewEquip.level++;
		
		DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys( DataSysID.DS_USER ) as DataSysUser;
		config.PBEquipConf viewBaseEquip = App.Game.ConfigureMgr.GetEquipConf( EquipInformationFrame.Instance.BatchViewEquip.gid );
		config.PBEquipEnhanceConf enhanceConfs = App.Game.ConfigureMgr.Cfg.equipEnhanceConfs;
		
		// The cost is indexed by the level before the raise. Example: level 4 going to 5 with
		// enhanceGold[4] = 200 and enhanceFactor 1.5 costs 300 gold.
		int iLv = EquipInformationFrame.Instance.BatchViewEquip.level - 1;
		
		double enhanceFactor = App.Game.ConfigureMgr.GetEquipConf( EquipInformationFrame.Instance.BatchViewEquip.gid ).enhanceFactor;
		double gold = ((double)enhanceConfs.enhanceGold[iLv]) * enhanceFactor;
		// With too little gold the shop handling runs and the level is rolled back, but only when
		// it differs from the baseline.
		if( gold > dataSysUser.ViewUser.gold )
		{
			ShopFrame.Instance.DealInsufficientGold();
			
			if( IsBatchViewEquipLevelAvailable() )
			{
				EquipInformationFrame.Instance.BatchViewEquip.level -= 1;
			}
		}
		else if( EquipInformationFrame.Instance.BatchViewEquip.level > dataSysUser.ViewUser.level )
		{
			UICommon.ShowToast( MultilanguageMgr.GetMutiText( "text_966" ), 0f );
			if( IsBatchViewEquipLevelAvailable() )
			{
				EquipInformationFrame.Instance.BatchViewEquip.level -= 1;
			}
		}
		else
		{
			// Gold is taken from the local user data now; the cost is truncated to int here.
			dataSysUser.ViewUser.gold -= (int)gold;
			// 此步操作导致：在开启界面后，提升强化等级导致，但因没有动态更改主菜单界面的钱，然后导致主菜单界面钱显示不正确，
			// 若在购买界面购买钱，则显示会正确，在此处调用ui更新，用一种简单的方式解决开启界面时强化后主菜单金币显示不正确问题
			if( App.Game.GUIFrameMgr.IsActive( GUIFrameID.MainUIFrame ) )  // 当为TRUE时，列表和队伍界面，队伍动态切换界面则不更新
			{
				MainUIFrame.Instance.UpdateGold();
			}
			Level.text = "Lv." + ( EquipInformationFrame.Instance.BatchViewEquip.level + 1 ).ToString();
			// Refreshing with the raised level shows the cost of the next enhance.
			RefreshGold( dataSysUser.ViewUser.gold, viewBaseEquip.type, viewBaseEquip.quality, EquipInformationFrame.Instance.BatchViewEquip.level, EquipInformationFrame.viewEquip.gid );
			// Marks an enhance as pending. It is sent when the panel closes, the equip is switched
			// or a star-up is confirmed.
			EquipInformationFrame.Instance.IsBatchEquipEnhanceMessage = true;
			
			ShowEffectLevelUp();
			App.SoundMgr.Play( LittleEmpire2.Base.Sound.AudioResources.technology, false, false, 1f );
			RefreshEquipAtt( EquipInformationFrame.Instance.BatchViewEquip );
			RefreshEquipStone( EquipInformationFrame.Instance.BatchViewEquip );
			RefreshButtons( EquipInformationFrame.Instance.BatchViewEquip );

		}
	}
	
	// 强化升星处理
	private Dictionary<string, UILabel> attLabelDic = new Dictionary<string, UILabel>();
	
	public void OnEquipLevelUpBtnClick()
	{
		DataSysUser dataSysUser = App.Game.DataSysMgr.GetDataSys( DataSysID.DS_USER ) as DataSysUser;
		int intLegendLevel = (int)App.Game.ConfigureMgr.Cfg.globalConf.equipLegendLevel;
		// The required level is shown one-based in the toast, as in the refine check in Start.
		if( dataSysUser.ViewUser.level < intLegendLevel )
		{
			string strTemp = MultilanguageMgr.GetMutiText( "text_1746" );
			strTemp = strTemp.Replace( "{0}", ( intLegendLevel + 1 ).ToString() );
			UICommon.ShowToast( strTemp, 0f );
			return;
		}
		List<config.PBEquipStarConf> starConfs = App.Game.ConfigureMgr.GetEquipStarConf( CurViewEquip.gid );
		
		EquipInformationFrame.Instance.BatchViewEquip = CurViewEquip;
		
		// The star is raised first on the shared object. Each failure path and a cancel in the
		// dialog roll it back, but only when it differs from BatchOriginalStar.
		EquipInformationFrame.Instance.BatchViewEquip.star++;
		// Valid stars run from 0 to starConfs.Count - 1. Example: with 5 configs, a click at star
		// 4 reaches 5, so the error toast is shown and the star is rolled back.
		if( EquipInformationFrame.Instance.BatchViewEquip.star >= starConfs.Count )
		{
			UICommon.ShowToast( MultilanguageMgr.GetMutiText( "error_213" ), 0f );
			if( IsBatchViewEquipStarAvailable() )
			{
				EquipInformationFrame.Instance.BatchViewEquip.star -= 1;
			}
			return;
		}
		
		// The config of the old star gives the equip level needed to reach the new one. Example:
		// going from star 2 to 3 checks starConfs[2].needEquipLevel, shown one-based in the toast.
		if( EquipInformationFrame.Instance.BatchViewEquip.level < starConfs[EquipInformationFrame.Instance.BatchViewEquip.star - 1].needEquipLevel )
		{
			UICommon.ShowToast( MultilanguageMgr.GetMutiText( "text_1828" ).Replace( "{0}", ( starConfs[EquipInformationFrame.Instance.BatchViewEquip.star - 1].needEquipLevel + 1 ).ToString() ), 0f );
			if( IsBatchViewEquipStarAvailable() )
			{
				EquipInformationFrame.Instance.BatchViewEquip.star -= 1;
			}
			return;
		}
		
		
		// 显示成长说明
		System.Text.StringBuilder strBdContent = new System.Text.StringBuilder();
		List<string> strAttList = new List<string>();
		
		// toStar is the old star and starNow the new one. At toStar 0 only the new value is shown,
		// otherwise both. Example: old 2 and new 3 give " + 2 ->  + 3".
		int toStar = EquipInformationFrame.Instance.BatchViewEquip.star == 0 ? 0 : EquipInformationFrame.Instance.BatchViewEquip.star - 1;
		int starNow = EquipInformationFrame.Instance.BatchViewEquip.star;
		
		// 成长值1
		strBdContent.Append( MultilanguageMgr.GetMutiText( "text_1831" ) );
		strBdContent.Append( "\n" );
		
		// 新属性
		strBdContent.Append( "[FF7E42]" );
		strBdContent.Append( MultilanguageMgr.GetMutiText( "text_1832" ) );
		strBdContent.Append( "[-]" );
		strBdContent.Append( "\t" );
		if( toStar == 0 )
		{
			strBdContent.Append( "[FF7E42]" );
			strBdContent.Append( " + " + starNow.ToString() );
			strBdContent.Append( "[-]" );
			strBdContent.Append( "\n" );
		}
		else
		{
			strBdContent.Append( "[FF7E42]" );
			strBdContent.Append( " + " + toStar.ToString() );
			strBdContent.Append( " -> " );
			strBdContent.Append( " + " + starNow.ToString() );
			strBdContent.Append( "[-]" );
			strBdContent.Append( "\n" );
		}
		
		config.PBEquipConf conf = App.Game.ConfigureMgr.GetEquipConf( EquipInformationFrame.Instance.BatchViewEquip.gid );
		List<string> AttList = new List<string>();
		List<string> AttListTemp = new List<string>();
		List<string> AttListTemp2 = new List<string>();
		// AttList holds the attribute types at the old star, and AttListTemp those at the new
		// star.
		AttList.AddRange( EquipInformationFrame.Instance.BatchViewEquip.GetStarConfAttrTypeByStar( toStar ) );
		AttListTemp.AddRange( EquipInformationFrame.Instance.BatchViewEquip.GetStarConfAttrTypeByStar( starNow ) );
		
		string attType = string.Empty;
		int levelValue;
		int starValue;
		
		// 遍历装备自身属性（该属性为大类）
		if( conf != null )
		{
			for( int index = 0; index < conf.attrList.Count; ++index )
			{
				config.PBAttributeConf attConf = App.Game.ConfigureMgr.GetAttributeConf( conf.attrList[index].attrType );
				// In this loop levelValue holds the new star's value and starValue the old star's
				// value.
				levelValue = EquipInformationFrame.Instance.BatchViewEquip.GetStarConfAttrTypeValueByStar( conf.attrList[index].attrType, starNow );
				
				// A type with an old-star value shows only the gain and is skipped when there is
				// none; other types show their full new value when it is not 0. Example: old 20
				// and new 35 show "+15".
				if( AttList.Contains( conf.attrList[index].attrType ) )	// 该属性由等级作用带来的属性
				{
					starValue = EquipInformationFrame.Instance.BatchViewEquip.GetStarConfAttrTypeValueByStar( conf.attrList[index].attrType, toStar );
					if( levelValue - starValue == 0 )
					{
						continue;
					}
					else
					{
						strBdContent.Append( "[C6E462]" );
						strBdContent.Append( MultilanguageMgr.GetMutiText( attConf.nameId ) );
						strBdContent.Append( ":" );
						strBdContent.Append( "[-]" );
						strBdContent.Append( "\t" );
						strBdContent.Append( "[C6E462]" );
						strBdContent.Append( " + " );
						strBdContent.Append( attConf.GetAblityValueStr( levelValue - starValue ) );
						strBdContent.Append( "[-]" );
						
						strBdContent.Append( "\n" );
						// Records the types listed here, so the loop over new-star types does not
						// list them a second time.
						AttListTemp2.Add( conf.attrList[index].attrType );
					}
				}
				else	// 该属性不由等级作用带来
				{
					if( levelValue == 0 )
					{
						continue;
					}
					else
					{
						strBdContent.Append( "[C6E462]" );
						strBdContent.Append( MultilanguageMgr.GetMutiText( attConf.nameId ) );
						strBdContent.Append( ":" );
						strBdContent.Append( "[-]" );
						strBdContent.Append( "\t" );
						strBdContent.Append( "[C6E462]" );
						strBdContent.Append( " + " );
						strBdContent.Append( attConf.GetAblityValueStr( levelValue ) );
						strBdContent.Append( "[-]" );
						strBdContent.Append( "\n" );
						AttListTemp2.Add( conf.attrList[index].attrType );
					}
				}
			}
		}
		
		// 不属于装备本身属性的额外属性全部显示
		if( AttListTemp.Count != 0 )
		{
			// Goes over every new-star type with the same gain rule, with the names of the two
			// value variables swapped compared with the loop above.
			for( int index = 0; index < AttListTemp.Count; ++index )
			{
				config.PBAttributeConf attConf = App.Game.ConfigureMgr.GetAttributeConf( AttListTemp[index] );
				starValue = EquipInformationFrame.Instance.BatchViewEquip.GetStarConfAttrTypeValueByStar( AttListTemp[index], starNow );
				
				if( AttList.Contains( AttListTemp[index] ) )
				{
					levelValue = EquipInformationFrame.Instance.BatchViewEquip.GetStarConfAttrTypeValueByStar( AttListTemp[index], toStar );
					if( starValue - levelValue == 0 )
					{
						continue;
					}
					else if( !AttListTemp2.Contains( AttListTemp[index] ) )
					{
						strBdContent.Append( "[C6E462]" );
						strBdContent.Append( MultilanguageMgr.GetMutiText( attConf.nameId ) );
						strBdContent.Append( ":" );
						strBdContent.Append( "[-]" );
						strBdContent.Append( "\t" );
						strBdContent.Append( "[C6E462]" );
						strBdContent.Append( " + " + attConf.GetAblityValueStr(starValue - levelValue) );
						strBdContent.Append( "[-]" );
						strBdContent.Append( "\n" );
						
					}
				}
				else
				{
					if( starValue == 0 )
					{
						continue;
					}
					else if( !AttListTemp2.Contains( AttListTemp[index] ) )
					{
						strBdContent.Append( "[C6E462]" );
						strBdContent.Append( MultilanguageMgr.GetMutiText( attConf.nameId ) );
						strBdContent.Append( ":" );
						strBdContent.Append( "[-]" );
						strBdContent.Append( "\t" );
						strBdContent.Append( "[C6E462]" );
						strBdContent.Append( " + " + attConf.GetAblityValueStr(starValue) );
						strBdContent.Append( "[-]" );
						strBdContent.Append( "\n" );
						
					}
				}
			}
		}
		
		// Costs are indexed by the old star, like RefreshEquipStone, which reads the cost at the
		// current star before a raise.
		int upRefineCosts = EquipInformationFrame.Instance.BatchViewEquip.GetEquipStarUpRefineCost( EquipInformationFrame.Instance.BatchViewEquip.star - 1 );
		int upMaterialCosts = EquipInformationFrame.Instance.BatchViewEquip.GetEquipStarUpMaterialCost( EquipInformationFrame.Instance.BatchViewEquip.star - 1 );
		bool satisfiedConditionForLevelUp = false;
		// With no material cost only refine stones are checked; otherwise both stones and material
		// must cover their costs.
		if( upMaterialCosts != 0 )
		{
			satisfiedConditionForLevelUp = upRefineCosts <= EquipInformationFrame.Instance.BatchViewEquip.GetEquipStarRefineStoneCount() 
				&& upMaterialCosts <= EquipInformationFrame.Instance.BatchViewEquip.GetEquipStarRefineMaterialCount();
		}
		else
		{
			satisfiedConditionForLevelUp = upRefineCosts <= EquipInformationFrame.Instance.BatchViewEquip.GetEquipStarRefineStoneCount();
		}
		
		// A shortfall adds a note to the text, and the dialog uses a different style.
		if( !satisfiedConditionForLevelUp )
		{
			strBdContent.Append( "\n" );
			strBdContent.Append( "[96725A]" );
			strBdContent.Append( MultilanguageMgr.GetMutiText( "text_1833" ) );
			strBdContent.Append( "[-]" );
			strBdContent.Append( "\n" );
		}
		
		UICommon.ShowCommonDlg( strBdContent.ToString(), CommonDialogFrameTextStyle.EMid,
			satisfiedConditionForLevelUp ? CommonDialogFrameStyle.EDialog : CommonDialogFrameStyle.ENormal,
			delegate(bool confirm) {
			// A confirm marks the star-up and flushes at once, with any pending enhance first.
			// Effects and refreshes wait until both requests have returned.
			if( confirm )
			{
				EquipInformationFrame.Instance.IsBatchEquipBreakOutMessage = true;
				SendEquipBatchMessages();
				
				this.ExecuteWhen( delegate()
				{
					ShowEffectEnhance();
					App.SoundMgr.Play( LittleEmpire2.Base.Sound.AudioResources.technology, false, false, 1f );
					
					RefreshEquipAtt( EquipInformationFrame.Instance.BatchViewEquip );
					RefreshEquipStone( EquipInformationFrame.Instance.BatchViewEquip );
					RefreshButtons( EquipInformationFrame.Instance.BatchViewEquip );
				}
				, delegate()
				{
					return IsRequestDone();
				} );
			}
			else
			{
				// A cancel undoes the tentative raise, but only if it differs from the baseline.
				if( IsBatchViewEquipStarAvailable() )
				{
					EquipInformationFrame.Instance.BatchViewEquip.star--;
				}
			}
		}, true );
		// Uses EquipInformationFrame.Instance.viewHero.gid only when a hero is viewed, like
		// the compose section in RefreshEquipAtt.
		if(EquipInformationFrame.Instance.viewHero != null && GameLogicUtil.IsEquipDestinyAvailable(CurViewEquip,EquipInformationFrame.Instance.viewHero.gid))
		{
			// Scrolls the panel so the destiny section comes into view; this runs right after the
			// dialog opens, not after confirmation.
			SpringPanel.Begin(ScrollCtl.panel.cachedGameObject, Vector3.zero-GoScrollSectionSuiteDestiny.transform.localPosition, 2.5f);
		}
	}
	
	public void RefreshNewAtt( view.PBViewEquip viewEquip )
	{
		// Rewrites only the base attribute labels stored in attLabelDic, using
		// GetEquipConfAttrTypeValue alone, without the star value that RefreshEquipAtt adds.
		config.PBEquipConf conf = App.Game.ConfigureMgr.GetEquipConf( viewEquip.gid );
		if( null == conf )
		{
			return ;
		}
		
		List<config.PBEquipAttributeConf> temp = new List<config.PBEquipAttributeConf>();
		temp.AddRange( conf.attrList );
		foreach( var equipAttrConf in temp )
		{
			if( attLabelDic.ContainsKey( equipAttrConf.attrType ) )
			{
				config.PBAttributeConf attConf = App.Game.ConfigureMgr.GetAttributeConf( equipAttrConf.attrType );
				int levelValue = viewEquip.GetEquipConfAttrTypeValue( equipAttrConf.attrType );
				var strAblityInfo = attConf.GetAblityInfo( levelValue );
				attLabelDic[equipAttrConf.attrType].text = strAblityInfo;
			}
		}
	}
	
	public void RefreshGemInfo( int newLevel )
	{
	}
	
	void RefreshGold( int totalGold, int type, int quality, int level, int gid )
	{
		config.PBEquipEnhanceConf enhanceConfs = App.Game.ConfigureMgr.Cfg.equipEnhanceConfs;
		config.PBEquipConf equipConfig = App.Game.ConfigureMgr.GetEquipConf( gid );
		// The variable holds the gold cost: the enhanceGold entry at the current level times the
		// factor, truncated. Example: 333 × 1.5 = 499.5 gives 499.
		int enhanceFactor = ( int )( enhanceConfs.enhanceGold[level] * equipConfig.enhanceFactor );
		if( enhanceConfs != null )
		{
			// The cost turns to the alert color when the user has less gold than it, and is white
			// otherwise.
			if( totalGold < enhanceFactor )
			{
				Gold.color = new Color( 255f / 255f, 64f / 255f, 0f / 255f );
			}
			else
			{
				Gold.color = Color.white;
			}
			Gold.text = enhanceFactor.ToString();
		}
		else
		{
			Gold.text = string.Empty;
		}
	}
	
	public void RefreshEquipStone( view.PBViewEquip viewEquip )
	{
		int totalRefineNum = viewEquip.GetEquipStarRefineStoneCount();
		int totalMaterialNum = viewEquip.GetEquipStarRefineMaterialCount();
		// Both costs are those of raising from the current star; each label is red when the
		// holdings fall short. Example: 3 stones held against a cost of 5 shows 5 in red.
		int costRefineNum = viewEquip.GetEquipStarUpRefineCost( viewEquip.star );
		int costMaterailNum = viewEquip.GetEquipStarUpMaterialCost( viewEquip.star );
		
		RefineCoin.text = costRefineNum.ToString();
		RefineCoin.color = ( totalRefineNum < costRefineNum ) ? Color.red : Color.white;
		
		LabCountCostMaterial.text = costMaterailNum.ToString();
		LabCountCostMaterial.color = ( totalMaterialNum < costMaterailNum ) ? Color.red : Color.white;
		
		// The icons are refreshed too, because the material icon and legend icon can change with
		// the equip.
		RefreshIcon( viewEquip );
	}
	
	private void PlayParticle( bool isBegin )
	{
		for( int i = 0; i < particleSystemStrength.Length; ++i )
		{
			if( isBegin )
			{
				particleSystemStrength[i].Simulate( 0f );
				particleSystemStrength[i].Play();
			}
			else
			{
				particleSystemStrength[i].Stop();
			}
		}
	}
	
	private void ShowEffectLevelUp()
	{
		// UpgradeEquip uses this effect; OnEquipLevelUpBtnClick uses the enhance effect below
		// after a confirmed star-up.
		GoEffectLevelUp.EnableParticleEffect( "GUI" );
	}
	
	private void ShowEffectEnhance()
	{
		GoEffectEnhance.EnableParticleEffect( "GUI" );
	}
	
	private bool IsBatchViewEquipLevelAvailable()
	{
		// True when the batch equip's level differs from BatchOriginalLv. Example: baseline 5 and
		// level 7 give true. BatchViewEquip must not be null when this is called.
		return ( EquipInformationFrame.Instance.BatchViewEquip.level - EquipInformationFrame.Instance.BatchOriginalLv == 0 ) ? false : true;
	}
	
	private bool IsBatchViewEquipStarAvailable()
	{
		// The same test for the star against BatchOriginalStar.
		return ( EquipInformationFrame.Instance.BatchViewEquip.star - EquipInformationFrame.Instance.BatchOriginalStar == 0 ) ? false : true;
	}
	
	public void RefreshButtons( view.PBViewEquip viewEquip )
	{
		// Buttons are only ever disabled here. ButtonLevelUp and ButtonRefine are re-enabled in
		// InitUI.
		if( viewEquip.IsMaxLegend() && ButtonRefine.gameObject.activeSelf )
		{
			// A button that is hidden is left alone and keeps its status.
			ButtonRefine.SetStatus( false );
		}
		if( viewEquip.IsMaxStar() && ButtonLevelUp.gameObject.activeSelf )
		{
			ButtonLevelUp.SetStatus( false );
		}
	}
	
	private void CleanUpGrade()
	{
		// Clears the enhance flag and takes the new baseline from EquipInformationFrame.viewEquip,
		// so a later check compares against the level just sent.
		EquipInformationFrame.Instance.IsBatchEquipEnhanceMessage = false;
		EquipInformationFrame.Instance.BatchOriginalLv = EquipInformationFrame.viewEquip.level;
	}
	
	private void CleanBreakout()
	{
		// Clears the star-up flag and takes the new baseline star from
		// EquipInformationFrame.viewEquip.
		EquipInformationFrame.Instance.IsBatchEquipBreakOutMessage = false;
		EquipInformationFrame.Instance.BatchOriginalStar = EquipInformationFrame.viewEquip.star;
	}
	
	public void PlayInlayedGemAttTween()
	{
		
	}
	
	void Awake()
	{
		// When an XDataEquipInformationFrameWapper is on the same object, its enabled state and
		// the references listed below replace the inspector values; without it the inspector
		// values stay. Awake runs before Start, so the handlers wired there use the copied
		// references.
		XDataEquipInformationFrameWapper wapper = GetComponent<XDataEquipInformationFrameWapper>();
		if( null != wapper )
		{
			enabled = wapper.enabled;
			
			// Magic code
			Icon = wapper.Icon;
			IconBackGound = wapper.IconBackGound;
			IconBackGoundTex = wapper.IconBackGoundTex;  // 装备图标背景素材
			IconDecoration = wapper.IconDecoration;
			Desc = wapper.Desc;
			EquipName = wapper.EquipName;
			SpEquipLevelIcon = wapper.SpEquipLevelIcon;
			Level = wapper.Level;
			LevelDistinct = wapper.LevelDistinct;
			User = wapper.User;
			Atts = wapper.Atts;
			AttObject = wapper.AttObject;    // GameObject
			Star = wapper.Star;
			StarParent = wapper.StarParent;
			
			GemSlots = wapper.GemSlots;
			GemIcons = wapper.GemIcons;
			GemAtts = wapper.GemAtts;
			GemUnloadLabel = wapper.GemUnloadLabel;
			
			ChangeButton = wapper.ChangeButton;
			UnloadButton = wapper.UnloadButton;
			UpgradeButton = wapper.UpgradeButton;
			InlayButton = wapper.InlayButton;
			InlayButton2 = wapper.InlayButton2;
			ButtonStrength = wapper.ButtonStrength;  // 底部按钮（强化按键)
			ButtonLevelUp = wapper.ButtonLevelUp;
			ButtonRefine = wapper.ButtonRefine;
			WdLevelUp = wapper.WdLevelUp;
			WdRefine = wapper.WdRefine;
			superValue = wapper.superValue;
			effect = wapper.effect;
			GemParent = wapper.GemParent;
			GemItem = wapper.GemItem;  // GameObject
			
			AttGrid = wapper.AttGrid;
			AttItem = wapper.AttItem;
			
			HeroTypeGrid = wapper.HeroTypeGrid;
			HeroTypeItem = wapper.HeroTypeItem;
			
			EquipUpgradeShowMark = wapper.EquipUpgradeShowMark;
			HeroWearBackGround = wapper.HeroWearBackGround;
			
			RefineCoin = wapper.RefineCoin;
			RefineICON = wapper.RefineICON;
			Gold = wapper.Gold;
			
			GoCostMaterials = wapper.GoCostMaterials;
			SpIconCostMaterial = wapper.SpIconCostMaterial;
			LabCountCostMaterial = wapper.LabCountCostMaterial;
			
			GoRefine = wapper.GoRefine;
			GoEnforce = wapper.GoEnforce;
			
			GoEffectEnhance = wapper.GoEffectEnhance;
			GoEffectLevelUp = wapper.GoEffectLevelUp;
			
			WeaponAttTweens = wapper.WeaponAttTweens;
			
			leftEquipButton = wapper.leftEquipButton;
			rightEquipButton = wapper.rightEquipButton;
			
			MainTitle = wapper.MainTitle;
			SuitTitle = wapper.SuitTitle;
			SuitGrid = wapper.SuitGrid;
			SuitEquipItem = wapper.SuitEquipItem;
			SuitAttGrid = wapper.SuitAttGrid;
			SuitAttItem = wapper.SuitAttItem;
			FinialDescObj = wapper.FinialDescObj;
			ScrollPanel = wapper.ScrollPanel;
			
			EquipCompose = wapper.EquipCompose;
			ComposeTable = wapper.ComposeTable;
			ComposeObj = wapper.ComposeObj;
			
			GoIndictorUnEquipped = wapper.GoIndictorUnEquipped;
			
			ScrollCtl = wapper.ScrollCtl;
			GoScrollSectionSuiteDestiny = wapper.GoScrollSectionSuiteDestiny;
		}
	}
}
