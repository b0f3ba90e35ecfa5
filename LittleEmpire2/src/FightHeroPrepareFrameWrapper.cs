/*
 * Drives the hero-and-rune preparation screen before a fight: the player picks up to five heroes,
 * each shown as a 3D model in a slot, and sees the equipped runes with their summed attribute
 * bonuses and the resulting power. InitUI must run first, because it builds the rune-slot unlock
 * table that the rune methods read. It then cleans the carried-hero list from the warrior data
 * system and puts each remaining hero into a free slot. ModeIdArray records which hero sits in
 * each slot, while the carried-hero list is the selection that ConfirmFight saves, and the add and
 * remove paths keep the two in step. Models are loaded once per hero, cached, and then moved or
 * hidden as slots change.
 */
using System.Collections.Generic;
using config;
using LittleEmpire2;
using LittleEmpire2.Base.InfiniteList;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.Conf.Extension;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.SkillPlayer;
using LittleEmpire2.UnityEx;
using UnityEngine;
using view;

public class FightHeroPrepareFrameWrapper : MonoBehaviour
{
    public InfiniteListPopulator listPopulator;
    public LotteryItem[] SelectedRunes;
    public UISprite[] AttIcons;
    public UILabel[] AttName;
    public UILabel[] AttDesc;
    public UIToggle ToggleAll;
    public UIToggle ToggleAtk;
    public UIToggle ToggleDef;
    public UIToggle ToggleAssist;
    public UILabel TotalPower;
    public GameObject[] ModelRoots;
    public Camera Camera3D;
    public GameObject[] Locks;
    public GameObject[] Adds;
    public GameObject Indicator;

    /// <summary>
    /// Hero id per model slot, matched by index to ModelRoots, with 0 meaning empty;
    /// GetFirstEmptyHeroRootIndex treats any value of 0 or below as empty.
    /// </summary>
    private readonly long[] ModeIdArray = new long[5];

    /// <summary>
    /// Heroes per row handed to the list populator; RefreshTable splits the filtered list into
    /// chunks of this size.
    /// </summary>
    private int itemPerLine = 7;
    /// <summary>
    /// Type filter last shown in the table; -1 matches no filter value, so the first RefreshTable
    /// call always builds the list.
    /// </summary>
    private int currentHeroType = -1;

    /// <summary>
    /// Maps a rune-slot count to the user level that unlocks it; InitUI fills it, and callers read
    /// it with key index + 1, so key 1 is the first slot.
    /// </summary>
    private Dictionary<int, int> runeOpenCountToLevelDic = new Dictionary<int, int>();
    /// <summary>
    /// Loaded models keyed by hero id; entries stay after a hero leaves a slot, so selecting the
    /// hero again reuses its model instead of loading a new one.
    /// </summary>
    private Dictionary<long, HeroModelData> cachedHeroModes = new Dictionary<long, HeroModelData>();

    /// <summary>
    /// Re-enables every filter toggle's collider, then disables the collider of the first selected
    /// toggle, checked in the order attack, defence, all, assist, so the active tab can't be
    /// clicked again. It then rebuilds the table with that filter value (1, 2, 0 or 3).
    /// </summary>
    public void ToggleSwitchNotice()
    {
        RefershBoxColliders();
        if (ToggleAtk.value)
        {
            ToggleAtk.GetComponent<BoxCollider>().enabled = false;
            RefreshTable(1);
        }
        else if (ToggleDef.value)
        {
            ToggleDef.GetComponent<BoxCollider>().enabled = false;
            RefreshTable(2);
        }
        else if (ToggleAll.value)
        {
            ToggleAll.GetComponent<BoxCollider>().enabled = false;
            RefreshTable(0);
        }
        else if (ToggleAssist.value)
        {
            ToggleAssist.GetComponent<BoxCollider>().enabled = false;
            RefreshTable(3);
        }
    }

    #region Internal function

