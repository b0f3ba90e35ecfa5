/*
 * Modal panel dialog on CommonDialogFrameBase without scene blur; it ignores the resource bar, and
 * each constructed frame replaces the static Instance.
 */
namespace LittleEmpire2.GameLogic.UI
{
    class CommonDialogPanelFrame : CommonDialogFrameBase
    {
        public CommonDialogPanelFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;

            this.needResBarType = ENeedResBarType.eIgnore;
        }

        public static CommonDialogPanelFrame Instance = null;
    }
}
