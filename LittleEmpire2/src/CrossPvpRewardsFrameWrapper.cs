/*
 * Fills a rewards window with three tabs of reward lists. OpenTab sets the toggles and loads the
 * chosen tab; OnTabClick loads content for indices 0 to 2. Each load first removes the grid's
 * existing children, so switching tabs rebuilds the list rather than appending to it. Dan grading
 * rewards come from the configuration, while tournament and overlord rewards come from
 * user.ViewUser.forwardBattle. Awake copies the UI references from a sibling
 * XDataCrossPvpRewardsFrameWrapper when one is attached.
 */
using System.Collections.Generic;
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;
using UnityEngine;
using config;
using rpc;
using view;

public class CrossPvpRewardsFrameWrapper : MonoBehaviour {
    public UIGrid GridDanGrading;
    public GameObject GoPrefabDanGradingReward;
    public UIGrid GridTournament;
    public GameObject GoPrefabTournamentReward;
    public UITable TabCrlOverlord;
    public UILabel LabStatus;
    public GameObject GoPrefabOverlordReward;
    public List<UIToggle> Tabs;

    public Dictionary<int, GameObject> ObjRewards = new Dictionary<int, GameObject>();

    void Awake() {
        XDataCrossPvpRewardsFrameWrapper comp = this.GetComponent<XDataCrossPvpRewardsFrameWrapper>();
        if (comp != null) {
            this.enabled = comp.enabled;
            this.GridDanGrading = comp.GridDanGrading;
            this.GoPrefabDanGradingReward = comp.GoPrefabDanGradingReward;
            this.GridTournament = comp.GridTournament;
            this.GoPrefabTournamentReward = comp.GoPrefabTournamentReward;
            this.TabCrlOverlord = comp.TabCrlOverlord;
            this.LabStatus = comp.LabStatus;
            this.GoPrefabOverlordReward = comp.GoPrefabOverlordReward;
            this.Tabs = comp.Tabs;

        }
    }

    private void ClearRewardItems() {
        if (ObjRewards.Count == 0) {
            return;
        }
        foreach (var item in ObjRewards.Values) {
            Destroy(item);
        }
        ObjRewards.Clear();
    }

    private void LoadDanGradingRewardItems() {
        // Clears the previous rows, then instantiates one reward row per danGradingConf entry in
        // reverse config order, handing each row its config.
        GameObjectExtension.RemoveAllChildren(this.GridDanGrading.gameObject);
        List<PBDanGradingConf> confs = new List<PBDanGradingConf>();
        confs.AddRange(App.Game.ConfigureMgr.Cfg.danGradingConf);
        confs.Reverse();

        foreach (var conf in confs) {
            GameObject go = GameObject.Instantiate(GoPrefabDanGradingReward) as GameObject;
            XDataCrossPvpRewardItem comp = go.GetComponent<XDataCrossPvpRewardItem>();
            comp.gameObject.SetActive(true);
            // The row reads the reward data from DanGradingConf on its CrossPvpRewardItem
            // component.
            comp.GetComponent<CrossPvpRewardItem>().DanGradingConf = conf;
            GameObjectExtension.AddToParent(comp.gameObject, GridDanGrading.gameObject);
        }

        // Reposition lays out the newly added children after all of them are attached.
        GridDanGrading.Reposition();
    }

