/*
 * Holds the alliance host dashboard's panels, head sprites, name and level labels, promotion,
 * demotion, transfer and friend buttons, and a donate slider, input and buttons. Awake binds the
 * GameObject to CodeUpdateManager by runtime class name, and the class has no other logic.
 */
using UnityEngine;

public class XDataAllianceHostDashBoardFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// The three Go panel fields group the head, the buttons and the donate controls.
    /// </summary>
    public GameObject GoPanelHead;
    public GameObject GoPanelButtons;
    public GameObject GoPanelDonate;

    public GameObject GoName;
    public GameObject GoDonateAll;
    public GameObject GoDonateLast;

    public UISprite HeadIcon;
    public UISprite SpFrame;
    public UISprite SpTexture;
    public UILabel Name;
    public UILabel Level;
    public GameObject PromotionButton;
    public GameObject DemotionButton;
    public GameObject TransferButton;
    public GameObject BtnFriend;
    /// <summary>
    /// Slider, SpDonateAdd, SpDobateDec and InputDonate are separate donate controls, kept here as
    /// individual fields.
    /// </summary>
    public UISlider Slider;
    public UISprite SpDonateAdd;
    public UISprite SpDobateDec;
    public UILabel LabDonateValue;
    public UILabel LabDonateTip;
    public UIButton BtnDonate;
    public UIInput InputDonate;
    public GameObject OnInputEffect;

    #region LifecycleMethod

    //Awake after prefab is instantiate
    void Awake()
    {
        //bind code update
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
    #endregion


}
