/*
 * Holds inspector-assigned references for the castle frame: grids and containers for heroes,
 * soldiers, sciences and items, plus three int-keyed object maps. Awake registers its GameObject
 * with CodeUpdateManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class XDataCastleFrameWrapper : MonoBehaviour
{
    public GameObject Desc;
    public GameObject GridHero;
    public GameObject GridSoldier;
    public GameObject GridScience;
    public GameObject GridItem;
    public GameObject CastleHero;
    public GameObject CastleSoldier;
    public GameObject CastleScience;
    public GameObject CastleItem;
    public GameObject ReturnWarriorButton;
    /// <summary>
    /// Unity does not serialize Dictionary fields, so these three maps start empty on every load.
    /// </summary>
    public Dictionary<int, GameObject> SoldierObjs = new Dictionary<int, GameObject>();
    public Dictionary<int, GameObject> ScienceObjs = new Dictionary<int, GameObject>();
    public Dictionary<int, GameObject> ItemObjs = new Dictionary<int, GameObject>();
    // Use this for initialization
    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
    void Start()
    {
    }
}
