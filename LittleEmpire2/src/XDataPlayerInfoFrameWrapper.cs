/*
 * Holds a player info panel's references and registers with CodeUpdateManager on Awake. These
 * cover the level, experience, avatar, name, VIP and id widgets, labelled timer groups for Power
 * and Stamina, a signature input and several buttons.
 */
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

public class XDataPlayerInfoFrameWrapper : MonoBehaviour
{
    public UILabel Lv;
    public UILabel Xp;
    public UISprite HeadIcon;
    public UILabel NickName;
    public UILabel Vip;
    public UILabel Id;
    public GameObject QuitBtnObj;
    public GameObject FeedbackBtnObj;

    public GameObject ChargeBtn;
    public UILabel Power;
    public UILabel NextPLeftTime;
    public UILabel AllPLeftTime;

    public UILabel Stamina;
    public UILabel NextStLeftTime;
    public UILabel AllStLeftTime;

    public UIInput SignInput;
    public GameObject ChangeSignObj;
    public GameObject ChangeAccObj;
    public GameObject GoogleAchievementBtn; // 谷歌设备

    void Awake()
    {
        CodeUpdateManager.Instance.bind(GetType().Name, gameObject);
    }
}
