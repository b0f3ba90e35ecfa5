/*
 * Drives one hero entry in a hero list, filling its name, level, quality frames, stars, battle
 * flag and equipment slots from the PBViewHero passed to InitHeroItem. Its behaviour depends on
 * HeroListFrame.eOpenModel. In eHeroExp mode the entry is a target for experience items: a click
 * feeds one item, a held press feeds items at a rising rate from Update, and HeroExpBar animates
 * the gain and spawns level-up effects. In other modes a click sends a QuickParamMsg with the hero
 * id under the name set by InitFunctionName. The used-item count is mirrored into
 * HeroListFrame.Instance, so a rebuilt entry keeps it.
 */
using Assets.Scripts.GameLogic.UI.Utils;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using System.Collections.Generic;
using UnityEngine;
using view;
using Warrior = LittleEmpire2.GameLogic.DataSystem.DataSysWarrior;
using System;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using config;
/// <summary>
/// NGUI delivers OnPress, OnDrag, OnDragStart and OnClick to this component; exp-mode input and
/// Update need InitHeroItem to have run first, since hero and expBar are only set there.
/// </summary>
public class HeroListItem : MonoBehaviour
{
    public UILabel Name;
    public UILabel Level;
    public UISprite TypeIcon;
    public UISprite UpIcon;
    public UISprite Icon;
    public UISprite IconBack;
    public UISprite Border;
    public UISprite PinZhi;
    public UISprite Star;
    public UnityEngine.GameObject BreakStar;
    public UISprite BattleFlag;
    public GameObject EquipObj;
    public GameObject[] HeroEquips;
    /// <summary>
    /// This is the message name sent on click outside exp mode; while it is null or empty, such
    /// clicks do nothing.
    /// </summary>
    private string FunctionName;

    public GameObject GOLevelUp;
    public GameObject GOExpItem;  //ui编辑时为了解决排序问题还放这里 设计暂不调整
    public GameObject GOFullExpFlag;
    public UISprite SpriteBarBg;
    public UISprite SpriteBar;
    public UILabel LabelUsedNumber;

    private readonly ScaleController scaleController = new ScaleController(0.95f, 1.05f, 0.3f, 0.05f, 0.1f, 0.1f, 1f);

    private float pressTime = 0;
    private float tipsTime = 0;
    /// <summary>
    /// This is the press-and-hold state: Pressing counts up to pressDelay, Pressed feeds items
    /// every frame, and release or drag start leaves both.
    /// </summary>
    private OperationState state = OperationState.OperationNone;
    private string showTips = string.Empty;
    /// <summary>
    /// Holds fractional item credit between frames; Update spends the whole part and keeps the
    /// remainder.
    /// </summary>
    private float frameAccumulateCount = 0;

    private int currentUsed = 0; //已在该次结界屏幕中使用了的
    private int totalUsedForShow;//总当前使用过的道具，一次结界屏幕是要显示的
    /// <summary>
    /// Experience granted by one item, read from the item config of HeroListFrame.Instance.itemGid.
    /// </summary>
    private int itemAddExp = 0;
    /// <summary>
    /// Stays null outside exp mode, because InitExpBarSetting returns before creating it.
    /// </summary>
    private HeroExpBar expBar;
    /// <summary>
    /// Holds level-up effect clones in creation order; OnTweenFinished removes them from the front.
    /// </summary>
    private List<GameObject> levelupObjs = new List<GameObject>();
    private bool expFull = false;

    private view.PBViewHero hero;
    /// <summary>
    /// Bar gain of the last UseItem, then averaged per frame in Update; a value between 0 and
    /// maxPercent makes the hold speed up.
    /// </summary>
    private float lastAddPercent = 0;
    private readonly float maxPercent = 0.01f;

    private int oneUseFrameCount = 0;

    private const float frameAddCount = 0.2f;
    /// <summary>
    /// Multiplier on frameAddCount: at 1 an item is used every fifth frame (0.2 credit per frame),
    /// at 5 one item per frame.
    /// </summary>
    private int useItemSpeedLv = 1;
    private bool pressing = false;

