/*
 * Drives one monster slot in a terrain-expansion view: it picks which sprites to show from the
 * slot's MonsterItemInfo and, on click, gates entry to the battle by open state and player level
 * before posting a GUI message. Awake first pulls widget references from an XData component, so
 * InitMonsterModelItem and OnClick rely on those being set.
 */
using UnityEngine;

using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using config;

[System.Serializable]
public class ExpandTerrainMonsterItem : MonoBehaviour
{
    public MonsterItemInfo Info;
    public UISprite Icon;
    public UISprite Head;
    public UISprite Win;
    public UILabel NeedLevel;

    void InitMonsterModelItem(MonsterItemInfo In)
    {
        Info = In;
        NeedLevel.gameObject.SetActive(false);
        // Dead is tested before UnOpen, so a slot flagged both shows the defeated look: the
        // warrior head plus the Win marker.
        if (Info.Dead)
        {
            Icon.gameObject.SetActive(false);
            Head.gameObject.SetActive(true);
            Win.gameObject.SetActive(true);
            PBWarriorItemConf warriorCfg = App.Game.ConfigureMgr.GetWarriorConf(Info.MonsterId);
            Head.spriteName = warriorCfg.icon;
        }
        else if (Info.UnOpen)
        {
            Icon.gameObject.SetActive(true);
            Head.gameObject.SetActive(false);
            Win.gameObject.SetActive(false);
        }
        else
        {
            Icon.gameObject.SetActive(false);
            Head.gameObject.SetActive(true);
            Win.gameObject.SetActive(false);
            PBWarriorItemConf warriorCfg = App.Game.ConfigureMgr.GetWarriorConf(Info.MonsterId);
            Head.spriteName = warriorCfg.icon;
        }
    }

	void OnClick()
	{
		if (Info.UnOpen || Info.Dead)
			return;

        // The newbie guide advances before the level check, so the step moves on even when the
        // toast below then blocks entry.
        if (App.Game.NewbieGuideMgr.ActiveNewbieGuide != null
            && App.Game.NewbieGuideMgr.ActiveNewbieGuide.mArrow.mNameTarget == "Camera/Anchor/Panel/guanka1")
            App.Game.NewbieGuideMgr.NextStep();

        DataSysUser user = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER) as DataSysUser;
        // With NeedLevel 5, a level-4 user is blocked and the toast reads 6; a level-5 user
        // passes.
        if (user.ViewUser.level < Info.NeedLevel)
        {
            string str = MultilanguageMgr.GetMutiText("text_915");
            str = str.Replace("{0}", (Info.NeedLevel + 1).ToString());
            UICommon.ShowToast(str, 0.0f);
            return;
        }

        App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUIMsg("ExpandTerrainBattleMsg"));
	}

    void Awake()
    {
        XDataExpandTerrainMonsterItem xData = GetComponent<XDataExpandTerrainMonsterItem>();
        if (xData != null)
        {
            enabled = xData.enabled;
            Icon = xData.Icon;
            Head = xData.Head;
            Win = xData.Win;
            NeedLevel = xData.NeedLevel;
        }

    }
}
