/*
 * Four filter toggles (all, attack, defence, other) with matching grids, plus item and unload
 * templates for a gem choose frame; Awake binds it to CodeUpdateManager.
 */
using UnityEngine;

public class XDataGemChooseFrameWrapper : MonoBehaviour
{
    public UIToggle All;

    public UIToggle Attack;

    public UIToggle Defence;

    public UIToggle Other;

    public GameObject AllGrid;

    public GameObject AttackGrid;

    public GameObject DefenceGrid;

    public GameObject OtherGrid;

    public GameObject TemplateItem;

    public GameObject UnloadItem;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
