/*
 * Shows a skip button when the CG area is clicked and, when the button is pressed, tells the
 * active BuildingState that the CG is over.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.GameState;
using UnityEngine;

public class CGCityHandler : MonoBehaviour
{
    public GameObject SkipButton;
    public BoxCollider collider;

	public CGCityHandler()
	{
	}

    void OnClick()
    {
        SetShowSkip(true);
    }

    public void OnSkipButtonClick()
    {
        LittleEmpire2.GameLogic.GameState.BuildingState gameState = App.Game.GameStateMgr.ActiveState as BuildingState;
        gameState.OnCgOver();
    }

    public void SetShowSkip(bool flag)
    {
        // Without a button nothing changes, including the collider.
        if (SkipButton == null)
        {
            return;
        }
        SkipButton.SetActive(flag);
        // The collider is off while the button shows, so further clicks on the area do not reach
        // OnClick.
        collider.enabled = !flag;
    }

    void Awake()
    {
        // Copies settings from an XDataCGCityHandler on the same object when one exists.
        XDataCGCityHandler cityHandler = GetComponent<XDataCGCityHandler>();
        if (cityHandler != null)
        {
            enabled = cityHandler.enabled;
            SkipButton = cityHandler.SkipButton;
            collider = cityHandler.collider;
        }
    }
}
