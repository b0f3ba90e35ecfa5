/*
 * Shows the outcome of a world boss battle from the replay data on the result frame singleton,
 * with a kill line only when the boss died, and on confirm closes the frame and quits the battle
 * state.
 */
using System;
using UnityEngine;

public class WorldBossResultFrameWrapper : MonoBehaviour
{
    public UILabel CurrentDps;
    public UILabel TotalDps;
    public UILabel Score;
    public UILabel Killed;

    void Start()
    {
    }

    void Update()
    {
    }

    public void InitUI()
    {
        rpc.PBWorldBossReplayMessage.PBResponse data = LittleEmpire2.GameLogic.UI.WorldBossResultFrame.Instance.ReplayData;
        // With no replay data the labels keep whatever text they already had.
        if (data == null)
            return;
        CurrentDps.text = String.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2245"), data.dps);
        TotalDps.text = String.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2246"), data.totalDps);
        Score.text = String.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2247"), data.score);
        if (data.isKilled)
        {
            Killed.gameObject.SetActive(true);
            // warTime, in seconds, is added to a zero DateTime so that "mm" and "ss" give its
            // minutes and seconds; for example 125 gives "02" and "05", and durations of an hour
            // or more lose the hours.
            DateTime dtime = new DateTime();
            dtime = dtime.AddSeconds(data.warTime);
            config.PBWarriorItemConf warrior = LittleEmpire2.App.Game.ConfigureMgr.GetWarriorConf(data.bossGid);
            Killed.text = String.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2131"), LittleEmpire2.MultilanguageMgr.GetMutiText(warrior.nameId),
                dtime.ToString("mm"), dtime.ToString("ss"), data.killer.name);
        }
        else
        {
            Killed.gameObject.SetActive(false);
        }
        
    }

	void OnResultConfirm()
	{
		LittleEmpire2.App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.WorldBossResultFrame, false);
		// BattleQuit runs only when the active game state is a Battle3DState; otherwise only the
		// frame is closed.
		if (LittleEmpire2.App.Game.GameStateMgr.ActiveState is LittleEmpire2.GameLogic.GameState.Battle3DState)
		{
			(LittleEmpire2.App.Game.GameStateMgr.ActiveState as LittleEmpire2.GameLogic.GameState.Battle3DState).BattleQuit();
		}
	}

    void Awake()
    {
        XDataWorldBossResultFrameWrapper xdata = GetComponent<XDataWorldBossResultFrameWrapper>();
        if (xdata != null)
        {
            enabled = xdata.enabled;
            CurrentDps = xdata.CurrentDps;
            TotalDps = xdata.TotalDps;
            Score = xdata.Score;
            Killed = xdata.Killed;
        }
    }
}
