/*
 * Holds three GameObjects, two UIToggles, a UIScrollView and three UILabels from the inspector,
 * and registers its GameObject with the CodeUpdateManager singleton in Awake.
 */
using UnityEngine;

public class XDataWorldBossRewardFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }

    public void OnToggleChange()
    {
    }

    public GameObject ListObj;
    public GameObject RewardItem;
    public UIToggle ScoreTab;
    public UIToggle KillTab;
    public UIScrollView Scroll;
    public UILabel Damage;
    public UILabel Score;
    public UILabel Rank;
    public GameObject ObtainAll;
}
