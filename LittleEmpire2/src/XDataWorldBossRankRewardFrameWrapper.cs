/*
 * Holds two inspector-assigned GameObjects and registers its GameObject with the CodeUpdateManager
 * singleton in Awake.
 */
using UnityEngine;

public class XDataWorldBossRankRewardFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }

    public GameObject GridObj;
    public GameObject ItemObj;
}
