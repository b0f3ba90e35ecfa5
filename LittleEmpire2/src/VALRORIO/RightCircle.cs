/*
 * Counterclockwise mirror of LeftCircle: left along the top, down the left side, right along the
 * bottom, then up the right side. Direction steps 0, 3, 2, 1 and back to 0.
 */
namespace VALRORIO
{
    /// <summary>
    /// 特殊圆形队型（右）
    /// </summary>
    internal class RightCircle : CirclePlaceFinder
    {
        public RightCircle(BattleManager manager) : base(manager)
        {
        }
        protected override void OnInitiated()
        {
            // Starts one unit right of left and one row above top; the first move steps left onto
            // left.
            unitLeft = left + unitWidth;
            unitTop = top - unitHeight;
        }

        protected override void MoveNext()
        {
            // With box 0,0 of size 1x1 and unit 1, starting at 1,-1: visits 0,-1 and -1,-1, then
            // -1,0 and -1,1, then 0,1 and 1,1, then 1,0, 1,-1 and 1,-2. There right becomes 2 and
            // the next lap begins.
            switch (direction)
            {
                case 0://左移
                    unitLeft -= unitWidth;
                    if (unitLeft <= left - unitWidth)
                    {
                        top = unitTop;//边界收缩
                        // Jumps to 3 because this subclass counts its directions downward.
                        direction = 3;//转向下移
                    }
                    break;
                case 1://上移
                    unitTop -= unitHeight;
                    if (unitTop <= top - unitHeight)
                    {
                        right = unitLeft + unitWidth;//边界收缩
                        direction--;
                    }
                    break;
                case 2://右移
                    unitLeft += unitWidth;
                    if (unitLeft >= right)
                    {
                        bottom = unitTop + unitHeight;//边界收缩
                        direction--;
                    }
                    break;
                case 3://下移
                    unitTop += unitHeight;
                    if (unitTop >= bottom)
                    {
                        left = unitLeft;//边界收缩
                        direction--;//有参照单位-> 更新转向基准
                    }
                    break;
            }
        }
    }
}