    private const float tipsDelay = 1f;
    private const float pressDelay = 0.3f;

    private const int BAR_MIN_WIDTH = 6;
    private const int BAR_MAX_WIDTH = 220;

    public void InitFunctionName(string function)
    {
        FunctionName = function;
    }

    public void InitHeroItem(view.PBViewHero heroView)
    {
        hero = heroView;
        InitUIbyHeroID(heroView);
    }

    private void OnDragStart()
    {
        state = OperationState.OperationNone;
    }

    private void ClearLevelText()
    {
        Level.GetComponent<UILabel>().text = string.Empty;
    }
    private void InitUIbyHeroID(view.PBViewHero hero)
    {
        InitExpBarSetting(hero);
        // The stored level is zero-based, so level 0 shows as "Lv.1"; the level-up callback later
        // parses this text back.
        Level.text = "Lv." + (hero.level + 1).ToString();
        var heroItem = hero.GetConf();
        Name.text = hero.GetName() + (hero.upgrade != 0 ? " + " + hero.upgrade : string.Empty);
        Name.color = UIUtils.GetTextColorByHeroQuality(heroItem.GetQuality());

        if (hero.IsMainCharacter())
        {
            Icon.spriteName = UIUtils.GetUserHeroIconName(hero.GetSex());
        }
        else
        {
            Icon.spriteName = heroItem.icon;
        }

        IconBack.color = UIUtils.GetBackgroundTextureByQuality(heroItem.GetQuality());
        Border.spriteName = UIUtils.GetHeroFrameByQuality(heroItem.GetQuality());
        PinZhi.spriteName = UIUtils.GetFrameDecorationByHeroGrade(hero.upgrade);
        TypeIcon.spriteName = UIUtils.GetHeroNewTypeIcon(heroItem.type);
        Star.spriteName = UIUtils.GetStarSpriteByHeroStar(hero.star);

        // BreakStar shows star + 1 icons, so a stored star of 2 shows 3; exp mode skips this.
        if (HeroListFrame.eOpenModel != HeroListFrameOpenModel.eHeroExp)
        {
            RichIconView ricView = BreakStar.GetComponent<RichIconView>();
            ricView.SetStarCount(hero.star + 1);
        }
        // When the warrior data system has no carried heroes, it is seeded with its defaults here,
        // each time an entry is filled.
        var mWarrior = App.Game.DataSysMgr.GetDataSys(200) as Warrior;
        if (mWarrior.IsCarriedHerosEmpty())
        {
            mWarrior.InitializingDefaultCarriedHeros();
        }
        NGUITools.SetActive(BattleFlag.gameObject, hero.IsInBattleState());

        if (HeroListFrame.eOpenModel == HeroListFrameOpenModel.eHeroExp)
        {
            UpIcon.gameObject.SetActive(false); //是否用于指示关卡进度
            EquipObj.SetActive(false);
        }
        else
        {
            UpIcon.gameObject.SetActive(hero.GetHeroIndicatorFlag());  //是否用于指示关卡进度
        }
    }

