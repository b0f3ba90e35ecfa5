/*
 * Holds a tab grid, a single-tab object, an infinite list populator and an item template for one
 * artifact list, and binds the GameObject to CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataArtifactSingleListWrapper : MonoBehaviour
{
    public UIGrid TabList;
    public GameObject OnlyOneTab;
    public LittleEmpire2.Base.InfiniteList.XDataInfiniteListPopulator ArtifactList;
    public GameObject ArtifactItem;

    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
