/*
 * Modal frame showing one artifact as material, opened through the static ShowFrame. ShowFrame
 * writes the artifact and quantity flag into the manager's registered instance of this frame and
 * then activates it. Active forwards the flag before the artifact, and the GUI message hashed from
 * ArtifactMaterialInfoCloseBtn closes the frame.
 */
using LittleEmpire2.GameLogic.GameEvent;
using LittleEmpire2.Base.Util;
using view;
using LittleEmpire2.GameLogic.UI;

namespace LittleEmpire2.GameLogic.UI.LogicFrame
{
    public class ArtifactMaterialInfoFrame : GUIFrame
    {
        PBViewHeroArtifact artifact;
        bool showQuantity;

        public ArtifactMaterialInfoFrame(int id) :
            base(id)
        {
            isModal = true;
        }

        public static void ShowFrame(PBViewHeroArtifact artifact, bool showQuantity)
        {
            // Taking the frame from the manager's registry puts the fields on the very object
            // activated below; the as cast relies on this ID being registered to this type.
            ArtifactMaterialInfoFrame atmf = App.Game.GUIFrameMgr.GetFrame((int)GUIFrameID.ArtifactMaterialInfoFrame) as ArtifactMaterialInfoFrame;
            atmf.artifact = artifact;
            atmf.showQuantity = showQuantity;

            App.Game.GUIFrameMgr.Active((int)GUIFrameID.ArtifactMaterialInfoFrame);
        }

        internal override void RegisterHandlers(GUIMsgMgr mgr)
        {
            base.RegisterHandlers(mgr);

            mgr.RegisterHandler(SysUtil.StringToHash("ArtifactMaterialInfoCloseBtn"), new GUIMsgMgr.GUIMsgHandler(OnCloseBtn));
        }

        internal override void UnRegisterHandlers(GUIMsgMgr mgr)
        {
            base.UnRegisterHandlers(mgr);

            mgr.UnRegisterHandler(SysUtil.StringToHash("ArtifactMaterialInfoCloseBtn"), new GUIMsgMgr.GUIMsgHandler(OnCloseBtn));
        }

        void OnCloseBtn(GUIMsg msg)
        {
            App.Game.GUIFrameMgr.DeActive(id);
        }

        public override void Active()
        {
            base.Active();

            CallWapperFunction("SetShowQuantity", showQuantity);
            CallWapperFunction("SetData", artifact);
        }
    }

}
