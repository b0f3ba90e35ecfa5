/*
 * Shows one row of the PvP opponent list, either the player's own row or a challengeable opponent.
 * Awake copies widget references from XDataBattleItem and builds the Opponents array of
 * LotteryItem views. InitBattleItemInfo fills the labels and calls RefreshHero for each lineup
 * hero. Update then keeps the own row's reward countdown current.
 */
using UnityEngine;

using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.Base.Util;
using LittleEmpire2.UnityEx;
using view;
using config;
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using App = LittleEmpire2.App;

public class BattleItem : MonoBehaviour
{

    public UILabel NoLabel;
    public UILabel LevelLabel;
    public UILabel NameLabel;
    public UILabel CreditLabel;
    public GameObject BattleBtn;
    public GameObject TimeBtn;
    public UILabel TimeLabel;
    public UISprite Back;
    public GameObject OnSelected;
    public UILabel Power;
    public LotteryItem[] Opponents;

    public BattleItemInfo Info;

    /// <summary>
    /// Only the own row ticks; its label is refreshed every fifth frame from
    /// DataSysBattleList.RewardLeftTime, formatted by SysUtil.SecToStr.
    /// </summary>
    void Update()
    {
        if (Info != null && Info.Self)
        {
            if (Time.frameCount % 5 == 0)
            {
                var battleData = App.Game.DataSysMgr.GetDataSys((int)GlobalType.BATTLE_LIST) as DataSysBattleList;
                TimeLabel.text = SysUtil.SecToStr(battleData.RewardLeftTime);
            }
        }
    }

    void InitBattleItemInfo(BattleItemInfo In)
    {
        Info = In;

        if (In.Self)
        {
            var userData = App.Game.DataSysMgr.GetDataSys((int)GlobalType.USER) as DataSysUser;
            LevelLabel.text = "Lv" + (userData.ViewUser.level + 1).ToString();
            NameLabel.text = userData.ViewUser.userInfo.name;
            BattleBtn.SetActive(false);
            TimeBtn.SetActive(true);
            OnSelected.gameObject.SetActive(true);
            // Placeholder text until the next Update pass that lands on a multiple of five frames.
            TimeLabel.text = "1:00";

            var warriorData = App.Game.DataSysMgr.GetDataSys((int)GlobalType.WARRIOR) as DataSysWarrior;
            Power.text = warriorData.GetPvPHerosPowerAll().ToString();
        }
        else
        {
            LevelLabel.text = "Lv" + (In.Opponent.userSimple.level + 1).ToString();
            NameLabel.text = In.Opponent.userSimple.name;
            BattleBtn.SetActive(true);
            TimeBtn.SetActive(false);
            OnSelected.gameObject.SetActive(false);
            Power.text = In.Opponent.powerRank.ToString();
        }

        // Ranks display one-based, so pvpRank.rank 0 shows as 1. This line and the following ones
        // read In.Opponent even for the own row, so Opponent must be filled there too.
        NoLabel.text = (In.Opponent.pvpRank.rank + 1).ToString();
        CreditLabel.text = In.Opponent.pvpRank.score.ToString();
        // Sorts the hero list on the info object in place, keyed only on whether gid equals that
        // one value, so that hero is set apart from the rest before slots are assigned.
        In.Opponent.heros.heros.Sort(new CompareChain<PBViewHeroSimple>(false).Add(data => data.gid == 20000000 ? 0 : 1, false));

        for (int i = 0; i < Opponents.Length; i++)
        {
            // Slots beyond the hero count are left untouched and keep whatever active state they
            // already had.
            if (i < In.Opponent.heros.heros.Count)
            {
                Opponents[i].gameObject.SetActive(true);
                RefreshHero(i, In.Opponent.heros.heros[i]);
            }
        }
    }

    /// <summary>
    /// The portrait's quality comes from the warrior config, except for the main character, whose
    /// icon and quality follow the opponent's sex and destiny. The frame, flash tint and text color
    /// all derive from that quality.
    /// </summary>
    private void RefreshHero(int index, PBViewHeroSimple viewHero)
    {
        var conf = App.Game.ConfigureMgr.GetWarriorConf(viewHero.gid);
        var qual = conf.GetQuality();
        Opponents[index].gameObject.SetActive(true);

        Opponents[index].Icon.atlas = UIUtils.HeadAtlas;
        if (conf.IsMainCharacter())
        {
            Opponents[index].Icon.spriteName = UIUtils.GetUserHeroIconName(Info.Opponent.userSimple.sex);
            qual = App.Game.ConfigureMgr.GetDestinyQuality(Info.Opponent.userSimple.destiny);
        }
        else
        {
            Opponents[index].Icon.spriteName = conf.icon;
        }
        Opponents[index].IconBackGound.atlas = UIUtils.UICommonAtlas;
        Opponents[index].IconBackGound.spriteName = UIUtils.GetUserPlayerFrameByQuality(qual);
        Opponents[index].IconBackGoundTex.atlas = UIUtils.UICommonAtlas;
        Opponents[index].IconBackGoundTex.spriteName = "ui_common_item_bg_flash";
        Opponents[index].IconBackGoundTex.color = UIUtils.GetBackgroundTextureByQuality(qual);
        // Upgrade 3 shows " + 3", and upgrade 0 shows nothing.
        Opponents[index].NameText.text = (viewHero.upgrade != 0 ? " + " + viewHero.upgrade.ToString() : string.Empty);
        Opponents[index].NameText.color = UIUtils.GetTextColorByHeroQuality(qual);

        //star
        var Icon = Opponents[index].GoIconView.GetComponent<RichIconView>();
        // Old star children are removed first so stars from an earlier refresh don't pile up; star
        // is stored one lower, so star 2 draws 3.
        Icon.GridStar.gameObject.RemoveAllChildren();
        Icon.SetStarCount(viewHero.star + 1);
    }

    void Awake()
    {
        XDataBattleItem md = this.GetComponent<XDataBattleItem>();
        if (null != md)
        {
            this.enabled = md.enabled;
            NoLabel = md.NoLabel;
            LevelLabel = md.LevelLabel;
            NameLabel = md.NameLabel;
            CreditLabel = md.CreditLabel;
            BattleBtn = md.BattleBtn;
            TimeBtn = md.TimeBtn;
            TimeLabel = md.TimeLabel;
            Back = md.Back;
            OnSelected = md.OnSelected;
            Power = md.Power;

            // The array matches the data component's length; null entries there stay null here.
            Opponents = new LotteryItem[md.Opponents.Length];
            for (int i = 0; i < md.Opponents.Length; i++)
            {
                if (null != md.Opponents[i])
                {
                    Opponents[i] = md.Opponents[i].gameObject.GetComponent<LotteryItem>();
                    if (null == Opponents[i])
                    {
                        Opponents[i] = md.Opponents[i].gameObject.AddComponent<LotteryItem>();
                    }
                }
            }
        }
    }
}
