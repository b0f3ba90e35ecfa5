/*
 * Modal dialog on CommonDialogFrameBase without scene blur; it ignores the resource bar, and each
 * constructed frame becomes the static Instance.
 */
namespace LittleEmpire2.GameLogic.UI
{
    class CommonDialogFrame : CommonDialogFrameBase
    {
        public CommonDialogFrame(int id)
            : base(id)
        {
            Instance = this;
            isModal = true;
            needBlurScene = false;

            this.needResBarType = ENeedResBarType.eIgnore;
        }

        public static CommonDialogFrame Instance = null;
    }
}