    private void LoadTournamentRewardItems() {
        GameObjectExtension.RemoveAllChildren(this.GridTournament.gameObject);
        DataSysUser user = App.Game.DataSysMgr.GetDataSys((int) DataSysID.DS_USER) as DataSysUser;
        int index = 0;
        List<ForwardRoundReward> rewards = new List<ForwardRoundReward>();
        rewards.AddRange(user.ViewUser.forwardBattle.roundReward);
        rewards.Reverse();

        // The champion row is built first. Its championReward list is copied into a new
        // ForwardRoundReward, so it can use the same row type as the round rewards.
        GameObject go = GameObject.Instantiate(GoPrefabTournamentReward) as GameObject;
        XDataTournamentRewardItem comp = go.GetComponent<XDataTournamentRewardItem>();
        comp.gameObject.SetActive(true);
        ForwardRoundReward rd = new ForwardRoundReward();
        rd.roundReward.AddRange(user.ViewUser.forwardBattle.championReward);
        comp.GetComponent<TournamentRewardItem>().ForwardRoundRewardDataView = rd;
        comp.GetComponent<TournamentRewardItem>().ForwardChampionRoundType = ForwardChampionRound.FCR_Champion;
        GameObjectExtension.AddToParent(comp.gameObject, GridTournament.gameObject);

        foreach (var reward in rewards) {
            GameObject gotmp = GameObject.Instantiate(GoPrefabTournamentReward) as GameObject;
            XDataTournamentRewardItem comptmp = gotmp.GetComponent<XDataTournamentRewardItem>();
            comptmp.gameObject.SetActive(true);
            comptmp.GetComponent<TournamentRewardItem>().ForwardRoundRewardDataView = reward;
            // Round types count down from the number of rounds: with three reversed round rewards,
            // they get 3, 2 and 1, cast to ForwardChampionRound.
            comptmp.GetComponent<TournamentRewardItem>().ForwardChampionRoundType = (ForwardChampionRound)(rewards.Count - index);
            GameObjectExtension.AddToParent(comptmp.gameObject, GridTournament.gameObject);
            ++index;
        }

        GridTournament.Reposition();
    }

    private void LoadOverLordRewards() {
        GameObjectExtension.RemoveAllChildren(this.TabCrlOverlord.gameObject);
        DataSysUser user = App.Game.DataSysMgr.GetDataSys((int) DataSysID.DS_USER) as DataSysUser;

        // One LotteryItem row per champion-server reward, each wired to show a tip on click.
        foreach (var reward in user.ViewUser.forwardBattle.rewardChampionServer) {
            GameObject go = GameObject.Instantiate(GoPrefabOverlordReward) as GameObject;
            XDataLotteryItem comp = go.GetComponent<XDataLotteryItem>();
            comp.gameObject.SetActive(true);
            comp.GetComponent<LotteryItem>().RefreshRewardItem(reward, false);
            GameObjectExtension.AddToParent(comp.gameObject, TabCrlOverlord.gameObject);

            // The handler reads the reward from the clicked object's LotteryItem rather than
            // capturing the loop variable, so each row reports its own reward.
            UIEventListener.Get(comp.gameObject).onClick = delegate(GameObject clicked) {
                UIUtils.OnIconClickShowTips(clicked.GetComponent<LotteryItem>().Reward.type, clicked.GetComponent<LotteryItem>().Reward.level, false, 0, 0);
            };
        }

        TabCrlOverlord.Reposition();
    }

    /// <summary>
    /// Turns on only the toggle at idx and turns off the rest, then loads that tab; an idx outside
    /// the list leaves every toggle off.
    /// </summary>
    public void OpenTab(int idx) {
        for (int i = 0; i < Tabs.Count; i++) {
            Tabs[i].value = i == idx;
        }
        OnTabClick(idx);
    }

    public void OnTabClick(int idx) {
        // Index 3 and any other value load nothing.
        switch (idx) {
            case 0:
                LoadDanGradingRewardItems();
                break;
            case 1:
                LoadTournamentRewardItems();
                break;
            case 2:
                LoadOverLordRewards();
                break;
            case 3:
                break;
        }
    }

    void onBetResultTab() {
        HttpCrossPvpSender.SendPBForwardBattleGetUserAllBetMessage((infos) => {

        });
    }

    void OnCloseCrossPvpRewards() {
        App.Game.GUIFrameMgr.DeActive((int)GUIFrameID.CrossPvpRewardsFrame);
    }
}
