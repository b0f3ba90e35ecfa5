/*
 * Holds a single grid and item template for a diamond purchase frame, with VIP level, progress bar
 * and indicator widgets; Awake binds the GameObject to CodeUpdateManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class XDataBuyDiamondFrameWrapper : MonoBehaviour
{
    public GameObject Grid;
    public GameObject ItemObj;

   
    /// <summary>
    /// An int-keyed map that starts empty. TryGetValue avoids the KeyNotFoundException the indexer
    /// throws for a missing key.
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

    public GameObject Indicator;
    public UILabel IndicatorCount;
    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
