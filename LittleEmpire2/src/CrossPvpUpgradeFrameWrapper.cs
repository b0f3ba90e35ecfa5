/*
 * Fills a popup announcing a PVP grading change. It takes the icon and title from
 * forwardBattleUser.danGrading, then applies the EnterTop16 and OutOfTop16 flags kept on
 * CrossPvpEntryFrame. It clears each flag after using it, so the same message is not shown again.
 */
using LittleEmpire2;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.UI;
using UnityEngine;

public class CrossPvpUpgradeFrameWrapper : MonoBehaviour {
    public UISprite Icon;
    public UILabel Text;
    public UILabel TextCong;
    public GameObject GoCong;

    // Use this for initialization

    void Start() {

    }

    // Update is called once per frame

    void Update() {

    }


    private void InitCrossPvpUpgrade() {
        DataSysUser user = App.Game.DataSysMgr.GetDataSys((int) DataSysID.DS_USER) as DataSysUser;
        Icon.spriteName = "Rank" + user.ViewUser.forwardBattleUser.danGrading;
        // Only gradings 2 to 5 set a title here; any other value leaves the label's previous text.
        switch (user.ViewUser.forwardBattleUser.danGrading) {
            case 2:
                Text.text = MultilanguageMgr.GetMutiText("text_2521");
                break;
            case 3:
                Text.text = MultilanguageMgr.GetMutiText("text_2522");
                break;
            case 4:
                Text.text = MultilanguageMgr.GetMutiText("text_2523");
                break;
            case 5:
                Text.text = MultilanguageMgr.GetMutiText("text_2524");
                break;
        }

        // Entering the top 16 replaces the title and uses the "Rank6" sprite.
        if (CrossPvpEntryFrame.EnterTop16) {
            Text.text = MultilanguageMgr.GetMutiText("text_2528");
            Icon.spriteName = "Rank6";
            CrossPvpEntryFrame.EnterTop16 = false;
        }
        // Built after the top-16 override, so the congratulation text embeds whichever title was
        // chosen above.
        TextCong.text = MultilanguageMgr.GetMutiText("text_2520").Replace("{0}", Text.text);
        // Leaving the top 16 overwrites both texts and hides GoCong. If both flags were set, this
        // result wins for the text, but the icon stays "Rank6".
        if (CrossPvpEntryFrame.OutOfTop16) {
            CrossPvpEntryFrame.OutOfTop16 = false;
            TextCong.text = MultilanguageMgr.GetMutiText("text_2544");
            Text.text = MultilanguageMgr.GetMutiText("text_2545");
            GoCong.SetActive(false);
        }
    }

    void OnCrossPvpUpgradeClose() {
        App.Game.GUIFrameMgr.DeActive((int) GUIFrameID.CrossPvpUpgradeFrame);
    }

    void Awake() {
        XDataCrossPvpUpgradeFrameWrapper comp = this.GetComponent<XDataCrossPvpUpgradeFrameWrapper>();
        if (comp != null) {
            this.enabled = comp.enabled;
            this.Icon = comp.Icon;
            this.Text = comp.Text;
            this.TextCong = comp.TextCong;
            this.GoCong = comp.GoCong;
        }
    }
}
