/*
 * Holds four toggles, four grids and four scroll views, one each for weapon, helmet, armor and
 * decoration, plus a shared template item and an XDataInfiniteListPopulator. Awake binds the
 * GameObject to CodeUpdateManager.
 */
using UnityEngine;

public class XDataEquipFrameWrapper : MonoBehaviour
{
    public UIToggle Weapon;
    public UIToggle Helmet;
    public UIToggle Armor;
    public UIToggle Decoration;

    public GameObject WeaponGrid;
    public GameObject HelmetGrid;
    public GameObject ArmorGrid;
    public GameObject DecorationGrid;

    public UIScrollView WeaponDrag;
    public UIScrollView HelmetDrag;
    public UIScrollView ArmorDrag;
    public UIScrollView DecorationDrag;

    public GameObject TemplateItem;

    public LittleEmpire2.Base.InfiniteList.XDataInfiniteListPopulator listPopulator;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
	// Use this for initialization
	void Start () {
	
	}
}
