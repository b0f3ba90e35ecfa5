/*
 * Holds the Inspector-assigned widgets for an equipment inlay frame: icon sprites, name, level and
 * description labels, gem slot, icon and label arrays, a star template with its parent, an effect,
 * and four list populators with toggles and grids for all, weapon, armor and decoration. Its only
 * behaviour is registering the game object in Awake.
 */
using LittleEmpire2.Base.InfiniteList;
using UnityEngine;

public class XDataEquipInlayFrameWapper : MonoBehaviour
{
    public UISprite Icon;

    public UISprite IconBackGound;

    public UISprite IconBackGoundTex;

    public UILabel Desc;

    public GameObject MainDesc;

    public UILabel EquipName;

    public UILabel Level;

    public XDataInfiniteListPopulator AllListPopulator;

    public XDataInfiniteListPopulator WeaponListPopulator;

    public XDataInfiniteListPopulator ArmorListPopulator;

    public XDataInfiniteListPopulator DecorationListPopulator;

    public UIToggle AllToggle;

    public UIToggle WeaponToggle;

    public UIToggle ArmorToggle;

    public UIToggle DecorationToggle;

    public GameObject TemplateItem;

    public GameObject AllGrid;

    public GameObject ArmorGrid;

    public GameObject WeaponGrid;

    public GameObject DecorationGrid;

    public GameObject Star;

    public GameObject StarParent;

    public GameObject[] GemSlots;

    public GameObject[] GemIcons;

    public UILabel[] GemAtts;

    public UILabel[] GemUnloadLabel;

    public GameObject effect;

    private void Awake()
    {
        // The key is GetType().Name, the runtime class name, so a subclass would register under
        // its own name.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
}
