/*
 * Holds the reward time, score, rank and cost labels, the battle and top lists with their item
 * templates, and the widgets of the arena shop with an int-keyed map of shop objects. Awake binds
 * the GameObject to CodeUpdateManager.
 */
using System.Collections.Generic;
using UnityEngine;

public class XDataBattleListFrameWrapper : MonoBehaviour
{
    public UILabel RewardTime;
    public UILabel Score;
    public UILabel No;
    public UILabel Cost;
    public GameObject Grid;
    public GameObject BattleItemObj;

    public GameObject TopGrid;
    public GameObject TopItem;


      //竞技场战功商店
    public UIGrid GridBattleShop;
    public GameObject BattleShopItemGO;
    public UILabel RefreshNeedGem;
    public UILabel Power;
    public GameObject RefreshBtn;
    public GameObject MysteriousShop;
    /// <summary>
    /// This map starts empty, never null. Dictionary.Add throws on a duplicate key, while assigning
    /// through the indexer replaces the existing entry.
    /// </summary>
    public Dictionary<int, GameObject> shopObjs = new Dictionary<int, GameObject>();

    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {


    }
}
