/*
 * Grids, item and reward templates, and get-reward and buy buttons for a first diamond purchase
 * frame, registered with CodeUpdateManager on Awake.
 */
using System.Collections.Generic;
using UnityEngine;

public class XDataFirstBuyDiamondFrameWrapper : MonoBehaviour
{
    public GameObject Grid;

    public GameObject ItemObj;

    public GameObject RewardGrid;

    public GameObject RewardItem;

    public GameObject GetRewardBtn;

    public GameObject ToBuyBtn;

    /// <summary>
    /// Both dictionaries are created with the instance, so they start empty rather than null; their
    /// keys are ints.
    /// </summary>
    public Dictionary<int, GameObject> Objs = new Dictionary<int, GameObject>();

    public Dictionary<int, GameObject> RewardObjs = new Dictionary<int, GameObject>();

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
