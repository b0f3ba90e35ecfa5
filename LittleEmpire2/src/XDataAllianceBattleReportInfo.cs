/*
 * Keeps editor-assigned references for a two-sided report row: an icon, name, rank and score on
 * each side. Awake registers the GameObject with CodeUpdateManager.
 */
using UnityEngine;

public class XDataAllianceBattleReportInfo : MonoBehaviour
{
    public XDataLotteryItem LeftIcon;
    public XDataLotteryItem RightIcon;
    public UILabel LeftName;
    public UILabel LeftRank;
    public UILabel LeftScore;
    public UILabel RightName;
    public UILabel RightRank;
    public UILabel RightScore;

	// Use this for initialization
	void Awake ()
    {
        // GetType().Name is the runtime class name, so a subclass would bind under its own name
        // rather than this one.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
}
