/*
 * Shows the player's arena rank rise, using the best previous rank, current rank and reward held
 * by BattleListFrame.Instance. It then resets those values.
 */
using UnityEngine;

/// <summary>
/// jjc排行榜上升 界面
/// </summary>
public class JJCRankUpFrameWrapper : MonoBehaviour
{
	
	public UILabel TopestLabel;
	
	public UILabel CurrentLabel;
	
	public UILabel UpLabel;
	
	public UILabel RewardLabel;
	
	void Start()
	{
		
	}
	
	
	void Update()
	{
		
	}
	
	public void RefreshUI()
	{
		var BestLastRank = LittleEmpire2.GameLogic.UI.BattleListFrame.Instance.BestLastRank;
		var BestCurrentRank = LittleEmpire2.GameLogic.UI.BattleListFrame.Instance.BestCurrentRank;
		
		// Ranks are zero-based. For example, BestLastRank 9 is displayed as "10".
		TopestLabel.text = (BestLastRank + 1).ToString();
		CurrentLabel.text = (BestCurrentRank + 1).ToString();
		
		// For example, a last rank of 9 and a current rank of 4 give "( +5)".
		UpLabel.text = "( +" + (BestLastRank - BestCurrentRank).ToString() + ")";
		
		RewardLabel.text = LittleEmpire2.GameLogic.UI.BattleListFrame.Instance.bestRankMojo.ToString();

		
		// 显示完数据之后就清空
		LittleEmpire2.GameLogic.UI.BattleListFrame.Instance.BestLastRank = 0;
		// After the reset, a repeated RefreshUI would show "1", "1", "( +0)" and reward "0".
		LittleEmpire2.GameLogic.UI.BattleListFrame.Instance.BestCurrentRank = 0;
		LittleEmpire2.GameLogic.UI.BattleListFrame.Instance.bestRankMojo = 0;
		
		
	}
	
	void Awake()
	{
		XDataJJCRankUpFrameWrapper data = GetComponent<XDataJJCRankUpFrameWrapper>();
		
		if (data != null)
		{
			enabled = data.enabled;
		
			TopestLabel = data.TopestLabel;
			CurrentLabel = data.CurrentLabel;
			UpLabel = data.UpLabel;
			RewardLabel = data.RewardLabel;
		}
	}
}
