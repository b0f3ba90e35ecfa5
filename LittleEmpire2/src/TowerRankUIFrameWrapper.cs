/*
 * Fills the tower rank screen. Awake copies the title, level and ranking labels from an
 * XDataTowerRankUIFrameWrapper when one is present. Start fills the current tower level from the
 * active stage, and RefreshRank writes the ranking once a rank value is supplied.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using config;
using view;
using LittleEmpire2.GameLogic.Conf.Extension;

public class TowerRankUIFrameWrapper : MonoBehaviour
{
    public UILabel LabFrameTitle;
    public UILabel LabCurLevel;
    public UILabel LabCurRanking;

    void Awake()
    {
        var wrapper = base.GetComponent<XDataTowerRankUIFrameWrapper>();
        if (wrapper != null)
        {
            enabled = wrapper.enabled;
            LabFrameTitle = wrapper.LabFrameTitle;
            LabCurLevel = wrapper.LabCurLevel;
            LabCurRanking = wrapper.LabCurRanking;
        }
    }

    /// <summary>
    /// With no active stage (the whole tower cleared) the level shows the finished tower's text, as
    /// the tower screen does.
    /// </summary>
    void Start()
    {
        var data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TOWERRAID) as DataSysTowerRaid;
        var curView = data.GetCurActiveData();

        LabCurLevel.text = curView != null ? App.Game.ConfigureMgr.GetRaidTowerConf(curView.FightGid).GetCurrentLevelStr() : MultilanguageMgr.GetMutiText("text_1781");
    }

    /// <summary>
    /// A rank of -1 shows text_1570; any other rank is treated as zero-based, so 0 displays as 1
    /// and 9 as 10.
    /// </summary>
    public void RefreshRank(int rank)
    {
        if (rank == -1)
        {
            LabCurRanking.text = MultilanguageMgr.GetMutiText("text_1570");
        }
        else
        {
            LabCurRanking.text = (rank + 1).ToString();
        }
    }
}
