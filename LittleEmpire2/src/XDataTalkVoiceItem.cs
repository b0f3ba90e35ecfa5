/*
 * Holds the widgets of one talk entry. These are name, title, text, duration and date-time labels,
 * plus frame, texture, avatar and voice sprites. It also has voice, VIP and red packet objects, a
 * red packet description label, and download-waiting, download, play and send indicators. Awake
 * registers it with CodeUpdateManager.
 */
using UnityEngine;

public class XDataTalkVoiceItem : MonoBehaviour {

    #region var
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
    #endregion

    #region mono
    void Awake() {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    #endregion
}
