/*
 * Represents one crusade player entry. AddOneHero fills heroGrid with CrusadeHeroItem copies of
 * the heroItem template. OnClick rebuilds the carried-unit dictionaries from the warrior data
 * system and the user's crusade view. If nothing can fight it shows a toast; otherwise it calls
 * StartFightConfirm, which closes several GUI frames, pushes the store frame, and then either
 * exits the active boat controller or closes one more frame. Awake can swap the widget references
 * and the three dictionaries for those of an XDataCrusadePlayerItem.
 */
using UnityEngine;
using LittleEmpire2;
using System.Collections.Generic;
using config;
using view;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.DataSystem;

public class CrusadePlayerItem : MonoBehaviour
{
    public UISprite buffIcon;
    public UILabel playerLevel;
    public UILabel playerName;
    public UILabel buffTotalTime;
    public Dictionary<int, int> CarryedWarriors = new Dictionary<int, int>();
    public Dictionary<long, int> CarryedHeros = new Dictionary<long, int>();
    public Dictionary<long, int> CarryedFriendHeros = new Dictionary<long, int>();
    public UIGrid heroGrid;
    public GameObject heroItem;
    public UILabel allianceName;

    void Start()
    {
    }

    public void AddOneHero(int gid, int lv, float hpRate, float enRate, bool isDead, int upgrade, int star)
    {
        GameObject item = GameObject.Instantiate(heroItem) as GameObject;
        item.SetActive(true);
        // Assigning transform.parent keeps the world transform, so scale and local position are
        // reset afterwards to put the item at the grid's origin before layout.
        item.transform.parent = heroGrid.transform;
        item.transform.localScale = Vector3.one;
        item.transform.localPosition = Vector3.zero;
        // The heroItem template must carry a CrusadeHeroItem component.
        item.GetComponent<CrusadeHeroItem>().RefreshHero(gid, lv, hpRate, enRate, isDead, upgrade, star);
    }

    private void RefreshUI(string bIcon, int buffTimes, string pIcon, int level, string name, int fightCap)
    {
        buffIcon.spriteName = bIcon;
        if (buffTimes > 0)
        {
            buffTotalTime.text = buffTimes.ToString();
        }
        else
        {
            // With no buff time left, the count is blanked and the first child label gets
            // localized text. Its 17-unit shift to the right is added to its current position, so
            // every such call moves it further.
            buffTotalTime.text = string.Empty;
            Transform lbOutOfRange = buffTotalTime.transform.GetChild(0);
            lbOutOfRange.localPosition += Vector3.right * 17f;
            lbOutOfRange.GetComponent<UILabel>().text = MultilanguageMgr.GetMutiText("text_1449");
        }
        // Level is zero-based, so 3 is shown as "Lv.4".
        playerLevel.text = "Lv." + (level + 1).ToString();
        playerName.text = name;
    }


    private void RefreshBuffIcon()
    {
        buffIcon.enabled = false;
        buffIcon.enabled = true;
    }

    private void OnClick()
    {
        DataSysWarrior warriorSys = App.Game.DataSysMgr.GetDataSys(200) as DataSysWarrior;
        DataSysUser userSys = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
        PBViewCrusade crusadeView = (userSys.ViewUser.crusade);

        // The dictionaries are cleared first so entries from an earlier click do not remain.
        // Heroes come from a dictionary, so each id is added only once.
        CarryedHeros.Clear();
        CarryedWarriors.Clear();
        CarryedFriendHeros.Clear();

        Dictionary<long, PBViewHero> heros = (warriorSys.GetHeroDic());
        foreach (PBViewHero hero in heros.Values)
        {
            // Carried status is matched by the hero's instance id, while deaths in the crusade
            // view are matched by its config gid.
            if (warriorSys.CarryedHeros.Contains(hero.id))
            {
                if (crusadeView.deadHeros.Contains(hero.gid))
                    continue;
                CarryedHeros.Add(hero.id, 1);
            }
        }

        // The click goes ahead when any of the three dictionaries holds an entry. Otherwise a
        // localized toast is shown and nothing else happens.
        if (CarryedWarriors.Count == 0 && CarryedHeros.Count == 0 && CarryedFriendHeros.Count == 0)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("crusade_no_warrior_can_fihgt"),0);
            return;
        }

        StartFightConfirm();
    }

    public void StartFightConfirm()
    {
        DataSysUser userSys = App.Game.DataSysMgr.GetDataSys(14) as DataSysUser;
        PBViewCrusade viewCrusade = (userSys.ViewUser.crusade);

        App.Game.GUIFrameMgr.DeActive(294, false);
        App.Game.GUIFrameMgr.DeActive(204, false);

        App.Game.GUIFrameMgr.PushStoreFrame();

        // When a boat controller is active, the frame's close tween is called by name and the boat
        // exits without animation. Otherwise one more frame is deactivated directly.
        if (null != CrusadeBoatController.ActiveController)
        {
            CrusadeFrame.Instance.CallWapperFunction("PreCloseTween");
            CrusadeBoatController.ActiveController.DoExit(playAnim: false);
        }
        else
        {
            App.Game.GUIFrameMgr.DeActive(202, false);
        }
    }

    void Awake()
    {
        XDataCrusadePlayerItem xDate = GetComponent<XDataCrusadePlayerItem>();
        if (xDate != null)
        {
            this.enabled = xDate.enabled;
            this.buffIcon = xDate.buffIcon;
            this.playerLevel = xDate.playerLevel;
            this.playerName = xDate.playerName;
            this.buffTotalTime = xDate.buffTotalTime;
            // These are reference assignments, so this item and the XData component share the same
            // dictionary objects.
            this.CarryedWarriors = xDate.CarryedWarriors;
            this.CarryedHeros = xDate.CarryedHeros;
            this.CarryedFriendHeros = xDate.CarryedFriendHeros;
            this.heroGrid = xDate.heroGrid;
            this.heroItem = xDate.heroItem;
            this.allianceName = xDate.allianceName;
        }
    }
}
