/*
 * Builds the player's bag views from the user data held by the DS_USER data system, and keeps
 * id-keyed caches of equips and gems. ReBuildBagList clears every list and refills it from
 * mainUser.ViewUser, splitting equips by configured type, so the list getters reflect the user
 * data only as of the last rebuild. Lookups such as GetFormation, GetItemCount and GetGem scan
 * ViewUser directly instead of the lists. Within this class, equipDic and gemDic change only
 * through the Add, Update, Refresh and Remove calls. Update counts item timers down once per
 * accumulated second, and the Tips methods build colour-tagged text from configuration.
 */
using System;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using view;

namespace LittleEmpire2.GameLogic.DataSystem
{
    public class DataSysItem : DataSys
    {
		/// <summary>
		/// Seconds accumulated by Update since the last one-second tick; it is reset to 0 once it
		/// passes 1.
		/// </summary>
		float T = 0;
        public DataSysItem(int id)
            : base(id)
        {
        }

        /// <summary>
        /// These lists are refilled by ReBuildBagList. The getters hand out these same instances,
        /// so a caller holding a returned list sees it cleared and refilled on the next rebuild.
        /// </summary>
        List<UIGameItem> itemList = new List<UIGameItem>();
        List<UIGameItem> equipList = new List<UIGameItem>();
        List<UIGameItem> weaponList = new List<UIGameItem>();
        List<UIGameItem> helmetList = new List<UIGameItem>();
        List<UIGameItem> armorList = new List<UIGameItem>();
        List<UIGameItem> decorationList = new List<UIGameItem>();
        List<UIGameItem> equipFragList = new List<UIGameItem>();
        List<UIGameItem> artifacrList = new List<UIGameItem>();

        List<UIGameItem> formationList = new List<UIGameItem>();
        List<UIGameItem> formationMaterialList = new List<UIGameItem>();
        List<UIGameItem> formationFragList = new List<UIGameItem>();

        List<UIGameItem> gemList = new List<UIGameItem>();


        /// <summary>
        /// Keyed by equip id; AddEquip keeps the first entry for an id, while UpdateEquip and
        /// RefreshEquips replace it.
        /// </summary>
        Dictionary<long, view.PBViewEquip> equipDic = new Dictionary<long, view.PBViewEquip>();
        Dictionary<int, view.PBViewEquipFragment> equipFragDic = new Dictionary<int, view.PBViewEquipFragment>();
        Dictionary<long, view.PBViewHeroArtifact> artifactDic = new Dictionary<long, view.PBViewHeroArtifact>();
        /// <summary>
        /// Public, so code outside this class can change the gem cache directly as well as through
        /// AddGem, UpdateGem and RemoveGem.
        /// </summary>
        public Dictionary<long, view.PBViewGem> gemDic = new Dictionary<long, view.PBViewGem>();

        public List<UIGameItem> GetItemList()
        {
            return itemList;
        }

        public List<UIGameItem> GetEquipList()
        {
            return equipList;
        }

        public List<UIGameItem> GetWeaponList()
        {
            return weaponList;
        }

        public List<UIGameItem> GetHelmetList()
        {
            return helmetList;
        }

        public List<UIGameItem> GetArmorList()
        {
            return armorList;
        }

        public List<UIGameItem> GetDecorationList()
        {
            return decorationList;
        }

        public List<UIGameItem> GetGemList()
        {
            return gemList;
        }

        public List<UIGameItem> GetEquipFragList()
        {
            return equipFragList;
        }

        public List<UIGameItem> GetArtifactList()
        {
            return artifacrList;
        }

        public List<UIGameItem> GetFormationList()
        {
            return formationList;
        }

        public List<UIGameItem> GetFormationFragmentList()
        {
            return formationFragList;
        }

