/*
 * Runs the alliance boss screen. It reads a boss refresh response, taken from a cached copy on the
 * frame singleton or fetched over HTTP, into bossData, then rebuilds the view from it. InitUI lays
 * out one slot per configured boss, marking each slot active, locked or greyed, and loads a 3D
 * model into each slot. It also fills the ranking list and a countdown whose expiry requests fresh
 * data, which keeps the refresh cycle going. Clicking the current boss starts a fight, and
 * clicking any other boss opens its intelligence frame.
 */
using System.Collections.Generic;
using UnityEngine;
using LittleEmpire2;

public class UnionBossMainFrameWrapper : UnityEngine.MonoBehaviour
{
	private const float BossWidth = 250f;
	private const float MinScreenSize = 880f;
	public CountDownLabel EndTime;
	public CountDownLabel OpenTime;
	public GameObject RankGrid;
	public GameObject RankItem;
	public GameObject HistoryObj;
	public GameObject InBattleObj;
	public GameObject SelfRank;
	public UILabel RankTitle;
	public UILabel BossKiller;
	public GameObject BossPosObj;
	public GameObject BattlePosObj;
	public UILabel BossName;
	public UILabel AttackTimes;
	public GameObject BossParent;
	/// <summary>
	/// Latest server response. isInbattle, isBossDead, UpdateBossHP and InitUI all read it, so
	/// refreshBossData must set it before any of them runs.
	/// </summary>
	private rpc.PBAllianceBossRefreshMessage.PBResponse bossData;
	/// <summary>
	/// Items are added in config order when slots are first built, so an index into the boss config
	/// list is also an index here.
	/// </summary>
	private List<AllianceBossItem> bossItems = new List<AllianceBossItem>();
	/// <summary>
	/// Index in the config list of the boss whose view is active. If several are active, the last
	/// one in config order wins.
	/// </summary>
	private int CurrentBossIndex;
	private Vector3 orgBossPos;
	/// <summary>
	/// Keyed by boss gid. The value is the placeholder slot named "base" until AddModel's callback
	/// replaces it with the loaded model.
	/// </summary>
	private Dictionary<int, GameObject> bossModels = new Dictionary<int, GameObject>();
	/// <summary>
	/// Grey state for gids whose model had not finished loading when InitUI last ran. AddModel's
	/// callback reads it so the model gets the newest state.
	/// </summary>
	private Dictionary<int, bool> greybossgids = new Dictionary<int, bool>();
	private CountDownLabel CurrentTimeLabel
	{
		get
		{
			if (isInbattle()) {
				return EndTime;
			}
			return OpenTime;
		}
	}
	private void Start()
	{
		orgBossPos = BossParent.transform.localPosition;
		// Below 880 units of screen width the boss area is shrunk and shifted. Example: width 730
		// gives widthOverMin -150, scale (750-150)/750 = 0.8, and an x shift of -150*0.8/2 = -60.
		float widthOverMin = NGUITools.screenSize.x - MinScreenSize;
		if (widthOverMin < 0f) {
			float scale = (750f + widthOverMin) / 750f;
			Vector3 bossScale = Vector3.one * scale;
			BossParent.transform.localScale = bossScale;
			BossParent.transform.localPosition = orgBossPos + new Vector3(widthOverMin * scale / 2f, 0f, 0f);
		}
	}
	private void Update()
	{
	}
	private bool isInbattle()
	{
		return !bossData.isBossDead;
	}
	private void reqAllianceBossInfo()
	{
		// When a cached response exists, the screen draws from it right away. Every call after the
		// first also asks the server, and the flag is cleared so later calls always refresh.
		rpc.PBAllianceBossRefreshMessage.PBResponse worldData = LittleEmpire2.GameLogic.UI.UnionBossMainFrame.Instance.WorldData;
		if (worldData != null) {
			refreshBossData(worldData);
			if (!LittleEmpire2.GameLogic.UI.UnionBossMainFrame.Instance.First) {
				sendHttpRefresh();
			}
			LittleEmpire2.GameLogic.UI.UnionBossMainFrame.Instance.First = false;
		}
		else {
			sendHttpRefresh();
		}
	}
	public void InitUI()
	{
		greybossgids.Clear();
		bool inBattle = isInbattle();
		InBattleObj.SetActive(inBattle);
		HistoryObj.SetActive(!inBattle);
		RankTitle.text = ((!inBattle) ? LittleEmpire2.MultilanguageMgr.GetMutiText("text_2121") : LittleEmpire2.MultilanguageMgr.GetMutiText("text_2120"));
		view.PBViewUser viewUser = App.Game.DataSysMgr.DataSysUser.ViewUser;
		List<view.PBViewAllianceBoss> allBossView = viewUser.userAllianceBossWar.allBossView;
		List<config.PBAllianceBossConf> allianceBossConf = App.Game.ConfigureMgr.Cfg.allianceBossConf;
		for (int i = 0; i < allianceBossConf.Count; i++) {
			config.PBAllianceBossConf boss = allianceBossConf[i];
			view.PBViewAllianceBoss pBViewAllianceBoss = allBossView.Find((view.PBViewAllianceBoss e) => e.gid == boss.gid);
			bool active = pBViewAllianceBoss != null && pBViewAllianceBoss.active;
			// The boss is locked while the alliance level is below the level the boss requires.
			bool locked = boss.allianceLevel > viewUser.alliance.allianceSimple.level;
			bool greyed = locked || !active;
			if (active) {
				CurrentBossIndex = i;
				config.PBWarriorItemConf warriorConf = App.Game.ConfigureMgr.GetWarriorConf(boss.gid);
				BossName.text = LittleEmpire2.MultilanguageMgr.GetMutiText(warriorConf.nameId);
				// Only the active boss can also turn grey from being dead.
				greyed = (greyed || isBossDead());
			}
			if (!bossModels.ContainsKey(boss.gid)) {
				GameObject slot = NGUITools.AddChild(BossParent, BossPosObj);
				slot.SetActive(true);
				slot.name = "base";
				// Slots form a grid three columns wide. For example, index 4 gives row 1 and
				// column 1, so the slot sits 250 to the right and 260 below the template.
				int row = i / 3;
				int column = i % 3;
				Vector3 localPosition = BossPosObj.transform.localPosition;
				localPosition.x += column * BossWidth;
				localPosition.y -= row * 260f;
				slot.transform.localPosition = localPosition;
				QuickIntMessage clickMessage = slot.GetComponent<QuickIntMessage>();
				clickMessage.param = i;
				AllianceBossItem bossItem = slot.GetComponent<AllianceBossItem>();
				bossItems.Add(bossItem);
				bossItem.SetActiveState(active);
				bossItem.SetLockState(locked);
				// Shows the viewed level plus one, or Lv.1 when the user has no view for this
				// boss.
				bossItem.Level.text = $"Lv.{((pBViewAllianceBoss != null) ? (pBViewAllianceBoss.level + 1) : 1)}";
				bossModels.Add(boss.gid, slot);
				AddModel(boss.gid, 0.3f * boss.bossSize, slot.transform, !greyed);
			}
			else if (bossModels[boss.gid].name != "base") {
				setMaterial(bossModels[boss.gid], !greyed);
			}
			else {
				// If the model is still loading, the grey state is stored for AddModel's callback
				// to apply. The dictionary is cleared at the top of InitUI, so each gid is added
				// once per pass.
				greybossgids.Add(boss.gid, greyed);
			}
		}
		int guildBossFightTimes = App.Game.ConfigureMgr.Cfg.globalConf.guildBossFightTimes;
		// Shows remaining attacks over the total. For example, with 5 allowed and 2 used, it shows
		// "3/5".
		AttackTimes.text = $"{guildBossFightTimes - viewUser.userAllianceBossWar.fightCount}/{guildBossFightTimes}";
		UpdateBossHP();
		if (!string.IsNullOrEmpty(bossData.bossKillerName)) {
			BossKiller.gameObject.SetActive(true);
			BossKiller.text = string.Format(LittleEmpire2.MultilanguageMgr.GetMutiText("text_2343"), bossData.bossKillerName);
		}
		else {
			BossKiller.gameObject.SetActive(false);
		}
	}
	private void AddModel(int gid, float scale, Transform parent, bool normal)
	{
		config.PBWarriorItemConf warriorConf = App.Game.ConfigureMgr.GetWarriorConf(gid);
		// The callback places the model in front of the slot, turns it to face the viewer and
		// scales it. It also swaps the slot's bossModels entry for the model itself.
		LittleEmpire2.SkillPlayer.CharMaker charMaker = new LittleEmpire2.SkillPlayer.CharMaker(warriorConf, true, false, delegate(GameObject go, bool hasNormalMap) {
			go.transform.parent = parent;
			go.transform.localPosition = new Vector3(0f, 0f, -200f);
			go.transform.localRotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
			Vector3 localScale = go.transform.localScale * scale;
			go.transform.localScale = localScale;
			if (bossModels.ContainsKey(gid)) {
				bossModels[gid] = go;
			}
			else {
				bossModels.Add(gid, go);
			}
			if (greybossgids.ContainsKey(gid)) {
				// A grey state stored by a later InitUI overrides the value captured when the load
				// started.
				normal = !greybossgids[gid];
			}
			setMaterial(go, normal);
		});
		charMaker.Make();
	}
	private void setMaterial(GameObject go, bool normal)
	{
		// Replaces the shader on each material of the skinned meshes. The self-illuminated diffuse
		// shader is used for normal display and the gray shader for greyed bosses.
		LittleEmpire2.GameLogic.LogicObjs.MaterialModifier.ModifySkinnedMeshMaterial(go, delegate(Material material) {
			if (normal) {
				material.shader = Shader.Find("Legacy Shaders/Self-Illumin/Diffuse");
			}
			else {
				material.shader = Shader.Find("Custom/GrayColor");
			}
		});
	}
	private void CloseUI()
	{
		LittleEmpire2.App.Game.GUIFrameMgr.DeActive(GUIFrameID.UnionBossMainFrame, false);
	}
	private void RewardsClick()
	{
		LittleEmpire2.GameLogic.UI.UnionBossIntelligenceFrame.Instance.Warrior = App.Game.ConfigureMgr.Cfg.allianceBossConf[CurrentBossIndex];
		LittleEmpire2.App.Game.GUIFrameMgr.Active(GUIFrameID.UnionBossIntelligenceFrame);
	}
	private void RankDetailClick()
	{
		LittleEmpire2.GameLogic.UI.WorldBossRankRewardFrame.Instance.AllianceBoss = true;
		LittleEmpire2.App.Game.GUIFrameMgr.Active(GUIFrameID.WorldBossRankRewardFrame);
	}
	private void DescriptClick()
	{
		string description = LittleEmpire2.MultilanguageMgr.GetMutiText("text_5042").Replace("\\n", "\n");
		LittleEmpire2.GameLogic.UI.DescriptionDialogFrame.Instance.ShowDescriptionDialog(description, string.Empty);
	}
	private void sendHttpRefresh()
	{
		// The response is applied only when the server reports success. Otherwise the screen keeps
		// its current data.
		LittleEmpire2.GameLogic.HttpMsgSender.HttpAllianceSender.SendPBAllianceBossRefreshMessage(delegate(rpc.PBBaseMessage req, rpc.PBBaseMessage res) {
			rpc.PBAllianceBossRefreshMessage allianceBossRefresh = res.allianceBossRefresh;
			if (allianceBossRefresh.commonResponse.success) {
				refreshBossData(allianceBossRefresh.response);
			}
		});
	}
	private void refreshBossData(rpc.PBAllianceBossRefreshMessage.PBResponse data)
	{
		bossData = data;
		InitUI();
		UpdateBossHP();
		RefreshRank(data.rank);
		// leftTime is in milliseconds, with 10 seconds added. For example, 125000 ms gives 125 +
		// 10 = 135 seconds.
		long seconds = data.leftTime / 1000 + 10;
		CurrentTimeLabel.InitLeftTime(seconds, delegate {
			// CurrentTimeLabel is read again at expiry, so it hides the label chosen from bossData
			// at that moment. reqAllianceBossInfo then restarts the cycle.
			CurrentTimeLabel.gameObject.SetActive(false);
			reqAllianceBossInfo();
		});
	}
	private bool isBossDead()
	{
		// This counts as dead only when an hp list with at least two entries holds a current value
		// at or below zero. Shorter lists count as alive.
		return bossData.bossHp.Count >= 2 && bossData.bossHp[1] <= 0;
	}
	public void OnBossClick(int indx)
	{
		List<config.PBAllianceBossConf> allianceBossConf = App.Game.ConfigureMgr.Cfg.allianceBossConf;
		config.PBAllianceBossConf pBAllianceBossConf = allianceBossConf[indx];
		// Only the current boss can be fought. The death check runs before the attack-count check.
		if (indx == CurrentBossIndex) {
			int guildBossFightTimes = App.Game.ConfigureMgr.Cfg.globalConf.guildBossFightTimes;
			view.PBViewUser viewUser = App.Game.DataSysMgr.DataSysUser.ViewUser;
			if (isBossDead()) {
				LittleEmpire2.GameLogic.UI.UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_1188"), 0f);
			}
			else if (viewUser.userAllianceBossWar.fightCount >= guildBossFightTimes) {
				LittleEmpire2.GameLogic.UI.UICommon.ShowToast(LittleEmpire2.MultilanguageMgr.GetMutiText("text_5057"), 0f);
			}
			else {
				App.Game.GUIFrameMgr.PushStoreFrame();
				(LittleEmpire2.GameLogic.GameState.BattleTypeStateMgr.Instance.Get(LittleEmpire2.GameLogic.GameState.Battle3DState.EBattleType.eAllianceBoss) as LittleEmpire2.GameLogic.GameState.BattleAllianceBossState).CurrentGid = pBAllianceBossConf.gid;
				LittleEmpire2.GameLogic.GameState.Battle3DState.EnterBattle(LittleEmpire2.GameLogic.GameState.Battle3DState.EBattleType.eAllianceBoss, null, true, false, true);
			}
		}
		else {
			LittleEmpire2.GameLogic.UI.UnionBossIntelligenceFrame.Instance.Warrior = pBAllianceBossConf;
			LittleEmpire2.App.Game.GUIFrameMgr.Active(GUIFrameID.UnionBossIntelligenceFrame);
		}
	}
	private void UpdateBossHP()
	{
		if (bossData.bossHp.Count >= 3) {
			// Sets the fill to current hp over max hp. For example, 300 / 1200 gives 0.25. A zero
			// max shows a full bar.
			float value = (bossData.bossHp[2] == 0) ? 1f : ((float)bossData.bossHp[1] / (float)bossData.bossHp[2]);
			bossItems[CurrentBossIndex].Progress.value = value;
		}
	}
	public void RefreshRank(List<view.PBViewRankItem> ranks)
	{
		// The grid is cleared before rows are added, so repeated refreshes don't pile up rows.
		LittleEmpire2.UnityEx.GameObjectExtension.RemoveAllChildren(RankGrid);
		if (ranks.Count <= 0) {
			SelfRank.SetActive(false);
		}
		else {
			int shownCount = ranks.Count;
			view.PBViewRankItem lastEntry = ranks[ranks.Count - 1];
			// If the last entry has the user's own name, it is shown in the separate SelfRank row
			// and left out of the list. For example, 11 entries with the user's own entry last
			// give 10 grid rows.
			if (lastEntry.name == App.Game.DataSysMgr.DataSysUser.ViewUser.userInfo.name) {
				SelfRank.SetActive(true);
				SelfRank.GetComponent<RankItem>().InitRankItem(lastEntry.name, lastEntry.rank, (int)lastEntry.score);
				shownCount = ranks.Count - 1;
			}
			else {
				SelfRank.SetActive(false);
			}
			for (int i = 0; i < shownCount; i++) {
				view.PBViewRankItem entry = ranks[i];
				GameObject row = NGUITools.AddChild(RankGrid, RankItem);
				row.SetActive(true);
				row.GetComponent<RankItem>().InitRankItem(entry.name, entry.rank, (int)entry.score);
			}
			RankGrid.GetComponent<UIGrid>().repositionNow = true;
		}
	}
	private void Awake()
	{
		// Serialized references on the companion XData component override the inspector fields.
		// Awake runs before Start, which reads BossParent.
		XDataUnionBossMainFrameWrapper xData = GetComponent<XDataUnionBossMainFrameWrapper>();
		if (xData != null) {
			enabled = xData.enabled;
			EndTime = xData.EndTime;
			OpenTime = xData.OpenTime;
			RankGrid = xData.RankGrid;
			RankItem = xData.RankItem;
			HistoryObj = xData.HistoryObj;
			InBattleObj = xData.InBattleObj;
			SelfRank = xData.SelfRank;
			RankTitle = xData.RankTitle;
			BossKiller = xData.BossKiller;
			BossPosObj = xData.BossPosObj;
			BattlePosObj = xData.BattlePosObj;
			BossName = xData.BossName;
			AttackTimes = xData.AttackTimes;
			BossParent = xData.BossParent;
		}
	}
}
