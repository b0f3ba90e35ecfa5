/*
 * Collects Inspector references for an instance's main screen and registers the GameObject with
 * CodeUpdateManager on Awake. The references include the score progress bar, counters, the team
 * grid and its template, reward objects, a reward collider and status objects.
 */
using UnityEngine;


public class XDataMistyInstanceMainFrameWrapper : MonoBehaviour
{
    public UIProgressBar ScoreProgress;
    public UILabel InviteNum;
    public UILabel HelpedNum;
    public UILabel InstanceName;
    public UILabel LevelScore;
    public GameObject TeamGrid;
    public GameObject TeamItem;
    public UILabel CurrentScore;
    public GameObject RewardClass;
    public GameObject ScoreRewardClass;
    public BoxCollider GetRewardCollider;
    public UISprite LevelIcon;
    public GameObject HelpIndicator;
    public GameObject FinishedObj; 
    public GameObject FightObj;
    void Awake()
    {
        // Awake runs once per instance, before any Start, when the object first becomes active.
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject); 
    }
    
    // Use this for initialization
    void Start () 
    {

    }

    public void OnProgressChange()
    {


    }



}