        /// <summary>
        /// Every list is cleared first, so calling this repeatedly does not duplicate entries.
        /// </summary>
        public void ReBuildBagList()
        {
            equipList.Clear();
            itemList.Clear();

            weaponList.Clear();
            helmetList.Clear();
            armorList.Clear();
            decorationList.Clear();
            gemList.Clear();
            equipFragList.Clear();
            artifacrList.Clear();
            formationList.Clear();
            formationMaterialList.Clear();
            formationFragList.Clear();

            // The cast throws InvalidCastException if the system registered under DS_USER is not a
            // DataSysUser.
            DataSysUser mainUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);

            // Every equip goes into equipList and, by its configured type, into at most one of the
            // four slot lists. Each list gets its own UIGameItem, so UI state such as
            // ItemSelectedOnUI is not shared between lists. An equip with no config, or with
            // another type, appears only in equipList.
            foreach (view.PBViewEquip equipView in mainUser.ViewUser.equips)
            {
                equipList.Add(new UIGameItem(equipView));

                config.PBEquipConf conf = App.Game.ConfigureMgr.GetEquipConf(equipView.gid);

                if (conf != null)
                {
                    if (conf.type == PBEquipType.EquipTypeWeapon)
                    {
                        weaponList.Add(new UIGameItem(equipView));
                    }
                    else if (conf.type == PBEquipType.EquipTypeHeadwear)
                    {
                        helmetList.Add(new UIGameItem(equipView));
                    }
                    else if (conf.type == PBEquipType.EquipTypeArmor)
                    {
                        armorList.Add(new UIGameItem(equipView));
                    }
                    else if (conf.type == PBEquipType.EquipTypeDecoration)
                    {
                        decorationList.Add(new UIGameItem(equipView));
                    }
                }
            }

            foreach (view.PBViewGem gemView in mainUser.ViewUser.gem)
            {
                gemList.Add(new UIGameItem(gemView));
            }

            // Only items with active == 0 are listed. This is the same filter GetUnUsedItemCount
            // applies.
            foreach (view.PBViewItem itemView in mainUser.ViewUser.items)
            {
                if (itemView.active == 0)
                {
                    itemList.Add(new UIGameItem(itemView));
                }
            }

            foreach (view.PBViewEquipFragment fragmentView in mainUser.ViewUser.equipFragments)
            {
                equipFragList.Add(new UIGameItem(fragmentView));
            }

            // Only artifacts whose configured type is ArtifactTypeEquip are listed; other artifact
            // types are left out of the bag.
            foreach (view.PBViewHeroArtifact equipArtifact in mainUser.ViewUser.artifacts)
            {
                if (equipArtifact.GetConfType() == (int)config.PBArtifactConf.PBArtifactType.ArtifactTypeEquip)
                {
                    artifacrList.Add(new UIGameItem(equipArtifact));
                }
            }

            foreach (view.PBViewUserFormation formation in mainUser.ViewUser.formation)
            {
                formationList.Add(new UIGameItem(formation));
            }

            foreach (view.PBViewUserFormationFragment formationFragment in mainUser.ViewUser.formationFragment)
            {
                formationFragList.Add(new UIGameItem(formationFragment));
            }

            foreach (view.PBViewUserFormationMaterials formationMaterials in mainUser.ViewUser.formationMaterials)
            {
                formationMaterialList.Add(new UIGameItem(formationMaterials));
            }

            // Sort goes through UIGameItem.CompareTo, which compares Index alone. Items take Index
            // from their view's order, while equips leave it at 0, so every equip compares equal.
            // Because List.Sort is unstable, equipList order can change between rebuilds.
            itemList.Sort();
            equipList.Sort();
        }

        /// <summary>
        /// Each item with leftTime &gt; 0 loses 1 only on the call where T exceeds 1. T is then set
        /// to 0 rather than reduced by 1, so any time past the second is dropped. For example,
        /// frames of 0.6 s and 0.6 s give T = 1.2 on the second frame: timers drop by 1 and the
        /// remaining 0.2 s is lost.
        /// </summary>
        public override void Update()
        {
            base.Update();
            T += App.Clock.DeltaTimeSec;
            DataSysUser mainUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);

