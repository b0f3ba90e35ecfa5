/*
 * Holds a UILabel and five GameObject references from the inspector, and registers its GameObject
 * with the CodeUpdateManager singleton in Awake.
 */
using UnityEngine;

public class XDataUnionBossIntelligenceFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }

    public GameObject BossIcon;
    public UILabel BossDesc;
    public GameObject RewardObj;
    public GameObject KillGrid;
    public GameObject LastGrid;
    public GameObject DPSGrid;
}
