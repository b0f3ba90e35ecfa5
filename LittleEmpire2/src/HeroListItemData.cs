/*
 * Plain data holders for the hero list: each entry pairs a kind tag with a boxed value, and row
 * containers collect entries in insertion order, one variant being a pool item so rows can be
 * reused.
 */
using UnityEngine;
using LittleEmpire2.GameLogic.UI;
using view;
using config;
using System.Collections.Generic;
using LittleEmpire2.GameLogic.DataSystem;

public class HeroListItemData
{
    //根据类型做判断用
    public enum Type
    { Hero, Soul, Rune, Blank }

    /// <summary>
    /// Held as object, so readers cast it according to DType.
    /// </summary>
    public object Value;
    public Type DType;
    public int Index; //当Dype==HeroListItemData.Type.Blank时代表Blank在栏位的索引位置  
    //当Dype==HeroListItemData.Type.Hero时，用于匹配角色在界面显示的顺序
    //其他时候不用，默认为-1
    public HeroListItemData(Type t, object v, int index = -1)
    {
        DType = t;
        Value = v;
        Index = index;
    }
}
public class HeroListItemContainerData
{
    public Type DType;
    public enum Type
    { Normal, Split }

    List<HeroListItemData> values;
    public List<HeroListItemData> Values
    {
        get { return values; }
    }

    public HeroListItemContainerData(Type t = Type.Normal)
    {
        DType = t;
        // Entries keep the order addValue was called in; the list is exposed read-only as a
        // reference but can still be changed through it.
        values = new List<HeroListItemData>();
    }

    public void addValue(HeroListItemData v)
    {
        values.Add(v);
    }
}

/// <summary>
/// Same row shape as HeroListItemContainerData, but derived from PoolItemData, with split kinds for
/// battle, non-battle and summonable groups beside Normal.
/// </summary>
public class HeroListContainerPoolItemData : PoolItemData
{
    public Type DType;
    public enum Type
    { SplitOnBattle, SplitUnBatttle, SplitSummonable, Normal }

    List<HeroListItemData> values;
    public List<HeroListItemData> Values
    {
        get { return values; }
    }

    public HeroListContainerPoolItemData(Type t = Type.Normal)
    {
        DType = t;
        values = new List<HeroListItemData>();
    }

    public void AddValue(HeroListItemData v)
    {
        values.Add(v);
    }
}
