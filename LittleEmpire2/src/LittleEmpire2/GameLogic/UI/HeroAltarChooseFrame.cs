/*
 * Modal chooser over HeroAltarFrame that can hand back the earlier selection. Each activation
 * copies HeroAltarFrame.Instance's DicPosAndItem and DicPosAndNumber into fresh dictionaries, then
 * asks the wrapper to "InitFrame". Closing passes those copies to RefreshSacrificeChanged(false,
 * ...). Confirming refreshes the hero list when HeroListFrame is active and otherwise calls
 * RefreshSacrificeChanged(true). Both close and confirm then deactivate this frame.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.Util;
using ProtoBuf;
using System.Collections.Generic;
using LittleEmpire2.Base.Sound;

namespace LittleEmpire2.GameLogic.UI
{
    public class HeroAltarChooseFrame : GUIFrame
    {
        public HeroAltarChooseFrame(int id)
            : base(id)
        {
            Instance = this;
            this.isModal = true;
        }

        public static HeroAltarChooseFrame Instance = null;

        /// <summary>
        /// These position-keyed dictionaries hold HeroAltarFrame's state as it was when this frame
        /// was last activated.
        /// </summary>
        Dictionary<int, IExtensible> oriDicPosItem = new Dictionary<int, IExtensible>();
        Dictionary<int, int> oriDicPosNumber = new Dictionary<int, int>();

        /// <summary>
        /// Copies entry by entry into new dictionaries, so later edits to HeroAltarFrame's
        /// dictionaries leave the copies unchanged, while the IExtensible values are the same
        /// objects in both.
        /// </summary>
        public void DeepClone()
        {
            // Creating new dictionaries each time matters: reusing the old ones would make Add
            // throw on keys left from the previous activation.
            oriDicPosItem = new Dictionary<int, IExtensible>();
            oriDicPosNumber = new Dictionary<int, int>();

            foreach (KeyValuePair<int, IExtensible> dis in HeroAltarFrame.Instance.DicPosAndItem)
            {
                oriDicPosItem.Add(dis.Key, dis.Value);
            }

            foreach (KeyValuePair<int, int> dis in HeroAltarFrame.Instance.DicPosAndNumber)
            {
                oriDicPosNumber.Add(dis.Key, dis.Value);
            }
        }

        public override void Active()
        {
            base.Active();
            // The copy is taken before InitFrame, so it holds the altar state from before the
            // wrapper starts.
            DeepClone();
            CallWapperFunction("InitFrame", null);
        }

        public void ShowFrame()
        {
            App.Game.GUIFrameMgr.Active(GUIFrameID.HeroAltarChooseFrame); 
        }

        #region navbar event
        public void CloseHeroAltarFrame(GUIMsg msg)
        {
            // Passing false with the saved copies hands HeroAltarFrame the state from before this
            // frame opened.
            HeroAltarFrame.Instance.RefreshSacrificeChanged(false, oriDicPosItem, oriDicPosNumber);
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.HeroAltarChooseFrame);
            App.SoundMgr.Play(AudioResources.bubble, false, false, 1.0f); 
        }

        public void ConfirmHeroAltarFrame(GUIMsg msg)
        {
            // When HeroListFrame is active, only its list is refreshed and HeroAltarFrame is not
            // notified of the confirm.
            if (App.Game.GUIFrameMgr.IsActive(GUIFrameID.HeroListFrame))
            {
                HeroListFrame.Instance.CallWapperFunction("RefreshCurrentList", null);
            }
            else
            {
                HeroAltarFrame.Instance.RefreshSacrificeChanged(true);
            }

            App.Game.GUIFrameMgr.DeActive(GUIFrameID.HeroAltarChooseFrame);
        }

        public void SetSelectedNumber()
        {
            CallWapperFunction("SetSelectedNumber", null);
        }
       
        #endregion
        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);
            mgr.RegisterHandler(SysUtil.StringToHash("CloseHeroChooseAltarFrame"), CloseHeroAltarFrame);
            mgr.RegisterHandler(SysUtil.StringToHash("ConfirmHeroChooseAltar"), ConfirmHeroAltarFrame);
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);
            mgr.UnRegisterHandler(SysUtil.StringToHash("CloseHeroChooseAltarFrame"), CloseHeroAltarFrame);
            mgr.UnRegisterHandler(SysUtil.StringToHash("ConfirmHeroChooseAltar"), ConfirmHeroAltarFrame);
        }
    }
}
