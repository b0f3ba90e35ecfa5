/*
 * A component on a scroll-list item that passes press, scroll and drag input to a UIScrollView. A
 * purely upward drag instead selects the item's character. InitCustItemGID sets up a non-hero item
 * with only a GID; InitCustItemID sets up a hero with an ID and looks up its GID, and whichever
 * runs last sets IsHero. Selecting a character writes DataSysCharacter.CurrentActiveCharacterGID,
 * with ID 0 for non-heroes. DragOver clears the selection flag and InputMgr.ForceUIPenerate so
 * that a later drag can select again.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.Base.InputManager;

[ExecuteInEditMode]
[AddComponentMenu("NGUI/Interaction/Customized Drag Panel Contents")]
public class UIDragPanelContentsCustomized : MonoBehaviour
{
    /// <summary>
    /// Once set, every later OnDrag returns at once until DragOver resets it.
    /// </summary>
    bool soldierSelected = false;
	public UIScrollView draggablePanel;
    public GameObject Background;
    private long ID;
    private int GID;
    private bool IsHero = false;
	
    [HideInInspector]
    [SerializeField]
    private UIPanel panel;
	
    /// <summary>
    /// The legacy panel field is nulled after conversion, so the upgrade runs only once per
    /// serialized object.
    /// </summary>
    void Awake ()
    { 
        // Automatically upgrade from the legacy UIPanel assignment to a UIScrollView
        if (panel != null)
        {
            if (draggablePanel == null)
            {
                draggablePanel = panel.GetComponent<UIScrollView>();
                if (draggablePanel == null) draggablePanel = panel.gameObject.AddComponent<UIScrollView>();
            }

            panel = null;
        }
    }

    void Start ()
    {
        // Try to find the scroll view
        if (draggablePanel == null) draggablePanel = NGUITools.FindInParents<UIScrollView>(gameObject);
    }

    void OnPress (bool pressed)
    {
        if (enabled && NGUITools.GetActive(gameObject) && draggablePanel != null)
            draggablePanel.Press(pressed);
    }

    void OnDrag (Vector2 delta)
    {
        if (soldierSelected) return;
        // Only a drag with no horizontal movement and a positive y counts as a selection. For
        // example, delta (0, 3) selects, while (1, 3) or (0, -3) drags the list.
        if (delta.x == 0f && delta.y > 0f)
        {
            // Selection is refused while a character is already active, or when BattleMainFrame
            // does not hold this warrior.
            if (!DataSysCharacter.CurrentActiveCharacterGID.HaveNoData())
                return;

            if (!BattleMainFrame.HaveThisWarrior(new SelectCharacterIDs(ID, GID)))
                return;

            soldierSelected = true;
            InputMgr.ForceUIPenerate = true;
            InputMgr.LastDragedNGUIObject = gameObject;
            if (IsHero)
                DataSysCharacter.CurrentActiveCharacterGID = new SelectCharacterIDs(ID, GID);
            else
                DataSysCharacter.CurrentActiveCharacterGID = new SelectCharacterIDs(0, GID);
        }
        else draggablePanel.Drag();
    }

    void OnScroll (float delta)
    {
        if (enabled && NGUITools.GetActive(gameObject) && draggablePanel != null)
            draggablePanel.Scroll(delta);
    }

    void DragOver()
    {
        InputMgr.ForceUIPenerate = false;
        soldierSelected = false;
    }

    void InitCustItemGID(int gid)
    {
        IsHero = false;
        GID = gid;
    }

    /// <summary>
    /// The hero's GID is read from the warrior data system's record for this ID.
    /// </summary>
    void InitCustItemID(long id)
    {
        IsHero = true;
        ID = id;
        var heroMgr = App.Game.DataSysMgr.GetDataSys(200) as DataSysWarrior;
        GID = heroMgr.GetHero(ID).gid; 
    }

    void OnClick()
    {
        if (IsHero)
            DataSysCharacter.CurrentActiveCharacterGID = new SelectCharacterIDs(ID, GID);
        else
            DataSysCharacter.CurrentActiveCharacterGID = new SelectCharacterIDs(0, GID);

        // Resets the alpha tweens under the parent, including sibling items, and then enables only
        // this item's background tween. Only the clicked item stays animated.
        TweenAlpha[] tas = this.transform.parent.GetComponentsInChildren<TweenAlpha>();
        for (int i = 0; i < tas.Length; i++)
        {
            tas[i].alpha = 1;
            tas[i].enabled = false;
        }

        Background.GetComponent<TweenAlpha>().enabled = true;
    }

}