    public void InitUI()
    {
        // After sorting by userLevel, the first config entry seen for each positive runeCount
        // wins, so the dictionary keeps the level that comes first in the sorted order; a rune
        // count of 0 never enters it.
        App.Game.ConfigureMgr.Cfg.levelConf.Sort(new CompareChain<PBUserLevelConf>(false).Add(item => item.userLevel));
        foreach (PBUserLevelConf confItem in App.Game.ConfigureMgr.Cfg.levelConf)
        {
            if (!runeOpenCountToLevelDic.ContainsKey(confItem.runeCount) && confItem.runeCount > 0)
            {
                runeOpenCountToLevelDic.Add(confItem.runeCount, confItem.userLevel);
            }
        }
        var dataUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
        foreach (int i in runeOpenCountToLevelDic.Keys)
        {
            // Slot locks sit at index runeCount - 1: if rune count 2 first appears at level 10,
            // Locks[1] stays shown while the user is below level 10.
            Locks[i - 1].SetActive(dataUser.ViewUser.level < runeOpenCountToLevelDic[i]);
        }

        var dataRune = (DataSysRune)App.Game.DataSysMgr.GetDataSys(304);
        dataRune.ReBuildRuneQualityMap();

        dataRune.RefreshCarruedRuneByViewUser();
        var dataWarrior = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(200);
        // The carried list is read from disk only when memory holds none, so a selection already
        // in memory is kept.
        if (dataWarrior.CarryedHeros.Count == 0)
        {
            dataWarrior.LoadCarriedHerosFormDisk();
        }
#region AutoSwitchHero
        // Cleans the carried list: drops non-positive ids, duplicates, heroes the user no longer
        // owns and, during a crusade, heroes in its dead list, while placing each remaining hero
        // into the next free slot in list order.
        dataWarrior.CarryedHeros.RemoveAll(e => e <= 0);

        List<long> needRemoved = new List<long>();
        List<long> existHeroGidList = new List<long>();
        for (int index = 0; index < dataWarrior.CarryedHeros.Count; index++)
        {
            // Each extra copy is queued once, and List.Remove deletes only the first match, so n
            // copies of an id end as exactly one.
            if (existHeroGidList.Contains(dataWarrior.CarryedHeros[index]))
            {
                needRemoved.Add(dataWarrior.CarryedHeros[index]);
            }
            else
            {
                var viewHero = dataUser.ViewUser.heroes.Find(e => e.id == dataWarrior.CarryedHeros[index]);
                if (viewHero != null)
                {
                    if (FightHeroPrepareFrame.Instance.IsOpeningCrusade)
                    {
                        PBViewCrusade crusade = dataUser.ViewUser.crusade;
                        // Dead heroes are looked up by gid but removed by id, the form the carried
                        // list stores; continue skips both slot placement and the duplicate
                        // record.
                        if (crusade.deadHeros.Contains(viewHero.gid))
                        {
                            needRemoved.Add(viewHero.id);
                            continue;
                        }
                    }
                    existHeroGidList.Add(viewHero.id);
                    AddHeroToEmptyRoot(viewHero.id);
                }
                else
                {
                    needRemoved.Add(dataWarrior.CarryedHeros[index]);
                }
            }
        }
        // Removal waits until after the loop so the list isn't changed while it is being indexed.
        foreach (var gid in needRemoved)
        {
            dataWarrior.CarryedHeros.Remove(gid);
        }
#endregion
        RefreshSelectedRunes();
        ToggleSwitchNotice();
    }

    public void RefreshTable(int heroType)
    {
        // Returns early when the filter hasn't changed, so a repeated toggle notice doesn't
        // rebuild the list.
        if (currentHeroType == heroType) return;
        currentHeroType = heroType;
        var dataUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
        var list = new List<PBViewHero>();
        foreach (PBViewHero viewHero in dataUser.ViewUser.heroes)
        {
            // Filter 0 keeps every hero; any other value must equal the hero config's type.
            if (heroType == 0 || viewHero.GetConf().type == heroType)
                list.Add(viewHero);
        }
        // Sort keys are tried in turn: level, star and upgrade, then config type, then gid as the
        // last tie-break.
        list.Sort(new CompareChain<PBViewHero>()
            .Add(item => item.level, true)
            .Add(item => item.star, true)
            .Add(item => item.upgrade, true)
            .Add(item => item.GetConf().type)
            .Add(item => item.gid, true));
       
        var result = new System.Collections.ArrayList();
        // Chunks heroes into rows: 16 heroes at 7 per line give rows of 7, 7 and 2, and each row
        // is one entry in the ArrayList passed to the populator.
        for (int i = 0; i < list.Count; )
        {
            var item = new List<PBViewHero>();
            for (int j = i; j < list.Count && j < i + itemPerLine; j++)
            {
                item.Add(list[j]);
            }
            result.Add(item);
            i += itemPerLine;
        }
        listPopulator.InitTableView(result);
    }

    public void RefershBoxColliders()
    {
        ToggleAtk.GetComponent<BoxCollider>().enabled = true;
        ToggleDef.GetComponent<BoxCollider>().enabled = true;
        ToggleAll.GetComponent<BoxCollider>().enabled = true;
        ToggleAssist.GetComponent<BoxCollider>().enabled = true;
    }

    #endregion

