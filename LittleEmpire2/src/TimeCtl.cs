/*
 * Turns Unity's per-frame Update into whole-second ticks and passes the elapsed seconds to several
 * game data systems. Sync measures real time since the last counted second. OnTimer looks up each
 * data system through App.Game.DataSysMgr and calls its UpdataPerSec with that delta, skipping any
 * system that is null.
 */
using LittleEmpire2;
using UnityEngine;

using LittleEmpire2.GameLogic.DataSystem;

public class TimeCtl : MonoBehaviour
{       
    private float previousSyncTime = 0f;

    
    
    public TimeCtl()
        : base()
    {
    }
    
	// Use this for initialization
	void Start ()
    {
	}

	// Update is called once per frame
	void Update ()
	{
	    int deltaSeconds = Sync();
	    
		// Most frames give 0 and do nothing.
		if (deltaSeconds > 0)
		    OnTimer(deltaSeconds);
	}
    
    // 两次计算有最小1秒间隔，其余的都直接返回
    private int Sync()
    {
        int deltaSeconds = 0;
        
        // The first call only records the start time and returns 0; a stored 0 counts as unset.
        if (previousSyncTime == 0f)
            previousSyncTime = Time.realtimeSinceStartup;
        else
        {
            // Truncates to whole seconds; e.g. 2.7 s elapsed gives 2, previousSyncTime moves ahead
            // by exactly 2, and the 0.7 s carries into the next tick.
            deltaSeconds = (int)(Time.realtimeSinceStartup - previousSyncTime);
            if (deltaSeconds > 0) previousSyncTime += deltaSeconds;
        }

        return deltaSeconds;
    }

    private void OnTimer(int Delta)
    {
        // Ticks that come before the app, game or data manager exists are dropped, not saved.
        if (App.Instance == null || App.Game == null || App.Game.DataSysMgr == null) return;    

        // Each cast expects GetDataSys to return the matching type for its ID.
        DataSysUser user = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
        if ( null != user )
        {
            user.UpdataPerSec( Delta );
        }
       
        DataSysBattleList battleList = (DataSysBattleList)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_BATTLELIST);
        if ( null != battleList )
        {
            battleList.UpdataPerSec(Delta);
        }

        {
            DataSysBuildings building = (DataSysBuildings)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_BUILDINGS);

            if (null != building)
            {
                building.UpdataPerSec(Delta);
            }
        }
        DataSysNet network = (DataSysNet)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_NET);
        if (null != network)
        {
            network.UpdataPerSec(Delta);
        }
        DataSysShop shop = (DataSysShop)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_SHOP);
        if (null != shop)
        {
            shop.UpdataPerSec(Delta);
        }
        DataSysSoldierRecruitment recruitment = (DataSysSoldierRecruitment)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_SOLDIERRECRUITMENT);
        if (null != recruitment)
        {
            recruitment.UpdataPerSec(Delta);
        }
        DataSysTalk talk = (DataSysTalk)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_TALK);
        if ( null != talk )
        {
            talk.UpdataPerSec(Delta);
        }
    }    
}
