/*
 * Shows a tip for one piece of equipment, either for the player's own hero or for another hero
 * whose worn equipment ids are passed in. The Show methods set the shared fields first. They then
 * activate frame 224, or, for own equipment when 224 is already active, ask the wrapper to refresh
 * in place. Active also refreshes, so the wrapper reads the fields that were just set.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameEvent;

using System.Collections.Generic;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    public class EquipItemInformationFrame : GUIFrame
    {
        public view.PBViewEquip viewEquip;
        public view.PBViewHero viewHero;

        public bool isShowOtherHero;
        public List<int> otherHeroAllEquips = new List<int>();
        public static EquipItemInformationFrame Instance = null;


        public EquipItemInformationFrame(int id)
            : base(id)
        {
            Instance = this;
            this.isModal = true;
            this.needBlurScene = true;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
        }

        public override void Active()
        {
            base.Active();

            CallWapperFunction("RefreshEquipAtt",null);
        }

        public void ShowEquipTips(view.PBViewEquip equip, view.PBViewHero hero = null)
        {
            // The other-hero flag and list are reset so an earlier ShowOtherEquipTips call does
            // not carry into this tip.
            isShowOtherHero = false;
            viewEquip = equip;
            viewHero = hero;
            otherHeroAllEquips.Clear();

            if(App.Game.GUIFrameMgr.IsActive(224))
            {
                CallWapperFunction("RefreshEquipAtt",null);
            }
            else
            {
                App.Game.GUIFrameMgr.Active(224); 
            }
        }

        public void ShowOtherEquipTips(view.PBViewHero hero, view.PBViewEquip equip, List<int> otherWaredEquips)
        {
            viewEquip = equip;
            viewHero = hero;
            otherHeroAllEquips.Clear();
            // The ids are copied into the frame's own list, so later changes to the caller's list
            // do not affect it.
            otherHeroAllEquips.AddRange(otherWaredEquips);

            isShowOtherHero = true;
            // Activates without the already-active check that ShowEquipTips uses.
            App.Game.GUIFrameMgr.Active(224); 
        }
    }

}
