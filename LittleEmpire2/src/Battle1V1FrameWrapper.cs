/*
 * Runs the 1v1 crusade battle screen, with the player's heroes on the left and the opponent's
 * warriors on the right. InitUI reads the crusade's fightedHeros list in steps of three, treating
 * the first entry of each triple as a hero gid, and builds one left icon per triple. It then
 * builds one right icon per playback warrior, picks a selected hero on each side and shows its 3D
 * model. Heroes that died in the last fight play a delayed death animation; those that died
 * earlier are marked dead at once. InitUI sets sysUser and selectIndex, which SelectLeftHero
 * relies on, so it must run before ClickOnFightHero.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.UnityEx;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2;

public class Battle1V1FrameWrapper : MonoBehaviour
{
    public UILabel LeftNameLabel;

    public UILabel RightNameLabel;

    public GameObject DeadAnime;

    public GameObject LeftModel;

    public GameObject RightModel;

    public GameObject PKButton;

    public GameObject BackObj;

    public GameObject LeftGrid;

    public GameObject RightGrid;

    public GameObject HeroItem;

    public GameObject RuleObj;

    public GameObject BuffIcon;

    /// <summary>
    /// One entry per triple in fightedHeros, including hidden placeholders, so an entry's position
    /// equals its triple index.
    /// </summary>
    private List<GameObject> leftIcons = new List<GameObject>();

    private List<GameObject> rightIcons = new List<GameObject>();

    private LittleEmpire2.GameLogic.DataSystem.DataSysUser sysUser;

    /// <summary>
    /// Triple index (position in fightedHeros divided by 3) of the selected left hero, which is
    /// also its index in leftIcons; it starts at 0.
    /// </summary>
    private int selectIndex;

    private void Start()
    {
        StartCoroutine(destroyWarriorInBattle());
        // Keeps the PK button hidden until a second after the screen starts.
        this.ExecuteLater(delegate
        {
            PKButton.SetActive(value: true);
        }, 1f);
    }

    /// <summary>
    /// Waits 1.5 seconds before clearing the warriors and temporary warriors, leaving them in place
    /// while the screen opens.
    /// </summary>
    private IEnumerator destroyWarriorInBattle()
    {
        yield return new WaitForSeconds(1.5f);
        App.Game.LogicSceneMgr.DestroyLogicObjsByType(LittleEmpire2.GameLogic.LogicObjs.LogicObjTypeID.OT_WARRIOR);
        App.Game.LogicSceneMgr.DestroyLogicObjsByType(LittleEmpire2.GameLogic.LogicObjs.LogicObjTypeID.OT_TEMP_WARRIOR);
    }

    /// <summary>
    /// Each lastDead pair holds an id and a side: First is matched against left hero gids when
    /// Second is true, and against right warrior Types when Second is false.
    /// </summary>
    public void InitUI(List<Pair<int, bool>> lastDead)
    {
        sysUser = App.Game.DataSysMgr.DataSysUser;
        view.PBViewCrusade crusade = sysUser.ViewUser.crusade;
        view.PBViewHero hero = App.Game.DataSysMgr.DataSysPlayback.Select1v1Hero;
        // Reuses the hero chosen last time if it is still alive. For example, with fightedHeros =
        // [101, a, b, 205, c, d] and a stored gid of 205, the match is at 3 and selectIndex
        // becomes 1.
        if (hero != null && !crusade.deadHeros.Contains(hero.gid))
        {
            for (int i = 0; i < crusade.fightedHeros.Count; i += 3)
            {
                int heroGid = crusade.fightedHeros[i];
                if (hero.gid == heroGid)
                {
                    selectIndex = i / 3;
                    break;
                }
            }
        }
        // Otherwise it takes the first living hero. If every hero is dead, selectIndex keeps its
        // value and no left hero is selected below.
        if (selectIndex == 0)
        {
            for (int j = 0; j < crusade.fightedHeros.Count; j += 3)
            {
                int heroGid = crusade.fightedHeros[j];
                if (!crusade.deadHeros.Contains(heroGid))
                {
                    selectIndex = j / 3;
                    break;
                }
            }
        }
        for (int k = 0; k < crusade.fightedHeros.Count; k += 3)
        {
            int heroGid = crusade.fightedHeros[k];
            view.PBViewHero viewHeroByGid = sysUser.GetViewHeroByGid(heroGid);
            // A gid with no view hero gets a hidden icon, so leftIcons positions stay in step
            // with the i / 3 indexes that SelectLeftHero uses.
            if (viewHeroByGid == null)
            {
                GameObject placeholder = NGUITools.AddChild(LeftGrid, HeroItem);
                placeholder.SetActive(value: false);
                leftIcons.Add(placeholder);
                continue;
            }
            int heroIndex = k / 3;
            bool isDead = crusade.deadHeros.Contains(heroGid);
            GameObject heroIcon = NGUITools.AddChild(LeftGrid, HeroItem);
            heroIcon.SetActive(value: true);
            heroIcon.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            leftIcons.Add(heroIcon);
            FightHeroItem fh = heroIcon.GetComponent<FightHeroItem>();
            fh.RefreshCrusadeLeft(viewHeroByGid);
            fh.SelectedMask.SetActive(value: false);
            // A hero listed in lastDead with Second true died in the fight just played and gets
            // the animated death; older deaths are greyed straight away.
            if (isDead)
            {
                if (lastDead.FindIndex((Pair<int, bool> e) => e.First == heroGid && e.Second) != -1)
                {
                    base.StartCoroutine(ShowDeadLater(fh, heroIcon));
                }
                else
                {
                    fh.SetDead();
                }
            }
            else if (selectIndex == heroIndex)
            {
                // This runs after the current icon has been added, so leftIcons[selectIndex] and
                // leftIcons[heroIndex] inside SelectLeftHero already exist. Dead heroes never
                // reach this branch.
                SelectLeftHero(viewHeroByGid);
            }
        }
        InitBuffIcon();
        InitRightArmy(lastDead);
        UpdateArmyStatus();
        UpdateSelectHero();
    }

    /// <summary>
    /// Only the First value of the crusade buff pair is passed to the icon.
    /// </summary>
    private void InitBuffIcon()
    {
        SkillItem buffItem = BuffIcon.GetComponent<SkillItem>();
        Pair<int, int> crusadeBuff = App.Game.DataSysMgr.DataSysUser.GetCrusadeBuff();
        buffItem.InitItem(new SkillItemData(crusadeBuff.First, false, 0));
    }

    /// <summary>
    /// Opens the crusade buff select frame and redraws the buff icon when that frame closes, so a
    /// newly picked buff shows up here.
    /// </summary>
    public void OnBuffClick()
    {
        App.Game.GUIFrameMgr.Active(GUIFrameID.CrusadeBuffSelectFrame);
        // Replaces any earlier OnClose handler rather than adding to it.
        LittleEmpire2.GameLogic.UI.CrusadeBuffSelectFrame.Instance.OnClose = InitBuffIcon;
    }

    /// <summary>
    /// Builds one icon per right warrior in playback order. The icon at GetCrusadeBattleIndex is
    /// the current opponent: it gets the selection mask, the model and the name label.
    /// </summary>
    private void InitRightArmy(List<Pair<int, bool>> lastDead)
    {
        DataSysPlayBackData dataSysPlayback = App.Game.DataSysMgr.DataSysPlayback;
        List<VALRORIO.Data.WarriorInfo> allRightWarriors = dataSysPlayback.GetAllRightWarriors();
        for (int i = 0; i < allRightWarriors.Count; i++)
        {
            GameObject heroIcon = NGUITools.AddChild(RightGrid, HeroItem);
            heroIcon.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            heroIcon.SetActive(value: true);
            rightIcons.Add(heroIcon);
            FightHeroItem fh = heroIcon.GetComponent<FightHeroItem>();
            VALRORIO.Data.WarriorInfo hero = allRightWarriors[i];
            GetRightHeroInfo(hero, out var hp, out var energy, out var quality, out var name, out var sex, out var power);
            fh.RefreshRight(hero.Type, hero.level, hp, energy, (int)power, sex, quality, hero.config.upgrade);
            fh.SelectedMask.SetActive(value: false);
            // A warrior at zero or less hp counts as dead. Because the lastDead match is by Type,
            // two warriors of the same Type both match one entry.
            if (hp <= 0f)
            {
                if (lastDead.FindIndex((Pair<int, bool> e) => e.First == hero.Type && !e.Second) != -1)
                {
                    base.StartCoroutine(ShowDeadLater(fh, heroIcon));
                }
                else
                {
                    fh.SetDead();
                }
            }
            if (i == dataSysPlayback.GetCrusadeBattleIndex())
            {
                fh.SelectedMask.SetActive(value: true);
                PutHeroToRoot(hero.Type, sex, RightModel, left: false);
                // Appends the upgrade level when it is non-zero; for example, upgrade 2 gives
                // "Name + 2".
                RightNameLabel.text = name + ((hero.Config.upgrade != 0) ? (" + " + hero.Config.upgrade.ToString()) : string.Empty);
                RightNameLabel.color = LittleEmpire2.GameLogic.UI.Utils.UIUtils.GetTextColorByHeroQuality(quality);
            }
        }
    }

    /// <summary>
    /// Gathers the display values for one right warrior. hp and energy come from playback, and
    /// power comes from the power rank manager. Name, sex and quality stay "", 0 and 0 when no
    /// matching config is found.
    /// </summary>
    private void GetRightHeroInfo(VALRORIO.Data.WarriorInfo hero, out float hp, out float energy, out int quality, out string name, out int sex, out float power)
    {
        DataSysPlayBackData dataSysPlayback = App.Game.DataSysMgr.DataSysPlayback;
        view.PBViewCrusade.PBOpponent currentCrusadeOpponent = sysUser.GetCurrentCrusadeOpponent();
        dataSysPlayback.GetCrusadeRightHeroHPEnProgress(hero.Type, out hp, out energy);
        power = VALRORIO.Ralrorex.PowerRankManager.Instance.ComputeHero((VALRORIO.Data.HeroInfo)hero);
        name = string.Empty;
        sex = 0;
        quality = 0;
        // Type 20000000 takes its name and sex from the current crusade opponent and its quality
        // from the destiny config for its destinyLevel; every other Type reads them from the
        // warrior config.
        if (hero.Type == 20000000)
        {
            name = currentCrusadeOpponent.nickname;
            sex = currentCrusadeOpponent.sex;
            config.PBHeroDestinyConf destinyConf = App.Game.ConfigureMgr.GetDestinyConf(((VALRORIO.Data.HeroInfo)hero).destinyLevel);
            if (destinyConf != null)
            {
                quality = destinyConf.quality;
            }
        }
        else
        {
            config.PBWarriorItemConf warriorConf = App.Game.ConfigureMgr.GetWarriorConf(hero.Type);
            if (warriorConf != null)
            {
                name = MultilanguageMgr.GetMutiText(warriorConf.nameId);
                quality = warriorConf.quality;
            }
        }
    }

    /// <summary>
    /// Hides the PK, back and rule objects once the fight is started.
    /// </summary>
    public void OnPKClick()
    {
        PKButton.SetActive(value: false);
        BackObj.SetActive(value: false);
        RuleObj.SetActive(value: false);
    }

    /// <summary>
    /// Loads a hero model under parent and sets it up in the load callback. The model sits at the
    /// origin at scale 200, except for two gids that use 0.85 of that: gid 20000009 gets 170 and is
    /// moved 40 units along x. The left model turns 110 degrees and the right one -110 degrees, so
    /// the two face each other.
    /// </summary>
    private void PutHeroToRoot(int herogid, int sex, GameObject parent, bool left, bool dead = false)
    {
        new HeroModuleUIItem(herogid, sex, parent.transform, delegate (GameObject go)
        {
            go.transform.localPosition = Vector3.zero;
            float scaleFactor = 1f;
            if (herogid == 20000009)
            {
                scaleFactor = 0.85f;
                go.transform.localPosition = new Vector3(40f, 0f, 0f);
            }
            else if (herogid == 20000005)
            {
                scaleFactor = 0.85f;
            }
            go.transform.localScale = Vector3.one * 200f * scaleFactor;
            go.AddComponent<RenderQueueController>();
            if (left)
            {
                go.transform.rotation = Quaternion.Euler(0f, 110f, 0f);
            }
            else
            {
                go.transform.rotation = Quaternion.Euler(0f, -110f, 0f);
            }
            if (dead)
            {
                go.GetComponent<Animator>().Play("dead");
            }
            // Moves the whole model onto the HeroInfo layer.
            go.SetLayerRecursively(LayerMask.NameToLayer("HeroInfo"));
        }, -1f);
    }

    /// <summary>
    /// The first 1.5 second wait matches the delay before the battle warriors are cleared. The
    /// death effect is placed at (34, -40) on the icon, and the icon turns grey one second later,
    /// 2.5 seconds after the call.
    /// </summary>
    private IEnumerator ShowDeadLater(FightHeroItem fightHero, GameObject parent)
    {
        yield return new WaitForSeconds(1.5f);
        GameObject anime = NGUITools.AddChild(parent, DeadAnime);
        anime.SetActive(value: true);
        anime.transform.localPosition = new Vector3(34f, -40f, 0f);
        yield return new WaitForSeconds(1f);
        fightHero.SetDeadGray();
    }

    private void UpdateArmyStatus()
    {
    }

    private void UpdateSelectHero()
    {
    }

    public void ClickOnFightHero(view.PBViewHero hero)
    {
        SelectLeftHero(hero);
    }

    /// <summary>
    /// Swaps the left model, moves the selection mask and updates the name label. The gid's
    /// position in the flat list is divided by 3 to get the icon index; for example, a gid found at
    /// 6 maps to icon 2.
    /// </summary>
    private void SelectLeftHero(view.PBViewHero hero)
    {
        view.PBViewCrusade crusade = sysUser.ViewUser.crusade;
        int heroIndex = crusade.fightedHeros.FindIndex((int e) => e == hero.gid);
        heroIndex /= 3;
        if (heroIndex != -1)
        {
            // Clears the previous model first, so only one hero model stays under LeftModel.
            LeftModel.RemoveAllChildren();
            PutHeroToRoot(hero.gid, hero.GetSex(), LeftModel, left: true);
            // The old mask is turned off before the new one is turned on, so picking the hero that
            // is already selected leaves its mask on.
            leftIcons[selectIndex].GetComponent<FightHeroItem>().SelectedMask.SetActive(value: false);
            leftIcons[heroIndex].GetComponent<FightHeroItem>().SelectedMask.SetActive(value: true);
            selectIndex = heroIndex;
        }
        LeftNameLabel.text = hero.GetName() + ((hero.upgrade != 0) ? (" + " + hero.upgrade.ToString()) : string.Empty);
        LeftNameLabel.color = LittleEmpire2.GameLogic.UI.Utils.UIUtils.GetTextColorByHeroQuality(hero.GetQuality());
        // Stores the choice so that the next InitUI prefers this hero.
        App.Game.DataSysMgr.DataSysPlayback.Select1v1Hero = hero;
    }

    /// <summary>
    /// When an XData component is present, its references and enabled flag replace the values set
    /// in the inspector, before Start or InitUI run.
    /// </summary>
    private void Awake()
    {
        XDataBattle1V1FrameWrapper xData = GetComponent<XDataBattle1V1FrameWrapper>();
        if (xData != null)
        {
            this.enabled = xData.enabled;
            LeftNameLabel = xData.LeftNameLabel;
            RightNameLabel = xData.RightNameLabel;
            DeadAnime = xData.DeadAnime;
            LeftModel = xData.LeftModel;
            RightModel = xData.RightModel;
            PKButton = xData.PKButton;
            BackObj = xData.BackObj;
            LeftGrid = xData.LeftGrid;
            RightGrid = xData.RightGrid;
            HeroItem = xData.HeroItem;
            RuleObj = xData.RuleObj;
            BuffIcon = xData.BuffIcon;
        }
    }
}
