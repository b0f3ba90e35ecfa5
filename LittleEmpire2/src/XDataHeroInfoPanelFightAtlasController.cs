using UnityEngine;

/// <summary>
/// 阵型图鉴武将信息面板脚本
/// </summary>
public class XDataHeroInfoPanelFightAtlasController : MonoBehaviour
{
    /// <summary>
    /// 卸下按钮
    /// </summary>
    public UIButton BtnUnload;

    /// <summary>
    /// 更换按钮
    /// </summary>
    public UIButton BtnChange;

    /// <summary>
    /// 按钮组容器
    /// </summary>
    public UITable TabBtnCtl;

    /// <summary>
    /// 更换按钮箭头特效
    /// </summary>
    public UnityEngine.GameObject GoIndictorChange;

    /// <summary>
    /// 武将信息
    /// </summary>
    public XDataHeroFormationAtlasData[] HeroFormationAtlas;

    /// <summary>
    /// 武将名称
    /// </summary>
    public UILabel LabName;

    /// <summary>
    /// 等级
    /// </summary>
    public UILabel LabLevel;

    /// <summary>
    /// 更换提示
    /// </summary>
    public UILabel LabTip;

    /// <summary>
    /// Holds the unload and change buttons, hero data rows, and name, level and tip labels;
    /// registered under its type name on wake.
    /// </summary>
    void Awake()
    {
        // The binding key is the class name.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
