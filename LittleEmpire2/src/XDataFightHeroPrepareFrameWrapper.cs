/*
 * Holds references for a hero preparation frame: an infinite list populator, selected rune items,
 * an indicator, attribute icon, name and description arrays, lock and add objects, four filter
 * toggles, a total power label, model roots and a 3D camera. Awake registers the game object with
 * CodeUpdateManager.
 */
using LittleEmpire2.Base.InfiniteList;
using UnityEngine;

public class XDataFightHeroPrepareFrameWrapper : MonoBehaviour
{
    public XDataInfiniteListPopulator listPopulator;

    public XDataLotteryItem[] SelectedRunes;

    public GameObject Indicator;

    public UISprite[] AttIcons;

    public UILabel[] AttName;

    public UILabel[] AttDesc;

    public GameObject[] Locks;

    public GameObject[] Adds;

    public UIToggle ToggleAll;

    public UIToggle ToggleAtk;

    public UIToggle ToggleDef;

    public UIToggle ToggleAssist;

    public UILabel TotalPower;

    public GameObject[] ModelRoots;

    public Camera Camera3D;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    public void ToggleSwitchNotice()
    {
    }
}
