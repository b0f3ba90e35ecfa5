/*
 * Runs the chat window: it enters the chat through ChatManager, takes server events from
 * MessageDistributor, and keeps the shared DataSysTalk message list in step with the world and
 * alliance rows drawn on screen. Text goes out through SendText. Voice is recorded from the
 * microphone, then Speex-encoded and packed by OnStopRecord, sent by SendVoice, and unpacked and
 * played by PlayVoice. CanSendMsg, the current Channel and the world cooldown and alliance flags
 * in DataSysTalk gate every send. Start subscribes the handlers and mutes music, OnClose restores
 * the music, and OnDestroy unsubscribes, leaves the chat and trims the audio cache.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.DataSystem;
using rpc;
using LittleEmpire2.GameLogic.UI;
using view;
using LittleEmpire2.GameLogic.Storage;
using LittleEmpire2;
using LittleEmpire2.GameLogic.Chat;
using System.Linq;
using System.IO;

public class TalkFrameWrapper : MonoBehaviour
{
    /// <summary>
    /// Voice-item GameObjects now instantiated under Panel; UpdateTextContents destroys and
    /// rebuilds all of them on every refresh.
    /// </summary>
    private List<GameObject> Items = new List<GameObject>();
    public GameObject   SpeakFlag;
    public GameObject   TextFlag;
    public GameObject   BtnSpeak;
    public GameObject   BtnSend;
    public GameObject   VoiceItem;
    /// <summary>
    /// Vertical spacing in local units between rows; UpdateTextContents subtracts it from y for
    /// each row it places, so row n sits at y = 170 - 110n.
    /// </summary>
    int Offset = 110;

    /// <summary>
    /// Ten seconds serves as the maximum recording length, the length of the clip Microphone.Start
    /// allocates for recording and playback, the divisor in OnStopRecord's sample count, and the
    /// frame interval in Update.
    /// </summary>
    private const int   recordDurationSec = 10;

    /// <summary>
    /// Set by OnRecord when the microphone starts and cleared by OnStopRecord; it blocks a second
    /// recording from starting and ends the VoiceTimer loop.
    /// </summary>
    private bool        recording;
    private bool        playing;
    public AudioSource  RecordAudio;

    /// <summary>
    /// Created together in Start; if either constructor throws, the exception is only logged and
    /// the field stays null.
    /// </summary>
    private NSpeex.SpeexEncoder encoder;
    private NSpeex.SpeexDecoder decoder;

    /// <summary>
    /// Time.time when recording began; OnStopRecord subtracts it to get recordDuration in seconds,
    /// which SendVoice rounds to whole seconds.
    /// </summary>
    private float recordStartTime;
    private float recordDuration;

    public GameObject Panel;
    public UILabel Text;
    public UIInput Inp;
    /// <summary>
    /// 0 selects the world room and 1 the alliance room; it is compared with each message's
    /// roomType and written as roomType into locally built messages.
    /// </summary>
    public int Channel;
    public GameObject WorldChannelAttr;
    public GameObject AllianceChannelAttr;
    public UILabel LabaNum;

    public UISprite TalkCountdownSprite;
    public UILabel TalkCountdownLabel;
    /// <summary>
    /// Seconds left in the recording countdown; StartVoiceTimer sets it to 10 and VoiceTimer lowers
    /// it each frame.
    /// </summary>
    private float talkCountdown = 0f;

    /// <summary>
    /// True only between a successful OnEnterChat and the next OnConnectionClose; while it is
    /// false, record and send requests are refused with a toast.
    /// </summary>
    private bool CanSendMsg;

    public UILabel Dbg;

    /// <summary>
    /// Music setting saved in Start before music is muted, and written back in OnClose.
    /// </summary>
    private bool BkMusic = false;

    public UILabel TipInfo;

    /// <summary>
    /// Counts alliance messages that arrived while the world channel was shown; OnAllianceChannel
    /// resets it to zero.
    /// </summary>
    private int UnReadAllianceMsgNum;

    public GameObject AllianceIndicator;


    public UILabel LabWorldChatCoolDown;

    public GameObject RedPacketBtn;

    /// <summary>
    /// Cached in Start from the same GetDataSys(17) lookup that other methods repeat locally;
    /// cooldown state is read and reset through it.
    /// </summary>
    private DataSysTalk mDataTalk;

    void Start()
    {
        // Handlers are subscribed before SendEnterMessage, so OnEnterChat is already registered
        // when the enter response is dispatched; OnDestroy removes the same six handlers.
        MessageDistributor.Instance.OnDownloadMessage += OnDownLoadMessage;
        MessageDistributor.Instance.OnServerChatMessage += OnChatMessage;
        MessageDistributor.Instance.OnLogin += OnChatLogin;
        MessageDistributor.Instance.OnEnterChatMessage += OnEnterChat;
        MessageDistributor.Instance.OnConnectionClose += OnConnectionClose;
        MessageDistributor.Instance.OnChatMessage += OnErrorMessage;
        Debug.Log("TalkFrameWrapper Started");
        ChatManager.Instance.SendEnterMessage();

        // Dbg shows this status text until OnEnterChat clears it; OnConnectionClose sets it again.
        Dbg.text = MultilanguageMgr.GetMutiText("text_1306");

        try
        {
            encoder = new NSpeex.SpeexEncoder(NSpeex.BandMode.Narrow);
            decoder = new NSpeex.SpeexDecoder(NSpeex.BandMode.Narrow, true);
        }
        catch (Exception ex)
        {
            ChatManager.Log("Exception on initialization audio codec: " + ex.Message);
        }

        // The current music setting is saved before muting, so OnClose can restore exactly what
        // the player had.
        BkMusic = App.SoundMgr.MusicEnable;
        if(BkMusic)
        {
            App.SoundMgr.MusicEnable = false;
        }

        mDataTalk = (DataSysTalk)App.Game.DataSysMgr.GetDataSys(17);
    }

    /// <summary>
    /// Unsubscribes the handlers added in Start so MessageDistributor stops calling into this
    /// destroyed component, then leaves the chat and trims the audio cache. The null check skips
    /// the exit message when ChatManager.Instance is null.
    /// </summary>
    void OnDestroy()
    {
        MessageDistributor.Instance.OnDownloadMessage -= OnDownLoadMessage;
        MessageDistributor.Instance.OnServerChatMessage -= OnChatMessage;
        MessageDistributor.Instance.OnLogin -= OnChatLogin;
        MessageDistributor.Instance.OnEnterChatMessage -= OnEnterChat;
        MessageDistributor.Instance.OnConnectionClose -= OnConnectionClose;
        MessageDistributor.Instance.OnChatMessage -= OnErrorMessage;
        Debug.Log("TalkFrameWrapper OnDestroy");
        if (ChatManager.Instance != null)
        {
            ChatManager.Instance.SendExitMessage();
        }

        CleanUpCache();
    }

    void Update()
    {
        // Refreshes the cooldown label only on frames whose frameCount is divisible by
        // recordDurationSec, that is every tenth frame.
        if (Time.frameCount % recordDurationSec == 0)
        {
            if (mDataTalk.IsWorldChatCoolDown)
            {
                // Shows worldChatCD plus WorldChatCoolDown in seconds; for example a worldChatCD
                // of 30 and a WorldChatCoolDown of -12 displays "18s".
                LabWorldChatCoolDown.text = (App.Game.ConfigureMgr.Cfg.globalConf.worldChatCD + mDataTalk.WorldChatCoolDown).ToString() + "s";
            }
            else
            {
                LabWorldChatCoolDown.text = MultilanguageMgr.GetMutiText("text_495");
            }
        }
    }

    /// <summary>
    /// Requests the red envelopes for the user's alliance key. On success it opens GUI frame 135
    /// with the list when there is at least one envelope, and frame 138 otherwise. A failed
    /// response does nothing.
    /// </summary>
    public void OnOpenAllianceRedPacket()
    {
        DataSysUser userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
        HttpItemSender.SendRedEnvelopeForAllianceGetAllViewRequset(
            userData.ViewUser.alliance.allianceSimple.key,
            (msgReq, msgRsp) =>
            {
                if (msgRsp.redEnvelopeForAllianceGetAllView.commonResponse.success)
                {
                    List<PBViewRedEnvelopForAlliance> redviews = msgRsp.redEnvelopeForAllianceGetAllView.response.envelops;
                    if (redviews.Count > 0)
                    {
                        AllianceredbaglistFrame.Instance.RedPacketsForAlliance = redviews;
                        App.Game.GUIFrameMgr.Active(135);
                    }
                    else
                    {
                        App.Game.GUIFrameMgr.Active(138);
                    }
                }

            });
    }

    /// <summary>
    /// Restores the music setting saved in Start; Start muted music only when it had been enabled.
    /// </summary>
    public void OnClose()
    {
        App.SoundMgr.MusicEnable = BkMusic;              
    }

    /// <summary>
    /// Deletes audio files from the cache directory after sorting them by file name. Every
    /// exception is swallowed, per group and around the whole routine, so a failed listing or
    /// delete never reaches OnDestroy. A throw inside one group's ForEach stops only the remaining
    /// deletes of that group.
    /// </summary>
    private void CleanUpCache()
    {
        try
        {
            if (Directory.Exists(StorageConfig.Instance.CachePath))
            {
                List<string> files = Directory.GetFiles(StorageConfig.Instance.CachePath).ToList();

                List<string> remoteAudios = files.FindAll(e => StorageConfig.IsCacheAudioFile(e)).ToList();
                remoteAudios.Sort();
                // Take(Count - 15) selects all but the last 15 names in sorted order. With 40
                // remote files it deletes 25 and keeps 15; with 15 or fewer the count is zero or
                // negative and Take returns nothing.
                List<string> remotesToDelete = remoteAudios.Take(remoteAudios.Count - 20 + 5).ToList();
                ChatManager.Log("Cached remote audios to remove: \n" + string.Join("\n", remotesToDelete.ToArray()));
                try
                {
                    remotesToDelete.ForEach((string f) => File.Delete(f));
                }
                catch (Exception)
                {

                }

                List<string> localAudios = files.FindAll(e => StorageConfig.IsCacheLocalAudioFile(e));
                localAudios.Sort();
                List<string> localsToDelete = localAudios.Take(localAudios.Count + 5).ToList();
                ChatManager.Log("Cached local audios to remove: \n" + string.Join("\n", localsToDelete.ToArray()));
                try
                {
                    localsToDelete.ForEach((string f) => File.Delete(f));
                }
                catch (Exception)
                {
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Opens on the alliance channel when the user has pending alliance chat messages, and on world
    /// otherwise. It then zeroes that pending count and refreshes the main UI values before drawing
    /// the message list and the item count.
    /// </summary>
    private void InitTalkUI()
    {
        BtnSpeak.SetActive(false);
        SpeakFlag.SetActive(true);
        TextFlag.SetActive(false);

        DataSysUser userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
        if (userData.AllianceChatMsgNum > 0)
        {
            Channel = 1;
            WorldChannelAttr.SetActive(false);
            AllianceChannelAttr.SetActive(true);
        }
        else
        {
            Channel = 0;
            WorldChannelAttr.SetActive(true);
            AllianceChannelAttr.SetActive(false);
        }
        userData.AllianceChatMsgNum = 0;
        MainUIFrame.Instance.UpdateMainUIValue();
        UpdateTextContents();
        SetLabaNum();
    }

    /// <summary>
    /// Shows how many of item 50000020 the user holds in the LabaNum label.
    /// </summary>
    public void SetLabaNum()
    {
        DataSysUser userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_USER);
        int labaCount = userData.GetItemCount(50000020);
        LabaNum.text = labaCount.ToString();
    }

    /// <summary>
    /// Rebuilds the visible list from scratch. It destroys every row in Items, walks a reversed
    /// copy of TalkInfos so the most recently added entry is drawn first at the top, and
    /// instantiates a VoiceItem for each message whose roomType matches Channel. Reversing a copy
    /// leaves TalkInfos itself in its original order.
    /// </summary>
    private void UpdateTextContents()
    {

        // The red packet button is hidden by default and shown only on the alliance channel while
        // connected.
        RedPacketBtn.SetActive(false);
        if(CanSendMsg)
        {
            if(Channel == 0)
            {
                RedPacketBtn.SetActive(false);
            }
            else if(Channel == 1)
            {
                RedPacketBtn.SetActive(true);
            }
        }

        //clear items
        foreach (var item in Items)
        {
            // DestroyImmediate removes the old rows at once rather than at the end of the frame,
            // so they are gone before the new rows are created below.
            GameObject.DestroyImmediate(item);
        }
        Items.Clear();

        DataSysTalk dataTalk = (DataSysTalk)App.Game.DataSysMgr.GetDataSys(17);
        List<TalkItemInfo> copy = new List<TalkItemInfo>();
        copy.AddRange(dataTalk.TalkInfos);
        copy.Reverse();
        Vector3 pos = new Vector3(-330, 170, 2);
        int worldTalkCount= 0;
        int allianceTalkCount = 0;
        foreach (TalkItemInfo item in copy)
        {
            if (Channel == 0 && item.Msg.roomType == 0)
            {
                // A row is shown while the counter is between 0 and 30, so at most 31 world
                // messages appear; continue keeps walking the remaining entries without drawing
                // them.
                if(worldTalkCount> 30)
                {
                    continue;
                }
                GameObject go = GameObject.Instantiate(VoiceItem) as GameObject;
                go.SetActive(true);
                go.transform.parent = Panel.transform;
                go.transform.localPosition = pos;
                go.transform.localScale = Vector3.one;
                // Each row receives PlayVoice as its callback, so voice playback from a row
                // decodes through this component's decoder.
                go.GetComponent<TalkVoiceItem>().InitVoiceItem(item, PlayVoice);

                pos.y -= Offset;
                Items.Add(go);
                worldTalkCount++;
            }
            else if (Channel == 1 && item.Msg.roomType == 1)
            {
                if (allianceTalkCount > 30 )
                {
                    continue; // Dont show too many items
                }
                GameObject go = GameObject.Instantiate(VoiceItem) as GameObject;
                go.SetActive(true);
                go.transform.parent = Panel.transform;
                go.transform.localPosition = pos;
                go.transform.localScale = Vector3.one;
                go.GetComponent<TalkVoiceItem>().InitVoiceItem(item, PlayVoice);

                pos.y -= Offset;

                Items.Add(go);
                allianceTalkCount++;
            }

            ResetPanelPos();
        }
        // TipInfo is shown when no row matched the channel and hidden otherwise; it is optional
        // and skipped when null.
        if (Items.Count == 0)
        {
            if (TipInfo != null)
            {
                TipInfo.gameObject.SetActive(true);
            }
        }
        else
        {
            if (TipInfo != null)
            {
                TipInfo.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Routes the UI change through MainThreadExecutor, since Unity objects may only be touched
    /// from the main thread. Afterwards sending and recording are refused until OnEnterChat sets
    /// CanSendMsg again.
    /// </summary>
    private void OnConnectionClose()
    {
        MainThreadExecutor.Instance.PostExecution(() =>
        {
            Dbg.text = MultilanguageMgr.GetMutiText("text_1306");
            CanSendMsg = false;
        });
    }

    /// <summary>
    /// Handles a downloaded voice message. The bytes of the first data entry are played at once and
    /// then written to the cache under the message id. A failed write is ignored, and nothing
    /// happens when the response or its bytes are null.
    /// </summary>
    private void OnDownLoadMessage(com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessage message)
    {
        MainThreadExecutor.Instance.PostExecution(() =>
        {
            if (message.messageDownload.response != null &&
                message.messageDownload.response.content.data[0].byteValue != null)
            {
                byte[] audioBytes = message.messageDownload.response.content.data[0].byteValue;
                PlayVoice(message.messageDownload.response.content.data[0].byteValue);
                try
                {
                    var pathToCache = StorageConfig.Instance.GetCachePathOfAudioID(message.messageDownload.response.messageId);
                    ChatManager.Log("Writting audio to cache path: " + pathToCache);
                    File.WriteAllBytes(pathToCache, audioBytes);
                }
                catch (Exception)
                {
                }
            }
        });
    }

    /// <summary>
    /// Decodes the packed format built by OnStopRecord: a 4-byte count N, then N bytes of Speex
    /// frames, then one 4-byte length per frame, all read with BitConverter in platform byte order.
    /// For example, 52 bytes holding N = 40 and lengths 20 and 20 decode two frames. A malformed
    /// header or a negative length returns silently.
    /// </summary>
    public void PlayVoice(byte[] voice)
    {
        #region codec

        List<int> bytesLen = new List<int>();
        List<byte> encodedBytes = new List<byte>();

        if (voice == null || voice.Length < 4)
        {
            return;
        }

        int encodedByteLen = BitConverter.ToInt32(voice, 0);
        // Rejects a count that is negative or larger than the bytes after the header, so the copy
        // loop below stays inside voice.
        if (encodedByteLen < 0 || encodedByteLen > voice.Length - 4)
        {
            return;
        }

        for (int i = 4; i < encodedByteLen + 4; ++i)
        {
            encodedBytes.Add(voice[i]);
        }

        // Each remaining full 4-byte group is one frame length; trailing bytes shorter than 4 are
        // ignored.
        for (int i = encodedByteLen + 4; i + 4 <= voice.Length; i += 4)
        {
            int t = BitConverter.ToInt32(voice, i);
            if (t < 0)
            {
                return;
            }
            bytesLen.Add(t); 
        }



        List<float> output = new List<float>();

        // Scratch buffer of 80000 samples, ten seconds at 8000 Hz. Each decoded frame overwrites
        // it from index 0, and the k bound keeps reads inside it.
        short[] decodedPCM = new short[80000];
        byte[] encodedArray = encodedBytes.ToArray();
        int pos = 0;
        for (int i = 0; i < bytesLen.Count; ++i)
        {
            // A frame length that runs past the remaining encoded bytes stops decoding, but the
            // frames already decoded still play.
            if (bytesLen[i] > encodedArray.Length - pos)
            {
                break;
            }

            int decodedLen = decoder.Decode(encodedArray, pos, bytesLen[i], decodedPCM, 0, false);

            for (int k = 0; k < decodedLen && k < decodedPCM.Length; ++k)
            {
                // Converts 16-bit PCM to floats around the -1..1 range that AudioClip.SetData
                // takes, undoing the ×32767 in OnStopRecord.
                output.Add(decodedPCM[k] / 32767.0f);
            }
            pos += bytesLen[i];
        }

        #endregion

        // Starting and at once ending the microphone yields a 10-second, 8000 Hz clip, which then
        // serves as the buffer for the decoded samples; spatialBlend 0 plays it as 2D sound.
        RecordAudio.clip = Microphone.Start(null, false, recordDurationSec, 8000);
        Microphone.End(null);
        RecordAudio.spatialBlend = 0;
        RecordAudio.clip.SetData(new float[output.Count], 0);
        RecordAudio.clip.SetData(output.ToArray(), 0);
        RecordAudio.volume = 1;
        RecordAudio.Play();
    }

    /// <summary>
    /// When the chat connection logs in, sends the enter request again so OnEnterChat fires and
    /// refills the list.
    /// </summary>
    private void OnChatLogin(com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessage message)
    {
        MainThreadExecutor.Instance.PostExecution(() =>
        {
            ChatManager.Instance.SendEnterMessage();
        });
    }

    /// <summary>
    /// Replaces the whole cached message list with the enter response, world messages first and
    /// then alliance messages. It also marks the connection ready for sending and clears the status
    /// text set in Start.
    /// </summary>
    private void OnEnterChat(com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessage message)
    {
        MainThreadExecutor.Instance.PostExecution(() =>
        {
            Debug.Log("OnEnterChat");
            CanSendMsg = true;
            DataSysTalk dataTalk = (DataSysTalk)App.Game.DataSysMgr.GetDataSys(17);
            dataTalk.TalkInfos.Clear();
            foreach (com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage msg in message.enterChat.response.message)
            {
                TalkItemInfo info = new TalkItemInfo();
                info.Msg = msg;
                dataTalk.TalkInfos.Add(info);
            }

            foreach (com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage msg in message.enterChat.response.allianceMsg)
            {
                TalkItemInfo info = new TalkItemInfo();
                info.Msg = msg;
                dataTalk.TalkInfos.Add(info);
            }

            UpdateTextContents();
            Dbg.text = string.Empty;
        });
    }


    /// <summary>
    /// Bound to MessageDistributor.OnChatMessage; shows the server's error code only when a send
    /// response reports failure.
    /// </summary>
    private void OnErrorMessage(com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessage message)
    {
        MainThreadExecutor.Instance.PostExecution(() =>
        {
            if (!message.send.commonResponse.success)
            {
                UICommon.ShowNetErrorCode(null, message.send.commonResponse.error);
            }
        });
    }

    /// <summary>
    /// Adds a message pushed by the server, or merges it into an existing entry. When
    /// requestIdSpecified is set, the requestId goes into MsgId, the same field SendText and
    /// SendVoice fill with ChatManager's id, and AddOrUpdateInfo is used instead of a plain Add.
    /// Messages without sender data are ignored.
    /// </summary>
    private void OnChatMessage(com.zenmera.ralrorexserver.proto.chat.PBChatBaseMessage message)
    {
        Debug.Log("###############################OnChatMessage OnChatMessage OnChatMessage###########################");
        MainThreadExecutor.Instance.PostExecution(() =>
        {
            if (message.serverSend.request != null && message.serverSend.request.message != null &&
                message.serverSend.request.message.senderData != null)
            {

                DataSysTalk dataTalk = (DataSysTalk)App.Game.DataSysMgr.GetDataSys(17);
                TalkItemInfo info = new TalkItemInfo();
                info.Msg = message.serverSend.request.message;
                info.MsgId = message.serverSend.request.requestId;
                if (message.serverSend.request.requestIdSpecified)
                {
                    dataTalk.AddOrUpdateInfo(info);
                }
                else
                {
                    dataTalk.TalkInfos.Add(info);
                }

                // alliance chat notices
                if (Channel == 0 && info.Msg.roomType == 1)
                {
                    AllianceIndicator.SetActive(true);
                    UnReadAllianceMsgNum++;
                }
                

                UpdateTextContents();
            }
        });
    }

    /// <summary>
    /// Switches the input area between voice mode (BtnSpeak shown, BtnSend hidden) and text mode
    /// (the reverse); SpeakFlag and TextFlag are always set to opposite states.
    /// </summary>
    void ChangeTalkType(bool IsSpeak)
    {
        if (IsSpeak)
        {
            BtnSpeak.SetActive(true);
            SpeakFlag.SetActive(false);
            TextFlag.SetActive(true);
            BtnSend.SetActive(false);
        }
        else
        {
            BtnSpeak.SetActive(false);
            SpeakFlag.SetActive(true);
            TextFlag.SetActive(false);
            BtnSend.SetActive(true);
        }
    }

    /// <summary>
    /// Starts a voice recording after the same checks OnSend makes: connected, level at least
    /// chatingLevel, no active cooldown for world chat, and not forbidden for alliance chat. A call
    /// while already recording does nothing. The clip is a non-looping 10-second, 8000 Hz
    /// microphone recording that OnStopRecord later encodes.
    /// </summary>
    public void OnRecord()
    {
        if (!CanSendMsg)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1296"));
            return;
        }
        DataSysUser userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
        int needlevel = App.Game.ConfigureMgr.Cfg.globalConf.chatingLevel;
        if (userData.ViewUser.level < needlevel)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("error_2024"));
            return;
        }
        if (Channel == 0)
        {
            DataSysTalk dataTalk = (DataSysTalk)App.Game.DataSysMgr.GetDataSys(17);
            if (dataTalk.IsWorldChatCoolDown)
            {
                // worldChatCD + WorldChatCoolDown < worldChatCD holds exactly when
                // WorldChatCoolDown is negative; only then is buying off the cooldown offered,
                // otherwise a cooldown toast is shown.
                if (App.Game.ConfigureMgr.Cfg.globalConf.worldChatCD + mDataTalk.WorldChatCoolDown < App.Game.ConfigureMgr.Cfg.globalConf.worldChatCD)
                {
                    BuyVoiceSpeaker();
                }
                else
                {
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1121"));
                }
                return;
            }

            if (!recording)
            {
                RecordAudio.clip = Microphone.Start(null, false, recordDurationSec, 8000);
                recordStartTime = Time.time;
                recording = true;

                StartVoiceTimer();
            }
        }
        else
        {
            DataSysTalk dataTalk = (DataSysTalk)App.Game.DataSysMgr.GetDataSys(17);
            if (!dataTalk.IsAllianceForbidden)
            {
                if (!recording)
                {
                    RecordAudio.clip = Microphone.Start(null, false, recordDurationSec, 8000);
                    recordStartTime = Time.time;
                    recording = true;

                    StartVoiceTimer();
                }
            }
            else
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("error_2023"));
            }

        }
    }

    #region Voice recording Timer

    /// <summary>
    /// Resets the countdown to ten seconds with a full progress sprite and starts VoiceTimer; the
    /// label is first written by VoiceTimer when the whole-second value changes.
    /// </summary>
    void StartVoiceTimer()
    {
        talkCountdown = 10f;
        TalkCountdownSprite.fillAmount = 1.0f;
        TalkCountdownSprite.gameObject.SetActive(true);
        StartCoroutine(VoiceTimer());
    }

    void StopVoiceTimer()
    {
        TalkCountdownSprite.gameObject.SetActive(false);
    }

    void RefreshCountdownLabel(int secondLeft)
    {
        TalkCountdownLabel.text = string.Format("{0}s", secondLeft);
    }

    /// <summary>
    /// Drains the countdown over 9.8 seconds of Time.time, one update per frame. It stops the
    /// recording once 0.2 seconds or less remain, about 9.6 s after the start, or as soon as
    /// OnStopRecord has cleared recording. For example, at 4.3 s elapsed the countdown is 5.5, the
    /// fill is 0.56 and the label reads 5s.
    /// </summary>
    IEnumerator VoiceTimer()
    {
        float startTime = Time.time;
        float totalTime = 9.8f;
        int lastCountdownSec = (int)talkCountdown;
        while (talkCountdown > 0.2f && recording)
        {
            float elapsedTime = Time.time - startTime;
            talkCountdown = Math.Max(totalTime - elapsedTime, 0.0f);
            float progress = talkCountdown / totalTime;
            TalkCountdownSprite.fillAmount = progress;
            int countdownSec = (int)talkCountdown;
            if (countdownSec != lastCountdownSec)
            {
                RefreshCountdownLabel(countdownSec);
                lastCountdownSec = countdownSec;
            }
            yield return null;
        }

        // Calling OnStopRecord here does nothing extra when the user already stopped, because it
        // only acts while recording is true.
        OnStopRecord();
        StopVoiceTimer();

    }
    #endregion

    /// <summary>
    /// Sends the typed text to the room selected by Channel. It then sets the world cooldown or the
    /// alliance-forbidden flag, so later sends on that channel are refused while the flag stays
    /// set. A local copy carrying ChatManager's id is appended and drawn at once, and both input
    /// fields are cleared. Empty text, or text equal to the localized text_248, is ignored.
    /// </summary>
    void SendText()
    {
        if (string.IsNullOrEmpty(Text.text) || string.Compare(Text.text, MultilanguageMgr.GetMutiText("text_248")) == 0)
        {
            return;
        }

        DataSysTalk dataTalk = (DataSysTalk)App.Game.DataSysMgr.GetDataSys(17);

        long local_id = 0;
        if (Channel == 0)
        {
            local_id = ChatManager.Instance.SendTextMessage(Text.text, com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.RoomType.WORLD);
            dataTalk.IsWorldChatCoolDown = true;
        }
        else if (Channel == 1)
        {
            local_id = ChatManager.Instance.SendTextMessage(Text.text, com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.RoomType.ALLIANCE);
            dataTalk.IsAllianceForbidden = true;
        }

        TalkItemInfo info = new TalkItemInfo();
        info.MsgId = local_id;
        info.Msg = BuildLocalTextMessage(Channel);
        dataTalk.TalkInfos.Add(info);

        UpdateTextContents();

        Text.text = string.Empty;
        Inp.value = string.Empty;
    }

    /// <summary>
    /// Builds the local copy of the player's own text message: type 1, the channel as roomType, and
    /// sender pairs with keys 7 (name), 12 (destiny), 9 (user id), 8 (VIP level) and 11 (icon). The
    /// Channel parameter shadows the field.
    /// </summary>
    com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage BuildLocalTextMessage(int Channel)
    {
        com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage message = new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage();
        message.roomType = Channel;
        message.message = Text.text;
        message.type = 1;

        message.senderData = new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessageContent();

        DataSysUser data = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);

        com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair pair;
        pair = new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair();
        pair.key = 7;
        pair.valueString = data.ViewUser.userInfo.name;
        message.senderData.data.Add(pair);

        pair = new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair();
        pair.key = 12;
        pair.valueInt = data.ViewUser.userInfo.destiny;
        message.senderData.data.Add(pair);

        pair = new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair();
        pair.key = 9;
        pair.valueLong = data.ViewUser.userInfo.id;
        message.senderData.data.Add(pair);

        pair = new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair();
        pair.key = 8;
        pair.valueInt = data.ViewUser.vip.vipLevel;
        message.senderData.data.Add(pair);

        pair = new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair();
        pair.key = 11;
        pair.valueInt = data.ViewUser.userInfo.icon;
        message.senderData.data.Add(pair);
        return message;
    }

    /// <summary>
    /// Same sender pairs as BuildLocalTextMessage plus key 10, which holds the duration in whole
    /// seconds. Type 2 is used for voice, and id is set to -1.
    /// </summary>
    com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage BuildLocalVoiceMessage(int Channel, int Duration)
    {
        com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage message = new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessage();
        message.roomType = Channel;
        message.type = 2;

        message.senderData = new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.PBMessageContent();

        DataSysUser data = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);

        com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair pair;
        pair = new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair();
        pair.key = 7;
        pair.valueString = data.ViewUser.userInfo.name;
        message.senderData.data.Add(pair);

        pair = new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair();
        pair.key = 12;
        pair.valueInt = data.ViewUser.userInfo.destiny;
        message.senderData.data.Add(pair);

        pair = new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair();
        pair.key = 9;
        pair.valueLong = data.ViewUser.userInfo.id;
        message.senderData.data.Add(pair);

        pair = new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair();
        pair.key = 8;
        pair.valueInt = data.ViewUser.vip.vipLevel;
        message.senderData.data.Add(pair);

        pair = new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair();
        pair.key = 10;
        pair.valueInt = Duration;
        message.senderData.data.Add(pair);

        pair = new com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.MessagePair();
        pair.key = 11;
        pair.valueInt = data.ViewUser.userInfo.icon;
        message.senderData.data.Add(pair);

        message.id = -1L;
        return message;
    }

    /// <summary>
    /// Offers to use item 50000020 when the user holds any and to buy one otherwise; the dialog's
    /// answer goes to UserLaba or BuyLaba.
    /// </summary>
    void UseLaba()
    {
        config.PBItemConf mItemConf = App.Game.ConfigureMgr.GetItemConf(50000020);
        DataSysItem dataItem = (DataSysItem)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_ITEM);
        DataSysShop dataShop = (DataSysShop)App.Game.DataSysMgr.GetDataSys(DataSysID.DS_SHOP);
        int mojo = dataShop.CalSingleShopItemMojo(50000020);
        string content = MultilanguageMgr.GetMutiText("text_452");
        string confirm = MultilanguageMgr.GetMutiText("text_453");
        int labaCount = dataItem.GetItemCount(50000020);
        if (labaCount > 0)
        {
            string Usecontent = MultilanguageMgr.GetMutiText("text_1122");
            UICommon.ShowCommonDlg(Usecontent, true,
                                   string.Empty, string.Empty,string.Empty, string.Empty,
                                   string.Empty, string.Empty, string.Empty,
                                   UserLaba);
        }
        else
        {
            string Buycontent = MultilanguageMgr.GetMutiText("text_1309");
            UICommon.ShowCommonDlg(Buycontent, true,
                                   string.Empty, string.Empty, string.Empty, string.Empty,
                                   string.Empty, string.Empty, string.Empty,
                                   BuyLaba);
        }
    }

    /// <summary>
    /// Asks whether to pay worldChatCDCost mojo to clear the world chat cooldown. On confirmation
    /// with enough mojo it sends the purchase and, on success, clears IsWorldChatCoolDown, zeroes
    /// WorldChatCoolDown and resets the label; with too little mojo it hands off to ShopFrame.
    /// Frame 190 is deactivated on every path, and again when the purchase response arrives.
    /// </summary>
    void BuyVoiceSpeaker()
    {
        string s = string.Format(MultilanguageMgr.GetMutiText("text_1889"), App.Game.ConfigureMgr.Cfg.globalConf.worldChatCD + mDataTalk.WorldChatCoolDown, App.Game.ConfigureMgr.Cfg.globalConf.worldChatCDCost);
        UICommon.ShowCommonDlg(s, true,
                                   string.Empty, string.Empty, string.Empty, string.Empty,
                                   string.Empty, string.Empty, string.Empty,
                                   (confirm) =>
                                   {
                                       if (confirm)
                                       {
                                           DataSysUser userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
                                           if (userData.ViewUser.mojo < App.Game.ConfigureMgr.Cfg.globalConf.worldChatCDCost)
                                           {
                                               ShopFrame.Instance.DealInsufficientMojo();
                                           }
                                           else
                                           {
                                               HttpShopSender.SendBuyColdDownRequest(userData.ViewUser.userInfo.id,
                                               (msgReq, msgRsp) =>
                                               {
                                                   if (msgRsp.ChatBuyColdDown.commonResponse.success)
                                                   {
                                                       mDataTalk.IsWorldChatCoolDown = false;
                                                       mDataTalk.WorldChatCoolDown = 0;
                                                       LabWorldChatCoolDown.text = MultilanguageMgr.GetMutiText("text_495");
                                                   }
                                                   App.Game.GUIFrameMgr.DeActive(190, false);
                                               });
                                           }     

                                       }
                                       App.Game.GUIFrameMgr.DeActive(190, false);
                                       return;
                                   });
    }

    /// <summary>
    /// Returns true only for a recognized debug command, which OnSend then consumes instead of
    /// sending it as chat.
    /// </summary>
    private bool ProcessInternalCommand(string cmd)
    {
        bool ret = false;
        switch (cmd)
        {
            case "##devver":
                UICommon.ShowToast("Dev Version: 1.1.3");
                ret = true;
                break;
        }
        return ret;
    }

    /// <summary>
    /// Checks run in this order: empty input, debug command, level, connection, then the channel's
    /// cooldown or forbidden flag; SendText runs only when every check passes. On empty input the
    /// only action is to offer the cooldown purchase when WorldChatCoolDown is negative, whatever
    /// the channel.
    /// </summary>
    public void OnSend()
    {
        if (string.IsNullOrEmpty(Text.text) || string.Compare(Text.text, MultilanguageMgr.GetMutiText("text_248")) == 0)
        {
            // if the user just wants to buy the cool down
            if (App.Game.ConfigureMgr.Cfg.globalConf.worldChatCD + mDataTalk.WorldChatCoolDown < App.Game.ConfigureMgr.Cfg.globalConf.worldChatCD)
            {
                BuyVoiceSpeaker();
            }
            return;
        }

        DataSysUser userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
        if (ProcessInternalCommand(Text.text))
        {
            return;
        }
        int needlevel = App.Game.ConfigureMgr.Cfg.globalConf.chatingLevel;
        if (userData.ViewUser.level < needlevel)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("error_2024"));
            return;
        }

        if (!CanSendMsg)
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1296"));
            return;
        }
        DataSysTalk dataTalk = (DataSysTalk)App.Game.DataSysMgr.GetDataSys(17);
        if (Channel == 0)
        {
            if (!dataTalk.IsWorldChatCoolDown)
            {
                SendText();
            }
            else
            {
                if (App.Game.ConfigureMgr.Cfg.globalConf.worldChatCD + mDataTalk.WorldChatCoolDown < App.Game.ConfigureMgr.Cfg.globalConf.worldChatCD)
                {
                    BuyVoiceSpeaker();
                }
                else
                {
                    UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1121"));
                }
            }        
        }
        else
        {
            if (!dataTalk.IsAllianceForbidden)
            {
                SendText();
            }
            else
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1121"));
            }
        }
    }

    /// <summary>
    /// A confirmed purchase of one item 50000020 goes ahead only when the user's mojo is strictly
    /// greater than the shop price; otherwise ShopFrame handles the shortfall. No response callback
    /// is passed to the buy request.
    /// </summary>
    public void BuyLaba(bool Conform)
    {
        if (Conform)
        {
            DataSysUser userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
            DataSysShop dataShop = (DataSysShop)App.Game.DataSysMgr.GetDataSys(107);
            int mojo = dataShop.CalSingleShopItemMojo(50000020);
            if (userData.ViewUser.mojo <= mojo)
            {
                ShopFrame.Instance.DealInsufficientMojo();
                return;
            }
            HttpItemSender.SendBuyItemRequset(50000020, 0, 1, 0);
            App.Game.GUIFrameMgr.DeActive(190, false);
        }
    }

    /// <summary>
    /// Uses one item 50000020 from the user's inventory; a missing item, or a count of zero or
    /// less, shows a toast instead.
    /// </summary>
    public void UserLaba(bool Conform)
    {
        if (Conform)
        {
            DataSysUser userData = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
            PBViewItem tItem = userData.GetItem(50000020);
            if (tItem == null || tItem.count <= 0)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_655"));
                return;
            }
            HttpItemSender.SendPBItemUseMessage(tItem.id, 1, 0);
            App.Game.GUIFrameMgr.DeActive(190, false);
        }
    }

    /// <summary>
    /// Sends the packed audio and, like SendText, sets the channel's flag and appends a local copy,
    /// here with the duration rounded to the nearest second: (int)(3.5 + 0.5) = 4. The packed bytes
    /// are then written to the local cache under ChatManager's id. Unlike the download path, a
    /// failed write is not caught here.
    /// </summary>
    void SendVoice(byte[] encodedBytes)
    {
        DataSysTalk dataTalk = (DataSysTalk)App.Game.DataSysMgr.GetDataSys(17);

        long local_id = 0;
        if (Channel == 0)
        {
            local_id = ChatManager.Instance.SendAudioMessage(encodedBytes, com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.RoomType.WORLD, (int)(recordDuration + 0.5f));
            dataTalk.IsWorldChatCoolDown = true;
        }
        else if (Channel == 1)
        {
            local_id = ChatManager.Instance.SendAudioMessage(encodedBytes, com.zenmera.ralrorexserver.proto.chat.PBChatViewMessage.RoomType.ALLIANCE, (int)(recordDuration + 0.5f));
            dataTalk.IsAllianceForbidden = true;
        }

        TalkItemInfo info = new TalkItemInfo();
        info.Msg = BuildLocalVoiceMessage(Channel, (int)(recordDuration + 0.5f));
        info.MsgId = local_id;
        dataTalk.TalkInfos.Add(info);
        UpdateTextContents();

        var localPath = StorageConfig.Instance.GetLocalCachePathOfAudioID(local_id);
        File.WriteAllBytes(localPath, encodedBytes);
    }

    /// <summary>
    /// Switches to the world room without any membership check and redraws.
    /// </summary>
    public void OnWorldChannel()
    {
        Channel = 0;
        WorldChannelAttr.SetActive(true);
        AllianceChannelAttr.SetActive(false);
        UpdateTextContents();
    }

    /// <summary>
    /// Moves the chat list back to its starting position by resetting the UIScrollView on the child
    /// named Panel, looked up by name on every call.
    /// </summary>
    void ResetPanelPos()
    {
        gameObject.transform.FindChild("Panel").gameObject.GetComponent<UIScrollView>().ResetPosition();
    }

    /// <summary>
    /// Switching to alliance chat requires the user to have an alliance with simple data. It then
    /// redraws and clears both unread counters and the indicator.
    /// </summary>
    public void OnAllianceChannel()
    {
        DataSysUser data = (DataSysUser)App.Game.DataSysMgr.GetDataSys(14);
        if (data.ViewUser.alliance != null && data.ViewUser.alliance.allianceSimple != null)
        {
            Channel = 1;
            WorldChannelAttr.SetActive(false);
            AllianceChannelAttr.SetActive(true);
            UpdateTextContents();
            UnReadAllianceMsgNum = 0;
            data.AllianceChatMsgNum = 0;
            AllianceIndicator.SetActive(false);
        }
        else
        {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1118"));
        }
    }

    /// <summary>
    /// Ends a recording and, if it lasted between 1 and 10 seconds, encodes it and passes it to
    /// SendVoice; only the first call after OnRecord does anything. The output holds a 4-byte total
    /// of frame bytes, the joined Speex frames, then one 4-byte length per frame, which PlayVoice
    /// reads back.
    /// </summary>
    public void OnStopRecord()
    {
        if (recording)
        {
            recording = false;
            StopVoiceTimer();

            recordDuration = Time.time - recordStartTime;

            Microphone.End(null);


            if (recordDuration < 1f)
            {
                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1295"));
                return;
            }
            else if (recordDuration > recordDurationSec)
            {
                UICommon.ShowToast(">" + recordDurationSec.ToString() + "s");
                return;
            }


            // Only the recorded part of the 10-second clip is encoded: samples × channels ×
            // duration, cast to int, then divided by 10. A mono 80000-sample clip recorded for 3.5
            // s gives 280000 / 10 = 28000 samples.
            int numSamples = (int)(RecordAudio.clip.samples * RecordAudio.clip.channels * recordDuration) / recordDurationSec;

            #region codec
            float[] samples = new float[numSamples];
            RecordAudio.clip.GetData(samples, 0);

            short[] inputFrame = new short[encoder.FrameSize];

            List<byte> encoded = new List<byte>();
            List<int> encodedLen = new List<int>();

            // Encodes in steps of encoder.FrameSize. A frame is encoded only when i + FrameSize is
            // below samples.Length, so the samples after the last such frame are not sent.
            for (int i = 0; i < samples.Length; i += encoder.FrameSize)
            {
                if (i + encoder.FrameSize < samples.Length)
                {
                    for (int k = 0; k < encoder.FrameSize; ++k)
                    {
                        // Float samples are scaled by 32767 into 16-bit PCM, the scaling PlayVoice
                        // divides back out.
                        inputFrame[k] = (short)(samples[i + k] * 32767);
                    }
                    // Each chunk buffer holds FrameSize*2 bytes, the size of one raw 16-bit frame;
                    // Encode returns how many bytes it used, and that count is stored per frame.
                    byte[] encodedChunk = new byte[encoder.FrameSize * 2];
                    int encodedChunkLen = encoder.Encode(inputFrame, 0, encoder.FrameSize, encodedChunk, 0, encodedChunk.Length);
                    for (int k = 0; k < encodedChunkLen; ++k)
                    {
                        encoded.Add(encodedChunk[k]);
                    }
                    encodedLen.Add(encodedChunkLen);
                }
            }

            int encodedByteCount = encoded.Count;
            int encodedLenCount = encodedLen.Count;
            // Worked size: 40 encoded bytes in two frames give 4 + 40 + 2 × 4 = 52 bytes.
            List<byte> encodedBytes = new List<byte>(4 + encodedByteCount + encodedLenCount * 4);
            byte[] cfb = BitConverter.GetBytes(encodedByteCount);
            encodedBytes.Add(cfb[0]);
            encodedBytes.Add(cfb[1]);
            encodedBytes.Add(cfb[2]);
            encodedBytes.Add(cfb[3]);
            encodedBytes.AddRange(encoded);
            foreach (int len in encodedLen)
            {
                byte[] lenBytes = BitConverter.GetBytes(len);
                encodedBytes.Add(lenBytes[0]);
                encodedBytes.Add(lenBytes[1]);
                encodedBytes.Add(lenBytes[2]);
                encodedBytes.Add(lenBytes[3]);
            }
            #endregion
            SendVoice(encodedBytes.ToArray());
        }
    }

    /// <summary>
    /// Copies the scene references, Channel and the enabled state from an XDataTalkFrameWrapper on
    /// the same GameObject when one is present. Awake runs before Start, so Start and the later
    /// handlers use these copied references.
    /// </summary>
    void Awake()
    {
        XDataTalkFrameWrapper xdata = GetComponent<XDataTalkFrameWrapper>();
        if (xdata != null)
        {
           this.enabled = xdata.enabled;
           this.SpeakFlag = xdata.SpeakFlag;
           this.TextFlag = xdata.TextFlag;
           this.BtnSpeak = xdata.BtnSpeak;
           this.BtnSend = xdata.BtnSend;
           this.VoiceItem = xdata.VoiceItem;
           this.RecordAudio = xdata.RecordAudio;
           this.Panel= xdata.Panel;
           this.Text = xdata.Text;
           this.Inp = xdata.Inp;
           this.Channel = xdata.Channel;
           this.WorldChannelAttr= xdata.WorldChannelAttr;
           this.AllianceChannelAttr= xdata.AllianceChannelAttr;
           this.LabaNum = xdata.LabaNum;
           this.TalkCountdownSprite= xdata.TalkCountdownSprite;
           this.TalkCountdownLabel= xdata.TalkCountdownLabel;
           this.Dbg= xdata.Dbg;
           this.TipInfo= xdata.TipInfo;
           this.AllianceIndicator= xdata.AllianceIndicator;
           this.LabWorldChatCoolDown= xdata.LabWorldChatCoolDown;
           this.RedPacketBtn = xdata.RedPacketBtn;

        }
    }
}
