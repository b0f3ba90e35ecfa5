using LittleEmpire2.GameLogic.DataSystem;
namespace LittleEmpire2.GameLogic.UI
{
    /// <summary>
    /// 定义界面相关的全局参数
    /// </summary>
    public class GUIDefine
    {
        /// <summary>
        /// 用于模态窗口的特殊摄像头深度
        /// </summary>
        public const int ModalCameraDepth = 50;

        /// <summary>
        /// 所有界面使用NGUICamera开始的起始摄像头深度
        /// </summary>
        public const int CommonCameraBeginDepth = 10;

        /// <summary>
        /// 主界面上的属性栏摄像头深度
        /// </summary>
        public const int MainAssetBarCameraDepth = 99;
    }
}
