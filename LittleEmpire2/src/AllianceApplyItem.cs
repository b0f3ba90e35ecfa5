/*
 * Shows one applicant in the alliance's join-request list and lets the player accept them. Awake
 * copies scene references from an XDataAllianceApplyItem when one is present, and Start hides
 * State and wires the accept button to OnClick. InitAllianceApplyItem stores the applicant and
 * fills the picture, name, level and location labels. OnClick reads the stored user's id, so a
 * user must have been stored before the button is pressed.
 */
using LittleEmpire2;
using LittleEmpire2.Base.Util;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Utils;
using UnityEngine;
using GameLogic = LittleEmpire2.GameLogic;

public class AllianceApplyItem : MonoBehaviour {
    public GameObject Pic;
    public GameObject Name;
    public GameObject Location;
    public GameObject State;
    public GameObject Level;
    public UIButton BtnAccept;

    private view.PBViewUserSimple user;
    public int ID;

    /// <summary>
    /// When the XData component is missing, every field keeps the value it was given in the scene.
    /// </summary>
    void Awake() {
        XDataAllianceApplyItem xdata = this.GetComponent<XDataAllianceApplyItem>();
        if(null != xdata) {
            this.enabled = xdata.enabled;
            Pic = xdata.Pic;
            Name = xdata.Name;
            Location = xdata.Location;
            State = xdata.State;
            Level = xdata.Level;
            BtnAccept = xdata.BtnAccept;
            ID = xdata.ID;
        }
    }

    /// <summary>
    /// Clicking only the accept button triggers the accept. The row itself does not.
    /// </summary>
    void Start() {
        State.SetActive(false);
        UIEventListener.Get(BtnAccept.gameObject).onClick = delegate (GameObject go) {
            OnClick();
        };
    }

    void InitAllianceApplyItem(view.PBViewUserSimple us) {
        user = us;

        // The quality found for the user's destiny picks both the picture frame sprite and its
        // tint colour.
        int quality =
            LittleEmpire2.App.Game.ConfigureMgr.GetDestinyQuality(
                user.destiny);

        // Pic must carry a LotteryItem component, since all three lines below read it without a
        // null check.
        Pic.GetComponent<LotteryItem>().Icon.spriteName = UIUtils.GetUserIcon(user.icon);
        Pic.GetComponent<LotteryItem>().IconBackGound.spriteName = UIUtils.GetUserPlayerFrameByQuality(quality);
        Pic.GetComponent<LotteryItem>().IconBackGoundTex.color = UIUtils.GetTextColorByHeroQuality(quality);

        Name.GetComponent<UILabel>().text = user.name;
        // Levels are zero-based, so level 0 is shown as 1.
        Level.GetComponent<UILabel>().text = (user.level + 1).ToString();
        Location.GetComponent<UILabel>().text = user.address;
    }

    /// <summary>
    /// Refuses before sending when the alliance is full, for example 30 members at a cap of 30.
    /// </summary>
    void OnClick() {
        DataSysUser dataUser = (DataSysUser)LittleEmpire2.App.Game.DataSysMgr.GetDataSys(GameLogic.DataSystem.DataSysType.DataSysUser);
        config.PBAllianceLevelConf allianceLevelConfigure = LittleEmpire2.App.Game.ConfigureMgr.GetAllianceLvConf(dataUser.ViewUser.alliance.allianceSimple.level);
        // The test uses >=, so a member count already above the cap is refused as well.
        if(dataUser.ViewUser.alliance.members.Count >= allianceLevelConfigure.maxMemberCount) {
            UICommon.ShowToast(MultilanguageMgr.GetMutiText("error_407"), 0);
            return;
        }

        // Whether the request is accepted is decided by the server reply.
        HttpAllianceSender.SendPBAllianceAllowRequestMessage(user.id);
    }
}
