/*
 * Holds a VIP reward frame's sign grid and item template, VIP level labels, get, buy and got
 * objects, and left and right buttons. Awake registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataActivityVIPRewardFrameWrapper : MonoBehaviour
{
    public GameObject SignGrid;
    public GameObject SignItem;
    public UILabel LabVipLv;
    public UILabel CurVipLv;
    public GameObject GetBtn;
    public GameObject BuyMojoBtn;
    public GameObject GotObj;

    public GameObject LeftBtn;
    public GameObject RightBtn;

    #region mono
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion
}
