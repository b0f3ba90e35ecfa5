/*
 * References for an activity frame with reward and month-card sections, title, time and duration
 * labels, and arrays of labels and reward objects. Awake registers the GameObject with
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataCircleActivityFrameWrapper : MonoBehaviour {
    public GameObject Reward;
    public GameObject MonthCard;
    public UILabel Title;
    public UILabel LeftTime;
    public UILabel MonthCardDesc;
    public UILabel[] Mojos;
    public UILabel[] ItemCounts;
    public GameObject[] RewardItems;
    public UILabel CurMojoCount;
    public UILabel DuringTime;
	// Use this for initialization
	void Awake () {
        CodeUpdateManager.Instance.bind(this.GetType().Name, gameObject);
	}
}
