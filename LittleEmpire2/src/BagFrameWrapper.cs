/*
 * Builds the bag panel's scrolling list for the selected category. A filter click sets the static
 * BagFrame.currentFilter and clears that tab's "new" flag on MainUIFrame. RefreshBag then
 * highlights the matching tab, updates the indicators, sorts that category's collection on the
 * user data system and collects the entries to show. It packs them into rows of five for the
 * InfiniteListPopulator. Awake can take every scene reference from an XDataBagFrameWrapper on the
 * same object. The static fields are shared with other frames and with every instance of this
 * component.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using view;
using config;
using ProtoBuf;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.Base.Util;

/// <summary>
/// One list cell: the config gid, the count shown, and the protobuf view object the cell renders.
/// Equipment and artifacts always get a count of 1.
/// </summary>
public class BagSortItem
{
	public int gid;
	public int count;
	public IExtensible view;

	public BagSortItem( int gid, int count, IExtensible view )
	{
		this.gid = gid;
		this.count = count;
		this.view = view;
	}
}

public class BagFrameWrapper : MonoBehaviour
{
	public GameObject Grid;

	public GameObject TemplateItem;

	public GameObject NoItemIndicator;

	public InfiniteListPopulator listPopulator;

	public GameObject[] UpButtons;

	public GameObject[] DownButtons;

	public UILabel LabDefaultAlert;

	public GameObject GoIndictorEquipFrag;

	public GameObject GoIndictorArtificate;

	public GameObject GoIndictorEquip;

	private bool isItemShow = true;

	/// <summary>
	/// Static, so it is shared by every instance; each filter click resets it to 0 before the list
	/// is rebuilt.
	/// </summary>
	public static int NextRefreshStartIndex = 0;

	void Awake()
	{
		// use wrapper load modle data
		XDataBagFrameWrapper dataWrapper = GetComponent<XDataBagFrameWrapper>();
		// With no data wrapper present, the inspector-assigned fields are kept as they are;
		// otherwise every reference and the enabled state are copied over them.
		if( dataWrapper != null )
		{
			this.enabled = dataWrapper.enabled;
			this.Grid = dataWrapper.Grid;
			this.TemplateItem = dataWrapper.TemplateItem;
			this.NoItemIndicator = dataWrapper.NoItemIndicator;
			
			if( dataWrapper.listPopulator != null )
			{
				// Reuses an InfiniteListPopulator already on the wrapper's populator object,
				// adding one only if none exists, so the field always holds this exact component
				// type.
				this.listPopulator = dataWrapper.listPopulator.gameObject.GetComponent<InfiniteListPopulator>();
				if( this.listPopulator == null )
				{
					this.listPopulator = dataWrapper.listPopulator.gameObject.AddComponent<InfiniteListPopulator>();
				}
			}
			this.UpButtons = dataWrapper.UpButtons;
			this.DownButtons = dataWrapper.DownButtons;
			this.LabDefaultAlert = dataWrapper.LabDefaultAlert;
			this.GoIndictorEquipFrag = dataWrapper.GoIndictorEquipFrag;
			this.GoIndictorArtificate = dataWrapper.GoIndictorArtificate;
			this.GoIndictorEquip = dataWrapper.GoIndictorEquip;
		}
	}

	/// <summary>
	/// Returns 0 only when canUseIndex, gid and showIndex all match; otherwise 1 when lhs has the
	/// smaller tuple, compared in that order, else -1. Example: canUseIndex 0 against 1 gives 1, so
	/// lhs sorts after rhs and larger tuples come first.
	/// </summary>
	private int DefaultComparator( UIGameItem lhs, UIGameItem rhs )
	{
		if( lhs.ViewItem.GetCanUseIndex() == rhs.ViewItem.GetCanUseIndex()
		    && lhs.ViewItem.gid == rhs.ViewItem.gid && lhs.ViewItem.GetShowIndex() == rhs.ViewItem.GetShowIndex() )
		{
			return 0;
		}
		else
		{
			bool lhsIsLeft = lhs.ViewItem.GetCanUseIndex() < rhs.ViewItem.GetCanUseIndex()
				|| ( lhs.ViewItem.GetCanUseIndex() == rhs.ViewItem.GetCanUseIndex() && lhs.ViewItem.gid < rhs.ViewItem.gid )
					|| ( lhs.ViewItem.GetCanUseIndex() == rhs.ViewItem.GetCanUseIndex() && lhs.ViewItem.gid == rhs.ViewItem.gid && lhs.ViewItem.GetShowIndex() < rhs.ViewItem.GetShowIndex() );
			return lhsIsLeft ? 1 : -1;
		}
	}
	
	private void RefreshBag()
	{
		RefreshButtonState();
		// Capacity 55 only presizes the list; more entries still fit.
		List<BagSortItem> items = new List<BagSortItem>( 11 * 5 );
		DataSysUser dataUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys( (int)DataSysID.DS_USER );

		// These flags are read after OnClickFilterButton has cleared the clicked tab's flag, so
		// that tab's indicator hides at once.
		RefreshIndictorEquip( MainUIFrame.haveNewEquipInBag );
		RefreshIndictorEquipFrag( MainUIFrame.haveNewEquipFragInBag );
		RefreshIndictorArtificate( MainUIFrame.haveNewArtificateInBag );
		// eSkill and eSoul add nothing, so those filters show an empty list with the default
		// alert.
		switch( BagFrame.currentFilter )
		{
		case BagFrame.EBagFilterType.eItem:
			dataUser.ViewUser.items.Sort( new CompareChain<PBViewItem>( false )
			                                     .Add( item => {
				// Usable items map to key 0 and the rest to 1, so usability is the first sort key,
				// followed by quality and gid.
				return item.GetConf().canUse ? 0 : 1;
			}, false)
			                                     .Add( item => item.GetConf().quality, true )
			                                     .Add( item => item.gid, true ) );
			foreach( PBViewItem viewItem in dataUser.ViewUser.items )
			{
				// Only items whose active field is 0 are listed.
				if( viewItem.active == 0 ) items.Add( new BagSortItem( viewItem.gid, viewItem.count, viewItem ) );
			}
			break;
		case BagFrame.EBagFilterType.eEquipment:
			dataUser.ViewUser.equips.Sort( new CompareChain<PBViewEquip>( false )
			                              .Add( item => App.Game.ConfigureMgr.GetEquipConf( item.gid ).quality, true )
			                              .Add( item => item.level, true )
			                              .Add( item => item.gid, true ) );
			foreach( PBViewEquip equip in dataUser.ViewUser.equips )
			{
				// Only equipment with heroId 0 is listed.
				if( equip.heroId == 0 )
					items.Add( new BagSortItem( equip.gid, 1, equip ) );
			}
			break;
		case BagFrame.EBagFilterType.eArtifact:
			dataUser.ViewUser.artifacts.Sort( new CompareChain<PBViewHeroArtifact>( false )
			                              .Add( item => item.GetConf().quality, true )
			                              .Add( item => item.level, true )
			                              .Add( item => item.gid, true ) );
			foreach( PBViewHeroArtifact artifact in dataUser.ViewUser.artifacts )
			{
				// Artifacts with a positive heroId are skipped.
				if( artifact.heroId > 0 ){
					continue;
				}
				items.Add( new BagSortItem( artifact.gid, 1, artifact ) );
			}
			break;
		case BagFrame.EBagFilterType.eSkill:
			
			break;
		case BagFrame.EBagFilterType.eSoul:
			
			break;
		case BagFrame.EBagFilterType.eSoulFragment:
			dataUser.ViewUser.soulFragments.Sort( new CompareChain<PBViewSoulFragment>( false )
			                                     .Add( item => {
				PBSoulFragmentConf soul = App.Game.ConfigureMgr.GetSoulConf( item.gid );
				// The first key is whether the owned count reaches the recruitCost of the soul
				// config for this gid.
				return item.count >= soul.recruitCost;
			}, true )
			                                     .Add( item => item.count, true )
			                                     .Add( item => item.gid, true ) );
			foreach( PBViewSoulFragment soulFragment in dataUser.ViewUser.soulFragments )
			{
				items.Add( new BagSortItem( soulFragment.gid, soulFragment.count, soulFragment ) );
			}
			break;
		case BagFrame.EBagFilterType.eEquipmemtFragment:
			dataUser.ViewUser.equipFragments.Sort( new CompareChain<PBViewEquipFragment>( false )
			                                      .Add( item => {
				PBEquipFragmentConf equipFragment = App.Game.ConfigureMgr.GetEquipFragmentConf( item.gid );
				// The first key is whether the count reaches synthesisCount. The second key
				// follows equipGid to the crafted equipment's quality.
				return item.count >= equipFragment.synthesisCount;
			}, true )
			                                      .Add( item => {
				PBEquipFragmentConf equipFragment = App.Game.ConfigureMgr.GetEquipFragmentConf( item.gid );
				PBEquipConf equip = App.Game.ConfigureMgr.GetEquipConf( equipFragment.equipGid );
				return equip.quality;
			}, true )
			                    .Add( item => item.count, true )
			                    .Add( item => item.gid, true ) );

			foreach( PBViewEquipFragment equipFragment in dataUser.ViewUser.equipFragments )
			{
				items.Add( new BagSortItem( equipFragment.gid, equipFragment.count, equipFragment ) );
			}
			break;
		case BagFrame.EBagFilterType.eSkillFragment:
			// The skill-fragment filter sorts and lists the soulFragments collection by count and
			// gid only.
			dataUser.ViewUser.soulFragments.Sort( new CompareChain<PBViewSoulFragment>( false )
			                                     .Add( item => item.count, true )
			                                     .Add( item => item.gid, true ) );
			foreach( PBViewSoulFragment soulFragment in dataUser.ViewUser.soulFragments )
			{
				items.Add( new BagSortItem( soulFragment.gid, soulFragment.count, soulFragment ) );
			}
			break;
		default:
			break;
		}
		System.Collections.ArrayList listItems = new System.Collections.ArrayList();
		// Cuts the flat list into rows of five. Example: 12 entries give rows starting at 0, 5 and
		// 10, with sizes 5, 5 and 2.
		for( int fillStart = 0; fillStart < items.Count; fillStart += 5 )
		{
			List<BagSortItem> itemList = new List<BagSortItem>( 5 );
			for( int i = fillStart; i < items.Count && i < fillStart + 5; i++ )
			{
				itemList.Add( items[i] );
			}
			
			if( itemList.Count > 0 )
			{
				listItems.Add( itemList );
			}
		}
		// Each ArrayList element is a List<BagSortItem> of at most five cells.
		listPopulator.InitTableView( listItems );
		// The default alert is visible exactly when no row was produced.
		LabDefaultAlert.gameObject.SetActive( listItems.Count == 0 );
	}

	public void OnClickFilterButton( int index )
	{
		NextRefreshStartIndex = 0;
		// Indices 0 to 4 map to item, equipment, artifact, equipment fragment and soul fragment.
		// Any other index keeps the current filter but still resets the start index and rebuilds.
		switch( index )
		{
		case 0:
			BagFrame.currentFilter = BagFrame.EBagFilterType.eItem;
			break;
		case 1:
			BagFrame.currentFilter = BagFrame.EBagFilterType.eEquipment;
			MainUIFrame.haveNewEquipInBag = false;
			break;
		case 2:
			BagFrame.currentFilter = BagFrame.EBagFilterType.eArtifact;
			MainUIFrame.haveNewArtificateInBag = false;
			break;
		case 3:
			BagFrame.currentFilter = BagFrame.EBagFilterType.eEquipmemtFragment;
			MainUIFrame.haveNewEquipFragInBag = false;
			break;
		case 4:
			BagFrame.currentFilter = BagFrame.EBagFilterType.eSoulFragment;
			break;
		default:
			break;
		}
		RefreshBag();
	}
	
	public void RefreshButtonState()
	{
		// Uses the same tab indices as OnClickFilterButton; any other filter leaves the buttons as
		// they are.
		switch( BagFrame.currentFilter )
		{
		case BagFrame.EBagFilterType.eItem:
			RefreshButton( 0 );
			break;
		case BagFrame.EBagFilterType.eEquipment:
			RefreshButton( 1 );
			break;
		case BagFrame.EBagFilterType.eArtifact:
			RefreshButton( 2 );
			break;
		case BagFrame.EBagFilterType.eEquipmemtFragment:
			RefreshButton( 3 );
			break;
		case BagFrame.EBagFilterType.eSoulFragment:
			RefreshButton( 4 );
			break;
		default:
			break;
		}
	}
	
	void RefreshButton( int index )
	{
		// The loop runs over UpButtons but indexes DownButtons too, so DownButtons needs at least
		// as many entries. The selected tab shows its up button and every other tab shows its down
		// button.
		for( int i = 0; i < UpButtons.Length; i++ )
		{
			UpButtons[i].SetActive( i == index );
			DownButtons[i].SetActive( !( i == index ) );
		}
	}

	void RefreshIndictorEquip( bool enable )
	{
		GoIndictorEquip.SetActive( enable );
	}
	
	void RefreshIndictorEquipFrag( bool enable )
	{
		GoIndictorEquipFrag.SetActive( enable );
	}

	void RefreshIndictorArtificate( bool enable )
	{
		GoIndictorArtificate.SetActive( enable );
	}
	
	public void UseItem( PBViewItem item )
	{
		BagFrame.BagUseItem( item );
	}

	public void CloseUI()
	{
		// After hiding the bag frame, the newbie guide advances only if its active step's arrow
		// targets "Close".
		App.Game.GUIFrameMgr.DeActive( (int)GUIFrameID.BagFrame, false );
		if( App.Game.NewbieGuideMgr.ActiveNewbieGuide != null && App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget == "Close" )
		{
			App.Game.NewbieGuideMgr.NextStep();
		}
	}
	
	public void ResortBag()
	{
		QuickParamMsg msg = new QuickParamMsg( "SortBag" );
		// isItemShow is set only by its initializer, so the message always carries 1.
		msg._int = isItemShow ? 1 : 0;
		App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(msg);
	}
}
