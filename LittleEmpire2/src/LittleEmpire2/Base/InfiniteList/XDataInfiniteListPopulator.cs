using UnityEngine;

namespace LittleEmpire2.Base.InfiniteList
{
    /// <summary>
    /// The scene references of a list; InfiniteListPopulator on the same object copies them in
    /// Awake.
    /// </summary>
    public class XDataInfiniteListPopulator : MonoBehaviour
    {
        public UITable table;
        public UIScrollView draggablePanel;
        public Transform itemPrefab;
    }
}
