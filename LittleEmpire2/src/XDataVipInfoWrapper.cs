/*
 * Holds inspector-assigned labels, sprites, buttons and GameObjects plus a dictionary filled only
 * at runtime. Awake registers its GameObject with the CodeUpdateManager singleton.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class XDataVipInfoWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    /// <summary>
    /// Unity does not serialize Dictionary fields, so the inspector never fills this map. Each
    /// instance starts with its own empty dictionary from this initializer.
    /// </summary>
    public Dictionary<int, UnityEngine.GameObject> Objs = new Dictionary<int, UnityEngine.GameObject>();
    public UILabel CurVip;
    public UISprite Vip;
    public UIButton BtnLeft;
    public UIButton BtnRight;
    public UILabel NextVip;
    public UILabel DiamondToNextVip;
    public UILabel VipDesc;
    public UILabel CurVipLab;
    public UILabel RewardCost;
    public UILabel RewardName;
    public UILabel Progress;
    public UnityEngine.GameObject RewardGrid;
    public UnityEngine.GameObject RewardItem;
    public UnityEngine.GameObject BuyBtn;
    public UnityEngine.GameObject BtnLight;
    public UnityEngine.GameObject VipBar;
    public UnityEngine.GameObject NeedHideVip1;
    public UnityEngine.GameObject NeedHideVip2;
}
