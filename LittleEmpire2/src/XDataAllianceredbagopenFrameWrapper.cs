/*
 * Keeps the red packet open frame's money, first and last player name, try count, cost, mojo and
 * time labels, plus the open button and a description object. Awake binds the GameObject to
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataAllianceredbagopenFrameWrapper : MonoBehaviour
{
    public UILabel RedPacketMoney;
    public UILabel FirstPlayerName;
    public UILabel LastPlayerName;
    public UILabel TryTimes;
    public UILabel Cost;
    public UILabel CurMojo;
    public UILabel LeftTime;

    public GameObject OpenBtn;

    public GameObject TextDesc;
    #region FrameMethod

    // Use this for initialization
    void Start()
    {
    }

    #endregion
    #region LifecycleMethod

    //Awake after prefab is instantiate
    void Awake()
    {
        //bind code update
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
    #endregion


}
