/*
 * Resets the assigned ScrollView's position whenever OnChildrenLayoutChange runs; without a
 * ScrollView it does nothing.
 */
using UnityEngine;

namespace LittleEmpire2.GameLogic.Adventure
{
    public class AdventureChapterMap : MonoBehaviour
    {
        public UIScrollView ScrollView;

        public AdventureChapterMap() { }

        private void OnChildrenLayoutChange()
        {
            if (ScrollView != null)
            {
                ScrollView.ResetPosition();
            }
        }
    }
}
