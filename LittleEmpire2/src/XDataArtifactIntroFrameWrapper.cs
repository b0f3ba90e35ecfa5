/*
 * Holds the artifact intro frame's icon object, skill description label, compose grid and item, a
 * no-compose object, effect labels, tables and frames. Awake binds the GameObject to
 * CodeUpdateManager, and Start is empty.
 */
using UnityEngine;

public class XDataArtifactIntroFrameWrapper : MonoBehaviour
{
    public GameObject IconObj;
    public UILabel SkillDescLabel;
    public UIGrid ComposeGrid;
    public GameObject ComposeItem;
    public GameObject NoCompse;
    /// <summary>
    /// EffectLabels is an array whose length is set in the Inspector.
    /// </summary>
    public UILabel[] EffectLabels;
    public UITable RightTable;
    public UIWidget DescFrame;
    public UIWidget ComposeFrame;
    public GameObject AttObj;
    public UITable StarFrame;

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
