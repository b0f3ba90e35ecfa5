/*
 * Clockwise spiral for CirclePlaceFinder: right along the top, down the right side, left along the
 * bottom, then up the left side, each lap one cell further out.
 */
namespace VALRORIO
{
    /// <summary>
    /// 特殊圆形队型（左）
    /// </summary>
    internal class LeftCircle : CirclePlaceFinder
    {
        public LeftCircle(BattleManager manager) : base(manager)
        {
        }

        protected override void OnInitiated()
        {

            // Starts one cell up and to the left of the box, so the first move lands on the row
            // just above it.
            unitLeft = left - unitWidth;
            unitTop = top - unitHeight;
        }
        protected override void MoveNext()
        {
            // With box 0,0 of size 1x1 and unit 1, starting at -1,-1: visits 0,-1 and 1,-1, then
            // 1,0 and 1,1, then 0,1 and -1,1, then -1,0, -1,-1 and -1,-2. There left becomes -1
            // and the next lap begins.
            switch (direction)
            {
                case 0://右移
                    unitLeft += unitWidth;//到边界
                    if (unitLeft >= right)
                    {
                        // Storing the walked row as top makes the up pass stop one row above it,
                        // widening the next lap.
                        top = unitTop;//边界收缩
                        direction++;
                    }
                    break;
                case 1://下移
                    unitTop += unitHeight;
                    if (unitTop >= bottom)
                    {
                        right = unitLeft + unitWidth;//边界收缩
                        direction++;
                    }
                    break;
                case 2://左移
                    unitLeft -= unitWidth;
                    if (unitLeft <= left - unitWidth)
                    {
                        bottom = unitTop + unitHeight;//边界收缩
                        direction++;
                    }
                    break;
                case 3://上移
                    unitTop -= unitHeight;
                    if (unitTop <= top - unitHeight)
                    {
                        left = unitLeft;//边界收缩
                        direction = 0;//有参照单位-> 更新转向基准
                    }
                    break;
            }
        }
    }
}
