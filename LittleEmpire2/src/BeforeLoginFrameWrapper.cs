/*
 * Handles two language buttons on the pre-login screen. Each button tries to switch to its
 * language and saves that choice only when the switch succeeds. It then closes this frame and
 * moves the game into the login state with no scene set. Awake copies the enabled flag from a
 * companion XData component when one is present.
 */
using UnityEngine;
using LittleEmpire2;
using static LittleEmpire2.MultilanguageMgr;
using LittleEmpire2.GameLogic.GameState;

public class BeforeLoginFrameWrapper : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void Awake()
    {
        XDataBeforeLoginFrameWrapper baseType = GetComponent<XDataBeforeLoginFrameWrapper>();
        if(baseType !=null)
        {
                        // Mirrors the companion's enabled state, so this wrapper is active exactly
                        // when the companion is.
                        this.enabled = baseType.enabled;
                }
    }

    //繁体中文
    public void OnZH_TWClick()
    {
        if (MultilanguageMgr.TrySwitchingToLanguage(MultilanguageMgr.LanguageID.zh_TW))
        {
            MultilanguageMgr.StoreLanguageIDSetting(MultilanguageMgr.LanguageID.zh_TW);
        }
        // Runs whether or not the switch succeeded, so on failure login proceeds in the current
        // language.
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.BeforeLoginFrame);
        LoginStateParam loginParam = new LoginStateParam();
        loginParam.Scene = null;
        App.Game.GameStateMgr.SwitchTo(GameStateID.ST_LOGIN, loginParam);
    }
    //粤语
    public void OnZH_YueClick()
    {
        if (MultilanguageMgr.TrySwitchingToLanguage(MultilanguageMgr.LanguageID.yue))
        {
            MultilanguageMgr.StoreLanguageIDSetting(MultilanguageMgr.LanguageID.yue);
        }
        App.Game.GUIFrameMgr.DeActive(GUIFrameID.BeforeLoginFrame);
        LoginStateParam loginParam = new LoginStateParam();
        loginParam.Scene = null;
        App.Game.GameStateMgr.SwitchTo(GameStateID.ST_LOGIN, loginParam);
    }
}
