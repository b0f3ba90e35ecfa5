using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.Base.Util;
using view;
using UnityEngine;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.DataSystem.Extension;

namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    public class ArtifactEnhanceFrame : GUIFrame
    {
        public PBViewHeroArtifact Artifact;

        public ArtifactEnhanceFrame(int id) :
            base(id)
        {
            Instance = this;
            isModal = true;

        }
       
        public static ArtifactEnhanceFrame Instance = null;


        public override void Active()
        {
            base.Active();

            if (Artifact == null)
            {
#if UNITY_EDITOR
                Debug.LogWarning(string.Format("Artifact info not set."));
#endif
            }

            CallWapperFunction("SetData", Artifact);
        }

        public void Refresh()
        {
            CallWapperFunction("RefreshSelected", null);
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("OnArtifactEnhanceCloseBtn"), new GUIMsgMgr.GUIMsgHandler(OnArtifactEnhanceCloseBtn));
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            mgr.UnRegisterHandler(SysUtil.StringToHash("OnArtifactEnhanceCloseBtn"), new GUIMsgMgr.GUIMsgHandler(OnArtifactEnhanceCloseBtn));
            base.UnRegisterHandlers(mgr);
        }

        void OnArtifactEnhanceCloseBtn(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(ID);
        }

    }

}
