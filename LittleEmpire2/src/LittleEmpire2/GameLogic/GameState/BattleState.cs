/*
 * Plain battle game state. It clears the operation manager on entry and draws an immediate-mode
 * "To Home" button that switches to the home state.
 */
using UnityEngine;

using VALRORIO;
using VALRORIO.Data;

using LittleEmpire2.Base;
using LittleEmpire2.GameLogic.Operation;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.LogicObjs;

namespace LittleEmpire2.GameLogic.GameState
{
public class BattleState : GameState
{
    public BattleState(int id)
        : base(id)
    {
    }

    public override void Enter(GameStateParam param)
    {
        // Clearing OperationMgr leaves no operation handler until another state sets one.
        App.Game.LogicSceneMgr.OperationMgr = null;
    }

    public override void Update()
    {
    }

    public override void Exit()
    {
    }

    public override void OnGUI()
    {
        // The button rect starts at Screen.width - 200 and half the screen height plus 400, sized
        // 256 by 48; on a 1080-pixel-high screen its top edge is at 940.
        if (GUI.Button(new Rect(Screen.width - 200, Screen.height / 2 + 400, 256, 48), "To Home"))
        {
            HomeStateParam param = new HomeStateParam();
            App.Game.GameStateMgr.SwitchTo((int)GameStateID.ST_HOME, param, true, false);
        }
    }
}
}
