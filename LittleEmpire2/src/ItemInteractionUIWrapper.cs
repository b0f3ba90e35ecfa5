/*
 * Shows one item's icon, description and owned count in an item interaction panel. Awake first
 * takes the widget references from an XData component when one is attached. A caller then sets
 * ViewEquip or outHeroUpgrade as needed before calling InitUI with a reward. InitUI draws
 * equipment from ViewEquip and everything else from the reward. It then looks up how many of the
 * reward's type the player holds, choosing the lookup by the type's category.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI.Utils;

// 扩展现有接口，针对装备类的物品，加入物品信息展示
using view;
using LittleEmpire2.GameLogic.Conf;

/// <summary>
/// 物品交互 界面
/// </summary>
public class ItemInteractionUIWrapper : MonoBehaviour
{
	/// <summary>
	/// 显示文本labels
	/// </summary>
	public UILabel LabelDescription;
	
	public UILabel LabelNum;

	public UnityEngine.GameObject UIButtonClose;

	public UnityEngine.GameObject Icon;

    /// <summary>
    /// While this stays null, InitUI treats the item as a plain reward. Setting it switches both
    /// the icon and the description to the equipment path.
    /// </summary>
    private PBViewEquip mViewEquip;
    /// <summary>
    /// 如果物品是装备，则只用要传viewEquip就能刷新界面
    /// </summary>
    /// <value>The view equip.</value>
    public PBViewEquip ViewEquip {
        get { return mViewEquip; }
        set { mViewEquip = value; }
    }

    /// <summary>
    /// 混沌未来需要展示的，展示增益后的total值，故增加接口
    /// </summary>
    public int outHeroUpgrade = -1;

	/// <summary>
	/// Widget references and the enabled state are copied from the XData component when one is
	/// attached, overriding the inspector values. Without that component the inspector fields are
	/// kept as they are.
	/// </summary>
	void Awake()
	{
		XDataItemInteractionUIWrapper data = GetComponent<XDataItemInteractionUIWrapper>();

		if (data != null)
		{
			enabled = data.enabled;
		
			LabelDescription = data.LabelDescription;
			LabelNum = data.LabelNum;
		
			UIButtonClose = data.UIButtonClose;
			Icon = data.Icon;
		}
	}

    /// <summary>
    /// The icon and description are filled first, then the count label. When reward is null the
    /// count label is cleared, and none of the category checks below are reached.
    /// </summary>
    public void InitUI(PBViewReward reward)
    {
        var sysUser = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        var itemSys = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM) as DataSysItem;

        // Equipment items are drawn from ViewEquip. Anything else is drawn from the reward, with
        // the boosted total used only when outHeroUpgrade has been set to 0 or above.
        if (ViewEquip == null)
        {
            if (outHeroUpgrade > -1)
            {
                this.Icon.GetComponent<LotteryItem>().RefreshRewardItem(reward, outHeroUpgrade);
            }
            else
            {
                this.Icon.GetComponent<LotteryItem>().RefreshRewardItem(reward);
            }
			LabelDescription.text = UIUtils.GetRewardDesc(reward);

        }
        else
        {
            // Equipment shows its attribute text in place of a reward description.
            this.Icon.GetComponent<LotteryItem>().RefreshEquipItem(ViewEquip);
            this.LabelDescription.text = UIUtils.GetEquipAttrs(ViewEquip);
        }
        // 持有的数量
        if (reward == null)
        {
            LabelNum.text = string.Empty;
        }
        else if (((GlobalType)reward.type).IsItem())
        {
            // Regular items are counted through the item data system by reward type. The other
            // categories search the user's owned lists by gid instead.
            LabelNum.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_524"),
                                          itemSys.GetItemCount(reward.type));
        }
        else if (((GlobalType)reward.type).IsArtifactFragment())
        {
            // A type with no entry in the owned list shows 0. Gems, gem fragments and soul
            // fragments below follow the same pattern.
            PBViewArtifactFragment artFrag = sysUser.ViewUser.heroArtFragments.Find(e => e.gid == reward.type);
            LabelNum.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_524"), artFrag == null ? 0 : artFrag.count);
        }
        else if (((GlobalType)reward.type).IsArtifact())
        {
            PBViewHeroArtifact art = sysUser.ViewUser.artifacts.Find(e => e.gid == reward.type);
            // Artifacts and scrolls are unique, so the count is 1 if owned and 0 if not.
            LabelNum.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_524"), art == null ? 0 : 1);
        }
        else if (((GlobalType)reward.type).IsScroll())
        {
            PBViewHeroArtifact art = sysUser.ViewUser.scrolls.Find(e => e.gid == reward.type);
            LabelNum.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_524"), art == null ? 0 : 1);
        }
        else if (((GlobalType)reward.type).IsGem())
        {
            PBViewGem gem = sysUser.ViewUser.gem.Find(e=>e.gid == reward.type);
            LabelNum.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_524"), gem == null ? 0 : gem.count);
        }
        else if (((GlobalType)reward.type).IsGemFragment())
        {
            PBViewGemFragment gemFrag = sysUser.ViewUser.gemFragment.Find(e => e.gid == reward.type);
            LabelNum.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_524"), gemFrag == null ? 0 : gemFrag.count);
        }
        else if (((GlobalType)reward.type).IsHeroSoul())
        {
            PBViewSoulFragment soulFrag = sysUser.ViewUser.soulFragments.Find(e => e.gid == reward.type);
            LabelNum.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_524"), soulFrag == null ? 0 : soulFrag.count);
        }
        else if (((GlobalType)reward.type).IsFormation())
        {
            // Formations and formation fragments both use the same shared count lookup, keyed by
            // the reward type.
            LabelNum.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_524"), LittleEmpire2.GameLogic.GameLogicUtil.GetItemCount((GlobalType)reward.type));
        }
        else if (((GlobalType)reward.type).IsFormationFragment())
        {
            LabelNum.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_524"),
                                          LittleEmpire2.GameLogic.GameLogicUtil.GetItemCount((GlobalType)reward.type));
        }
        else if (((GlobalType)reward.type).IsHero())
        {
            // Heroes, runes and any type that matches no category all show an empty count label.
            LabelNum.text = string.Empty;
        }
        else if (((GlobalType)reward.type).IsRunes())
        {
            LabelNum.text = string.Empty;
        }
        else
        {
            LabelNum.text = string.Empty;
        }
    }
}
