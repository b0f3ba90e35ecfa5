/*
 * Mirrors two sides of a report row, each with an icon, name, rank, score and three result
 * objects, plus a battle-time label; Awake binds to CodeUpdateManager.
 */
using UnityEngine;

public class XDataAllianceBattleReportItem : MonoBehaviour
{
	public XDataLotteryItem LeftIcon;
	public UILabel LeftName;
	public UILabel LeftRank;
	public UILabel LeftScore;
	public GameObject LeftWinObj;
	public GameObject LeftWinLose;
	public GameObject LeftPinLose;
	
	public XDataLotteryItem RightIcon;
	public UILabel RightName;
	public UILabel RightRank;
	public UILabel RightScore;
	public GameObject RightWinObj;
	public GameObject RightWinLose;
	public GameObject RightPinLose;
	
	public UILabel BattleTime;

	void Awake()
	{
		SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
	}
}
