/*
 * Fills one row of the alliance red packet draw list from a Lottery entry: the amount drawn, the
 * player's name, and a hero card built through a LotteryItem on the LotterItem object. Lottery
 * must be set before InitAllianceRedPacketpinItem is called. Awake takes the label and card
 * references from XDataAllianceRedPacketpinItem when one is present.
 */
using config;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;
using rpc;
using UnityEngine;
using view;

using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs;

public class AllianceRedPacketpinItem : MonoBehaviour {
    public UILabel Mojo;
    public UILabel  Name;
    public PBViewRedEnvelopForAllianceLottery Lottery;

    public GameObject LotterItem;               //卡牌替换

    void Start() {

    }

    void Update() {

    }
    
    //初始化联盟批的Item
    public void InitAllianceRedPacketpinItem() {
        Mojo.text = Lottery.mojo.ToString();
        Name.text = Lottery.user.name;

        //替换玩家头像（后期优化，卡牌item）
        var lotteryItem = LotterItem.GetComponent<LotteryItem>();
        // The card is refreshed with a fixed id plus the drawing player's level and the main
        // hero's upgrade and star values.
        lotteryItem.RefreshOtherHero(20000000, Lottery.user.level, Lottery.mainHeroUpgrade, Lottery.mainHeroStar);

        // This runs after RefreshOtherHero, so the sex-based icon is the last value this method
        // writes to the sprite.
        lotteryItem.Icon.spriteName = UIUtils.GetUserHeroIconName(Lottery.user.sex);

    }

    void Awake() {
        var xData = GetComponent<XDataAllianceRedPacketpinItem>();
        if (xData != null) {
            enabled = xData.enabled;
            Mojo = xData.Mojo;
            Name = xData.Name;
            LotterItem = xData.LotterItem;
        }
    }

}
