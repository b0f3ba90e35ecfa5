/*
 * Holds references for a friends frame: friend and power grids with item templates, four tab
 * objects, two sets of title, count and gift labels, a left-times label, get-all and send-all
 * buttons, invite and gift indicators, and objects used for sending red packets. Awake registers
 * the game object with CodeUpdateManager.
 */
using UnityEngine;

public class XDataFriendsFrameWrapper : MonoBehaviour
{
    public GameObject Grid;

    public GameObject FriendItemObj;

    public GameObject PowerGrid;

    public GameObject PowerItemObj;

    public GameObject TabFriend;

    public GameObject TabAround;

    public GameObject TabRequest;

    public GameObject TabBlackList;

    public UILabel FriendTitle;

    public UILabel FriendNum;

    public UILabel FriendTitle2;

    public UILabel FriendNum2;

    public UILabel GiftLabel;

    public UILabel NumofGifts;

    public UILabel GiftLabel2;

    public UILabel NumofGifts2;

    public UILabel LeftTimes;

    public GameObject BtnGetAll;

    public GameObject InviteIndicator;

    public GameObject GiftIndicator;

    public GameObject SendAllBtn;

    public GameObject[] UseForSendRedPacketObjs;

    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }

    private void Start()
    {
    }
}
