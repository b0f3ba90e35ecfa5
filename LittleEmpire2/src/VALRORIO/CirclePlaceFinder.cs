/*
 * Walks a spiral of unit-sized cells outward around a rectangle and hands back, one per call,
 * cells the battle grid can hold. Initiate stores the box edges and unit size, resets direction to
 * 0 and lets the subclass place the starting cell. Each Next call then runs the subclass MoveNext
 * until IsValid accepts the cell. Subclasses overwrite the box edges as each side is walked, so
 * these fields carry the spiral across calls, and Initiate must run before the first Next.
 */
namespace VALRORIO
{
    /// <summary>
    /// 特殊圆形队型格子寻找（左右兼容）
    /// </summary>
    internal abstract class CirclePlaceFinder
    {
        /// <summary>
        /// Copied from GridRows once at construction; IsValid uses it as the grid height.
        /// </summary>
        protected readonly int rows;
        protected readonly BattleManager battleManager;
        /// <summary>
        /// Current box edges in grid units. Right and bottom are exclusive (left + width, top +
        /// height), and subclasses overwrite all four as the spiral grows.
        /// </summary>
        protected float left;
        protected float right;
        protected float top;
        protected float bottom;
        /// <summary>
        /// Which side the spiral is walking; each subclass maps 0 to 3 onto its own move order.
        /// </summary>
        protected int direction;//转向基准

        /// <summary>
        /// Candidate cell position, moved by MoveNext and read back by Next.
        /// </summary>
        protected float unitLeft;
        protected float unitTop;

        /// <summary>
        /// Step size of each move and size of the tested cell; zero until Initiate sets them.
        /// </summary>
        protected float unitWidth = 0;
        protected float unitHeight = 0;

        public CirclePlaceFinder(BattleManager battleManager)
        {
            this.battleManager = battleManager;
            rows = battleManager.GridRows;
        }
        /// <summary>
        /// 初始化一次搜索
        /// </summary>
        /// <param name="left">向左上角取格子开始的左边界</param>
        /// <param name="top">向左上角取格子开始的上边界</param>
        /// <param name="width">初始包围的宽</param>
        /// <param name="height">初始包围的高</param>
        /// <param name="unitWidth">单位格宽</param>
        /// <param name="unitHeight">单位格高</param>
        public void Initiate(float left, float top, float width, float height, float unitWidth, float unitHeight)
        {
            this.left = left;
            this.top = top;
            this.right = left + width;
            this.bottom = top + height;
            this.unitWidth = unitWidth;
            this.unitHeight = unitHeight;
            this.direction = 0;
            OnInitiated();
        }
        /// <summary>
        /// 执行单次搜索
        /// </summary>
        /// <param name="left">单位格左</param>
        /// <param name="top">单位格顶部</param>
        public void Next(out float left, out float top)
        {
            //每移动单位后判断是否可用直到新的位置可用为止
            do
            {
                // Moves before testing, so the starting cell from OnInitiated is never returned
                // before a move. A call returns only once some cell passes IsValid.
                MoveNext();
            } while (!IsValid());
            left = unitLeft;
            top = unitTop;
        }
        /// <summary>
        /// 初始化单个单位格的位置
        /// </summary>
        protected abstract void OnInitiated();
        protected abstract void MoveNext();
        /// <summary>
        /// 检查格子是否有效（不能在外面、不能与其它单位叠加）
        /// </summary>
        /// <returns></returns>
        private bool IsValid()
        {
            // Only the vertical range is checked here: with rows 10 and unitHeight 2, unitTop 0
            // through 8 passes. Horizontal placement rests on CanOccupyByGrid alone.
            if (unitTop >= 0 && unitTop + unitHeight <= rows
                && battleManager.CanOccupyByGrid(unitLeft, unitTop, unitWidth, unitHeight))
                return true;
            return false;
        }
    }
}
