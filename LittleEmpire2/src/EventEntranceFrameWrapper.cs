/*
 * Controls the event entrance screen, which has three entries. Each entry's button is shown, or
 * replaced by a lock label, depending on the player's level against its configured open level.
 * Indicator objects flag remaining tower sweeps and crusade and misty-instance activity. InitUI
 * sets the locks, while Refresh, also run from Start, sets the indicators. Awake can take all
 * references from an XData companion component.
 */
using UnityEngine;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using rpc;

public class EventEntranceFrameWrapper : MonoBehaviour
{
    public UILabel ExpeditionLockLabel;
    public UILabel TowerLockLabel;
    public GameObject ExpeditionEnter;
    public GameObject TowerEnter;
    public GameObject GoIndicatorCrusade;
    public GameObject GoIndictorTower;
    public UILabel MistyInstLockLabel;
    public GameObject MistyInstEnter;
    public GameObject GoIndicatorMistyInst;
    void Awake()
    {
        XDataEventEntranceFrameWrapper xData = GetComponent<XDataEventEntranceFrameWrapper>();
        if (xData != null)
        {
            enabled = xData.enabled;
            ExpeditionLockLabel = xData.ExpeditionLockLabel;
            TowerLockLabel = xData.TowerLockLabel;
            ExpeditionEnter = xData.ExpeditionEnter;
            TowerEnter = xData.TowerEnter;
            GoIndicatorCrusade = xData.GoIndicatorCrusade;
            GoIndictorTower = xData.GoIndictorTower;
            MistyInstLockLabel = xData.MistyInstLockLabel;
            MistyInstEnter = xData.MistyInstEnter;
            GoIndicatorMistyInst = xData.GoIndicatorMistyInst;
        }
    }

    void Start()
    {
        Refresh();
    }

    public void Refresh()
    {
        DataSysTowerRaid dataSys = App.Game.DataSysMgr.GetDataSys(305) as DataSysTowerRaid;
        // canSweep is true for any remaining sweep count other than zero.
        bool canSweep = dataSys.GetCurRemainSweepCount() == 0 ? false : true;
        // The tower indicator is only updated while the tower entry is active, so Refresh reflects
        // InitUI's lock state only when it runs after InitUI.
        if (GoIndictorTower != null && TowerEnter.activeSelf)
        {
            GoIndictorTower.SetActive(canSweep);
        }

        DataSysUser user = App.Game.DataSysMgr.DataSysUser;
        // Indicator objects are optional, and a null one is skipped.
        if (GoIndicatorCrusade != null)
        {
            GoIndicatorCrusade.SetActive(user.HaveCrusadeIndicator());
        }
        if (GoIndicatorMistyInst != null)
        {
            GoIndicatorMistyInst.SetActive(user.HaveMistyInstIndicator());
        }
    }

    public void InitUI()
    {
        config.PBGlobalConf cfgglb = App.Game.ConfigureMgr.Cfg.globalConf;
        int viewPlayerLevel = App.Game.DataSysMgr.DataSysUser.ViewUser.level;
        //远征
        if (viewPlayerLevel >= cfgglb.crusadeOpenLevel)
        {
            ExpeditionEnter.SetActive(true);
            ExpeditionLockLabel.gameObject.SetActive(false);
        }
        else
        {
            ExpeditionEnter.SetActive(false);
            ExpeditionLockLabel.gameObject.SetActive(true);
            ExpeditionLockLabel.text = MultilanguageMgr.GetMutiText("text_901") + " Lv." + (cfgglb.crusadeOpenLevel + 1);
        }
        //试炼
        if (viewPlayerLevel >= cfgglb.towerOpenLevel)
        {
            TowerEnter.SetActive(true);
            TowerLockLabel.gameObject.SetActive(false);
        }
        else
        {
            TowerEnter.SetActive(false);
            TowerLockLabel.gameObject.SetActive(true);
            TowerLockLabel.text = MultilanguageMgr.GetMutiText("text_901") + " Lv." + (cfgglb.towerOpenLevel + 1);
        }
        //神秘事件入口
        if (viewPlayerLevel >= cfgglb.mistyOpenLevel)
        {
            MistyInstEnter.SetActive(true);
            MistyInstLockLabel.gameObject.SetActive(false);
        }
        else
        {
            MistyInstEnter.SetActive(false);
            MistyInstLockLabel.gameObject.SetActive(true);
            MistyInstLockLabel.text = MultilanguageMgr.GetMutiText("text_901") + " Lv." + (cfgglb.mistyOpenLevel + 1);
        }
    }
}
