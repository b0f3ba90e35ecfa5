/*
 * Holds an AudioSource, a UIInput, labels, a sprite, GameObjects and an int Channel, all set in
 * the inspector. Awake registers its GameObject with the CodeUpdateManager singleton; no method
 * here reads the fields.
 */
using UnityEngine;

public class XDataTalkFrameWrapper : MonoBehaviour
{
    private void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(base.GetType().Name, base.gameObject);
    }

    public AudioSource RecordAudio;
    /// <summary>
    /// Defaults to 0 unless the scene or prefab stores another value.
    /// </summary>
    public int Channel;
    public GameObject SpeakFlag;
    public GameObject TextFlag;
    public GameObject BtnSpeak;
    public GameObject BtnSend;
    public GameObject VoiceItem;
    public GameObject Panel;
    public UILabel Text;
    public UIInput Inp;
    public GameObject WorldChannelAttr;
    public GameObject AllianceChannelAttr;
    public UILabel LabaNum;
    public UISprite TalkCountdownSprite;
    public UILabel TalkCountdownLabel;
    public UILabel Dbg;
    public UILabel TipInfo;
    public GameObject AllianceIndicator;
    public UILabel LabWorldChatCoolDown;
    public GameObject RedPacketBtn;
}
