/*
 * Gathers the widgets of an activity frame: panels for each activity kind, grids with their item
 * templates, wish cost and countdown labels, and rank labels, plus four int-keyed GameObject
 * dictionaries. It holds no logic beyond Awake, which passes the class name and the GameObject to
 * CodeUpdateManager's bind.
 */
using UnityEngine;
using System.Collections.Generic;

public class XDataActivityFrameWrapper : MonoBehaviour
{
    #region var
    public GameObject FundActiviy;
    public GameObject ShopActivity;
    public GameObject BuySellActivity;
    public GameObject NoticeActiviy;
    public GameObject PhoneBillActiviy;
    public GameObject ShooterActivity;
    public GameObject NewLevelOrNewLoginActiviy;
    public GameObject NewAcitvityGrid;
    public GameObject NewActivityRewardItem;
    public GameObject GoActivityRechargingBonus;
    //道具兑换
    public GameObject GoActivityExchangeGift;
    public GameObject GoActivityVipGift;
    public GameObject GoActivityVipLogin;
    public GameObject GoActivityVipLoginNew;
    public GameObject GoActivityInviteOthers;
    public GameObject GoActivityWechatShare;
    public UILabel WishActivityDesc;
    public GameObject WishPrefabItem;
    public GameObject GoActivityMakeWish;
    public UILabel WishRefreshMojoCost;
    public UILabel WishRefreshGoldCost;
    public GameObject WishGetBtn;
    public GameObject WishGetDesc;
    public UILabel WechatDesc;
    public GameObject GoActivityDrop;
    public GameObject ShooterRewardEffect;
    //头部倒计时
    public GameObject LeftTime;
    public UILabel TimeLeft;
    //魔晶活动文字说明
    public UILabel MojoActivityName;
    public UILabel MojoActivityDesc;
    //其他活动文字描述
    public UILabel OtherActivityName;
    public UILabel OtherActivityDesc;
    //活动入口
    public GameObject ActivityGrid;
    public GameObject ActivityIconItem;
    //商店活动部分
    public GameObject ShopGrid;
    public GameObject ActivityShopItem;
    //领取礼包部分
    public GameObject RewardGrid;
    public GameObject ActivityRewardItem;
    //祈愿部分
    public GameObject WishActivityGrid;
    public GameObject WishActivityGroupItem;
    //充值返还费
    public GameObject PhoneGrid;
    public GameObject ActivityPhoneItem;
    public GameObject ActiCodeButton;
    //买卖页
    public GameObject RankActivity;
    public GameObject RankGrid;
    public GameObject RankItem;
    public UILabel BuySaleTitle;
    public UILabel BuySaleValue;
    public UILabel MyRank;
    //活动ItemPool
    public Dictionary<int, GameObject> ObjActivityIcon = new Dictionary<int, GameObject>();
    public Dictionary<int, GameObject> ObjActivityShop = new Dictionary<int, GameObject>();
    public Dictionary<int, GameObject> ObjActivityReward = new Dictionary<int, GameObject>();
    public Dictionary<int, GameObject> ObjWishActivity = new Dictionary<int, GameObject>();
    #endregion
    #region bind
    void Awake()
    {
        // GetType().Name yields the runtime class name without a namespace, here
        // XDataActivityFrameWrapper, so a subclass would register under its own name. Awake runs
        // once per instance, before its Start.
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    #endregion
}
