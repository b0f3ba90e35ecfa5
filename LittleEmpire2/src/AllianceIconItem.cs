/*
 * One choosable alliance icon. It stores a gid and shows the sprite for that gid cast to
 * GlobalType. On click it sends the gid upward as ChooseAllianceIcon through the GUI message
 * manager, requiring a receiver.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Extension;
using config;
using UnityEngine;

public class AllianceIconItem : MonoBehaviour {
    public UISprite Icon;

    private int iconRelatedGid;

    public void InitIconDataByGid(int gid) {
        iconRelatedGid = gid;
        Icon.SetSpriteNameByGlobalType((GlobalType)iconRelatedGid);
    }

    /// <summary>
    /// Sends the gid set by InitIconDataByGid, which is 0 before that call.
    /// </summary>
    void OnClick() {
        App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(
            new GUISendUpwardsMsg(this.gameObject, "ChooseAllianceIcon", iconRelatedGid, SendMessageOptions.RequireReceiver));
    }

    void Awake() {
        XDataAllianceIconItem xdata = this.GetComponent<XDataAllianceIconItem>();
        if(null != xdata) {
            this.enabled = xdata.enabled;
            Icon = xdata.Icon;
        }
    }
}
