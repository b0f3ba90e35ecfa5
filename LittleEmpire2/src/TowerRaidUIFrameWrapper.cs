/*
 * Drives the tower raid screen. On Start it loads the player's VIP config, wires the
 * chest-preview, rank and sweep buttons, and builds a scrolling list of raid stages around the
 * active stage held by DataSysTowerRaid. The sweep labels (level, remaining count and recommended
 * power) and the sweep indicator are filled from the same data system. RefreshUI re-reads them
 * and, when the active stage is no longer in the current floor data, springs the list forward by
 * five items. mVipConf must be set before any count string is built, so Start loads it before
 * ShowRaids.
 */
using LittleEmpire2;
using System;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;
using config;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.Conf.Extension;

public class TowerRaidUIFrameWrapper : MonoBehaviour
{
    public UIScrollViewPool ScrollRaids;
    public UIGrid ScrollGrid;
    public GameObject GoPrefabRaid;
    public GameObject GoIndictorSweep;
    public UILabel LabFrameTitle;
    public UILabel LabSweepLevel;
    public UILabel LabSweepPower;
    public UILabel LabSweepCount;
    public UIButton BtnChestPreview;
    public UIButton BtnRank;
    public UIButton BtnSweep;


    public GameObject GoogleAchievementBtn;

    DataSysTowerRaid mOnTowerRaidEvent;
    /// <summary>
    /// VIP config for the player's level, read once in Start; its towerBattleCost is added to the
    /// global towerSweepCount to form the sweep total.
    /// </summary>
    PBVipConf mVipConf;

    /// <summary>
    /// If an XDataTowerRaidUIFrameWrapper sits on the same GameObject, its enabled flag and every
    /// UI reference are copied over, replacing the values serialized here; without it the fields
    /// keep their own values.
    /// </summary>
    void Awake()
    {
        var local_0 = base.GetComponent<XDataTowerRaidUIFrameWrapper>();

        if (local_0 != null)
        {
            enabled = local_0.enabled;
            ScrollRaids = local_0.ScrollRaids;
            ScrollGrid = local_0.ScrollGrid;
            GoPrefabRaid = local_0.GoPrefabRaid;
            GoIndictorSweep = local_0.GoIndictorSweep;
            LabFrameTitle = local_0.LabFrameTitle;
            LabSweepLevel = local_0.LabSweepLevel;
            LabSweepPower = local_0.LabSweepPower;
            LabSweepCount = local_0.LabSweepCount;
            BtnChestPreview = local_0.BtnChestPreview;
            BtnRank = local_0.BtnRank;
            BtnSweep = local_0.BtnSweep;
            GoogleAchievementBtn = local_0.GoogleAchievementBtn;
        }
    }


    /// <summary>
    /// The button is hidden first, so it ends up visible only when Google Plus is enabled and the
    /// player is logged in; every other combination leaves it hidden.
    /// </summary>
    public void UpdateGoogleBtn()
    {
        GoogleAchievementBtn.SetActive(false);

        if(GooglePlatform.GooglePlusEnabled)
        {
            if(GooglePlatform.HasLogin)
            {
                GoogleAchievementBtn.SetActive(true);
            }
            else
            {
                GoogleAchievementBtn.SetActive(false);
            }
        }
    }

    public void OnGoogleAchievement()
    {
        if(GooglePlatform.GooglePlusEnabled)
        {
            GooglePlatform.ShowGoogleAchievement();
        }
    }

    void Start()
    {
        var data = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);

        // Loaded here, ahead of ShowRaids below, because GetCurrentCountStr reads mVipConf when
        // the count label is filled.
        mVipConf = App.Game.ConfigureMgr.GetVipConf(data.ViewUser.vip.vipLevel);

        UIEventListener.Get(BtnChestPreview.gameObject).onClick = (go) =>
        {
            App.Game.GUIFrameMgr.Active(GUIFrameID.TowerChestPreviewUIFrame);
        };

        UIEventListener.Get(BtnRank.gameObject).onClick = (go) =>
        {
            App.Game.GUIFrameMgr.Active(GUIFrameID.TowerRankUIFrame);
        };

        // Sweeping goes through a confirm dialog first, and only a positive answer reaches the
        // checks in OnSweepConfirm.
        UIEventListener.Get(BtnSweep.gameObject).onClick = (go) =>
        {
            UICommon.ShowCommonDlg(MultilanguageMgr.GetMutiText("text_1563"), (confirm) =>
            {
                if (confirm)
                    OnSweepConfirm();
            });
        };

