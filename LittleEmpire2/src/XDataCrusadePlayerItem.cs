/*
 * Holds a player's buff icon, level, name, buff time, alliance label and a hero grid with its item
 * prefab, plus three count dictionaries; Awake binds to CodeUpdateManager.
 */
using System.Collections.Generic;
using UnityEngine;
using view;

/// <summary> 
/// 征伐玩家组件，用于征伐仇敌列表，征伐留声机等处的玩家信息显示。
/// </summary>
public class XDataCrusadePlayerItem : MonoBehaviour
{
    public UISprite buffIcon;

    public UILabel playerLevel;
    public UILabel playerName;

    public UILabel buffTotalTime;
    
    public UIGrid heroGrid;
    /// <summary>
    /// 物品预制件（XDataItemIcon）
    /// </summary>
    public GameObject heroItem;
    
    public UILabel allianceName;

    //保存万夫长英雄信息，key为兵种，value为数量
    public Dictionary<int, int> CarryedWarriors = new Dictionary<int, int>();

    /// <summary>
    /// Created empty for each instance; Unity does not serialize Dictionary fields, so these three
    /// dictionaries can only be filled from code and never from the Inspector.
    /// </summary>
    public Dictionary<long, int> CarryedHeros = new Dictionary<long, int>();

    public Dictionary<long, int> CarryedFriendHeros = new Dictionary<long, int>();


    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

    // Use this for initialization
    void Start ()
    {
    }
}
