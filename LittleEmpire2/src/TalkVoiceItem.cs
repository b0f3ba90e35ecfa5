/*
 * Renders one chat entry and handles its voice playback and red-envelope actions. InitVoiceItem
 * reads the message's senderData key/value list to fill the name, avatar, quality colours and
 * alliance title. Depending on Msg.type, it then shows a voice bar (2), text (1) or red-envelope
 * panel (7), and a sender id of 1 takes the separate SystemChat layout instead. Clicking a voice
 * entry either plays a cached or temporary audio file through the supplied playDelegate, or sends
 * a sync and a download request through ChatManager and waits. Start subscribes to
 * MessageDistributor events whose handlers match replies against the stored request ids and move
 * the indicators through SetDownloadState, and OnDestroy unsubscribes them.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using com.zenmera.ralrorexserver.proto.chat;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.Storage;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2;
using LittleEmpire2.GameLogic.Chat;
using view;
using rpc;

/// <summary>
/// InitVoiceItem has to run before any click handler, because OnClickVoice, OnClickRedEnvelopeDesc
/// and PlayerContact all read Info, userId or the envelope fields that it fills.
/// </summary>
public class TalkVoiceItem : MonoBehaviour
{
    /// <summary>
    /// Visual states of the voice indicators. SetDownloadState maps each value to which of the
    /// send, waiting, downloading and play objects is shown, and Playing also enables the play
    /// indicator's tween.
    /// </summary>
    private enum DownloadIndicatorState
    {
        Sending,
        NotDownloaded,
        WaitingForDownload,
        Downloading,
        Downloaded,
        Playing
    }

    public UILabel Name;
    public UISprite SpFrame;
    public UISprite SpTexture;
    public UILabel Title;
    public UILabel Text;
    public UISprite Voice;
    public UILabel Dur;
    public GameObject VGo;
    public GameObject DownloadWaitingIndicatorObj;
    public GameObject DownloadIndicatorObj;
    public GameObject PlayIndicatorObj;
    public GameObject SendIndicatorObj;
    public GameObject VipGo;
    public UISprite AvatarIcon;
    public UILabel DateTimeLabel;
    public GameObject RedPacket;
    public UILabel RedPacketDesc;

    /// <summary>
    /// Message being shown, set by InitVoiceItem. It is null until then, so the click handlers need
    /// that call first.
    /// </summary>
    private TalkItemInfo Info;
    private string userName;
    private long userId;
    private int userDestiny;
    /// <summary>
    /// Voice length in seconds from the entry keyed 10. It sets the bar width and the Dur label,
    /// and it is the delay before ResetVoiceState returns Playing to Downloaded.
    /// </summary>
    private int Duration;

    /// <summary>
    /// Ids of the outstanding sync and download requests sent by OnClickVoice, with -1 marking that
    /// none is pending. Incoming replies are acted on only when their id equals one of these, so
    /// replies meant for other items change nothing here.
    /// </summary>
    private long downloadStartSyncReqID;
    private long downloadReqID;
    /// <summary>
    /// Whether the audio file for Info.Msg.id exists at its cache path. OnClickVoice checks this
    /// again at click time rather than relying on the value from InitVoiceItem.
    /// </summary>
    bool cached;
    /// <summary>
    /// Callback that plays raw audio bytes, supplied to InitVoiceItem. When it is null, clicking a
    /// cached voice message starts a download instead of playing.
    /// </summary>
    Action<byte[]> playDelegate;

    /// <summary>
    /// Red-envelope data parsed from senderData keys 53 to 57 for type-7 messages, read by
    /// GetRedEnvelopeString and OnClickRedEnvelopeDesc. These fields are never cleared, so a
    /// message lacking one of the keys keeps the value from an earlier InitVoiceItem call on this
    /// component.
    /// </summary>
    long EnvelopeId;
    string EnvelopeStatus;
    string EnvelopeSender;
    string EnvelopeUser;
    int EnvelopeMojo;
  
    /// <summary>
    /// The ids are reset before subscribing, because left at their default of 0 a reply carrying id
    /// 0 would match. OnDestroy removes these same three handlers, so any new subscription added
    /// here needs a matching removal there.
    /// </summary>
    void Start()
    {
        ResetRequestIDs();
        MessageDistributor.Instance.OnSyncMessage += OnSyncMessage;
        MessageDistributor.Instance.OnDownloadMessage += OnDownloadMessage;
        MessageDistributor.Instance.OnConnectionClose += OnConnectionClose;
    }

    void OnDestroy()
    {
        // Unsubscribing happens only when InstanceAvailable returns true, so Instance is not
        // reached otherwise.
        if (MessageDistributor.InstanceAvailable())
        {
            MessageDistributor.Instance.OnSyncMessage -= OnSyncMessage;
            MessageDistributor.Instance.OnDownloadMessage -= OnDownloadMessage;
            MessageDistributor.Instance.OnConnectionClose -= OnConnectionClose;
        }
    }

    void ResetRequestIDs()
    {
        downloadStartSyncReqID = -1;
        downloadReqID = -1;
    }


    /// <summary>
    /// Scans every senderData entry and keeps the last one keyed 9. If no entry has that key,
    /// userId keeps whatever value it held before.
    /// </summary>
    void SetUserId()
    {
        foreach (var c in Info.Msg.senderData.data)
        {
            if (c.key == 9)
            {
                userId = c.valueLong;
            }
        }
    }

    /// <summary>
    /// Layout for messages whose sender id is 1: the avatar, VipGo, title, text, quality sprites
    /// and voice bar are hidden, and the name becomes a fixed localized string. Envelope fields are
    /// parsed the same way as in InitVoiceItem, and the parse loop has to finish before
    /// GetRedEnvelopeString reads them for a type-7 message.
    /// </summary>
    void SystemChat()
    {
        VipGo.SetActive(false);
        AvatarIcon.gameObject.SetActive(false);
        foreach (var c in Info.Msg.senderData.data)
        {
            if (Info.Msg.type == 7)
            {
                if (c.key == 54)//envelopId
                {
                    EnvelopeId = c.valueLong;
                }
                if (c.key == 53)//envelopStatus
                {
                    EnvelopeStatus = c.valueString;
                }
                if (c.key == 56)//envelopSender
                {
                    EnvelopeSender = c.valueString;
                }
                if (c.key == 57)//envelopUser
                {
                    EnvelopeUser = c.valueString;
                }
                if (c.key == 55)//envelopMojo
                {
                    EnvelopeMojo = c.valueInt;
                }

            }
        }
        Title.gameObject.SetActive(false);
        Text.gameObject.SetActive(false);
        SpTexture.gameObject.SetActive(false);
        SpFrame.gameObject.SetActive(false);
        Name.text = MultilanguageMgr.GetMutiText("text_2263");
        Voice.gameObject.SetActive(false);
        VGo.SetActive(false);
        RedPacket.SetActive(false);
        Text.gameObject.SetActive(false);

        if (Info.Msg.type == 7)
        {
            RedPacket.SetActive(true); //red packet
            RedPacketDesc.text = GetRedEnvelopeString();
        }
    }

    /// <summary>
    /// Stores info and playDelegate for later clicks, then fills the widgets. The sender id is
    /// resolved first so that system messages return before any per-user field is applied.
    /// </summary>
    public void InitVoiceItem(TalkItemInfo info, Action<byte[]> playDelegate)
    {
        this.Info = info;
        this.playDelegate = playDelegate;

        Name.text = string.Empty;
        // sendTime is divided by 1000 before ServerLongToDateTime converts it. A sendTime of 0 or
        // less leaves the label empty.
        DateTimeLabel.text = info.Msg.sendTime > 0 ? SysUtil.ToChatDateTimeString(SysUtil.ServerLongToDateTime(info.Msg.sendTime / 1000)) : string.Empty;

        SetUserId();
        if (userId == 1)
        {
            SystemChat();
            return;
        }
        
        // Dispatches on each entry's key: 7 gives the name, 12 the quality tint and frame, 8
        // toggles VipGo, and 11 the avatar sprite. Keys 53 to 57 give envelope data for type 7,
        // and key 10 gives the voice duration for type 2. Key 9 is read again here, giving the
        // same userId as SetUserId.
        foreach (var c in info.Msg.senderData.data)
        {
            if (c.key == 9)
            {
                userId = c.valueLong;
            }
            if (c.key == 7)
            {
                Name.text = c.valueString;
                userName = c.valueString;
            }
            if (c.key == 12)
            {
                userDestiny = c.valueInt;
                // The destiny value goes through GetDestinyQuality, and that one quality picks
                // both the texture tint and the frame sprite name.
                SpTexture.color = UIUtils.GetQualityColor(App.Game.ConfigureMgr.GetDestinyQuality(userDestiny));
                SpFrame.spriteName = UIUtils.GetSpriteNameByQuality(App.Game.ConfigureMgr.GetDestinyQuality(userDestiny));
            }
            if (c.key == 8)
            {
               
                if (c.valueInt > 0)
                {
                    // vip
                    VipGo.SetActive(false);
                }
                else
                {
                    VipGo.SetActive(false);
                }                
            }
            if (c.key == 11)
            {
                ChatManager.Log("User Avatar ID: " + c.valueInt + ", sprite name: " + UIUtils.GetUserIcon(c.valueInt));
                AvatarIcon.spriteName = UIUtils.GetUserIcon(c.valueInt);
                // Every UIButton state sprite is set to the same icon so that hovering, pressing
                // or disabling the button keeps showing this avatar.
                UIButton anthorBtn = AvatarIcon.gameObject.GetComponent<UIButton>();
                if (anthorBtn != null)
                {
                    anthorBtn.normalSprite = anthorBtn.hoverSprite = anthorBtn.pressedSprite = anthorBtn.disabledSprite = UIUtils.GetUserIcon(c.valueInt);
                }
            }
            if (Info.Msg.type == 7)
            {
                if (c.key == 54)//envelopId
                {
                    EnvelopeId = c.valueLong;
                }
                if (c.key == 53)//envelopStatus
                {
                    EnvelopeStatus = c.valueString;
                }
                if (c.key == 56)//envelopSender
                {
                    EnvelopeSender = c.valueString;
                }
                if (c.key == 57)//envelopUser
                {
                    EnvelopeUser = c.valueString;
                }
                if (c.key == 55)//envelopMojo
                {
                    EnvelopeMojo = c.valueInt;
                }

            }
            if (Info.Msg.type == 2)
            {
                if (c.key == 10)
                {
                    Duration = c.valueInt;
                    Dur.text = Duration.ToString()+"s";

                    // The width scales at 260 per 10 seconds with a floor of 0.3. For example, 5 s
                    // gives 0.5 and a width of 130, 2 s gives 0.2 raised to 0.3 and a width of 78,
                    // and 20 s gives 520 because there is no upper bound.
                    float w = Duration / 10f;
                    if (w < 0.3f)
                    {
                        w = 0.3f;
                    }
                    Voice.width = (int)(w * 260);
                    Voice.height = 46;

                    // The indicator starts at Downloaded when a cache file for the message id
                    // already exists, otherwise at NotDownloaded. The branches below may override
                    // that.
                    string path = StorageConfig.Instance.GetCachePathOfAudioID(Info.Msg.id);
                    cached = File.Exists(path);
                    SetDownloadState(cached ? DownloadIndicatorState.Downloaded : DownloadIndicatorState.NotDownloaded);
                    // message not sent yet, its audio id is only temporary
                    if (Info.Msg.id == -1)
                    {
                        SetDownloadState(DownloadIndicatorState.Sending);
                    }
                    else
                    {
                        // For the viewer's own uncached message, the recording saved under
                        // Info.MsgId is moved to the cache path of Info.Msg.id, so later clicks
                        // find it as a cached file without downloading. If the move throws, the
                        // state stays NotDownloaded.
                        DataSysUser user = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
                        if (userId == user.ViewUser.userInfo.id && !cached)
                        {
                            // rename temp audio file when got permanent message id back
                            string tempFile = StorageConfig.Instance.GetLocalCachePathOfAudioID(Info.MsgId);
                            string newFile = StorageConfig.Instance.GetCachePathOfAudioID(Info.Msg.id);
                            try
                            {
                                FileInfo tempFileInfo = new FileInfo(tempFile);
                                tempFileInfo.MoveTo(newFile);
                                SetDownloadState(DownloadIndicatorState.Downloaded);
                            }
                            catch (Exception)
                            {
                                // not critical, just ignore
                            }
                        }
                    }
                }
            }
        }

        // Text is filled for every type, but the block at the end makes it visible only for type
        // 1.
        Text.text = info.Msg.message;
        Title.text = string.Empty;
        DataSysUser d = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
        // The viewer's own messages get a localized name in place of the sender name and a fixed
        // tint on the voice bar. Everyone else's voice bar is white.
        if (userId == d.ViewUser.userInfo.id)
        {
            Name.text = MultilanguageMgr.GetMutiText("text_1294");
            Voice.color = new Color(0.6f, 0.8156863f, 0.1019608f);
        }
        else
        {
            Voice.color = Color.white;
        }
        // In room type 1 the sender is looked up among the viewer's alliance members. Member
        // titles 2 and 3 pick their own localized strings and any other value picks a default,
        // while a sender not found leaves Title empty.
        if (Info.Msg.roomType == 1)
        {
            DataSysUser datasys = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
            PBViewAllianceSimple alliance = datasys.ViewUser.alliance.allianceSimple;
            PBViewAllianceMember chatUser = null;
            foreach (PBViewAllianceMember m in datasys.ViewUser.alliance.members)
            {
                if (userId == m.id)
                {
                    chatUser = m;   
                    break;
                }
            }
            if (chatUser != null)
            {
                if (chatUser.title == 2)
                {
                    Title.text = MultilanguageMgr.GetMutiText("text_1154");
                }
                else if (chatUser.title == 3)
                {
                    Title.text = MultilanguageMgr.GetMutiText("text_1163");
                }
                else
                {
                    Title.text = MultilanguageMgr.GetMutiText("text_162");
                }
            }
        }
        // All three content widgets are hidden first and at most one is re-enabled by type. A
        // later InitVoiceItem call therefore never leaves an earlier type's widget visible, and
        // types other than 1, 2 and 7 show none.
        VGo.SetActive(false);
        RedPacket.SetActive(false);
        Text.gameObject.SetActive(false);        
        if (Info.Msg.type == 2)
        {           
            VGo.SetActive(true);
        }
        else if (Info.Msg.type == 1)
        {
            Text.gameObject.SetActive(true);
        }
        else if (Info.Msg.type == 7)
        {
            RedPacket.SetActive(true); //red packet
            RedPacketDesc.text = GetRedEnvelopeString();
        }
    }

    /// <summary>
    /// Only type-2 messages react. Other types just log the click.
    /// </summary>
    public void OnClickVoice()
    {
        ChatManager.Log("Item clicked.");
        if (Info.Msg.type == 2)
        {
            ChatManager.Log("Voice item clicked.");

            // directly play the temp audio of a message with id -1
            if (Info.Msg.id == -1)
            {
                // An unsent message (id -1) plays straight from its local temp file. A read
                // failure or a null delegate throws into the empty catch, and the indicator is
                // left unchanged.
                string tempFile = StorageConfig.Instance.GetLocalCachePathOfAudioID(Info.MsgId);
                try
                {
                    byte[] audioBuffer = File.ReadAllBytes(tempFile);
                    playDelegate(audioBuffer);
                }
                catch (Exception)
                {
                }
                return;
            }

            // Sends a sync request and then a download request for the message id, recording both
            // ids. OnSyncMessage and OnDownloadMessage compare replies against those ids to move
            // WaitingForDownload to Downloading and then to Playing.
            Action startDownload = () =>
                {
                    downloadStartSyncReqID = ChatManager.Instance.SendSyncMessage();
                    downloadReqID = ChatManager.Instance.SendDownloadMessage(Info.Msg.id);
                    SetDownloadState(DownloadIndicatorState.WaitingForDownload);
                };

            string path = StorageConfig.Instance.GetCachePathOfAudioID(Info.Msg.id);
            // A read or playback exception falls back to downloading again, and so does a missing
            // file or a null playDelegate.
            cached = File.Exists(path);
            if (cached && playDelegate != null)
            {
                try
                {
                    byte[] audioBuffer = File.ReadAllBytes(StorageConfig.Instance.GetCachePathOfAudioID(Info.Msg.id));
                    playDelegate(audioBuffer);
                    SetDownloadState(DownloadIndicatorState.Playing);
                    // ResetVoiceState runs Duration seconds later to return the indicator from
                    // Playing to Downloaded. A Duration of 0 schedules it with no delay.
                    Invoke("ResetVoiceState", Duration);
                }
                catch (Exception)
                {
                    startDownload();
                }
            }
            else
            {
                startDownload();
            }
        }
    }

    /// <summary>
    /// The local EnvelopeStatus only decides whether to query, and the server's envelope list then
    /// decides which frame opens. For waiting_open, open_fail, lotterying and lottery_manual it
    /// fetches every envelope of the viewer's alliance, while open_success and any other status do
    /// nothing.
    /// </summary>
    public void OnClickRedEnvelopeDesc()
    {
        DataSysUser user = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
        if (Info.Msg.type == 7)
        {
            switch (EnvelopeStatus)
            {
                case "waiting_open":
                case "open_fail":
                case "lotterying":
                case "lottery_manual":
                    DataSysUser R_sys = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)DataSysID.DS_USER);
                    // This callback runs when the response arrives. A failed commonResponse shows
                    // nothing, while an empty list or no envelope whose id equals EnvelopeId shows
                    // the same toast.
                    HttpItemSender.SendRedEnvelopeForAllianceGetAllViewRequset(R_sys.ViewUser.alliance.allianceSimple.key, (PBBaseMessage msgReq, PBBaseMessage msgRsp) =>
                        {
                            if (msgRsp.redEnvelopeForAllianceGetAllView.commonResponse.success)
                            {
                                List<PBViewRedEnvelopForAlliance> packets = msgRsp.redEnvelopeForAllianceGetAllView.response.envelops;
                                if (packets.Count > 0)
                                {
                                    PBViewRedEnvelopForAlliance Packet = packets.Find((PBViewRedEnvelopForAlliance e) => { return e.id == EnvelopeId; });
                                    if (Packet != null)
                                    {
                                        // A server status of waiting-open opens the open frame
                                        // with this packet. Open-success either joins the lottery
                                        // when canJoin is true or shows the lottery results, and
                                        // any other server status does nothing.
                                        if (Packet.status == PBViewRedEnvelopForAlliance.PBRedEnvelopForAllianceStatusType.REDENVELOPE_FORALLIANCE_WAITING_OPEN)
                                        {
                                            AllianceredbagopenFrame.Instance.Packet = Packet;
                                            App.Game.GUIFrameMgr.Active((int)GUIFrameID.AllianceredbagopenFrame);
                                        }
                                        else if (Packet.status == PBViewRedEnvelopForAlliance.PBRedEnvelopForAllianceStatusType.REDENVELOPE_FORALLIANCE_OPEN_SUCCESS)
                                        {
                                            if (Packet.canJoin)
                                            {
                                                // Only a successful open response shows the get
                                                // frame. The packet and the returned mojo are stored
                                                // on its singleton before it is activated.
                                                HttpItemSender.SendRedEnvelopeForAllianceLotteryOpenRequset(Packet.id, (PBBaseMessage Req, PBBaseMessage Rsp) =>
                                                {
                                                    if (Rsp.redEnvelopeForAllianceLotteryOpen.commonResponse.success)
                                                    {
                                                        RedPacketGetFrame.Instance.AlliancePacket = Packet;
                                                        RedPacketGetFrame.Instance.GetMojo = Rsp.redEnvelopeForAllianceLotteryOpen.response.mojo;
                                                        App.Game.GUIFrameMgr.Active((int)GUIFrameID.RedPacketGetFrame);
                                                    }
                                                });
                                            }
                                            else
                                            {
                                                // The lottery list, totals and packet are stored on
                                                // the pin frame's singleton before it is activated,
                                                // and a failed response shows nothing.
                                                HttpItemSender.SendRedEnvelopeForAllianceGetLotteryViewRequset(Packet.id, (PBBaseMessage Req, PBBaseMessage Rsp) =>
                                                {
                                                    if (Rsp.redEnvelopeForAllianceGetLotteryView.commonResponse.success)
                                                    {
                                                        List<PBViewRedEnvelopForAllianceLottery> Lotterys = Rsp.redEnvelopeForAllianceGetLotteryView.response.lotteris;
                                                        AllianceredbagpinFrame.Instance.Lotterys = Lotterys;
                                                        AllianceredbagpinFrame.Instance.AlliancePacket = Packet;
                                                        AllianceredbagpinFrame.Instance.TotalMojo = Rsp.redEnvelopeForAllianceGetLotteryView.response.totalMojo;
                                                        AllianceredbagpinFrame.Instance.TotalUser = Rsp.redEnvelopeForAllianceGetLotteryView.response.totalUser;
                                                        App.Game.GUIFrameMgr.Active((int)GUIFrameID.AllianceredbagpinFrame);
                                                    }
                                                });
                                            }
                                        }
                                    }
                                    else
                                    {
                                        UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2250"), 0);
                                        return;
                                    }
                                }
                                else
                                {
                                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_2250"), 0);
                                    return;
                                }
                            }
                        });
                    break;
                case "open_success":
                    break;
            }
        }
    }

    /// <summary>
    /// Builds the panel text by a plain Replace of {0}, {1} and {2} in the localized template, so a
    /// template without one of those placeholders just ignores that value. Lotterying fills only
    /// the sender into {0}, while the other texts use user, sender and mojo. An unknown or null
    /// status returns an empty string.
    /// </summary>
    string GetRedEnvelopeString()
    {
        string S = string.Empty;
        switch (EnvelopeStatus)
        {
            case "waiting_open":   
                S = MultilanguageMgr.GetMutiText("text_2192");
                break;
            case "open_success":
                S = MultilanguageMgr.GetMutiText("text_2194");
                S = S.Replace("{0}", EnvelopeUser);
                S = S.Replace("{1}", EnvelopeSender);
                S = S.Replace("{2}", EnvelopeMojo.ToString());
                break;
            case "open_fail":
                S = MultilanguageMgr.GetMutiText("text_2241");
                S = S.Replace("{0}", EnvelopeUser);
                S = S.Replace("{1}", EnvelopeSender);
                S = S.Replace("{2}", EnvelopeMojo.ToString());
                break;
            case "lotterying":
                S = MultilanguageMgr.GetMutiText("text_2193");
                S = S.Replace("{0}", EnvelopeSender);
                break;
            case "lottery_manual":
                S = MultilanguageMgr.GetMutiText("text_2239");
                S = S.Replace("{0}", EnvelopeUser);
                S = S.Replace("{1}", EnvelopeSender);
                S = S.Replace("{2}", EnvelopeMojo.ToString());
                break;
        }
        return S;
    }

    /// <summary>
    /// This method is scheduled through Invoke by its name as a string, so renaming it stops the
    /// scheduled reset without any compile error.
    /// </summary>
    void ResetVoiceState()
    {
        SetDownloadState(DownloadIndicatorState.Downloaded);
    }

    /// <summary>
    /// The check is queued onto MainThreadExecutor before any indicator is touched. Only a reply
    /// whose id equals downloadStartSyncReqID moves the state to Downloading, and the sync id is
    /// not cleared here but only by ResetRequestIDs after the download reply.
    /// </summary>
    private void OnSyncMessage(PBChatBaseMessage message)
    {
        MainThreadExecutor.Instance.PostExecution(() =>
        {
            if (message.sync != null && message.sync.commonResponse.id == downloadStartSyncReqID)
            {
                SetDownloadState(DownloadIndicatorState.Downloading);
            }
        });
    }

    /// <summary>
    /// A matching download reply first clears both ids, so a second reply with the same id no
    /// longer matches. It then shows Playing and schedules ResetVoiceState after Duration seconds.
    /// </summary>
    private void OnDownloadMessage(PBChatBaseMessage message)
    {
        MainThreadExecutor.Instance.PostExecution(() =>
        {
            if (message.messageDownload != null && message.messageDownload.commonResponse.id == downloadReqID)
            {
                ResetRequestIDs();
                SetDownloadState(DownloadIndicatorState.Playing);
                Invoke("ResetVoiceState", Duration);
            }
        });
    }

    /// <summary>
    /// On disconnect both download indicators are hidden, but the request ids are left as they are,
    /// so a later reply with a matching id can still advance the state.
    /// </summary>
    private void OnConnectionClose()
    {
        MainThreadExecutor.Instance.PostExecution(() =>
        {
            DownloadIndicatorObj.SetActive(false);
            DownloadWaitingIndicatorObj.SetActive(false);
        });
    }

    /// <summary>
    /// Each state sets the play, waiting and download objects outright, so the result mostly does
    /// not depend on the previous state. Every state except Downloaded also sets SendIndicatorObj.
    /// </summary>
    void SetDownloadState(DownloadIndicatorState state)
    {
        switch (state)
        {
            case DownloadIndicatorState.Sending:
                PlayIndicatorObj.SetActive(false);
                DownloadWaitingIndicatorObj.SetActive(false);
                DownloadIndicatorObj.SetActive(false);
                SendIndicatorObj.SetActive(true);
                break;
            case DownloadIndicatorState.NotDownloaded:
                PlayIndicatorObj.SetActive(false);
                DownloadWaitingIndicatorObj.SetActive(false);
                DownloadIndicatorObj.SetActive(false);
                SendIndicatorObj.SetActive(false);
                break;
            case DownloadIndicatorState.WaitingForDownload:
                PlayIndicatorObj.SetActive(false);
                DownloadWaitingIndicatorObj.SetActive(true);
                DownloadIndicatorObj.SetActive(false);
                SendIndicatorObj.SetActive(false);
                break;
            case DownloadIndicatorState.Downloading:
                PlayIndicatorObj.SetActive(false);
                DownloadWaitingIndicatorObj.SetActive(false);
                DownloadIndicatorObj.SetActive(true);
                SendIndicatorObj.SetActive(false);
                break;
            case DownloadIndicatorState.Downloaded:
                PlayIndicatorObj.SetActive(true);
                PlayIndicatorObj.GetComponent<UISprite>().alpha = 1.0f; // in case it was faded out
                // Disabling the tween stops the animation that Playing enabled.
                PlayIndicatorObj.GetComponent<UITweener>().enabled = false;
                DownloadWaitingIndicatorObj.SetActive(false);
                DownloadIndicatorObj.SetActive(false);
                break;
            case DownloadIndicatorState.Playing:
                PlayIndicatorObj.SetActive(true);
                PlayIndicatorObj.GetComponent<UITweener>().enabled = true;
                DownloadWaitingIndicatorObj.SetActive(false);
                DownloadIndicatorObj.SetActive(false);
                SendIndicatorObj.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Opens the interaction frame for another player's message, while sender id 1 and the viewer's
    /// own messages do nothing. The frame's fields are set before Active is called. userName comes
    /// from key 7, so it keeps whatever it held before if the message had no such entry.
    /// </summary>
    public void PlayerContact()
    {
        if (userId == 1)
        {
            return;
        }
      

        DataSysUser user_sys = (DataSysUser)App.Game.DataSysMgr.GetDataSys((int)(DataSysID.DS_USER));
        DataSysFriends friend_sys = (DataSysFriends)App.Game.DataSysMgr.GetDataSys((int)(DataSysID.DS_FRIENDS));
        if (userId != user_sys.ViewUser.userInfo.id)
        {
            PlayerInteractionFrame playerInter_frame = App.Game.GUIFrameMgr.GetFrame((int)(GUIFrameID.PlayerInteractionFrame)) as PlayerInteractionFrame;
            playerInter_frame.UserId = userId;
            playerInter_frame.UserType = friend_sys.GetOtherUserType(userId);
            playerInter_frame.Text = userName;
            App.Game.GUIFrameMgr.Active((int)(GUIFrameID.PlayerInteractionFrame));
        }
    }

    #region Xdata

	/// <summary>
	/// When an XDataTalkVoiceItem sits on the same object, its enabled flag and every widget
	/// reference are copied onto this component. Without that component the serialized fields are
	/// used unchanged.
	/// </summary>
	void Awake()
	{
		XDataTalkVoiceItem Miner = GetComponent<XDataTalkVoiceItem>();
		if (Miner != null)
		{
			this.enabled = Miner.enabled;
			this.Name = Miner.Name;
			this.SpTexture = Miner.SpTexture;
			this.SpFrame = Miner.SpFrame;
			this.Title = Miner.Title;
			this.Text = Miner.Text;
			this.Voice = Miner.Voice;
			this.Dur = Miner.Dur;
			this.VGo = Miner.VGo;
			this.DownloadWaitingIndicatorObj = Miner.DownloadWaitingIndicatorObj;
			this.DownloadIndicatorObj = Miner.DownloadIndicatorObj;
			this.PlayIndicatorObj = Miner.PlayIndicatorObj;
			this.SendIndicatorObj = Miner.SendIndicatorObj;
			this.VipGo = Miner.VipGo;
			this.AvatarIcon = Miner.AvatarIcon;
			this.DateTimeLabel = Miner.DateTimeLabel;
			this.RedPacket = Miner.RedPacket;
			this.RedPacketDesc = Miner.RedPacketDesc;
		}
	}

    #endregion Xdata
}
