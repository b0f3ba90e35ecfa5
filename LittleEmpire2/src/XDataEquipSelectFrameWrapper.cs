/*
 * Exposes a selection limit and the widgets of an equipment selection frame, and binds the game
 * object to CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataEquipSelectFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// As a const, the value 6 is compiled into every caller that reads it.
    /// </summary>
    public const int MaxSelectionCount = 6;

    public XDataEquipListController[] equipListControllers;

    public UILabel SelectedCountLabel;

    public UITable TableTabs;

    public UIToggle TabSelectEquip;

    public UIToggle TabSelectEquipFrag;

    public UIToggle TabSelectArtifact;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
}
