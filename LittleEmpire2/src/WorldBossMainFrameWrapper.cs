/*
 * Drives the world boss main screen, with up to three boss slots, HP bars, rebirth and event
 * countdowns, a ranking list and boss models. Data arrives in two ways: a full server response
 * stored in bossData through refreshBossData, and chat-channel pushes that patch bossData.bossHp
 * or the war status in place and then redraw. bossData.bossHp is a flat list read as gid, current
 * HP, max HP triples, and bossConf positions 0 to 2 map to the UI arrays and the cached models. A
 * one-second InvokeRepeating tick counts down the event time and asks for fresh data when it ends,
 * while a coroutine counts down the rebirth cooldown.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LittleEmpire2.UnityEx;
using LittleEmpire2.GameLogic.LogicObjs;
using LittleEmpire2.SkillPlayer;
using com.zenmera.ralrorexserver.proto.chat;

public class WorldBossMainFrameWrapper : MonoBehaviour
{
    public GameObject RebirthObj;
    public UILabel RebirthTime;
    public UILabel EndTime;
    
    public UILabel OpenTime;
    public GameObject RankGrid;
    public GameObject RankItem;

    public UIProgressBar[] BossHPs;
    public UILabel[] BossLevels;

    public GameObject HistoryObj;
    public GameObject InBattleObj;

    public Transform[] BossTransform;
    public GameObject BigBossLock;

    public GameObject SelfRank;
    public UILabel RankTitle;
    public UILabel RebirthCost;
    public UILabel BossKiller;
    /// <summary>
    /// Cached boss models, indexed like bossConf; a slot stays null until its CharMaker callback
    /// has run.
    /// </summary>
    GameObject[] bossModels = new GameObject[3];

    void Start()
    {
        // Each new Action built from the same instance method compares equal, so the matching -=
        // in OnDestroy removes this subscription and the destroyed component gets no more pushes.
        LittleEmpire2.GameLogic.Chat.MessageDistributor.Instance.OnServerChatMessage += new Action<PBChatBaseMessage>(OnServerMessage);
    }

    void OnDestroy()
    {
        LittleEmpire2.GameLogic.Chat.MessageDistributor.Instance.OnServerChatMessage -= new Action<PBChatBaseMessage>(OnServerMessage);
    }

    void OnServerMessage(PBChatBaseMessage message)
    {
        var info = message.serverSend.request.message;
        // Pushes with no extra data are ignored; the rest are routed by the pair whose key is 50,
        // and its integer value picks the case.
        if (info == null || info.otherData == null || info.otherData.data.Count <= 0)
            return;
        var list = info.otherData.data;
        PBChatViewMessage.MessagePair pair = list.Find(e => e.key == 50);
        if (pair == null)
            return;
        switch (pair.valueInt)
        {
            case 1:
                bossData.bossWarStatus = 2;
                InitUI();
                break;
            case 2:
                PBChatViewMessage.MessagePair boss = list.Find(e => e.key == 51);
                // bossHp is searched for the gid from key 51, and the entry right after it, which
                // is current HP, is set to 0.
                int bossIndex = bossData.bossHp.FindIndex(e => e == boss.valueInt);
                if (bossIndex != -1)
                {
                    bossData.bossHp[bossIndex + 1] = 0;
                }
                InitUI();
                UpdateBossHP();
                break;
            case 3:
                var bosshp = list.Find(e => e.key == 51);
                // valueIntArray is read as gid, HP pairs, so the loop steps by two; for example
                // [101, 500, 102, 0] sets boss 101 to 500 HP and boss 102 to 0.
                for (int i = 0; i < bosshp.valueIntArray.Count; i += 2)
                {
                    int idx = bossData.bossHp.FindIndex(e => e == bosshp.valueIntArray[i]);
                    if (idx != -1)
                    {
                        bossData.bossHp[idx + 1] = bosshp.valueIntArray[i + 1];
                    }
                }
                InitUI();
                UpdateBossHP();
                break;
        }
    }

    void Update()
    {
    }

    void CloseUI()
    {
        LittleEmpire2.App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.WorldBossMainFrame, false);
    }

    void RewardsClick()
    {
        LittleEmpire2.GameLogic.UI.WorldBossRewardFrame.Instance.BossLevel = bossData.level;
        LittleEmpire2.App.Game.GUIFrameMgr.Active((int)GUIFrameID.WorldBossRewardFrame);
    }

    void RankDetailClick()
    {
        LittleEmpire2.App.Game.GUIFrameMgr.Active((int)GUIFrameID.WorldBossRankRewardFrame);
    }

    void DescriptClick()
    {
        string text = LittleEmpire2.MultilanguageMgr.GetMutiText("text_2134").Replace("\\n", "\n");
        int openTime = LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf.bossOpenTime;
        // A default DateTime starts at midnight, so only the time of day survives the "HH:mm"
        // format; the day is dropped.
        DateTime endTime = new DateTime();
        endTime = endTime.AddSeconds(openTime);
        // The double modulo keeps the minute offset in 0..1439 even when it is negative; for
        // example -300 gives (-300 + 1440) % 1440 = 1140, so an open time of 72000 s (20:00) is
        // shown as 15:00.
        endTime = endTime.AddMinutes((LittleEmpire2.App.Game.DataSysMgr.DataSysUser.offsetInMinute % 1440 + 1440) % 1440);
        string timestr = endTime.ToString("HH:mm");
        LittleEmpire2.GameLogic.UI.DescriptionDialogFrame.Instance.ShowDescriptionDialog(String.Format(text, timestr), string.Empty);
    }

    void RebirthClick()
    {
        // The revive request is sent only when the user's mojo covers bossDeathCost; otherwise the
        // shop's shortage handling runs and nothing is sent.
        if (LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf.bossDeathCost > LittleEmpire2.App.Game.DataSysMgr.DataSysUser.ViewUser.mojo)
        {
             LittleEmpire2.GameLogic.UI.ShopFrame.Instance.DealInsufficientMojo();
        }
        else
        {
            LittleEmpire2.GameLogic.HttpMsgSender.HttpWorldBossSender.SendPBWorldBossReviveMessage((req, res) =>
                {
                    if (res.worldBossRevive.commonResponse.success)
                    {
                        RebirthObj.SetActive(false);
                    }
                });
        }
    }

    /// <summary>
    /// indx is a bossConf position. In status 1, slot 0 only shows a toast and slots 1 and 2 start
    /// a battle. In status 2, only slot 0 starts a battle. Any other status ignores the click.
    /// </summary>
    public void OnBossClick(int indx)
    {
        List<config.PBBossConf> allConf = LittleEmpire2.App.Game.ConfigureMgr.Cfg.bossConf;
        if (bossData.bossWarStatus == 1)
        {
            if (indx == 0)
            {
                LittleEmpire2.GameLogic.UI.UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2257"));
            }
            else
            {
                enterBossBattle(allConf[indx].gid);
            }
        }
        else if (bossData.bossWarStatus == 2)
        {
            if (indx == 0)
            {
                enterBossBattle(allConf[indx].gid);
            }
            else
            {
                LittleEmpire2.GameLogic.UI.UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2258"));
            }
        }
    }

    void enterBossBattle(int gid)
    {
        // The current frame stack is stored before the state switch. The world boss battle state
        // then gets the target gid before EnterBattle runs, so the battle reads the right boss.
        LittleEmpire2.App.Game.GUIFrameMgr.PushStoreFrame();
        var type = LittleEmpire2.GameLogic.GameState.Battle3DState.EBattleType.eWorldBoss;
        var state = LittleEmpire2.GameLogic.GameState.BattleTypeStateMgr.Instance.Get(type) as LittleEmpire2.GameLogic.GameState.BattleWorldBossState;
        state.CurrentGid = gid;
        LittleEmpire2.GameLogic.GameState.Battle3DState.EnterBattle(LittleEmpire2.GameLogic.GameState.Battle3DState.EBattleType.eWorldBoss, null);
    }

    bool isInbattle()
    {
        // Statuses 1 to 3 count as an active war; 0 and anything from 4 up are treated as between
        // events.
        return bossData.bossWarStatus > 0 && bossData.bossWarStatus < 4;
    }

    public void InitUI()
    {
        // The cooldown must be recomputed first, because showRebirth below reads rebirthSeconds.
        calcRebirthTime();
        bool deadStatus = bossData.bossWarStatus == 2 && isBossDead(0);
        // The rebirth panel is not shown in status 2 once slot 0 is dead. Here it is only switched
        // on; switching it off is left to rebirthTimeSync and to a successful revive.
        bool showRebirth = rebirthSeconds > 0 && !deadStatus;
        if (showRebirth)
        {
            RebirthObj.SetActive(showRebirth);
            StartCoroutine(rebirthTimeSync());
        }
        bool inbattle = isInbattle();
        InBattleObj.SetActive(inbattle);
        HistoryObj.SetActive(!inbattle);
        RankTitle.text = inbattle ? LittleEmpire2.MultilanguageMgr.GetMutiText("text_2120") : LittleEmpire2.MultilanguageMgr.GetMutiText("text_2121");
        RebirthCost.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2264"), LittleEmpire2.App.Game.ConfigureMgr.Cfg.globalConf.bossDeathCost);
        foreach (var item in BossLevels)
        {
            // The level is shown as bossData.level + 1, so a level of 0 reads "Lv.1".
            item.text = string.Format("Lv.{0}", bossData.level + 1);
        }
        BigBossLock.SetActive(bossData.bossWarStatus != 2);
        // Slot 0 is drawn in full colour only in status 2 while alive, and slots 1 and 2 only in
        // status 1 while alive; every other case gets the grey shader.
        AddModel(0, bossData.bossWarStatus == 2 && !isBossDead(0));
        AddModel(1, bossData.bossWarStatus == 1 && !isBossDead(1));
        AddModel(2, bossData.bossWarStatus == 1 && !isBossDead(2));
        if (!string.IsNullOrEmpty(bossData.bossKillerName))
        {
            BossKiller.gameObject.SetActive(true);
            BossKiller.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2343"), bossData.bossKillerName);
        }
        else
        {
            BossKiller.gameObject.SetActive(false);
        }
    }

    void calcRebirthTime()
    {
        // lastDeadCDTime is in milliseconds and is divided down to the seconds that
        // DateTimeToServerLong returns; for example 1700000030000 ms against a current 1700000000
        // s leaves 30 s, and a negative result means no cooldown.
        rebirthSeconds = LittleEmpire2.App.Game.DataSysMgr.DataSysUser.ViewUser.userBossWar.lastDeadCDTime / 1000 - LittleEmpire2.Base.Util.SysUtil.DateTimeToServerLong(DateTime.UtcNow);
    }

    IEnumerator rebirthTimeSync()
    {
        while (true)
        {
            RebirthTime.text = string.Format("{0}s", rebirthSeconds);
            // The label is refreshed every 0.3 s from the server clock instead of being
            // decremented, so it stays correct after pauses, and the panel hides once the
            // remainder reaches 0.
            yield return new WaitForSeconds(0.3f);
            calcRebirthTime();
            if (rebirthSeconds <= 0)
                break;
        }
        RebirthObj.SetActive(false);
    }

    void AddModel(int idx, bool normal)
    {
        // When a model already exists, only its shader is swapped; no new model is loaded.
        if (bossModels[idx] != null)
        {
            setMaterial(bossModels[idx], normal);
            return;
        }
        List<config.PBBossConf> allConf = LittleEmpire2.App.Game.ConfigureMgr.Cfg.bossConf;
        var conf = allConf[idx];
        config.PBWarriorItemConf allConf1 = LittleEmpire2.App.Game.ConfigureMgr.GetWarriorConf(conf.gid);
        // Loading is asynchronous, so the model is parented, placed, cached and tinted only inside
        // the callback. Slot 0 is scaled by 0.4 and the other slots by 0.3.
        CharMaker m = new CharMaker(allConf1, true, false, new CharMaker.OnResLoaded((GameObject go, bool hasNormalMap) =>
        {
            go.transform.parent = BossTransform[idx].transform;
            go.transform.localPosition = new Vector3(0, 0, -200f);
            go.transform.localRotation = Quaternion.Euler(new Vector3(0, 130, 0));
            float scale = idx > 0 ? 0.3f : 0.4f;
            Vector3 scales = go.transform.localScale * scale;
            go.transform.localScale = scales;
            bossModels[idx] = go;
            setMaterial(go, normal);
        }));
        m.Make();
    }

    void setMaterial(GameObject go, bool normal)
    {
        MaterialModifier.ModifySkinnedMeshMaterial(go, material =>
        {
            if (normal)
            {
                material.shader = Shader.Find("Legacy Shaders/Self-Illumin/Diffuse");
            }
            else
            {
                material.shader = Shader.Find("Custom/GrayColor");
            }
        });
    }

    public void RefreshRank(List<view.PBViewRankItem> ranks)
    {
        RankGrid.RemoveAllChildren();
        if (ranks.Count <= 0)
        {
            SelfRank.SetActive(false);
            return;
        }
        int count = ranks.Count;
        view.PBViewRankItem lastPb = ranks[ranks.Count - 1];
        // When the last entry carries the current user's name, it is treated as the user's own
        // row: it goes into SelfRank and is left out of the grid. For example, 11 entries ending
        // with the user give 10 grid rows plus the self row.
        if (lastPb.name == LittleEmpire2.App.Game.DataSysMgr.DataSysUser.ViewUser.userInfo.name)
        {
            SelfRank.SetActive(true);
            SelfRank.GetComponent<RankItem>().InitRankItem(lastPb.name, lastPb.rank, (int)lastPb.score);
            count = ranks.Count - 1;
        }
        else
        {
            SelfRank.SetActive(false);
        }
        for (int i = 0; i < count; i++)
        {
            view.PBViewRankItem pb = ranks[i];
            var go = NGUITools.AddChild(RankGrid, this.RankItem);
            go.SetActive(true);
            go.GetComponent<RankItem>().InitRankItem(pb.name, pb.rank, (int)pb.score);
        }
        // Sets repositionNow so the UIGrid lays out the rows added above.
        RankGrid.GetComponent<UIGrid>().repositionNow = true;
    }

    void reqWorldBossInfo()
    {
        // The response cached on the frame singleton is drawn at once. On the first open (First
        // set) no request follows; on later calls, such as when the countdown ends, a refresh
        // request is also sent.
        var data = LittleEmpire2.GameLogic.UI.WorldBossMainFrame.Instance.WorldData;
        if (data != null)
        {
            refreshBossData(data);
            if (!LittleEmpire2.GameLogic.UI.WorldBossMainFrame.Instance.First)
            {
                sendHttpRefresh();
            }
            LittleEmpire2.GameLogic.UI.WorldBossMainFrame.Instance.First = false;
        }
        else
        {
            sendHttpRefresh();
        }
    }

    void sendHttpRefresh()
    {
        LittleEmpire2.GameLogic.HttpMsgSender.HttpWorldBossSender.SendPBWorldBossRefreshMessage((req, res) =>
        {
            var pb = res.worldBossRefresh;
            if (pb.commonResponse.success)
            {
                // A successful response is stored on the frame singleton before it is applied, so
                // the next reqWorldBossInfo can draw it without waiting.
                LittleEmpire2.GameLogic.UI.WorldBossMainFrame.Instance.WorldData = pb.response;
                refreshBossData(pb.response);
            }
        });
    }

    void refreshBossData(rpc.PBWorldBossRefreshMessage.PBResponse data)
    {
        // bossData must be assigned before InitUI and UpdateBossHP, since both read it.
        bossData = data;
        InitUI();
        UpdateBossHP();
        RefreshRank(data.rank);
        lastTimeSync = Time.realtimeSinceStartup;
        // leftTime is in milliseconds; it is turned into seconds plus a 10 s margin, so 60000 ms
        // becomes a 70 s countdown, and lastTimeSync marks when that count began.
        leftTimeSceconds = data.leftTime / 1000 + 10;
        UpdateLeftTime();
    }

    /// <summary>
    /// The countdown label is EndTime during an active war and OpenTime otherwise, so a status
    /// change moves the countdown between the two labels.
    /// </summary>
    UILabel CurrentTimeLabel
    {
        get
        {
            if (isInbattle())
            {
                return EndTime;
            }
            else
            {
                return OpenTime;
            }
        }
    }

    void UpdateBossHP()
    {
        List<config.PBBossConf> bossconf = LittleEmpire2.App.Game.ConfigureMgr.Cfg.bossConf;
        // The loop runs over bossConf.Count, so BossHPs needs at least that many entries.
        for (int i = 0; i < bossconf.Count; i++)
        {
            if (!isInbattle())
            {
                BossHPs[i].gameObject.SetActive(false);
            }
            else
            {
                int hpindx = bossData.bossHp.FindIndex(e => e == bossconf[i].gid);
                if (hpindx != -1)
                {
                    // The bar shows current / max from the gid triple, for example 250 / 1000 =
                    // 0.25. A max of 0 or a gid missing from bossHp shows a full bar.
                    BossHPs[i].value = bossData.bossHp[hpindx + 2] == 0 ? 1 : (float)bossData.bossHp[hpindx + 1] / (float)bossData.bossHp[hpindx + 2];
                }
                else
                {
                    BossHPs[i].value = 1;
                }
            }
        }
    }

    bool isBossDead(int idx)
    {
        List<config.PBBossConf> bossconf = LittleEmpire2.App.Game.ConfigureMgr.Cfg.bossConf;
        int hpindx = bossData.bossHp.FindIndex(e => e == bossconf[idx].gid);
        if (hpindx != -1)
        {
            // A boss counts as dead only if its gid is in bossHp with current HP 0; a missing gid
            // counts as alive.
            return bossData.bossHp[hpindx + 1] == 0;
        }
        else
        {
            return false;
        }
    }

    void UpdateLeftTime()
    {
        if (leftTimeSceconds > 0)
        {
            // Any running tick is cancelled first so that repeated refreshes never stack timers.
            // The first tick comes after 0.01 s and the rest every 1 s.
            CancelInvoke("MinusOneSecond");
            InvokeRepeating("MinusOneSecond", 0.01f, 1f);
            CurrentTimeLabel.gameObject.SetActive(true);
        }
        else
        {
            CancelInvoke("MinusOneSecond");
            CurrentTimeLabel.gameObject.SetActive(false);
        }
    }

    void MinusOneSecond()
    {
        if (leftTimeSceconds <= 0)
        {
            CancelInvoke("MinusOneSecond");
            CurrentTimeLabel.gameObject.SetActive(false);
            // At zero the tick stops and new data is requested, and refreshBossData then restarts
            // the countdown.
            reqWorldBossInfo();
        }
        else
        {
            float passTime = Time.realtimeSinceStartup - lastTimeSync;
            lastTimeSync = Time.realtimeSinceStartup;
            // Real elapsed time is truncated to whole seconds, with at least 1 taken per tick, so
            // a 5.7 s stall subtracts 5 and a normal tick subtracts 1.
            long passTempTime = (long)passTime;
            leftTimeSceconds -= passTempTime < 1 ? 1 : passTempTime;
            CurrentTimeLabel.text = LittleEmpire2.Base.Util.SysUtil.ParseSecondsToTime(leftTimeSceconds);
        }
    }

    void Awake()
    {
        // If the object carries the XData companion component, the enabled flag and every scene
        // reference are copied from it in Awake, before Start subscribes.
        XDataWorldBossMainFrameWrapper xdata = GetComponent<XDataWorldBossMainFrameWrapper>();
        if (xdata != null)
        {
            enabled = xdata.enabled;
            RebirthObj = xdata.RebirthObj;
            RebirthTime = xdata.RebirthTime;
            EndTime = xdata.EndTime;
            OpenTime = xdata.OpenTime;
            RankGrid = xdata.RankGrid;
            this.RankItem = xdata.RankItem;
            BossHPs = xdata.BossHPs;
            BossLevels = xdata.BossLevels;
            HistoryObj = xdata.HistoryObj;
            InBattleObj = xdata.InBattleObj;
            BossTransform = xdata.BossTransform;
            BigBossLock = xdata.BigBossLock;
            SelfRank = xdata.SelfRank;
            RankTitle = xdata.RankTitle;
            RebirthCost = xdata.RebirthCost;
            BossKiller = xdata.BossKiller;
        }
    }

	/// <summary>
	/// Seconds left in the current open or end countdown, counted down by MinusOneSecond.
	/// </summary>
	private long leftTimeSceconds;
	/// <summary>
	/// Value of Time.realtimeSinceStartup at the last countdown sync, used to measure elapsed real
	/// time.
	/// </summary>
	private float lastTimeSync;
	/// <summary>
	/// Latest boss war data; it is replaced by refreshBossData and patched in place by server
	/// pushes.
	/// </summary>
	private rpc.PBWorldBossRefreshMessage.PBResponse bossData;
	/// <summary>
	/// Rebirth cooldown seconds left, as computed by calcRebirthTime against server time.
	/// </summary>
	private long rebirthSeconds;
}
