/*
 * Shows one alliance red packet in a list and handles its tap. A caller assigns Packet and then
 * calls InitAllianceRedPacketItem, which fills the sender, amount and packet-name labels from the
 * packet's status and canJoin flag. OpenAllianceRedPacket branches on the same two values: it
 * either hands the packet to the unopened-packet frame, or sends an HTTP request whose success
 * callback fills and activates a result frame. Awake runs first and takes its label and button
 * references from an XDataAllianceRedPacketItem on the same object when one exists.
 */
using config;
using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.UnityEx;
using rpc;
using UnityEngine;
using view;

using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.LogicObjs;

public class AllianceRedPacketItem : MonoBehaviour {
    public UILabel UserName;
    public UILabel Mojo;
    public GameObject OpenBtn;
    public UILabel BtnText;
    public UILabel PacketName;
    /// <summary>
    /// Awake never fills this. It must be assigned before InitAllianceRedPacketItem or
    /// OpenAllianceRedPacket runs, since both read it without a null check.
    /// </summary>
    public PBViewRedEnvelopForAlliance Packet;

    void Start() {

    }

    void Update() {

    }

    //初始化红包item
    public void InitAllianceRedPacketItem() {
        UserName.text = Packet.userName;
        // Appending an empty string turns the numeric amount into label text.
        Mojo.text = Packet.mojo + "";

        // Only these two statuses are handled. For any other status the labels keep whatever text
        // they already have.
        if (Packet.status == PBViewRedEnvelopForAlliance.PBRedEnvelopForAllianceStatusType.HAVE_LOTTERY) {      //有抽奖

            PacketName.text = MultilanguageMgr.GetMutiText("text_2162");
            // When the player can still join, the button keeps its existing text; only the
            // cannot-join case overrides it.
            if (Packet.canJoin == false) {
                BtnText.text = MultilanguageMgr.GetMutiText("text_89");
            }



        } else if (Packet.status == PBViewRedEnvelopForAlliance.PBRedEnvelopForAllianceStatusType.HAVE_LOTTERY_END) {    //有抽奖已开启

            PacketName.text = MultilanguageMgr.GetMutiText("text_2191");
            if (Packet.canJoin == false) {
                BtnText.text = MultilanguageMgr.GetMutiText("text_89");
            }
        }
    }

    //打开联盟红包的点击响应
    public void OpenAllianceRedPacket() {
        if (Packet.status == PBViewRedEnvelopForAlliance.PBRedEnvelopForAllianceStatusType.HAVE_LOTTERY) {     //有抽奖  处理点击显示界面Frame    --->>联盟红包拆开界面
            AllianceredbagopenFrame.Instance.Packet = Packet;
            App.Game.GUIFrameMgr.Active(GUIFrameID.AllianceredbagopenFrame);
        } else if (Packet.status == PBViewRedEnvelopForAlliance.PBRedEnvelopForAllianceStatusType.HAVE_LOTTERY_END) {    //有抽奖已开启
            // A joinable opened packet sends the draw request. A failed response leaves the UI
            // unchanged, because only the success branch acts.
            if (Packet.canJoin) {                                                         //-->抽取联盟红包  点击处理http请求 
                HttpItemSender.SendRedEnvelopeForAllianceLotteryOpenRequset(Packet.id, (msgReq, msgRsp) => {
                    if (msgRsp.redEnvelopeForAllianceLotteryOpen.commonResponse.success) {
                        // The result frame's fields are filled before it is activated, and then
                        // the packet list frame is closed.
                        RedPacketGetFrame.Instance.AlliancePacket = Packet;
                        RedPacketGetFrame.Instance.GetMojo = msgRsp.redEnvelopeForAllianceLotteryOpen.response.mojo;
						App.Game.GUIFrameMgr.Active(GUIFrameID.RedPacketGetFrame);
						App.Game.GUIFrameMgr.DeActive(GUIFrameID.AllianceredbaglistFrame, false);
                    }
                });
            } else {
                // 查看联盟红包界面
                HttpItemSender.SendRedEnvelopeForAllianceGetLotteryViewRequset(Packet.id, (msgReq, msgRsp) => {
                    // When the packet is not joinable, the existing draws and their totals are
                    // fetched and shown in the pin frame, again only on success.
                    if (msgRsp.redEnvelopeForAllianceGetLotteryView.commonResponse.success) {
                        var Lotterys = msgRsp.redEnvelopeForAllianceGetLotteryView.response.lotteris;
                        AllianceredbagpinFrame.Instance.Lotterys = Lotterys;
                        AllianceredbagpinFrame.Instance.AlliancePacket = Packet;
                        AllianceredbagpinFrame.Instance.TotalMojo = msgRsp.redEnvelopeForAllianceGetLotteryView.response.totalMojo;
                        AllianceredbagpinFrame.Instance.TotalUser = msgRsp.redEnvelopeForAllianceGetLotteryView.response.totalUser;
                        App.Game.GUIFrameMgr.Active(GUIFrameID.AllianceredbagpinFrame);
                    }
                });
            }
        }
    }

    void Awake() {
        // Inspector-set references are replaced by those on the XData component, including its
        // enabled flag. Packet is never taken from it.
        var xData = GetComponent<XDataAllianceRedPacketItem>();
        if (xData != null) {
            enabled = xData.enabled;
            UserName = xData.UserName;
            Mojo = xData.Mojo;
            OpenBtn = xData.OpenBtn;
            BtnText = xData.BtnText;
            PacketName = xData.PacketName;
        }
    }
}