        mOnTowerRaidEvent = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TOWERRAID) as DataSysTowerRaid;

        if (mOnTowerRaidEvent != null)
        {
            mOnTowerRaidEvent.Refresh += obj =>
            {
            };
        }

        ShowRaids();

        UpdateGoogleBtn();
    }

    void OnDestroy()
    {
        if (mOnTowerRaidEvent != null)
        {
            mOnTowerRaidEvent.Refresh -= obj =>
            {
            };
        }
    }

    /// <summary>
    /// Scans every raidTowerConf entry that has player data. A not-done stage with FightGid
    /// 83000001 blocks sweeping with toast text_1573 and takes priority. Otherwise, any stage whose
    /// SweepCount equals the total (towerSweepCount + towerBattleCost) gives toast text_1574. The
    /// sweep frame opens only when neither holds, and because the loop never stops early, both
    /// flags reflect the whole list.
    /// </summary>
    void OnSweepConfirm()
    {
        var dataSys = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TOWERRAID) as DataSysTowerRaid;

        var isSweepCountEnough = false;
        var isLimitSweepBattle = false;

        for (int i = 0; i < App.Game.ConfigureMgr.Cfg.raidTowerConf.Count; i++)
        {
            var data = dataSys.GetData(App.Game.ConfigureMgr.Cfg.raidTowerConf[i].gid);
            if (data != null)
            {
                if (!data.IsDone && data.FightGid == 83000001)
                {
                    isLimitSweepBattle = true;
                }
                // Flags only an exact match: with towerSweepCount 3 and towerBattleCost 2, a stage
                // is flagged when its SweepCount is 5, but not at 4 or 6.
                if (App.Game.ConfigureMgr.Cfg.globalConf.towerSweepCount + mVipConf.towerBattleCost == data.SweepCount)
                {
                    isSweepCountEnough = true;
                }
            }
        }

        if (isLimitSweepBattle)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1573"));
        }
        else if (isSweepCountEnough)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1574"));
        }
        else
        {
            App.Game.GUIFrameMgr.Active(GUIFrameID.TowerSweepUIFrame);
        }
    }

    /// <summary>
    /// Updates the sweep labels and indicator first. It then scrolls the list forward only when
    /// there is an active stage and its FightGid is not among GetCurrentFloorData's entries; with
    /// no active stage nothing scrolls.
    /// </summary>
    public void RefreshUI()
    {
        RefreshSweepUI();
        var dataSys = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TOWERRAID) as DataSysTowerRaid;
        if (dataSys.GetCurActiveData() != null && !dataSys.GetCurrentFloorData().Contains(dataSys.GetCurActiveData().FightGid))
        {
            MoveToNextFloor();
        }
    }

    /// <summary>
    /// Rebuilds the list from scratch: old grid children are removed, the labels are filled, and
    /// the set of stage gids to show is chosen from the active stage.
    /// </summary>
    void ShowRaids()
    {
        ScrollGrid.gameObject.RemoveAllChildren();
        var data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TOWERRAID) as DataSysTowerRaid;

        var curView = data.GetCurActiveData();
        int curFloor = 0;
        if (curView != null)
        {
            curFloor = App.Game.ConfigureMgr.GetRaidTowerConf(curView.FightGid).floor;
            LabSweepLevel.text = GetCurrentLevelStr(curView.FightGid);
            LabSweepCount.text = GetCurrentCountStr(curView.FightGid);
            LabSweepPower.text = App.Game.ConfigureMgr.GetRaidTowerConf(curView.FightGid).recommendedPower.ToString();
        }
        else
        {
            // With no active stage, the level shows text_1781, the count shows a fixed 0/0, and
            // the power comes from the last gid of the highest floor.
            LabSweepLevel.text = MultilanguageMgr.GetMutiText("text_1781");
            LabSweepCount.text = "0/0";
            var level = data.GetTowerRaidsByFloor(data.GetMaxFloor());
            LabSweepPower.text = App.Game.ConfigureMgr.GetRaidTowerConf(level[level.Count-1]).recommendedPower.ToString();
        }

        List<PoolItemData> raids = new List<PoolItemData>();
        List<int> genTowerTable = new List<int>();

        // With no active stage, only the highest floor is shown. If the active stage is the first
        // of its floor and its first-level status is not yet set, floors curFloor-1 through
        // curFloor+1 are shown; otherwise curFloor and curFloor+1. For an active stage on floor 4
        // that gives floors 3, 4 and 5 in the first case and 4 and 5 in the second.
        if (curView == null)
        {
            genTowerTable.AddRange(data.GetTowerRaidsByFloor(data.GetMaxFloor()));
        }
        else
        {
            if (Is1stLevelOfFloor(curView.FightGid) && !data.GetCur1stLevelStatus(curView.FightGid))
            {
                genTowerTable.AddRange(data.GetTowerRaidsByFloor(curFloor - 1));
                genTowerTable.AddRange(data.GetTowerRaidsByFloor(curFloor));
                genTowerTable.AddRange(data.GetTowerRaidsByFloor(curFloor + 1));
            }
            else
            {
                genTowerTable.AddRange(data.GetTowerRaidsByFloor(curFloor));
                genTowerTable.AddRange(data.GetTowerRaidsByFloor(curFloor + 1));
            }
        }


        genTowerTable.ForEach(item =>
        {
            var raidItemData = new TowerRaidItemData(item);
            raids.Add(raidItemData);
        });

        ScrollRaids.ScrollDirection = UIScrollViewPool.Direction.Down;
        // The pool calls this for each item it places, binding the item's TowerRaidItem to its
        // raid gid, activating it and naming it by pool index.
        ScrollRaids.Init(raids, (raidItem, raidData) =>
        {
            var raidItemData = raidData as TowerRaidItemData;
            var various = raidItem.ItemWidget.GetComponent<TowerRaidItem>();
            various.InitiateByData(raidItemData.RaidConfGid);
            various.gameObject.SetActive(true);
            various.gameObject.name = "RaidItem" + raidItem.ItemIndex.ToString();
            EventDelegate.Add(raidItem.onRemove, () =>
            {
            });
        });

        if (curView != null)
        {
            UnityEngine.Debug.Log(String.Format("---> FightGid: {0}", curView.FightGid));
            // Same condition as the three-floor branch above. The scroll is deferred through
            // ExecuteLater, and Set1stLevelStatus then records the stage, so later rebuilds take
            // the two-floor branch and do not scroll again for it.
            if (Is1stLevelOfFloor(curView.FightGid) && !data.GetCur1stLevelStatus(curView.FightGid))
            {
                this.ExecuteLater(() =>
                {
                    MoveToNextFloor();
                    data.Set1stLevelStatus(curView.FightGid);
                }, 1f);
            }
        }

        RefreshSweepIndictor();
    }

    /// <summary>
    /// Shows the indicator whenever the remaining sweep count is anything other than zero; a
    /// missing indicator object is skipped.
    /// </summary>
    void RefreshSweepIndictor()
    {
        var data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TOWERRAID) as DataSysTowerRaid;
        int curRemainCount = data.GetCurRemainSweepCount();
        var isActive = curRemainCount != 0 ? true : false;
        if (GoIndictorSweep != null)
        {
            GoIndictorSweep.SetActive(isActive);
        }
    }

    /// <summary>
    /// The count and level labels update only while TowerRaidUIFrame is active and a stage is
    /// active. The event entrance frame is refreshed when it is open, and the indicator is
    /// refreshed in every case.
    /// </summary>
    void RefreshSweepUI()
    {
        if (TowerRaidUIFrame.Instance.IsActive)
        {
            var data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TOWERRAID) as DataSysTowerRaid;
            var curActive = data.GetCurActiveData();
            if (curActive != null)
            {
                var curFightGid = curActive.FightGid;
                LabSweepCount.text = GetCurrentCountStr(curFightGid);
                LabSweepLevel.text = GetCurrentLevelStr(curFightGid);
            }
        }
        if(EventEntranceFrame.Instance.IsActive)
        {
            EventEntranceFrame.Instance.Refresh();
        }

        RefreshSweepIndictor();
    }

    /// <summary>
    /// Formats remaining/total, where total = towerSweepCount + towerBattleCost; for example, 3 + 2
    /// with a SweepCount of 1 gives 4/5. Returns an empty string when the gid has no player data.
    /// </summary>
    string GetCurrentCountStr(int curGid)
    {
        var data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TOWERRAID) as DataSysTowerRaid;
        var towerData = data.GetData(curGid);
        if (towerData != null)
        {
            return String.Format("{0}/{1}", App.Game.ConfigureMgr.Cfg.globalConf.towerSweepCount + mVipConf.towerBattleCost - towerData.SweepCount, App.Game.ConfigureMgr.Cfg.globalConf.towerSweepCount + mVipConf.towerBattleCost);
        }
        else
        {
            return string.Empty;
        }
    }

    string GetCurrentLevelStr(int curGid)
    {
        return App.Game.ConfigureMgr.GetRaidTowerConf(curGid).GetCurrentLevelStr();
    }

    /// <summary>
    /// True when the gid's offset from 83000000 has remainder 1 modulo 5, except for 83000001
    /// itself. For example, 83000006 gives 6 % 5 = 1, so true; 83000001 is false and 83000007 is
    /// false.
    /// </summary>
    bool Is1stLevelOfFloor(int fightGid)
    {
        return (fightGid != 83000001 && (fightGid - 83000000) % 5 == 1);
    }

    /// <summary>
    /// Animates the list by the distance from pool item 0 to item 5. That is five item heights when
    /// the view cannot scroll horizontally, or five widths when it cannot scroll vertically. Both
    /// items must currently be in the pool; if either is missing, it logs an error and returns
    /// without moving.
    /// </summary>
    void MoveToNextFloor()
    {
        var data = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TOWERRAID) as DataSysTowerRaid;
        var curView = data.GetCurActiveData();

        int oldIndex0 = 0;
        int oldIndex1 = oldIndex0 + 5;
        int moveNum = oldIndex1 - oldIndex0;

        PoolItemObject itemObj0 = null;
        PoolItemObject itemObj1 = null;

        foreach (var item in ScrollRaids.ListPoolItems)
        {
            if(item.ItemIndex == oldIndex0)
            {
                itemObj0 = item;
                break;
            }
        }

        foreach (var item in ScrollRaids.ListPoolItems)
        {
            if (item.ItemIndex == oldIndex1)
            {
                itemObj1 = item;
                break;
            }
        }

        if(itemObj0 == null || itemObj1 == null)
        {
            Debug.LogError("null");
            return;
        }
        var itemPos1 = ScrollRaids.Panel.cachedTransform.InverseTransformPoint(itemObj1.ItemWidget.transform.position);
        var itemPos0 = ScrollRaids.Panel.cachedTransform.InverseTransformPoint(itemObj0.ItemWidget.transform.position);

        UnityEngine.Vector3 position = UnityEngine.Vector3.zero;
        if (!ScrollRaids.LoopScrollView.canMoveHorizontally)
        {
            position.x = (0);
            // For example, items 120 units tall give a 600-unit offset, which is subtracted from
            // the panel's local position to form the SpringPanel target at strength 2.5.
            position.y = (moveNum * itemObj0.ItemWidget.height);
        }
        if (!ScrollRaids.LoopScrollView.canMoveVertically)
        {
            position.y = (0);
            position.x = (moveNum * itemObj0.ItemWidget.width);
        }
        position.z = (0);

        SpringPanel.Begin(ScrollRaids.LoopScrollView.panel.cachedGameObject, ScrollRaids.Panel.cachedTransform.localPosition - position, 2.5f);

        // Deferred through ExecuteLater so the spring can run first; it then hides the ladders on
        // every item whose gid is below the active stage's FightGid.
        this.ExecuteLater(() =>
        {
            var towerRaid = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TOWERRAID) as DataSysTowerRaid;
            ScrollGrid.GetChildList().ForEach(trans =>
            {
                var tra = trans.gameObject.GetComponent<TowerRaidItem>();
                if (tra.RaidTowerConf.gid < towerRaid.GetCurActiveData().FightGid)
                {
                    tra.GoLadderLeft.gameObject.SetActive(false);
                    tra.GoLadderRight.gameObject.SetActive(false);
                }
            });
        }, 3);

        return;
    }

    /// <summary>
    /// Hides the left and right ladder on each grid item whose gid is below the active stage's
    /// FightGid; items at or above it are left as they are.
    /// </summary>
    void RefreshLadder()
    {
        var towerRaid = App.Game.DataSysMgr.GetDataSys(DataSysID.DS_TOWERRAID) as DataSysTowerRaid;
        ScrollGrid.GetChildList().ForEach(trans =>
        {
            var tra = trans.gameObject.GetComponent<TowerRaidItem>();
            if (tra.RaidTowerConf.gid < towerRaid.GetCurActiveData().FightGid)
            {
                tra.GoLadderLeft.gameObject.SetActive(false);
                tra.GoLadderRight.gameObject.SetActive(false);
            }
        });
    }
}
