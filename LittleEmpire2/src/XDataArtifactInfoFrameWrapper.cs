/*
 * Holds the artifact info frame's title, level, wearer and description labels, its attribute grid,
 * its middle and right buttons, its compose grid and effect item, several UIWidget frames, a left
 * table and its suit labels. Awake binds the GameObject to the CodeUpdateManager singleton by
 * runtime type name. OnMiddleButton is a public method that takes no parameters.
 */
using UnityEngine;

public class XDataArtifactInfoFrameWrapper : MonoBehaviour
{
    public UILabel TitleLabel;
    public UILabel LevelLabel;
    public UILabel WearerLabel;
    public GameObject AttrGrid;
    public GameObject AttrObj;
    public UILabel PassiveDescLabel;
    public UILabel InfoLabel;
    public GameObject LeftRightButtonObjs;
    public UIButton MiddleButton;
    public UIButton RightButton;
    public UILabel MiddleButtonLabel;
    public UILabel RightButtonLabel;
    public GameObject IconView;
    /// <summary>
    /// ComposeEffectLabel and NoComposeEffectLabel are two separate labels.
    /// </summary>
    public UIGrid ComposeGrid;
    public UILabel ComposeEffectLabel;
    public UILabel NoComposeEffectLabel;
    public UIScrollView scrollView;
    public XDataArtifactComposeEffectItem EffectItem;
    /// <summary>
    /// Property, description, skill description, compose and suit each have their own UIWidget
    /// frame, and LeftTable is a separate UITable.
    /// </summary>
    public UIWidget PropertyFrame;
    public UIWidget DescFrame;
    public UIWidget SkillDescFrame;
    public UIWidget ComposeFrame;
    public UITable LeftTable;
    public UILabel SuitName;
    public UILabel SuitDesc;
    public UIWidget SuitFrame;

    public GameObject GoIndictorArtifactLvUp;

    #region LifecycleMethod

    //Awake after prefab is instantiate
    void Awake()
    {
        //bind code update
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
    #endregion

    /// <summary>
    /// The method is public and its body is empty, so calling it has no effect.
    /// </summary>
    public void OnMiddleButton()
    {
    }
}
