/*
 * Renders an empty hero slot in the battle lineup as either locked, showing the level that unlocks
 * it, or open, with an add icon that leads to hero selection. Awake copies references from an
 * XDataHeroListBlankItem, and the owner then sets IsLocked. Start reads IsLocked once to set the
 * tip, icons, indicator and click handlers, so later changes to IsLocked do not refresh the slot.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using System;
using UnityEngine;

public class HeroListBlankItem : MonoBehaviour
{
    public UISprite SpLock;
    public UISprite SpAdd;
    public UILabel LabTip;
    public GameObject Indicator;
    /// <summary>
    /// Slots start locked unless the owner clears this before Start runs.
    /// </summary>
    private bool isLock = true;

    void Awake()
    {
        // Self data
        XDataHeroListBlankItem data = GetComponent<XDataHeroListBlankItem>();
        if (data != null)
        {
            enabled = data.enabled;

            SpLock = data.SpLock;
            SpAdd = data.SpAdd;
            LabTip = data.LabTip;
            Indicator = data.Indicator;
        }

    }
    
    public bool IsLocked
    {
        get { return isLock; }
        set { isLock = value; }
    }
    
    void Start()
    {
        int BattleCount = App.Game.DataSysMgr.DataSysUser.GetBattleCount();
        if (IsLocked)
        {
            // Resolve the position index in the heroList
            if (gameObject.name.Equals("2")) { BattleCount = 3; }
            if (gameObject.name.Equals("3")) { BattleCount = 4; }

            // Get the unlock level
            int Level = App.Game.DataSysMgr.DataSysUser.GetNextBattleCountLevel(BattleCount);
            // Displays the returned level plus one, so a result of 9 reads as 10.
            LabTip.text = string.Format(MultilanguageMgr.GetMutiText("text_724"), Level+1);
            Indicator.SetActive(false);
        }
        else
        {
            LabTip.text = MultilanguageMgr.GetMutiText("text_1720");
            // The indicator appears only when GameLogicUtil reports a free slot for a hero.
            Indicator.SetActive(GameLogicUtil.HaveBlankSlotForHero());
        }

        // Init the view
        SpLock.gameObject.SetActive(IsLocked);
        SpAdd.gameObject.SetActive(!IsLocked);

        // Add Event
        if (!IsLocked)
        {
            // Handlers go on both the slot and the add icon, so either one opens selection; locked
            // slots get no handlers.
            UIEventListener.Get(gameObject).onClick = (go) =>
            {
                OnClickHandler();
            };
            UIEventListener.Get(SpAdd.gameObject).onClick = (go) =>
            {
                OnClickHandler();
            };
        }
    }

    private void OnClickHandler()
    {
        // With no available heroes, a toast is shown instead of opening the chooser.
        if(HeroChooseFrame.GetAvailHeroList().Count == 0)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1813"), 0);
        }
        else
        {
            HeroChooseFrame.Instance.OpenType = HeroChooseFrame.TypeForHeroBattle;   // Battle Hero switch have same choose ui
            App.Game.GUIFrameMgr.Active(GUIFrameID.HeroChooseFrame);
        }
    }
}
