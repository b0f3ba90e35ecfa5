/*
 * Fills the alliance boss fight result panel from the BattleResult stored on the result frame
 * singleton. It shows damage, damage share, the boss health bar and one grid item per reward.
 * Closing the panel also leaves the 3D battle when that is the active state.
 */
using UnityEngine;

public class UnionBossResultFrameWrapper : UnityEngine.MonoBehaviour
{
	public UILabel Damage;
	public UILabel DmgPercent;
	public UIProgressBar BossProgress;
	public GameObject GridObj;
	public GameObject RewardItem;
	private void Start()
	{
	}
	private void Update()
	{
	}
	public void InitUI()
	{
		rpc.PBAllianceBossFightMessage.PBResponse battleResult = LittleEmpire2.GameLogic.UI.UnionBossResultFrame.Instance.BattleResult;
		Damage.text = battleResult.dps.ToString();
		// damageRatio is in tenths of a percent. For example, 375 shows "37.5%".
		DmgPercent.text = $"{battleResult.damageRatio / 10f}%";
		// bossHp is treated as a percentage, so 40 fills the bar to 0.4.
		BossProgress.value = (float)battleResult.bossHp / 100f;
		foreach (view.PBViewReward item in battleResult.reward) {
			GameObject rewardGo = NGUITools.AddChild(GridObj, RewardItem);
			rewardGo.SetActive(true);
			rewardGo.GetComponent<LotteryItem>().RefreshRewardItem(item, false);
		}
		GridObj.GetComponent<UIGrid>().repositionNow = true;
	}
	public void CloseUI()
	{
		LittleEmpire2.App.Game.GUIFrameMgr.DeActive(GUIFrameID.UnionBossResultFrame, false);
		// The quit is called only when the game is in a Battle3DState. Otherwise the frame just
		// closes.
		if (LittleEmpire2.App.Game.GameStateMgr.ActiveState is LittleEmpire2.GameLogic.GameState.Battle3DState) {
			(LittleEmpire2.App.Game.GameStateMgr.ActiveState as LittleEmpire2.GameLogic.GameState.Battle3DState).BattleQuit();
		}
	}
	private void Awake()
	{
		XDataUnionBossResultFrameWrapper xData = GetComponent<XDataUnionBossResultFrameWrapper>();
		if (xData != null) {
			enabled = xData.enabled;
			Damage = xData.Damage;
			DmgPercent = xData.DmgPercent;
			BossProgress = xData.BossProgress;
			GridObj = xData.GridObj;
			RewardItem = xData.RewardItem;
		}
	}
}
