/*
 * Backs the version-update prompt using VersionUpdateFrame's static fields. It fills the
 * description, hides the close button for a required upgrade, and handles the two choices:
 * continuing into the game or opening the upgrade link.
 */
using LittleEmpire2.GameLogic;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

public class VersionUpdateFrameWrapper : MonoBehaviour
{
    public GameObject CloseButton;
    public UILabel Desc;
    
    /// <summary>
    /// The close button shows only for an optional upgrade; server text, when present, replaces the
    /// localized required or optional message.
    /// </summary>
    void Init()
    {
		CloseButton.SetActive(!LittleEmpire2.GameLogic.UI.VersionUpdateFrame.mustUpgrade);

        if (string.IsNullOrEmpty(LittleEmpire2.GameLogic.UI.VersionUpdateFrame.serverText))
        {
            if (LittleEmpire2.GameLogic.UI.VersionUpdateFrame.mustUpgrade)
            {
                Desc.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_1004");
            }
            else
            {
                Desc.text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_1003");
            }
        }
        else
        {
            Desc.text = LittleEmpire2.GameLogic.UI.VersionUpdateFrame.serverText;
        }
    }

    /// <summary>
    /// Closes the prompt and, when the active state is BundleDownLoadState, starts its download.
    /// </summary>
    public void GoIntoGame()
    {
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.VersionUpdateFrame, false);
        // 不升级的时候也可以下载
        if (App.Game.GameStateMgr.ActiveState is LittleEmpire2.GameLogic.GameState.BundleDownLoadState)
        {
            ((LittleEmpire2.GameLogic.GameState.BundleDownLoadState)App.Game.GameStateMgr.ActiveState).StartDownload();
        }
    }

    /// <summary>
    /// For a required upgrade outside the bundle download state, the game returns to login before
    /// the link opens; an optional upgrade just closes the prompt. The URL opens in every case.
    /// </summary>
    public void GoToUrl()
    {
        if (VersionUpdateFrame.mustUpgrade)
        {
            if (!(App.Game.GameStateMgr.ActiveState is LittleEmpire2.GameLogic.GameState.BundleDownLoadState))
            {
                App.Game.OnBackToLogin();
                App.Game.GameStateMgr.SwitchTo((int)LittleEmpire2.GameLogic.GameState.GameStateID.ST_LOGIN, new LittleEmpire2.GameLogic.GameState.LoginStateParam());
            }
        }
        else
        {
            App.Game.GUIFrameMgr.DeActive(GUIFrameID.VersionUpdateFrame, false);
        }
        Application.OpenURL(VersionUpdateFrame.url);
    }

    
	/// <summary>
	/// Copies the references and enabled state from the data component when one is attached.
	/// </summary>
	void Awake()
	{
		XDataVersionUpdateFrameWrapper _XDataVersionUpdateFrameWrapper = GetComponent<XDataVersionUpdateFrameWrapper>();
		if (_XDataVersionUpdateFrameWrapper != null)
		{
			this.enabled = _XDataVersionUpdateFrameWrapper.enabled;
			
			CloseButton = _XDataVersionUpdateFrameWrapper.CloseButton;
			Desc = _XDataVersionUpdateFrameWrapper.Desc;
 			
		}
	}
}
