/*
 * Holds the reward item template, its parent transform and grid, and coin and medal labels. Awake
 * binds to CodeUpdateManager.
 */
using UnityEngine;

public class XDataCrusadeResultFrameWrapper : MonoBehaviour
{
    public GameObject RewardItem;
    public Transform ItemGroupTrans;
    public UIGrid rewardGrid;
    public UILabel CoinLabel;
    public UILabel MedalLabel;
    // Use this for initialization
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
    void Start()
    {

    }
}
