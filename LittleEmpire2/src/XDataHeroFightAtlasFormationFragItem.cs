using UnityEngine;

/// <summary>
/// 图鉴英雄页语碎片脚本
/// </summary>
public class XDataHeroFightAtlasFormationFragItem : MonoBehaviour
{
    /// <summary>
    /// 战魂图标
    /// </summary>
    public GameObject GoIcon;

    /// <summary>
    /// 选中标记
    /// </summary>
    public GameObject GoGearer;

    /// <summary>
    /// 合成按钮
    /// </summary>
    public UIButton BtnSynthesis;

    /// <summary>
    /// 装备按钮
    /// </summary>
    public UIButton BtnEquip;

    /// <summary>
    /// 按钮容器
    /// </summary>
    public UITable TabBtnCtl;

    /// <summary>
    /// 合成特效节点
    /// </summary>
    public GameObject GoSynthesisEffect;

    /// <summary>
    /// 名称
    /// </summary>
    public UILabel LabName;

    /// <summary>
    /// 等级
    /// </summary>
    public UILabel LabLevel;

    /// <summary>
    /// 激活文本
    /// </summary>
    public UILabel LabGearer;

    /// <summary>
    /// Holds a fragment entry with synthesis and equip buttons in one table, effect node and
    /// labels; registered under its type name on wake.
    /// </summary>
    void Awake()
    {
        // The binding key is the class name.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
