/*
 * Fills the hero inheritance screen from the warrior data system: one slot for the hero with the
 * given id, a second slot for the hero it is paired with, and a grid of the user's other heroes to
 * choose from. InitHero rebuilds the first slot and the grid, and InitInheritHero fills the second
 * slot. RefreshRewards empties the second slot, clears HeroInheritFrame.inheritID and rebuilds the
 * rest from HeroInheritFrame.heroID, so those shared statics link the frame to this screen. Awake
 * may swap every scene reference for those on an XDataHeroInheritWapper.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;
using view;

/// <summary>
/// The inheritance screen: the hero that receives the progress, the user's other heroes to pass it from (rows
/// that send SelectHeroInInherit), and the one chosen.
/// </summary>
public class HeroInheritWapper : MonoBehaviour
{
    public GameObject Name;
    public GameObject NewHeroName;
    public UISprite OldQuality;
    public UISprite Quality;
    public GameObject OldLevel;
    public GameObject NewLevel;
    public GameObject ExpBar;
    public GameObject ExpLabel;
    public GameObject Grid;
    public GameObject HeroItem;
    public UILabel addLevel;
    public UILabel addExp;
    public GameObject pic;
    public GameObject newHerpPic;
    public GameObject NoTeacher;
    public UIButton ConfirmButton;
    public GameObject RewardRoot;
    public UILabel[] Rewards;

    void InitHero(long heroID)
    {
        DataSysWarrior data = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
        ShowHero(data.GetHero(heroID), Name, OldQuality, OldLevel, pic);

        // The grid is emptied first so that repeated calls, such as the one from RefreshRewards,
        // do not stack duplicate rows.
        Grid.RemoveAllChildren();
        int count = 0;
        foreach (PBViewHero hero in data.GetHeroDic().Values)
        {
            // Skipping the shown hero keeps it out of its own list of choices.
            if (hero.id == heroID)
            {
                continue;
            }
            GameObject item = NGUITools.AddChild(Grid, HeroItem);
            item.SetActive(true);
            // Each row is told its hero's id by message, so the HeroItem prefab must have an
            // InitHeroItem receiver.
            item.SendMessage("InitHeroItem", hero.id);
            count++;
        }
        // UIGrid lays out the new rows on its next update, not now.
        Grid.GetComponent<UIGrid>().repositionNow = true;
        // A user whose only hero is the shown one gets zero rows, which shows NoTeacher.
        NoTeacher.SetActive(count == 0);
    }

    void InitInheritHero(long heroID)
    {
        DataSysWarrior data = App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_WARRIOR) as DataSysWarrior;
        ShowHero(data.GetHero(heroID), NewHeroName, Quality, NewLevel, newHerpPic);
    }

    /// <summary>
    /// After the inheritance: the receiving hero and the list again, from the reply's data; the passed hero is
    /// gone, so none is chosen.
    /// </summary>
    void RefreshRewards()
    {
        HeroInheritFrame.inheritID = 0;
        NewHeroName.GetComponent<UILabel>().text = string.Empty;
        NewLevel.GetComponent<UILabel>().text = string.Empty;
        Quality.spriteName = string.Empty;
        newHerpPic.GetComponent<UISprite>().spriteName = string.Empty;
        InitHero(HeroInheritFrame.heroID);
    }

    void ShowHero(PBViewHero hero, GameObject name, UISprite quality, GameObject level, GameObject icon)
    {
        name.GetComponent<UILabel>().text = hero.GetName();
        quality.spriteName = UIUtils.GetHeroFrameByQuality(hero.GetQuality());
        // The level is stored from zero, so level 0 shows as "Lv.1".
        level.GetComponent<UILabel>().text = "Lv." + (hero.level + 1);
        icon.GetComponent<UISprite>().spriteName = hero.GetConf().icon;
    }

    void Awake()
    {
        // Without the XData component the inspector's references stay; with it, its references and
        // its enabled flag replace them.
        XDataHeroInheritWapper data = GetComponent<XDataHeroInheritWapper>();
        if (data != null)
        {
            enabled = data.enabled;
            Name = data.Name;
            NewHeroName = data.NewHeroName;
            OldQuality = data.OldQuality;
            Quality = data.Quality;
            OldLevel = data.OldLevel;
            NewLevel = data.NewLevel;
            ExpBar = data.ExpBar;
            ExpLabel = data.ExpLabel;
            Grid = data.Grid;
            HeroItem = data.HeroItem;
            addLevel = data.addLevel;
            addExp = data.addExp;
            pic = data.pic;
            newHerpPic = data.newHerpPic;
            NoTeacher = data.NoTeacher;
            ConfirmButton = data.ConfirmButton;
            RewardRoot = data.RewardRoot;
            Rewards = data.Rewards;
        }
    }
}
