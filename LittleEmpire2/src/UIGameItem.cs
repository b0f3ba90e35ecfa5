/*
 * Wraps one bag entry as a uniform record for UI lists. The entry can be an equip, gem, item,
 * equip fragment, artifact, formation, formation material or formation fragment, or a gem given
 * only by gid. Each constructor stores its source view in the matching View field and copies
 * quality, icon, localised name, count, gid and id from the view and its configuration. In most
 * constructors a nonzero count argument overrides the count. CompareTo orders by Index alone,
 * which among the constructors only the item one takes from the view's order.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem.Extension;

public class UIGameItem : System.IComparable
{
	/// <summary>
	/// Sort key used by CompareTo; it stays 0 unless the item constructor or a caller sets it.
	/// </summary>
	public int Index = 0;
    public int Quality = 0;
    public string IconName = null;
    public string Name;
    public int Count;
    public int Gid;
    public long Id;
    public int SpParam = 0;//是否是强化道具
    public view.PBViewEquip ViewEquip = null;
    public view.PBViewGem ViewGem = null;
    public view.PBViewItem ViewItem = null;
    public view.PBViewEquipFragment ViewEquipFrag = null;
    public view.PBViewHeroArtifact ViewArtifact = null;
    public view.PBViewUserFormation ViewFormation = null;
    public view.PBViewUserFormationMaterials ViewFormationMaterial = null;
    public view.PBViewUserFormationFragment ViewFormationFrag = null;
    public bool ItemSelectedOnUI = false;//控制道具被选择的UI显示状态 arena
    /// <summary>
    /// Backing value for ItemSelectCount; no range is enforced on it.
    /// </summary>
    int itemSelectCount = 0;

    /// <summary>
    /// Count is 1 for a single equip unless a nonzero count is passed.
    /// </summary>
    public UIGameItem(view.PBViewEquip item, int count = 0)
    {
        ViewEquip = item;

        ViewGem = null;
        ViewItem = null;

        config.PBEquipConf conf = App.Game.ConfigureMgr.GetEquipConf(ViewEquip.gid);
        Quality = conf.quality;
        IconName = conf.icon;
        Name = MultilanguageMgr.GetMutiText(conf.nameId);
        Count = 1;
        Gid = ViewEquip.gid;
        Id = ViewEquip.id;

        if (count != 0)
        {
            Count = count;
        }
    }

    /// <summary>
    /// Quality and icon come from the equip that the fragment config points to, while the name
    /// comes from the fragment config itself.
    /// </summary>
    public UIGameItem(view.PBViewEquipFragment item, int count = 0)
    {
        ViewEquip = null;

        ViewGem = null;
        ViewItem = null;

        ViewEquipFrag = item;

        config.PBEquipFragmentConf confFrag = App.Game.ConfigureMgr.GetEquipFragmentConf(item.gid);
        config.PBEquipConf conf = App.Game.ConfigureMgr.GetEquipConf(confFrag.equipGid);

        Quality = conf.quality;
        IconName = conf.icon;
        Name = MultilanguageMgr.GetMutiText(confFrag.nameId);
        Count = ViewEquipFrag.count;
        Gid = ViewEquipFrag.gid;
        Id = ViewEquipFrag.id;

        if (count != 0)
        {
            Count = count;
        }
    }

    /// <summary>
    /// The count argument is ignored and Count is always 1.
    /// </summary>
    public UIGameItem(view.PBViewHeroArtifact item, int count = 0)
    {
        ViewEquip = null;

        ViewGem = null;
        ViewItem = null;
        ViewEquipFrag = null;

        ViewArtifact = item;

        config.PBArtifactConf conf = App.Game.ConfigureMgr.GetArtifactConf(item.gid);
        Quality = conf.quality;
        IconName = conf.icon;
        Name = MultilanguageMgr.GetMutiText(conf.nameId);
        Count = 1;

        Gid = item.gid;
        Id = item.id;
    }

    /// <summary>
    /// Id is not set and stays 0, and the count argument is ignored.
    /// </summary>
    public UIGameItem(view.PBViewUserFormation item, int count = 0)
    {
        ViewEquip = null;

        ViewGem = null;
        ViewItem = null;
        ViewEquipFrag = null;
        ViewArtifact = null;

        ViewFormation = item;

        config.PBFormationConf conf = App.Game.ConfigureMgr.GetFormationConf(item.gid);
        Quality = conf.quality;
        IconName = conf.icon;
        Name = MultilanguageMgr.GetMutiText(conf.nameId);
        Count = 1;

        Gid = item.gid;
    }

    /// <summary>
    /// Quality, icon and name are read from the formation config keyed by the material's gid. Count
    /// stays 0 unless a nonzero count is passed, and Id stays 0.
    /// </summary>
    public UIGameItem(view.PBViewUserFormationMaterials item, int count = 0)
    {
        ViewEquip = null;

        ViewGem = null;
        ViewItem = null;
        ViewEquipFrag = null;
        ViewArtifact = null;
        ViewFormation = null;
        ViewFormationFrag = null;

        ViewFormationMaterial = item;

        config.PBFormationConf conf = App.Game.ConfigureMgr.GetFormationConf(item.gid);
        Quality = conf.quality;
        IconName = conf.icon;
        Name = MultilanguageMgr.GetMutiText(conf.nameId);
        Gid = item.gid;

        if (count != 0)
        {
            Count = count;
        }
    }

    public UIGameItem(view.PBViewUserFormationFragment item, int count = 0)
    {
        ViewEquip = null;

        ViewGem = null;
        ViewItem = null;
        ViewEquipFrag = null;
        ViewArtifact = null;
        ViewFormation = null;
        ViewFormationMaterial = null;

        ViewFormationFrag = item;

        // Quality, icon and name come from the formation this fragment merges into, found through
        // mergeFormationGid.
        config.PBFormationFragmentConf confFrag = App.Game.ConfigureMgr.GetFormationFragmentConf(item.gid);
        config.PBFormationConf conf = App.Game.ConfigureMgr.GetFormationConf(confFrag.mergeFormationGid);

        Quality = conf.quality;
        IconName = conf.icon;
        Name = MultilanguageMgr.GetMutiText(conf.nameId);
        Gid = item.gid;

        if (count != 0)
        {
            Count = count;
        }
    }

    public UIGameItem(view.PBViewGem item, int count = 0)
    {
        ViewEquip = null;

        ViewGem = item;
        ViewItem = null;

        config.PBGemConf conf = App.Game.ConfigureMgr.GetGemConf(ViewGem.gid);
        Quality = conf.quality;
        IconName = conf.icon;
        Name = MultilanguageMgr.GetMutiText(conf.nameId);
        Count = ViewGem.count;
        Gid = ViewGem.gid;
        Id = ViewGem.id;

        if (count != 0)
        {
            Count = count;
        }
    }

    /// <summary>
    /// A missing item config is tolerated: Quality stays 0 and IconName and Name stay null, while
    /// count, gid and id are still copied.
    /// </summary>
    public UIGameItem(view.PBViewItem item, int count = 0)
    {
        ViewEquip = null;
        ViewGem = null;
        ViewItem = item;

        config.PBItemConf conf = App.Game.ConfigureMgr.GetItemConf(item.gid);
        Index = ViewItem.order;

        if (conf != null)
        {
            Quality = conf.quality;
            IconName = conf.icon;
            Name = MultilanguageMgr.GetMutiText(conf.nameId);
        }

        Count = item.count;
        Gid = ViewItem.gid;
        Id = ViewItem.id;

        if (count != 0)
        {
            Count = count;
        }
    }

    /// <summary>
    /// Looks up gem config by gid with no view attached. Quality is always 1, and Index and Id are
    /// 0.
    /// </summary>
    public UIGameItem(int gid, int level, int count = 1)
    {
        ViewEquip = null;

        ViewGem = null;
        ViewItem = null;

        config.PBGemConf conf = App.Game.ConfigureMgr.GetGemConf(gid);
        Quality = 1;
        IconName = conf.icon;
        Name = MultilanguageMgr.GetMutiText(conf.nameId);
        Count = count;
        Gid = gid;
        Index = 0;
        Id = 0;
    }

    /// <summary>
    /// 拉杆控制选择个数
    /// </summary>
    public int ItemSelectCount
    {
        set
        {
            itemSelectCount = value;
        }
        get
        {
            return itemSelectCount;
        }
    }

    /// <summary>
    /// Compares by Index only, for example 3 against 5 gives -1 and equal Index gives 0. A
    /// non-UIGameItem argument throws InvalidCastException, and null throws NullReferenceException.
    /// </summary>
    public int CompareTo(object obj)
    {
        int ret = 0;
        UIGameItem item = (UIGameItem)obj;

        if (this.Index > item.Index)
        {
            ret = 1;

        }
        else if (this.Index < item.Index)
        {
            ret = -1;
        }

        return ret;
    }
}
