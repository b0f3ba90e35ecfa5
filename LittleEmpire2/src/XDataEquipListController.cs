/*
 * Requires an XDataInfiniteListPopulator on the same GameObject, keeps a refresh-on-start flag
 * that defaults to true, and binds to CodeUpdateManager on Awake.
 */
using UnityEngine;
using LittleEmpire2.Base.InfiniteList;
using view;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;

/// <summary>
/// 用于显示有名英雄列表左侧的列表界面。
/// 使用外部实现的功能：
/// 物品列表（英雄模块）干将列表
/// 列表数据填充
/// 列表项点击
/// 断开动态引用
/// </summary>
[RequireComponent(typeof(XDataInfiniteListPopulator))]
public class XDataEquipListController : MonoBehaviour
{
    public bool RefreshOnStart = true;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
}
