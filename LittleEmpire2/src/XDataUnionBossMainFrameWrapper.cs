/*
 * Holds two CountDownLabel references, five UILabels and eight GameObjects assigned in the
 * inspector, and registers its GameObject with CodeUpdateManager in Awake. The class reads none of
 * them.
 */
using UnityEngine;

public class XDataUnionBossMainFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }

    public CountDownLabel EndTime;
    public CountDownLabel OpenTime;
    public GameObject RankGrid;
    public GameObject RankItem;
    public GameObject HistoryObj;
    public GameObject InBattleObj;
    public GameObject SelfRank;
    public UILabel RankTitle;
    public UILabel BossKiller;
    public GameObject BossPosObj;
    public GameObject BossParent;
    public GameObject BattlePosObj;
    public UILabel BossName;
    public UILabel AttackTimes;
}
