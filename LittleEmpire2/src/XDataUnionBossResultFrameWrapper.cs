/*
 * Holds two UILabels, a UIProgressBar and two GameObjects from the inspector, and registers its
 * GameObject with CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataUnionBossResultFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }

    public UILabel Damage;
    public UILabel DmgPercent;
    public UIProgressBar BossProgress;
    public GameObject GridObj;
    public GameObject RewardItem;
}
