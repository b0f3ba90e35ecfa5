/*
 * Holds two inspector-assigned GameObject references and registers its GameObject with the
 * CodeUpdateManager singleton in Awake.
 */
using UnityEngine;

public class XDataSoldierUpgradeFrameWapper : MonoBehaviour
{
    public GameObject Grid;
    public GameObject SoldierUpgradeItemObj;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    private void Start()
    {
    }
}
