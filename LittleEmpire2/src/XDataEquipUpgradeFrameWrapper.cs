/*
 * Collects references for an equipment upgrade frame: four list populators with toggles and grids
 * for all, weapon, armor and decoration lists, a notice label, a template item, model and UI
 * cameras, a smithyClone object, an upgrade controller, an effect, and an attribute display root
 * with its label. Awake registers the game object with CodeUpdateManager.
 */
using LittleEmpire2.Base.InfiniteList;
using UnityEngine;

public class XDataEquipUpgradeFrameWrapper : MonoBehaviour
{
    public GameObject AllGrid;

    public GameObject WeaponGrid;

    public GameObject ArmorGrid;

    public GameObject DecorationGrid;

    public XDataInfiniteListPopulator AllListPopulator;

    public XDataInfiniteListPopulator WeaponListPopulator;

    public XDataInfiniteListPopulator ArmorListPopulator;

    public XDataInfiniteListPopulator DecorationListPopulator;

    public UIToggle AllToggle;

    public UIToggle WeaponToggle;

    public UIToggle ArmorToggle;

    public UIToggle DecorationToggle;

    public GameObject NoticeLabel;

    public Camera modelCamera;

    public Camera uiCamera;

    public GameObject TemplateItem;

    public GameObject smithyClone;

    public XDataEquipUpgradeController upgradeController;

    public GameObject effect;

    public GameObject AttShowRoot;

    public UILabel AttShowLabel;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
