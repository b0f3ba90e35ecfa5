/*
 * Declares no fields; its only work is registering its GameObject with CodeUpdateManager in Awake.
 */
using UnityEngine;

/// <summary>
/// 阵型信息面板英雄语碎片脚本
/// </summary>
public class XDataHeroFormationFragmentItem : MonoBehaviour
{
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
