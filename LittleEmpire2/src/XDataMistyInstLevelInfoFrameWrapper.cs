/*
 * Holds enemy and reward grids with their item templates, plus a title label, for a level-info
 * frame, and registers with CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataMistyInstLevelInfoFrameWrapper : MonoBehaviour
{
    public GameObject EnemyGrid;
    public GameObject EnemyItem;
    public GameObject RewardGrid;
    public GameObject RewardItem;
    public UILabel TitleLabel;
    
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject); 
    }
    
    // Use this for initialization
    void Start () {
    
    }
}
