/*
 * References for a gem acquire stack view: synthesis, inlay and back buttons, a gem item frame, a
 * scroll view and grid with an item template, center, cost and focus labels, stack and synthesis
 * templates with parents and panels, and a canSyn flag. Awake registers the game object with
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataGemAcquireStatckWrapper : MonoBehaviour
{
    public GameObject SynthesisButton;

    public GameObject InlayButton;

    public GameObject GoBackButton;

    public XDataGemItemFrame gemItemFrame;

    public UIScrollView ScrollView;

    public UIGrid Grid;

    public GameObject ItemObj;

    public UILabel CenterShowTextLable;

    public UILabel GoldCost;

    public GameObject NomarSynText;

    public GameObject StackParent;

    public GameObject StackItem;

    public GameObject GemSynPanel;

    public GameObject InstancePanel;

    public GameObject GemSynItem;

    public GameObject GemsCenter;

    public UILabel focusGameLabel;

    public bool canSyn;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
