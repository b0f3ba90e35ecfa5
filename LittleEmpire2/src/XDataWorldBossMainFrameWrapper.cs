/*
 * Holds labels, GameObjects and arrays of progress bars, level labels and transforms, all set in
 * the inspector, and registers its GameObject with CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataWorldBossMainFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }

    public GameObject RebirthObj;
    public UILabel RebirthTime;
    public UILabel EndTime;
    public UILabel OpenTime;
    public GameObject RankGrid;
    public GameObject RankItem;
    /// <summary>
    /// BossHPs, BossLevels and BossTransform are each sized separately in the inspector, and
    /// nothing here keeps their lengths equal.
    /// </summary>
    public UIProgressBar[] BossHPs;
    public UILabel[] BossLevels;
    public GameObject HistoryObj;
    public GameObject InBattleObj;
    public Transform[] BossTransform;
    public GameObject BigBossLock;
    public GameObject SelfRank;
    public UILabel RankTitle;
    public UILabel RebirthCost;
    public UILabel BossKiller;
}
