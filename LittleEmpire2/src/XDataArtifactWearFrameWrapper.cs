/*
 * Holds an infinite list populator and its grid for the artifact wear frame; Awake passes the
 * class name and GameObject to CodeUpdateManager's bind.
 */
using UnityEngine;

public class XDataArtifactWearFrameWrapper : MonoBehaviour
{
    public LittleEmpire2.Base.InfiniteList.XDataInfiniteListPopulator InfListPopulator;
    public UIGrid ListGrid;

    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
