/*
 * Extension methods on NGUI's UIGrid that place children at once, and that turn a parent
 * UIScrollView's scrolling on or off by counting active children. ResetScrollAbility resets the
 * scroll view's position first and then calls ForceReposition.
 */
using UnityEngine;

namespace LittleEmpire2.UnityEx
{
    public static class UIGridExtension
    {
        public static void ForceReposition(this UIGrid grid)
        {
            grid.enabled = true;

            Transform myTrans = grid.gameObject.transform;
            int x = 0, y = 0;
            int childCount = myTrans.childCount;
            for (int i = 0; i < childCount; i++)
            {
                Transform t = myTrans.GetChild(i);
                // Inactive children are skipped only when hideInactive is set, so they take no
                // cell.
                if (!NGUITools.GetActive(t.gameObject) && grid.hideInactive) continue;

                float depth = t.localPosition.z;
                // Horizontal fills x first and then y; e.g. with maxPerLine 3 the fifth placed
                // child (x=1, y=1) goes to (cellWidth, -cellHeight). Vertical swaps the axes, and
                // z is kept.
                Vector3 pos = (grid.arrangement == UIGrid.Arrangement.Horizontal) ?
                    new Vector3(grid.cellWidth * x, -grid.cellHeight * y, depth) :
                    new Vector3(grid.cellWidth * y, -grid.cellHeight * x, depth);

                if (grid.animateSmoothly && Application.isPlaying)
                {
                    SpringPosition.Begin(t.gameObject, pos, 15f);
                }
                else
                {
                    t.localPosition = pos;
                }

                // If maxPerLine is 0 or less, x never wraps and all children stay on one line.
                if (++x >= grid.maxPerLine && grid.maxPerLine > 0)
                {
                    x = 0;
                    y++;
                }
            }
        }

        public static void ResetScrollAbility(this UIGrid grid, int noScrollMaxChildNum)
        {
            Transform myTrans = grid.gameObject.transform;
            int childCount = myTrans.childCount;
            int actChildCount = 0;
            for (int i = 0; i < childCount; i++)
            {
                Transform t = myTrans.GetChild(i);
                // Counts by activeSelf, whereas ForceReposition checks NGUITools.GetActive.
                if (t.gameObject.activeSelf)
                {
                    actChildCount++;
                }
            }
            
            // With no active children, the scroll view is left as it is.
            if (0 == actChildCount) return;
            
            UIScrollView scrollView = NGUITools.FindInParents<UIScrollView>(grid.gameObject);

            if (null != scrollView)
            {
                scrollView.ResetPosition();
                // E.g. with a limit of 4, five active children turn scrolling on and four turn it
                // off.
                scrollView.enabled = (actChildCount > noScrollMaxChildNum);
                UIGridExtension.ForceReposition(grid);
            }
        }
    }
}
