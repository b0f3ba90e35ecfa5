/*
 * Supplies a rank frame's data as an untyped ArrayList, its title, and the text for its two top
 * label and value pairs.
 */
namespace LittleEmpire2.GameLogic.UI
{
    using System.Collections;

    public interface ICommonRankFrameProvider
    {
        ArrayList GetRankDataArray();
        string GetRankTitle();
        void InitTopLeftLabel(UILabel label, UILabel value);
        void InitTopRightLabel(UILabel label, UILabel value);
    }
}
