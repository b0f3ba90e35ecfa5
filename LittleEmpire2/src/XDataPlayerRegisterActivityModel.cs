using UnityEngine;

/// <summary>
/// 点卡激活活动容器
/// </summary>
public class XDataPlayerRegisterActivityModel : MonoBehaviour
{
    /// <summary>
    /// 奖励时段
    /// </summary>
    public UILabel LabTitle;

    /// <summary>
    /// 倒计时文本
    /// </summary>
    public UILabel LabCountDown;

    /// <summary>
    /// 输入控件
    /// </summary>
    public UIInput InputCtl;

    /// <summary>
    /// 输入光效
    /// </summary>
    public UnityEngine.GameObject OnInputEffect;

    /// <summary>
    /// 按钮容器
    /// </summary>
    public UITable TableBtnCtl;

    /// <summary>
    /// 输入确认按钮
    /// </summary>
    public UIButton BtnConfirm;

    /// <summary>
    /// 领取按钮
    /// </summary>
    public UIButton BtnReward;

    /// <summary>
    /// 认证按钮
    /// </summary>
    public UIButton BtnVerify;

    /// <summary>
    /// 绑定状态
    /// </summary>
    public UILabel LabStatus;

    void Awake()
    {
        // Holds the title, countdown, input, input effect, button table with confirm, reward and
        // verify buttons, and status label; registered under its type name on wake.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
}