    /// <summary>
    /// The slot index is zero-based while the dictionary key is a slot count, hence index + 1.
    /// Below the unlock level a toast is shown, with a separate text for the first slot; otherwise
    /// the rune choice frame opens.
    /// </summary>
    private void OpenRuneChooseFrame(int index)
    {
        var dataUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
        int levelValue = runeOpenCountToLevelDic[index + 1];
        if (dataUser.ViewUser.level < levelValue)
        {
            if (index == 0)
            {
                UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_1425"), levelValue + 1), 0);
            }
            else
            {
                UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_1426"), levelValue + 1), 0);
            }
        }
        else
        {
            App.Game.GUIFrameMgr.Active(326);
        }
    }

    private void RefreshSelectedRunes()
    {
        var dataRune = (DataSysRune) App.Game.DataSysMgr.GetDataSys(304);

        var dataUser = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);

        // The indicator shows only when the first rune slot is unlocked, nothing is equipped and
        // at least one rune is activated; the lookup needs key 1, which InitUI builds.
        if (dataUser.ViewUser.level >= runeOpenCountToLevelDic[1] && 
            dataRune.EquipedRune.Count == 0 &&
            dataRune.ActivedRunesCount > 0)
        {
            Indicator.SetActive(true);
        }
        else
        {
            Indicator.SetActive(false);
        }
        // Equipped runes fill slots from 0 in EquipedRune order and hide the add marker there.
        for (int i = 0; i < dataRune.EquipedRune.Count; i++)
        {
            SelectedRunes[i].RefreshItemByGid(dataRune.EquipedRune[i], 0, 0, -1);
            SelectedRunes[i].gameObject.SetActive(true);
            Adds[i].SetActive(false);
        }

        // Remaining slots get an add marker for each activated but unequipped rune: with 3
        // activated and 1 equipped, lastAddCount is 2, so slots 1 and 2 may show one. A locked
        // slot shows no marker but still uses up one of the count.
        int lastAddCount = dataRune.ActivedRunesCount - dataRune.EquipedRune.Count;
        for (int i = dataRune.EquipedRune.Count; i < SelectedRunes.Length; i++)
        {
            SelectedRunes[i].gameObject.SetActive(false);
            if (lastAddCount > 0)
            {
                Adds[i].SetActive(!Locks[i].activeSelf);
                lastAddCount -= 1;
            }
            else
            {
                Adds[i].SetActive(false);
            }
        }

        // Sums each ability over the equipped runes, taking the value at the same position in the
        // quality entry chosen by the rune's current quality; two runes giving +5 and +3 of one
        // type yield +8.
        Dictionary<PBAbilityType, int> allBattleAttrib = new Dictionary<PBAbilityType, int>();
        foreach (int equippedGid in dataRune.EquipedRune)
        {
            PBHeroRuneConf conf = App.Game.ConfigureMgr.GetRuneConf(equippedGid);
            int qualityIndex = dataRune.GetCurrentRuneQuality(equippedGid);
            for (int i = 0; i < conf.ability.Count; i++)
            {
                PBAbilityType type = conf.ability[i];
                int value = conf.qualityConf[qualityIndex].values[i];
                if (allBattleAttrib.ContainsKey(type))
                {
                    allBattleAttrib[type] += value;
                }
                else
                {
                    allBattleAttrib.Add(type, value);
                }
            }
        }

