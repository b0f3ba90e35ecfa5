/*
 * Alliance war variant of the arena battle. It reuses the arena flow but takes the opponent from
 * DataSysAlliance, hides the skip button and sends its fight through the alliance sender.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.GameState;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using rpc;
using PBOpponentUser = view.PBViewUserSimple;

public class BattleAllianceBattleState : BattleArenaState
{
    public BattleAllianceBattleState()
    {
    }

    public override int GetOpponentGender()
    {
        PBOpponentUser opponent = DataSysAlliance.CurrentOpponentUser;
        return opponent.sex;
    }

    public override bool ShowSkipBattle()
    {
        return false;
    }

    public override void OnFight()
    {
        DataSysFormantion dataSysFormantion = (App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_FORMATION) as DataSysFormantion);
        // The layout returned by saving formation slot 0 is what the alliance fight request
        // carries, together with the opponent id.
        view.PBViewLayout layOut = dataSysFormantion.SaveFormationToDisk(0, true);

        PBOpponentUser opponent = DataSysAlliance.CurrentOpponentUser;
        HttpAllianceSender.SendPBAllianceWarFightMessage(opponent.id, layOut);
    }
}
