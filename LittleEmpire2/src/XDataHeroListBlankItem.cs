using UnityEngine;

/// <summary>
/// 武将装备界面武将列表空白格子脚本
/// </summary>
public class XDataHeroListBlankItem : MonoBehaviour
{
    /// <summary>
    /// 锁
    /// </summary>
    public UISprite SpLock;
    /// <summary>
    /// 加号
    /// </summary>
    public UISprite SpAdd;

    /// <summary>
    /// 请添加武将
    /// </summary>
    public UILabel LabTip;

    /// <summary>
    /// 武将增减按钮箭头
    /// </summary>
    public GameObject Indicator;

    /// <summary>
    /// Blank slot with lock, add sprite, tip label and arrow indicator; registered under its type
    /// name on wake.
    /// </summary>
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
