/*
 * Holds a rank grid, a reward template and a time label for a rank-reward frame, and registers
 * with CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataRankActivityRewardUIFrameWrapper : MonoBehaviour
{
    public GameObject RankGrid;
    public GameObject RankReward;
    public UILabel LeftTime;

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject); 
    }
    
    // Use this for initialization
    void Start () {
    
    }
}
