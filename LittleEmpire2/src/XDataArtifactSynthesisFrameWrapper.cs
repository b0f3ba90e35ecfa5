/*
 * Groups the widgets of an artifact synthesis frame for other code to read and set. These include
 * compose, decompose and lottery toggles, artifact and combine panels, colliders, decompose
 * buttons and lottery objects. Its only logic is Awake, which binds the GameObject to
 * CodeUpdateManager under the class name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class XDataArtifactSynthesisFrameWrapper : MonoBehaviour
{
    public UIToggle ToggleCompose;
    public UIToggle ToggleDecompose;
	public UIToggle ToggleLottery;
    public UIGrid ArtifactGrid;
    public GameObject ArtifactItem;
    public GameObject ArtifactCombineItem;
    public Transform ArtifactPanel;
    public Transform CombinePanel;
    public BoxCollider CombineButtonCollider;
    public BoxCollider InfoCollider;
    public GameObject arrowUp0;
    public GameObject arrowDown0;
    public GameObject effect;

	public XDataArtifactCombiner combiner;

    /// <summary>
    /// A last-in, first-out stack of ints. It is created with the component, so it starts empty
    /// rather than null. Being public, every holder of this component shares the same stack.
    /// </summary>
    public Stack<int> artGidStack = new Stack<int>();

    public GameObject NoBattleBtn;
    public GameObject RemainTimeObj;
    public UILabel RemainTimeLabel;
    public UILabel CostLabel;
    public UILabel GrabProtectLabel;

    // 选择的要材料的48件圣器
    public UIButton[] BtnArtifacts;

    /// <summary>
    /// 分解按钮
    /// </summary>
    public UIButton BtnDecompose;

    /// <summary>
    /// 自动分解
    /// </summary>
    public UIButton BtnAutoDecompose;

    // 自动分解的装备按钮
    public XDataEquipDecomposeItem[] ArtifactDecomposeItems;

    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    /// <summary>
    /// These fields follow Awake in the source but are serialized like the others; where they are
    /// declared does not change how Unity assigns them.
    /// </summary>
    public GameObject GoHeroModel;
    public UILabel LabKunlunCount;
    public GameObject GoArtifactLotteryOne;
    public GameObject GoArtifactLotteryOneEx;
    public GameObject GoArtifactLotteryTen;
}
