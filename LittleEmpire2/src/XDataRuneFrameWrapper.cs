/*
 * Holds a list populator and five toggles for a rune frame, and registers its GameObject with
 * CodeUpdateManager on Awake; XDataRuneChooseFrameWrapper declares the same five toggles plus
 * ToggleAll.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using LittleEmpire2.Base.InfiniteList;

public class XDataRuneFrameWrapper : MonoBehaviour
{
    public XDataInfiniteListPopulator listPopulator;

    public UIToggle ToggleAtk;
    public UIToggle ToggleDef;
    public UIToggle ToggleAp;
    public UIToggle ToggleMagicArmor;
    public UIToggle ToggleHp;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }

    // Use this for initialization
    void Start()
    {
    }

    // 提示按钮
    public void ToggleSwitchNotice()
    {
    }
}
