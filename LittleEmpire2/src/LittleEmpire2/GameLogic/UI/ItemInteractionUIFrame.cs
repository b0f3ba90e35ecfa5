/*
 * Modal popup describing one item or piece of equipment. Callers go through
 * ShowItemInteractionUIFrame or ShowEquipItemInteractionUIFrame, which store the reward, optional
 * equipment and hero-upgrade value in fields and then activate the frame. Active reads those
 * fields and hands them to the ItemInteractionUIWrapper before InitUI, so they must be set first.
 * DeActive drops the reward and equipment so a later open cannot reuse them.
 */
using LittleEmpire2.Base.Sound;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using UnityEngine;

namespace LittleEmpire2.GameLogic.UI
{
    using view;
    public class ItemInteractionUIFrame : GUIFrame
    {
        public static ItemInteractionUIFrame Instance = null;

        /// <summary>
        /// Static flag written by each Show method; the equipment path always sets it false.
        /// </summary>
        public static bool NeedShowNum = false;

        private PBViewReward reward = null;
        private PBViewEquip viewEquip = null;
        /// <summary>
        /// -1 means no hero-upgrade value. Active passes it to the wrapper and then resets it, so a
        /// value lasts one open.
        /// </summary>
        private int heroUpgrade = 0;

        public ItemInteractionUIFrame(int id) : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;

            needResBarType = ENeedResBarType.eIgnore;
        }

        public override void Active()
        {
            base.Active();
            var itemUIWrapper = Root.GetComponent<ItemInteractionUIWrapper>();
            itemUIWrapper.ViewEquip = viewEquip;
            itemUIWrapper.outHeroUpgrade = heroUpgrade;
            CallWapperFunction("InitUI", reward);

            // Example: opened with heroUpgrade 2, the wrapper gets 2 and the field becomes -1; an
            // equipment open afterwards, which never sets it, passes -1.
            if (heroUpgrade > -1)
            {
                heroUpgrade = -1;
            }

        }

        public override void DeActive()
        {
            base.DeActive();
            reward = null;
            viewEquip = null;
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("CloseInteractionUI"), CloseItemInteractionMsg);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseInteractionUI"), CloseItemInteractionMsg);
        }


        /// <summary>
        /// Builds a bare reward from the item id and level; heroUpgrade defaults to -1 when not
        /// given.
        /// </summary>
        public void ShowItemInteractionUIFrame(int itemGid, int level, bool needShowNum, int heroUpgrade = -1) // itme需要提示显示物品的已有裹数
        {
            var viewItem = new PBViewReward();
            viewItem.type = itemGid;
            viewItem.level = level;
            reward = viewItem;
            this.heroUpgrade = heroUpgrade;

            NeedShowNum = needShowNum;

            App.Game.GUIFrameMgr.Active((int)GUIFrameID.ItemInteractionUIFrame);
        }

        /// <summary>
        /// The equipment's gid and level become the reward, and the equipment itself goes to the
        /// wrapper's ViewEquip.
        /// </summary>
        public void ShowEquipItemInteractionUIFrame(PBViewEquip equip)
        {
            PBViewReward viewItem = new PBViewReward();
            viewItem.type = equip.gid;
            viewItem.level = equip.level;
            viewEquip = equip;
            reward = viewItem;
            NeedShowNum = false;

            App.Game.GUIFrameMgr.Active((int)GUIFrameID.ItemInteractionUIFrame);
        }

        private void CloseItemInteractionMsg(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive((int) GUIFrameID.ItemInteractionUIFrame);
            // The bubble sound plays after the frame is hidden.
            App.SoundMgr.Play(AudioResources.bubble, false);
        }
    }
}
