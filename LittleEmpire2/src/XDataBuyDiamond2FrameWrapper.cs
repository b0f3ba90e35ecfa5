/*
 * Holds a diamond purchase frame's left and right grids and item templates, fixed left items, VIP
 * level, progress and indicator widgets, and an int-keyed object map; Awake binds the GameObject
 * to CodeUpdateManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class XDataBuyDiamond2FrameWrapper : MonoBehaviour
{
    public GameObject GridLeft;
    public GameObject GridRight;

    public GameObject ItemObjLeft;
    public GameObject ItemObjRight;


    /// <summary>
    /// The map starts empty. Add throws on a repeated key, while the indexer overwrites the entry.
    /// </summary>
    public Dictionary<int, GameObject> Objs = new Dictionary<int, GameObject>();

    public UILabel CurVip;
    public UISprite Vip;
    public UILabel NextVip;
    public UILabel DiamondToNextVip;
    public UILabel Progress;
    public GameObject VipBar;
    public GameObject NeedHideVip1;
    public GameObject NeedHideVip2;

    public GameObject[] ItemObjLeftFix;

    public GameObject Indicator;
    public UILabel IndicatorCount;
    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {
    }
}