        int count = 0;
        foreach (PBAbilityType type in allBattleAttrib.Keys)
        {
            PBAttributeConf attrConf = App.Game.ConfigureMgr.GetAttributeConf(type);
            AttIcons[count].spriteName = attrConf.icon;
            AttName[count].text = MultilanguageMgr.GetMutiText(attrConf.nameId);
            AttDesc[count].text = "+" + attrConf.GetAblityValueStr(allBattleAttrib[type]);
            count++;
        }
        // Clears the attribute rows from count up to the fifth so values from a previous refresh
        // don't stay visible.
        for(int i = count; i < 5; i++)
        {
            AttIcons[i].spriteName = string.Empty;
            AttName[i].text = string.Empty;
            AttDesc[i].text = string.Empty;
        }
        ReCalculatePower();
    }

    private void ReCalculatePower()
    {
        TotalPower.text = GameLogicUtil.ReCalculatePower().ToString();
    }

    private void ClickOnFightHero(PBViewHero viewHero)
    {
        var dataWarrior = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(200);
        
        // Clicking a carried hero removes it from both the carried list and its slot, but not
        // while a newbie guide is active. Clicking an uncarried hero adds it only when a slot is
        // free, and plays its selected sound.
        if (dataWarrior.CarryedHeros.Contains(viewHero.id))
        {
            if (App.Game.NewbieGuideMgr.ActiveNewbieGuide == null)
            {
                dataWarrior.CarryedHeros.Remove(viewHero.id);
                RemoveHeroFormRoot(viewHero.id);
            }
        }
        else if (GetFirstEmptyHeroRootIndex() >= 0)
        {
            dataWarrior.CarryedHeros.Add(viewHero.id);
            AddHeroToEmptyRoot(viewHero.id);
            GameLogicUtil.PlayHeroSound(viewHero.gid, SoundEffectIndex.Selected);
        }
    }

    private void AddHeroToEmptyRoot(long heroId)
    {
        // Expects a free slot; ClickOnFightHero checks for one before calling.
        int index = GetFirstEmptyHeroRootIndex();
        ModeIdArray[index] = heroId;
        PutHeroToRoot(heroId, index);
        // Asks every list cell under the populator to update its selected marker; cells without
        // that method are skipped.
        listPopulator.BroadcastMessage("RefreshSelectedMask", SendMessageOptions.DontRequireReceiver);
        ReCalculatePower();
    }

    /// <summary>
    /// Clears the slot and also removes the hero from the carried list, unlike RemoveHeroFormRoot,
    /// whose caller has already removed it. Power is recalculated even when the slot was empty.
    /// </summary>
    private void RemoveHeroByIndex(int index)
    {
        long heroId = ModeIdArray[index];
        if (heroId > 0)
        {
            ModeIdArray[index] = 0;
            TryHideTargetIndexShowingModel(index);
            var dataWarrior = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(200);
            dataWarrior.CarryedHeros.Remove(heroId);
            listPopulator.BroadcastMessage("RefreshSelectedMask", SendMessageOptions.DontRequireReceiver);
        }
        ReCalculatePower();
    }

    private void RemoveHeroFormRoot(long heroId)
    {
        int index = GetHeroIndexById(heroId);
        if (index >= 0)
        {
            ModeIdArray[index] = 0;
            TryHideTargetIndexShowingModel(index);
            listPopulator.BroadcastMessage("RefreshSelectedMask", SendMessageOptions.DontRequireReceiver);
        }
        ReCalculatePower();
    }

    /// <summary>
    /// Hides every cached model whose recorded slot equals index; a model still loading only
    /// records that it is hidden.
    /// </summary>
    private void TryHideTargetIndexShowingModel(int index)
    {
        Dictionary<long, HeroModelData>.ValueCollection coll = cachedHeroModes.Values;
        foreach (var item in coll)
        {
            item.HideYourselfIfYourAreOnIndex(index);
        }
    }

    private void PutHeroToRoot(long heroId, int rootIndex)
    {
        if (rootIndex < 0)
        {
            return;
        }
        // The slot's current model is hidden first so two models never show in one root.
        TryHideTargetIndexShowingModel(rootIndex);
        if (cachedHeroModes.ContainsKey(heroId))
        {
            cachedHeroModes[heroId].ChangeToNewPos(rootIndex);
        }
        else
        {
            // The entry is cached before loading starts, so the load callback fills in this same
            // object and any move or hide made during loading still applies. If the hero config is
            // missing, the entry stays cached with no model.
            var data = new HeroModelData(heroId, rootIndex,ModelRoots);
            cachedHeroModes.Add(heroId, data);
            var heroConf = App.Game.ConfigureMgr.GetHeroConf(heroId);
            if (heroConf == null)
            {
                return;
            }

            // CharMaker hands over the model through this callback; the normal-map flag is not
            // used.
            var maker = new CharMaker(heroConf, true,false, (GameObject go,bool hasNormalMap) => { data.OnResReady(go); });
            maker.Make();
        }
    }

    private int GetFirstEmptyHeroRootIndex()
    {
        for (int i = 0; i < ModeIdArray.Length; i++)
        {
            if (ModeIdArray[i] <= 0)
            {
                return i;
            }
        }
        return -1;
    }

    private int GetHeroIndexById(long heroId)
    {
        for (int i = 0; i < ModeIdArray.Length; i++)
        {
            if (ModeIdArray[i] == heroId)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Refuses to continue with no carried hero. Otherwise the selection is saved before the frame
    /// closes and the stored callback runs, so the saved list is on disk before the callback.
    /// </summary>
    private void ConfirmFight()
    {
        var dataWarrior = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(200);
        if (dataWarrior.CarryedHeros.Count == 0)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1385"), 0);
            return;
        }
        dataWarrior.SaveCarriedHerosToDisk();
        App.Game.GUIFrameMgr.DeActive(244, false);
        FightHeroPrepareFrame.Instance.ExcuteCallBack();
    }

    private void CloseUI()
    {
        App.Game.GUIFrameMgr.DeActive(244, false);
    }

    /// <summary>
    /// Tracks one hero's model and its slot, holding the wanted visibility in isNowActive so a
    /// model that finishes loading after a move or hide takes the latest state.
    /// </summary>
    public class HeroModelData
    {
        public GameObject[] ModelRoots;
        public long viewId;
        public GameObject model;
        public int rootIndex;
        public bool isNowActive;
        
        public HeroModelData(long viewId, int index, GameObject[] roots)
        {
            this.viewId = viewId;
            this.ModelRoots = roots;
            rootIndex = index;
            isNowActive = true;
        }

        /// <summary>
        /// Moves the model to the new root, centres it and restarts its idle animation; if the
        /// model hasn't loaded yet, only the slot and visibility are recorded for OnResReady.
        /// </summary>
        public void ChangeToNewPos(int index)
        {
            rootIndex = index;
            isNowActive = true;
            if (null != model)
            {
                model.transform.parent = ModelRoots[rootIndex].transform;
                model.transform.localPosition = Vector3.zero;
                model.SetActive(true);
                model.GetComponent<Animator>().Play("idle");
            }
        }

        public void HideYourselfIfYourAreOnIndex(int index)
        {
            if (rootIndex == index)
            {
                isNowActive = false;
                if (null != model)
                {
                    model.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Parents the loaded model to the recorded slot, scales it by 250, turns it to the
        /// config's uiDirection, applies the hero's effects and puts it on the HeroInfo layer, then
        /// shows or hides it as isNowActive says.
        /// </summary>
        public void OnResReady(GameObject go)
        {
            model = go;
            go.transform.parent = ModelRoots[rootIndex].transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one * 250;
            go.AddComponent<RenderQueueController>();
            var heroConf = App.Game.ConfigureMgr.GetHeroConf(viewId);
            go.transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
            go.transform.rotation = Quaternion.Euler(new Vector3(0, heroConf.uiDirection, 0));

            LogicObjFactory.SuitWarriorEffect(go, heroConf.effectDetailList);
            go.SetLayerRecursively(LayerMask.NameToLayer("HeroInfo"));
            model.SetActive(isNowActive);
        }
    }

    #region Class Built-in control

    /// <summary>
    /// Copies references and the enabled state from a sibling XDataFightHeroPrepareFrameWrapper
    /// when one exists. For the list populator and each rune item, it uses the component of that
    /// type on the same GameObject, adding one if absent; null rune entries stay null in the new
    /// array.
    /// </summary>
    protected void Awake()
    {
        var wrapper = GetComponent<XDataFightHeroPrepareFrameWrapper>();
        if (wrapper != null)
        {
            this.enabled = wrapper.enabled;
            if (wrapper.listPopulator != null)
            {
                this.listPopulator = wrapper.listPopulator.gameObject.GetComponent<InfiniteListPopulator>();
                if (this.listPopulator == null)
                {
                    this.listPopulator = wrapper.listPopulator.gameObject.AddComponent<InfiniteListPopulator>();
                }
            }
            this.SelectedRunes = new LotteryItem[wrapper.SelectedRunes.Length];
            for (int i_SelectedRunes = 0; i_SelectedRunes < wrapper.SelectedRunes.Length; i_SelectedRunes++)
            {
                if (wrapper.SelectedRunes[i_SelectedRunes] != null)
                {
                    this.SelectedRunes[i_SelectedRunes] = wrapper.SelectedRunes[i_SelectedRunes].gameObject.GetComponent<LotteryItem>();
                    if (this.SelectedRunes[i_SelectedRunes] == null)
                    {
                        this.SelectedRunes[i_SelectedRunes] = wrapper.SelectedRunes[i_SelectedRunes].gameObject.AddComponent<LotteryItem>();
                    }
                }
            }
            this.AttIcons = wrapper.AttIcons;
            this.AttName = wrapper.AttName;
            this.AttDesc = wrapper.AttDesc;
            this.ToggleAtk = wrapper.ToggleAtk;
            this.ToggleDef = wrapper.ToggleDef;
            this.ToggleAll = wrapper.ToggleAll;
            this.ToggleAssist = wrapper.ToggleAssist;
            this.TotalPower = wrapper.TotalPower;
            this.ModelRoots = wrapper.ModelRoots;
            this.Camera3D = wrapper.Camera3D;
            this.Locks = wrapper.Locks;
            this.Adds = wrapper.Adds;
            this.Indicator = wrapper.Indicator;
        }
    }
    #endregion
}
