/*
 * Holds a list populator, selected-rune items with lock objects, six toggles and a default alert
 * label for a rune chooser, and registers with CodeUpdateManager on Awake.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using LittleEmpire2.Base.InfiniteList;

public class XDataRuneChooseFrameWrapper : MonoBehaviour
{
    public XDataInfiniteListPopulator listPopulator;
    public XDataRuneChooseItem[] SelectedRunes;
    public GameObject[] Locks;

    public UIToggle ToggleAtk; 
    public UIToggle ToggleDef; 
    public UIToggle ToggleAp;
    public UIToggle ToggleMagicArmor;
    public UIToggle ToggleHp;
    public UIToggle ToggleAll;

    public UILabel LabDefaultAlert;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
    
    // 提示按钮
    public void ToggleSwitchNotice()
    {
    }
}