            foreach (view.PBViewItem itemView in mainUser.ViewUser.items)
            {
                if (itemView.leftTime > 0)
                {
                    if (T > 1f)
                    {
                        itemView.leftTime -= 1;
                    }
                }
            }
            if (T > 1f)
            {
                T = 0f;
            }
        }

        /// <summary>
        /// If the id is already present, the call does nothing and the existing entry is kept.
        /// </summary>
        public void AddEquip(view.PBViewEquip equip)
        {
            if (!equipDic.ContainsKey(equip.id))
            {
                equipDic.Add(equip.id, equip);
            }
        }

        /// <summary>
        /// Stores the given view whether or not the id is known: an existing entry is replaced,
        /// otherwise the view is added.
        /// </summary>
        public void UpdateEquip(view.PBViewEquip equip)
        {
            if (equipDic.ContainsKey(equip.id))
            {
                equipDic[equip.id] = equip;
            }
            else
            {
                AddEquip(equip);
            }
        }

        /// <summary>
        /// Compares the cached equip's heroId with the incoming one, stores the incoming view, and
        /// reports what changed. Traced cases: cached heroId 0, new heroId 7 gives Add; cached 5,
        /// new 9 gives Up; cached 5, new 0 gives Up and then Del, because the later check wins;
        /// cached 0, new 0 gives Del. An id not cached is added and reported as Add. An entry with
        /// id 0 and a nonzero heroId before and after stays at DataItemValueNon.
        /// </summary>
        public DataItemValueUpdateType RefreshEquips(view.PBViewEquip equip)
        {
            DataItemValueUpdateType result = DataItemValueUpdateType.DataItemValueNon;
            if (equipDic.ContainsKey(equip.id))
            {
                //之前未穿戴
                if (equipDic[equip.id].heroId == 0 && equip.id != 0)
                {//添加 
                    result = DataItemValueUpdateType.DataItemValueAdd;
                }
                //之前已经穿戴
                if (equipDic[equip.id].heroId != 0 && equip.id != 0)
                {//更新
                    result = DataItemValueUpdateType.DataItemValueUp;
                }
                //更新装备
                equipDic[equip.id] = equip;
                //现在未穿戴
                if (equipDic[equip.id].heroId == 0)
                {//删除
                    // This overrides Add or Up whenever the stored view now has heroId 0.
                    result = DataItemValueUpdateType.DataItemValueDel;
                }
            }
            else
            {
                AddEquip(equip);
                result = DataItemValueUpdateType.DataItemValueAdd;
            }
            return result;
        }

        /// <summary>
        /// A matching entry is removed and a fresh UIGameItem is appended, so the refreshed
        /// formation moves to the end of the list. The appended copy matches again when the loop
        /// reaches the last index, where it is rebuilt once more and the loop then ends. A gid that
        /// is not in the list adds nothing.
        /// </summary>
        public void RefreshFormation(view.PBViewUserFormation formation)
        {
            for (int i = 0; i < formationList.Count; ++i)
            {
                if (formationList[i].ViewFormation.gid == formation.gid)
                {
                    formationList.RemoveAt(i);
                    formationList.Add(new UIGameItem(formation));
                }
            }
        }

        /// <summary>
        /// Works like RefreshFormation: a matched fragment moves to the end of formationFragList,
        /// and an unknown gid is ignored.
        /// </summary>
        public void RefreshFormationFrag(view.PBViewUserFormationFragment formationFrag)
        {
            for (int i = 0; i < formationFragList.Count; ++i)
            {
                if (formationFragList[i].ViewFormationFrag.gid == formationFrag.gid)
                {
                    formationFragList.RemoveAt(i);
                    formationFragList.Add(new UIGameItem(formationFrag));
                }
            }
        }

        /// <summary>
        /// Works like RefreshFormation for formationMaterialList; an unknown gid is ignored.
        /// </summary>
        public void RefreshFormationMaterial(view.PBViewUserFormationMaterials formationMaterial)
        {
            for (int i = 0; i < formationMaterialList.Count; ++i)
            {
                if (formationMaterialList[i].ViewFormationMaterial.gid == formationMaterial.gid)
                {
                    formationMaterialList.RemoveAt(i);
                    formationMaterialList.Add(new UIGameItem(formationMaterial));
                }
            }
        }

        /// <summary>
        /// A missing id is a no-op.
        /// </summary>
        public void RemoveEquip(long equipID)
        {
            if (equipDic.ContainsKey(equipID))
            {
                equipDic.Remove(equipID);
            }
        }

        public void RemoveEquip(view.PBViewEquip equip)
        {
            if (equipDic.ContainsKey(equip.id))
            {
                equipDic.Remove(equip.id);
            }
        }

        /// <summary>
        /// Returns null for an id not in equipDic; ViewUser.equips is not searched.
        /// </summary>
        public view.PBViewEquip GetEquip(long equipID)
        {
            if (equipDic.ContainsKey(equipID))
            {
                return equipDic[equipID];
            }

            return null;
        }

        /// <summary>
        /// Scans ViewUser.formation, not formationList, so it sees the current user data even
        /// before a rebuild. It returns the first match or null.
        /// </summary>
        public view.PBViewUserFormation GetFormation(int formationGid)
        {
            DataSysUser mainUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
            for (int i = 0; i < mainUser.ViewUser.formation.Count; ++i)
            {
                if (mainUser.ViewUser.formation[i].gid == formationGid)
                {
                    return mainUser.ViewUser.formation[i];
                }
            }

            return null;
        }

        public view.PBViewUserFormationMaterials GetFormationMaterial(int formationGid)
        {
            DataSysUser mainUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
            for (int i = 0; i < mainUser.ViewUser.formationMaterials.Count; ++i)
            {
                if (mainUser.ViewUser.formationMaterials[i].gid == formationGid)
                {
                    return mainUser.ViewUser.formationMaterials[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Searches for the fragment whose gid is formationGid + 1000000; for example, formationGid
        /// 25 matches a fragment with gid 1000025.
        /// </summary>
        public view.PBViewUserFormationFragment GetFormationFragment(int formationGid)
        {
            DataSysUser mainUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
            for (int i = 0; i < mainUser.ViewUser.formationFragment.Count; ++i)
            {
                if (mainUser.ViewUser.formationFragment[i].gid == (formationGid + 1000000))
                {
                    return mainUser.ViewUser.formationFragment[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Reads equipFragDic, which is keyed by fragment gid; returns null when the gid is absent.
        /// </summary>
        public view.PBViewEquipFragment GetEquipFrag(int equipGid)
        {
            if (equipFragDic.ContainsKey(equipGid))
            {
                return equipFragDic[equipGid];
            }

            return null;
        }

        /// <summary>
        /// Returns the live dictionary, so changes a caller makes to it change this cache.
        /// </summary>
        public Dictionary<long, view.PBViewEquip> GetEquipDic()
        {
            return equipDic;
        }


        public Dictionary<int, view.PBViewEquipFragment> GetEquipFragDic()
        {
            return equipFragDic;
        }

        /// <summary>
        /// Replaces the whole cache. Because AddEquip skips known ids, a duplicated id in the input
        /// keeps its first occurrence.
        /// </summary>
        public void UpdateEquips(List<view.PBViewEquip> equips)
        {
            equipDic.Clear();
            foreach (view.PBViewEquip equip in equips)
            {
                AddEquip(equip);
            }
        }

        /// <summary>
        /// Sums the count of every HONOR stack, whether active or not. The result equals
        /// GetItemCount(GlobalType.HONOR).
        /// </summary>
        public int GetCurHonorCount()
        {
            int count = 0;
            DataSysUser mainUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
            foreach (view.PBViewItem itemView in mainUser.ViewUser.items)
            {
                if (itemView.gid == (int)GlobalType.HONOR)
                {
                    count += itemView.count;
                }
            }
            return count;
        }

        public int GetItemCount(GlobalType itemGID)
        {
            return GetItemCount((int)itemGID);
        }

        /// <summary>
        /// Adds the count of every stack with this gid, whether active or not; for example, stacks
        /// of 3 and 5 give 8. No match gives 0.
        /// </summary>
        public int GetItemCount(int ItemId)
        {
            int count = 0;
            DataSysUser mainUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
            foreach (view.PBViewItem itemView in mainUser.ViewUser.items)
            {
                if (itemView.gid == ItemId)
                {
                    count += itemView.count;
                }
            }
            return count;
        }

        /// <summary>
        /// Returns the id of the first stack with this gid, or -1 if there is none.
        /// </summary>
        public long GetItemId(int ItemId)
        {
            DataSysUser mainUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
            foreach (view.PBViewItem itemView in mainUser.ViewUser.items)
            {
                if (itemView.gid == ItemId)
                {
                    return itemView.id;
                }
            }
            return -1;
        }

        /// <summary>
        /// Counts only stacks with active == 0, matching the items that ReBuildBagList puts in
        /// itemList.
        /// </summary>
        public int GetUnUsedItemCount(int ItemId)
        {
            int count = 0;
            DataSysUser mainUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
            foreach (view.PBViewItem itemView in mainUser.ViewUser.items)
            {
                if (itemView.gid == ItemId && itemView.active == 0)
                {
                    count += itemView.count;
                }
            }
            return count;
        }

        /// <summary>
        /// Returns the first EQUIP_FRACTION stack only; any further stacks are not considered.
        /// Returns null if there is none.
        /// </summary>
        public view.PBViewItem GetCurSkillFragment()
        {
            DataSysUser mainUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
            foreach (view.PBViewItem itemView in mainUser.ViewUser.items)
            {
                if (itemView.gid == (int)GlobalType.EQUIP_FRACTION)
                {
                    return itemView;
                }
            }
            return null;
        }

        /// <summary>
        /// A known gem id leaves the existing entry in place.
        /// </summary>
        public void AddGem(view.PBViewGem gem)
        {
            if (!gemDic.ContainsKey(gem.id))
            {
                gemDic.Add(gem.id, gem);
            }
        }

        /// <summary>
        /// Scans ViewUser.gem rather than gemDic, so a gem only in the cache, or only in the user
        /// data, gives different results from the two sources.
        /// </summary>
        public view.PBViewGem GetGem(long gemID)
        {
            DataSysUser mainUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);

            foreach (view.PBViewGem gemView in mainUser.ViewUser.gem)
            {
                if (gemView.id == gemID)
                {
                    return gemView;
                }
            }

            return null;
        }

        /// <summary>
        /// Replaces an existing entry or adds a new one, like UpdateEquip.
        /// </summary>
        public void UpdateGem(view.PBViewGem gem)
        {
            if (gemDic.ContainsKey(gem.id))
            {
                gemDic[gem.id] = gem;
            }
            else
            {
                AddGem(gem);
            }
        }

        public void RemoveGem(long gemID)
        {
            if (gemDic.ContainsKey(gemID))
            {
                gemDic.Remove(gemID);
            }
        }

        public void RemoveGem(view.PBViewGem gem)
        {
            if (gemDic.ContainsKey(gem.id))
            {
                gemDic.Remove(gem.id);
            }
        }

        /// <summary>
        /// Clears and refills gemDic; a duplicated id keeps its first occurrence.
        /// </summary>
        public void UpdateGems(List<view.PBViewGem> gems)
        {
            gemDic.Clear();
            foreach (view.PBViewGem gem in gems)
            {
                AddGem(gem);
            }
        }

        /// <summary>
        /// Looks only in equipDic; an id missing there yields the fixed "Not Found Equip" text
        /// instead of null.
        /// </summary>
        public string GetEquipTips(long equipID)
        {
            if (!equipDic.ContainsKey(equipID))
            {
                return "Not Found Equip";
            }
            view.PBViewEquip equipView = equipDic[equipID];
            return GetEquipTips(equipView);
        }

        /// <summary>
        /// Builds multi-line text with bracketed hex colour tags closed by [-]: name coloured by
        /// quality, then level, type and gem slot count.
        /// </summary>
        public string GetEquipTips(view.PBViewEquip equipView)
        {
            config.PBEquipConf conf = App.Game.ConfigureMgr.GetEquipConf(equipView.gid);

            // Quality 1 to 5 picks a colour; any other quality keeps this white default.
            string equipStarLv = "FFFFFF";
            switch ((int)conf.quality)
            {
                case 1:
                    equipStarLv = "FFFFFF";
                    break;
                case 2:
                    equipStarLv = "4eff00";
                    break;
                case 3:
                    equipStarLv = "1E90FF";
                    break;
                case 4:
                    equipStarLv = "9400D3";
                    break;
                case 5:
                    equipStarLv = "FF7F00";
                    break;
            }
            string EquipName = "[" + equipStarLv + "]" + conf.nameId + "[-]\n";
            // The stored level is shown plus one, so a level of 0 displays as "Level  1".
            EquipName += "[FF7F00]Level  " + (equipView.level + 1) + "[-]\n";
            EquipName += "[8470FF]" + "Type  ";
            if (conf.type == PBEquipType.EquipTypeWeapon)
            {
                EquipName += "Weapon[-]\n";
            }
            else if (conf.type == PBEquipType.EquipTypeArmor)
            {
                EquipName += "Armor[-]\n";
            }
            else if (conf.type == PBEquipType.EquipTypeHeadwear)
            {
                EquipName += "Headwear[-]\n";
            }
            else if (conf.type == PBEquipType.EquipTypeDecoration)
            {
                EquipName += "Decorations[-]\n";
            }
            // The gem slot line appears only when the configured slot count is nonzero.
            if (conf.gemSlot != 0)
            {
                EquipName += "[4eff00]" + "GemSlot " + "[-] [FFFFFF]" + conf.gemSlot + "[-]\n"; 
            }

            if (equipView.slot0GidSpecified && equipView.slot0Gid != 0)
            {
                config.PBGemConf gemConf = App.Game.ConfigureMgr.GetGemConf(equipView.slot0Gid);
                if (gemConf != null)
                {
                }
            }

            if (equipView.slot1GidSpecified && equipView.slot1Gid != 0)
            {
                config.PBGemConf gemConf = App.Game.ConfigureMgr.GetGemConf(equipView.slot1Gid);
                if (gemConf != null)
                {
                }
            }

            if (equipView.slot2GidSpecified && equipView.slot2Gid != 0)
            {
                config.PBGemConf gemConf = App.Game.ConfigureMgr.GetGemConf(equipView.slot2Gid);
                if (gemConf != null)
                {
                }
            }

            if (equipView.slot3GidSpecified && equipView.slot3Gid != 0)
            {
                config.PBGemConf gemConf = App.Game.ConfigureMgr.GetGemConf(equipView.slot3Gid);
                if (gemConf != null)
                {
                }
            }

            return EquipName;
        }

        /// <summary>
        /// Two lines: the config name in white, then the config description.
        /// </summary>
        public string GetGemTips(view.PBViewGem gemView)
        {
            config.PBGemConf conf = App.Game.ConfigureMgr.GetGemConf(gemView.gid);

            string EquipName = "[FFFFFF]" + conf.nameId + "[-]\n";
            EquipName += "[1C86EE]" + conf.description + "[-]";

            return EquipName;
        }

        /// <summary>
        /// Builds four lines: name, use level, sell price and localised description.
        /// </summary>
        public string GetItemTips(view.PBViewItem itemView)
        {
            config.PBItemConf conf = App.Game.ConfigureMgr.GetItemConf(itemView.gid);

            string EquipName = "[FFFFFF]" + conf.nameId + "[-]\n";
            EquipName += "[FF7F00]" + "UseLevel  " + conf.useLevel + "[-]\n";
            // Reads only the first sellPrice entry; an empty sellPrice list throws here.
            EquipName += "[4eff00]" + "SellPrice " + "[-] [FFFFFF]" + conf.sellPrice[0].count + "[-]\n";
            EquipName += "[1C86EE]" + MultilanguageMgr.GetMutiText(conf.descId) + "[-]";

            return EquipName;
        }

        
    }
}