    /// <summary>
    /// Slots are filled in HeroEquips order. A slot counts as equipped only when the item system
    /// finds the equipment and its heroId is non-zero; otherwise it is reset with -1 values. Slots
    /// without a HeroEquipItem are skipped.
    /// </summary>
    public void UpdateEquip(PBViewHero Hero)
    {
        for (int i = 0; i < HeroEquips.Length; i++)
        {
            long gid = GetEquipId(Hero, i);
            DataSysItem itemsys = (DataSysItem)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM);
            DataSysUser userSys = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);
            HeroEquipItem heroEquip = HeroEquips[i].GetComponent<HeroEquipItem>();
            if (heroEquip != null)
            {
                var equipmsg = itemsys.GetEquip(gid);

                if (equipmsg != null && equipmsg.heroId != 0)
                {
                    int state = UIUtils.GetEquipState(equipmsg);
                    heroEquip.InitHeroEquipItem(equipmsg.gid, equipmsg.level, state, gid, i);
                }
                else
                {
                    heroEquip.InitHeroEquipItem(-1, -1, 0, -1, i);
                }
            }
        }
    }
    /// <summary>
    /// Slot index to equipment id: 0 weapon, 1 cloth, 2 armet, 3 and 4 left and right decoration, 5
    /// artifact; any other index gives -1.
    /// </summary>
    private long GetEquipId(PBViewHero Hero,int Index)
    {
        long returnValue =-1;
        switch (Index)
        {
            case 0:
                returnValue = Hero.weaponId;
                break;
            case 1:
                returnValue = Hero.clothId;
                break;
            case 2:
                returnValue = Hero.armetId;
                break;
            case 3:
                returnValue = Hero.decorationLeftId;
                break;
            case 4:
                returnValue = Hero.decorationRightId;
                break;
            case 5:
                returnValue = Hero.artifactId;
                break;
            default:
                break;
        }
        return returnValue;
    }


    private void InitExpBarSetting(PBViewHero hero)
    {
        // The exp widgets are shown only in exp mode; in other modes the method returns before the
        // bar or counters are set up.
        if (GOExpItem != null)
        {
            GOExpItem.SetActive(HeroListFrame.eOpenModel == HeroListFrameOpenModel.eHeroExp);
        }

        if (HeroListFrame.eOpenModel != HeroListFrameOpenModel.eHeroExp)
        {
            return;
        }

        expBar = new HeroExpBar();
        expBar.SpriteBar = SpriteBar;
        expBar.setWidthRange(BAR_MIN_WIDTH, BAR_MAX_WIDTH);
        // For each level the bar animation crosses, a copy of the GOLevelUp template is placed
        // beside it and all its tweeners replay from the start.
        expBar.SetLevelUpCallback(delegate
        {
            GameObject levelAniObj = (GameObject)GameObject.Instantiate(GOLevelUp);
            levelAniObj.transform.parent = GOLevelUp.transform.parent;
            levelAniObj.SetActive(true);
            levelAniObj.transform.localPosition = GOLevelUp.transform.localPosition;
            levelAniObj.transform.localScale = Vector3.one;
            levelAniObj.transform.localRotation = Quaternion.identity;
            levelupObjs.Add(levelAniObj);
            UITweener[] lvAni = levelAniObj.GetComponents<UITweener>();
            for (int i = 0, max = lvAni.Length; i < max; i++)
            {
                lvAni[i].enabled = true;
                lvAni[i].ResetToBeginning();
                lvAni[i].PlayForward();
            }

            string t = this.Level.text;
            // Skips the three characters of "Lv." and adds one, so "Lv.4" becomes "Lv.5" in step
            // with the animation.
            int x = int.Parse(t.Substring(3));
            this.Level.text = "Lv." + (x + 1);
            // The one-shot finish handler on the first tweener removes the oldest clone, so clones
            // are destroyed first in, first out.
            EventDelegate.Add(lvAni[0].onFinished, OnTweenFinished, true);
        });

        // When the animation ends after the hero filled up, the bar is pinned full and the full
        // flag is re-read from warrior data, not from the bar value.
        expBar.SetAddAnimeFinishCallback(delegate
        {
            if (expFull)
            {
                Warrior mWarrior = (Warrior)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR);
                expBar.SetPercent(1);
                GOFullExpFlag.SetActive(mWarrior.IsHeroFullExp(hero)); //不可用根据当前值算百分比的方式设置满经验显示状态
            }
        });
        pressTime = 0;
        frameAccumulateCount = 0;

        // If this hero is the one the frame last fed, the frame's stored count is restored, so a
        // rebuilt entry still shows, for example, "X7".
        if (hero.id == HeroListFrame.Instance.heroId)
        {
            currentUsed = HeroListFrame.Instance.count;
            totalUsedForShow = HeroListFrame.Instance.count;
            LabelUsedNumber.text = "X" + totalUsedForShow;
        }
        else
        {
            currentUsed = 0;
            totalUsedForShow = 0;
            LabelUsedNumber.text = string.Empty;
        }

        itemAddExp = 0;
        expFull = false;

        PBItemConf confItem = App.Game.ConfigureMgr.GetItemConf(HeroListFrame.Instance.itemGid);

        itemAddExp = confItem.exp;
        SetHeroExp();
    }

    private void SetHeroExp()
    {
        DataSysWarrior mWarrior = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR);
        GOFullExpFlag.SetActive(mWarrior.IsHeroFullExp(hero));//不可用根据当前值算百分比的方式设置满经验显示状态

        // Fraction of the current level filled: 150 xp of a 600 xp level gives 0.25.
        float percent = (float)hero.xp / mWarrior.GetHeroExpByLv(hero.level); //算当前比例
        expBar.SetPercent(percent);
    }

    private void OnTweenFinished()
    {
        if (levelupObjs.Count > 0)
        {
            GameObject go = levelupObjs[0];
            levelupObjs.RemoveAt(0);
            Destroy(go);
        }
    }

    /// <summary>
    /// 使用道具
    /// </summary>
    /// <param name="count">需使用道具次数</param>
    private void UseItem(int count)
    {
        lastAddPercent = 0;
        DataSysItem itemSys = (DataSysItem)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_ITEM);
        DataSysWarrior mWarrior = (DataSysWarrior)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_WARRIOR);
        // Items the frame holds back cannot be fed.
        int retainCount = HeroListFrame.Instance.GetRetainCount();
        int itemCount = itemSys.GetItemCount(HeroListFrame.Instance.itemGid) - retainCount;
        // Only an exact zero queues the no-items tip and stops; Update shows queued tips later.
        if (itemCount == 0)
        {
            showTips = MultilanguageMgr.GetMutiText("text_700");
            return;
        }

        int finalCount = Mathf.Min(itemCount, count);

        int i = 0;
        int oldLv = hero.level;
        float oldPercntage = (float)hero.xp / mWarrior.GetHeroExpByLv(hero.level);
        bool updateCount = false;
        for (; i < finalCount; i++)
        {
            // Feeding stops early once the hero is full, setting expFull and queuing the full tip.
            if (!mWarrior.IsHeroFullExp(hero))
            {
                updateCount = true;
                currentUsed++;
                totalUsedForShow++;
                mWarrior.AddHeroExp(hero, itemAddExp);

                if (mWarrior.IsHeroFullExp(hero))
                {
                    expFull = true;
                }
            }
            else
            {
                expFull = true;
                showTips = MultilanguageMgr.GetMutiText("text_701");
                break;
            }
        }
        // Gain in bar units, counted as levels gained plus the change in fraction: going from
        // level 3 at 0.8 to level 4 at 0.3 gives 1 + (0.3 - 0.8) = 0.5, that is 0.2 to finish
        // level 3 plus 0.3 of level 4.
        float addPercentage = hero.level - oldLv + ((float)hero.xp / mWarrior.GetHeroExpByLv(hero.level) - oldPercntage);
        lastAddPercent += addPercentage;
        expBar.AddPercentWithAnime(addPercentage);
        if (updateCount)
        {
            // The frame records this hero and its running count, which InitExpBarSetting reads
            // back after a rebuild.
            HeroListFrame.Instance.SetHeroAndCount(hero.id, currentUsed);
            LabelUsedNumber.text = "X" + totalUsedForShow;
        }
    }

    /// <summary>
    /// Clears the shown count only when heroId matches this entry's hero.
    /// </summary>
    private void RefreshCurrentUsedItemCount(long heroId)
    {
        if (hero != null && hero.id == heroId)
        {
            currentUsed = 0;
            totalUsedForShow = 0;
            LabelUsedNumber.text = string.Empty;
        }
    }

    private void Update()
    {
        if (HeroListFrame.eOpenModel == HeroListFrameOpenModel.eHeroExp)
        {
            if (state == OperationState.OperationPressing)
            {
                pressTime += Time.deltaTime;
                // A hold longer than pressDelay switches to repeated feeding, starting at speed
                // level 1.
                if (pressTime > pressDelay)
                {
                    state = OperationState.OperationPressed;
                    pressTime = 0;
                    useItemSpeedLv = 1;
                }
            }
            else if (state == OperationState.OperationPressed)
            {
                oneUseFrameCount++;

                // While the average gain per frame stays under one hundredth of a bar, the speed
                // level rises by one each frame; it does not fall again until the next hold.
                if (lastAddPercent > 0 && lastAddPercent < maxPercent)
                {
                    useItemSpeedLv++;
                }

                frameAccumulateCount += frameAddCount * useItemSpeedLv;

                // Only whole items are used: at a constant speed 6 the credit reaches 1.2, 1.4,
                // 1.6, 1.8, 2.0, giving one item on four frames and two on the fifth.
                int count = Mathf.FloorToInt(frameAccumulateCount);

                frameAccumulateCount -= count;

                if (count > 0)
                {
                    UseItem(count);
                    // Averages the gain over the frames since the last batch; this is the value
                    // compared with maxPercent above.
                    lastAddPercent /= oneUseFrameCount;
                    oneUseFrameCount = 0;
                }
            }

            expBar.Update(Time.deltaTime);

            // Shows at most one toast per tipsDelay second; a newer tip replaces one still
            // waiting.
            tipsTime += App.Clock.DeltaTimeSec;
            if (!string.IsNullOrEmpty(showTips) && tipsTime > tipsDelay)
            {
                tipsTime = 0;
                UICommon.ShowToast(showTips, 0);
                showTips = string.Empty;
            }
        }
    }

    private void OnPress(bool isPressed)
    {
        if (HeroListFrame.eOpenModel == HeroListFrameOpenModel.eHeroExp)
        {
            // Every press or release restarts the hold timer, so a new hold always waits the full
            // pressDelay.
            state = isPressed ? OperationState.OperationPressing : OperationState.OperationReleased;
            pressTime = 0;
            pressing = isPressed;
            if (!isPressed)
            {
                scaleController.Reset();
            }
        }
    }

    private void OnDrag(Vector2 delta)
    {
        if (HeroListFrame.eOpenModel == HeroListFrameOpenModel.eHeroExp)
        {
            // Dragging resets the scale effect; OnDragStart is what cancels the hold, by setting
            // state to OperationNone.
            scaleController.Reset();
            pressing = false;
        }
    }

    private void OnClick()
    {
        // Clicks are ignored while the hero screen that a click opens is already open.
        if (App.Game.GUIFrameMgr.IsActive((int)GUIFrameID.HeroInformationFrame))
        {
            return;
        }

        if (HeroListFrame.eOpenModel == HeroListFrameOpenModel.eHeroExp)
        {
            // A tap feeds a single item; a hold feeds more through Update.
            UseItem(1);
        }
        else
        {
            if (string.IsNullOrEmpty(FunctionName))
                return;
            var msg = new QuickParamMsg(FunctionName);
            msg._long = hero.id;
            App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(msg);
        }
    }

    private void Awake()
    {
        // If an XDataHeroListItem is on the same object, its enabled flag and widget references
        // replace the ones set on this component.
        var item = GetComponent<XDataHeroListItem>();

        if (item != null)
        {
            enabled = item.enabled;
            Name = item.Name;
            Level = item.Level;
            TypeIcon = item.TypeIcon;
            UpIcon = item.UpIcon;
            Icon = item.Icon;
            IconBack = item.IconBack;
            Border = item.Border;
            PinZhi = item.PinZhi;
            Star = item.Star;
            BreakStar = item.BreakStar;
            BattleFlag = item.BattleFlag;
            HeroEquips = item.HeroEquips;
            EquipObj = item.EquipObj;
            GOLevelUp = item.GOLevelUp;
            GOExpItem = item.GOExpItem;
            GOFullExpFlag = item.GOFullExpFlag;
            SpriteBar = item.SpriteBar;
            SpriteBarBg = item.SpriteBarBg;
            LabelUsedNumber = item.LabelUsedNumber;
        }
    }
}
