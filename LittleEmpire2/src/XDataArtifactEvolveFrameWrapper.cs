/*
 * References the artifact evolve frame's before and after views, its cost grid and gold and mojo
 * labels, its attribute table and item, its navigation objects and its evolve buttons. Awake binds
 * the GameObject to CodeUpdateManager.
 */
using UnityEngine;

public class XDataArtifactEvolveFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// EvolveBefore and EvolveAfter are two separate objects.
    /// </summary>
    public GameObject EvolveBefore;
    public GameObject EvolveAfter;
    public GameObject EvolveCost;
    public GameObject CostGrid;
    public UILabel CostGold;
    public UILabel CostMojo;
    public GameObject AttrTable;
    public GameObject AttrItem;
    public GameObject NextObj;
    public GameObject PreObj;
    /// <summary>
    /// EvolveButton and AlreadyEvolveButton are separate objects.
    /// </summary>
    public GameObject EvolveButton;
    public GameObject AlreadyEvolveButton;
    public UILabel MaterialTitle;
    public GameObject ArrowObj;

    #region FrameMethod

    // Use this for initialization
    void Start()
    {
    }

    #endregion

    #region LifecycleMethod

    //Awake after prefab is instantiate
    void Awake()
    {
        //bind code update
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
    #endregion


}
