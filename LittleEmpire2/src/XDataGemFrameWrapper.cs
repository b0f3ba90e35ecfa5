/*
 * Holds four gem filter toggles with matching grids, a notice label, an item template, a
 * gemFactoryClone object, first tab and selected item objects, particle and effect objects, model
 * and UI cameras, and a synthesis controller for a gem frame. Awake registers the game object with
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataGemFrameWrapper : MonoBehaviour
{
    public UIToggle All;

    public UIToggle Attack;

    public UIToggle Defence;

    public UIToggle Other;

    public GameObject NoticeLabel;

    public GameObject AllGrid;

    public GameObject AttackGrid;

    public GameObject DefenceGrid;

    public GameObject OtherGrid;

    public GameObject TemplateItem;

    public GameObject gemFactoryClone;

    public GameObject firstTab;

    public GameObject selectItem;

    public GameObject particle;

    public Camera modelCamera;

    public Camera uiCamera;

    public XDataGemSynthesisController synthesisController;

    public GameObject effect;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
