/*
 * A modal result popup for territory expansion shows text that callers assign to the public Text
 * and Title fields before activating it. Active writes them into labels found by fixed child
 * paths, and the close message deactivates the frame.
 */
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.Base.Util;
using UnityEngine;
using config;

namespace LittleEmpire2.GameLogic.UI
{
	/** 拓展领地 结算 */
	internal class ExpandTerrainWinFrame : GUIFrame
	{
		public static ExpandTerrainWinFrame Instance = null;
		public string Text = string.Empty;
        public string Title = string.Empty;

		public ExpandTerrainWinFrame(int id) : base(id)
		{
			Instance = this;
			isModal = true;
			needBlurScene = false;
		}

		internal override void RegisterHandlers(GUIMsgMgr mgr)
		{
			base.RegisterHandlers(mgr);
			
			mgr.RegisterHandler(SysUtil.StringToHash("ExpandTerrainCloseMsg"), HandleExpandTerrainCloseMsg);
		}

		internal override void UnRegisterHandlers(GUIMsgMgr mgr)
		{
			base.UnRegisterHandlers(mgr);
			mgr.UnRegisterHandler(SysUtil.StringToHash("ExpandTerrainCloseMsg"), HandleExpandTerrainCloseMsg);
		}
		
		public override void Active()
		{
			base.Active();
            // The path must match the prefab hierarchy; FindChild returns null when it doesn't,
            // and the next line would then throw.
            var labelDesc = root.transform.FindChild("Camera/Anchor/Panel/DescLabel");
            labelDesc.gameObject.GetComponent<UILabel>().text = Text;
            // An empty Title leaves the prefab's own title text in place.
            if (!string.IsNullOrEmpty(Title))
            {
                var labelTitle = root.transform.FindChild("Camera/Anchor/Panel/itext_554");
                labelTitle.gameObject.GetComponent<UILabel>().text = Title;
                // The title is written both to the label and to a child label of the same name
                // under it.
                labelTitle.FindChild("itext_554").gameObject.GetComponent<UILabel>().text = Title;
            }
		}

		private void HandleExpandTerrainCloseMsg(GUIMsg msg)
		{
			App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.ExpandTerrainWinFrame);
		}
		
		
	}
}
