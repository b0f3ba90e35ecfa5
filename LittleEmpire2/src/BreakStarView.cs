/*
 * Holds three star sprites (full, half and background). In Awake it replaces them, and its enabled
 * flag, with those of a sibling XDataBreakStarView when one is present.
 */
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;

public class BreakStarView : MonoBehaviour
{
    public UISprite SpStar;
    public UISprite SpStarHalf;
    public UISprite SpStarBg;

    void Awake()
    {
        XDataBreakStarView xDataBreakStarView = GetComponent<XDataBreakStarView>();
        if (xDataBreakStarView != null)
        {
            this.enabled = xDataBreakStarView.enabled;
            this.SpStar = xDataBreakStarView.SpStar;
            this.SpStarHalf = xDataBreakStarView.SpStarHalf;
            this.SpStarBg = xDataBreakStarView.SpStarBg;
        }
    }
}
