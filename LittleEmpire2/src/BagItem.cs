/*
 * Drives one bag slot. RefreshItem stores the slot's gid, count and view record, resets its
 * widgets, fills them by the category the gid falls in, and ends with
 * LotteryItem.RefreshItemByGid. The click handlers later read those stored values: OnClick and
 * ShowDesc open info frames, while ClickButton records the slot index for the bag's next refresh
 * and then uses the item, opens the use-count frame, or requests fragment synthesis. SetCountBar
 * turns a fragment count into a bar width, a label and a button state. Awake copies widget
 * references from an XDataBagItem component when one is present.
 */
using UnityEngine;
using ProtoBuf;
using LittleEmpire2;
using LittleEmpire2.GameLogic.UI;
using config;
using view;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI.Utils;

public class BagItem : MonoBehaviour {
    public LotteryItem lotteryItem;
    public GameObject UseButton;
    public GameObject ItemUseButton;
    public UILabel ButtonText;
    public UISprite SpriteBar;
    public UILabel FragmentNumber;
    public GameObject AleadyWear;

    /// <summary>
    /// Full bar width in widget units; SetCountBar scales the fill against it, and the other
    /// categories set the bar straight to it.
    /// </summary>
    public static readonly int Width = 120;

    /// <summary>
    /// Set only by RefreshItem and read by ClickButton, ShowDesc and OnClick, so those handlers act
    /// on the last refreshed entry.
    /// </summary>
    private int gid;
    private int count;
    private IExtensible view;
    public GameObject BorderAnimeObj;


    public void RefreshItem(int gid, int count, IExtensible view) {
        this.gid = gid;
        this.count = count;
        this.view = view;
        // Stays -1 unless an equipment or artifact view supplies a level, and is then passed to
        // RefreshItemByGid.
        int itemLevel = -1;
        // Every widget is reset first because the same slot object is reused for different gids;
        // each branch below turns on only what its category needs.
        AleadyWear.SetActive(false);
        UseButton.SetActive(false);
        ItemUseButton.SetActive(false);
        FragmentNumber.text = string.Empty;
        ButtonText.text = string.Empty;
        ButtonText.GetComponent<TweenScale>().enabled = false;

        if (((GlobalType)gid).IsItem()) {
            PBItemConf itemConf = App.Game.ConfigureMgr.GetItemConf(gid);
            // The use button follows the item config's canUse flag.
            ItemUseButton.SetActive(itemConf.canUse);
            UseButton.GetComponent<BoxCollider>().enabled = true;
            ButtonText.text = MultilanguageMgr.GetMutiText("text_453");
            SpriteBar.width = Width; //进度条染色
        }
        else if (((GlobalType)gid).IsEquip()) {
            PBViewEquip viewEquip = (PBViewEquip)view;
            // The explicit cast above throws for a view of another type, while a null view skips
            // the level and leaves itemLevel at -1.
            if (viewEquip != null) {
                this.lotteryItem.ViewEquip = viewEquip;
                itemLevel = viewEquip.level;
            }
            SpriteBar.width = Width; //进度条染色
        }
        else if (((GlobalType)gid).IsGem()) {
            SpriteBar.width = Width; //进度条染色
        }
        else if (((GlobalType)gid).IsArtifact()) {
            PBViewHeroArtifact viewArtifact = (PBViewHeroArtifact)view;
            if (viewArtifact != null) {
                itemLevel = viewArtifact.level;
            }
            AleadyWear.SetActive(false);
            SpriteBar.width = Width; //进度条染色
        }
        else if (((GlobalType)gid).IsSkill()) {
        }
        else if (((GlobalType)gid).IsHeroSoul()) {
            UseButton.SetActive(false);
            PBViewSoulFragment soulFragment = (PBViewSoulFragment)view;
            int soulCount = soulFragment.count;
            FragmentNumber.text = soulCount.ToString();
        }
        else if (((GlobalType)gid).IsEquipFragment()) {
            PBViewEquipFragment equipFragment = (PBViewEquipFragment)view;
            // The config is looked up by the view's own gid; its synthesisCount is the number
            // required, which SetCountBar compares with the owned count.
            PBEquipFragmentConf conf = App.Game.ConfigureMgr.GetEquipFragmentConf(equipFragment.gid);

            UseButton.SetActive(true);

            int current = equipFragment.count;
            int total = conf.synthesisCount;
            SetCountBar(current, total);
        }
        else if (((GlobalType)gid).IsSkillFragment()) {
        }
        // Runs for every category, including those whose branch above is empty.
        this.lotteryItem.RefreshItemByGid(gid, itemLevel, count);


        // Done after RefreshItemByGid so the suffix is appended to the name text that call leaves;
        // star level 3 adds "+3".
        if (((GlobalType)gid).IsArtifact()) {
            PBViewHeroArtifact artifact = view as PBViewHeroArtifact;
            if (artifact != null && artifact.starLevel > 0) {
                this.lotteryItem.NameText.text += string.Format("+{0}", artifact.starLevel);
            }
        }

        // to make the parent grid splat item evenly
        this.gameObject.SetActive(false);
        // Invoke finds the method by its name string, so RealShow must keep that exact name.
        Invoke("RealShow", 0.02f);
    }

    private void RealShow() {
        this.gameObject.SetActive(true);
    }

    void OnClick() {
        if (((GlobalType)gid).IsHeroSoul()) {
            ArtifactAdventureListFrame frame = (ArtifactAdventureListFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ArtifactAdventureListFrame);
            frame.SetSoulConfig(App.Game.ConfigureMgr.GetSoulConf(gid));
            App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactAdventureListFrame);
        }

    }
    public void ClickButton() {
        int index;
        // The slot index is the parent object's name after its first four characters; a parent
        // named "item7" gives 7, and a non-numeric remainder falls back to 0.
        if (!int.TryParse(this.transform.parent.name.Substring(4), out index))
            index = 0;


        BagFrameWrapper.NextRefreshStartIndex = index;
        DataSysUser dataUser = App.Game.DataSysMgr.GetDataSys(DataSysType.User) as DataSysUser;
        if (((GlobalType)gid).IsItem()) {
            PBItemConf itemConf = App.Game.ConfigureMgr.GetItemConf(gid);
            // Multi-use items with more than one in stock open the count chooser instead of
            // sending a single use.
            if (itemConf.manyUse && ((PBViewItem)view).count > 1) {
                // For config types 5 and 6, the chooser's maximum is also bounded by how many of a
                // related item (boxGid or boxKey) the user holds; if the user holds none of it, a
                // single use is sent instead.
                if (itemConf.type == 5) {

                    PBViewItem boxGidItem = dataUser.ViewUser.items.Find(e => e.gid == itemConf.boxGid);
                    if (boxGidItem == null) {
                        App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUISendUpwardsMsg(this.gameObject, "UseItem", (PBViewItem)this.view));
                    }
                    else {
                        int count = boxGidItem.count;
                        int min = Mathf.Min(count, ((PBViewItem)view).count);
                        // Example: 3 of the related item, 10 of this item and maxUseNum 5 give
                        // Min(3, 10) = 3, then Min(3, 5) = 3.
                        UseCountFrame.Instance.ShowUseCountFrame(((PBViewItem)view).id, ((PBViewItem)view).gid, Mathf.Min(min, itemConf.maxUseNum));
                    }
                }
                else if (itemConf.type == 6) {
                    PBViewItem boxGidItem = dataUser.ViewUser.items.Find(e => e.gid == itemConf.boxKey);
                    if (boxGidItem == null) {
                        App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUISendUpwardsMsg(this.gameObject, "UseItem", (PBViewItem)this.view));
                    }
                    else {
                        int count = boxGidItem.count;
                        int min = Mathf.Min(count, ((PBViewItem)view).count);
                        UseCountFrame.Instance.ShowUseCountFrame(((PBViewItem)view).id, ((PBViewItem)view).gid, Mathf.Min(min, itemConf.maxUseNum));
                    }
                }
                else {
                    // Only stock and maxUseNum bound the count here: 10 in stock with maxUseNum 5
                    // allows 5.
                    UseCountFrame.Instance.ShowUseCountFrame(((PBViewItem)view).id, ((PBViewItem)view).gid, Mathf.Min(((PBViewItem)view).count, itemConf.maxUseNum));
                }
            }
            else if (gid == 50000064) {//技能重置材料
                // The use is sent once when any hero skill has a level that is not 0; the toast
                // shows only when every skill is already at level 0.
                bool isSkillReset = false;
                // The skill check runs inside the dialog callback, so skills are inspected only
                // after the player confirms, and cancelling does nothing.
                UICommon.ShowCommonDlg(MultilanguageMgr.GetMutiText("text_1877"),
                    delegate(bool confirm) {
                        if (confirm) {
                            dataUser.ViewUser.heroSkill.ForEach(delegate(PBViewSkill skill) {
                                if (skill.level != 0) {
                                    isSkillReset = true;
                                }
                            });
                            if (isSkillReset) {
                                // This path calls the bag wrapper directly rather than sending the
                                // upward message that the other use paths send.
                                BagFrame.Instance.CallWapperFunction("UseItem", this.view);
                            }
                            else {
                                UICommon.ShowToast(MultilanguageMgr.GetMutiText("text_1880"), 0);
                            }
                        }
                    }, true);
            }
            else {
                App.Game.GUIFrameMgr.GUIMsgMgr.SendMsg(new GUISendUpwardsMsg(this.gameObject, "UseItem", (PBViewItem)this.view));
            }

        }
        else if (((GlobalType)gid).IsEquipFragment()) {

            // Synthesis is requested by the fragment gid. A successful response rebuilds the bag,
            // plays a sound and shows a toast with the count used and the item name; a failed
            // response does nothing here.
            LittleEmpire2.GameLogic.HttpMsgSender.HttpItemSender.SendEquipFragmentSynthesisRequset(gid, delegate(rpc.PBBaseMessage req, rpc.PBBaseMessage msg) {
                if (msg.synthesisEquip.commonResponse.success) {
                    BagFrame.Instance.CallWapperFunction("RefreshBag", null);
                    string name = ((GlobalType)gid).GetName();

                    App.SoundMgr.Play(LittleEmpire2.Base.Sound.AudioResources.levelup, false, false, 1.0f);

                    PBEquipFragmentConf fragConf = App.Game.ConfigureMgr.GetEquipFragmentConf(gid);
                    UICommon.ShowToast(string.Format(MultilanguageMgr.GetMutiText("text_693"), fragConf.synthesisCount.ToString(), name));
                }
            });
        }
        else {
            // SynButton has an empty body, so clicking any other category has no effect.
            SynButton();
        }
    }

    /// <summary>
    /// Chooses the info view by category: equipment tips, the adventure list frame for fragments
    /// and hero souls, an artifact view that depends on its conf type, and generic icon tips for
    /// everything else.
    /// </summary>
    public void ShowDesc() {
        Debug.Log("--> ShowDesc: " + gid);
        if (((GlobalType)gid).IsEquip()) {
            PBViewEquip viewEquip = (PBViewEquip)view;
            EquipItemInformationFrame.Instance.ShowEquipTips(viewEquip);
        }
        else if (((GlobalType)gid).IsEquipFragment()) {
            PBEquipFragmentConf equipFragmentConf = App.Game.ConfigureMgr.GetEquipFragmentConf(gid);
            ArtifactAdventureListFrame frame = (ArtifactAdventureListFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ArtifactAdventureListFrame);
            frame.SetEquipFragmentConfig(equipFragmentConf);
            App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactAdventureListFrame);
        }
        else if (((GlobalType)gid).IsArtifact()) {
            PBViewHeroArtifact artifact = (PBViewHeroArtifact)view;
            // Artifacts with conf type 1 use the generic tips with their level; other artifacts
            // open the intro frame, which is given the artifact before it is activated.
            if (artifact.GetConfType() == 1) {
                UIUtils.OnIconClickShowTips(gid, artifact.level);
            }
            else {
                ArtifactIntroFrame artifactIntroFrame = ArtifactIntroFrame.Instance;
                artifactIntroFrame.Artifact = artifact;
                App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactIntroFrame);
            }
        }
        else if (((GlobalType)gid).IsHeroSoul()) {
            ArtifactAdventureListFrame frame = (ArtifactAdventureListFrame)App.Game.GUIFrameMgr.GetFrame(GUIFrameID.ArtifactAdventureListFrame);
            frame.SetSoulConfig(App.Game.ConfigureMgr.GetSoulConf(gid));
            App.Game.GUIFrameMgr.Active(GUIFrameID.ArtifactAdventureListFrame);
        }
        else {
            UIUtils.OnIconClickShowTips(gid);
        }
    }

    public void SynButton() {
    }

    /// <summary>
    /// Example: 30 of 50 shows "30/50", disables the use collider and sets width round(0.6 × 120) =
    /// 72. 60 of 50 shows the ready text, enables the collider and the border effect, and caps the
    /// computed 144 to 120.
    /// </summary>
    void SetCountBar(int current, int total) {
        UITweener[] tw = SpriteBar.gameObject.GetComponents<UITweener>();
        if (tw != null) {
            foreach (UITweener t in tw) {
                // Tweens play only when the count exceeds the requirement, while the ready state
                // below starts at equality, so a count equal to total is ready but not animated.
                t.enabled = current > total ? true : false;
                if (t.enabled) {
                    // Resetting before PlayForward restarts the tween from its start on every
                    // refresh.
                    t.ResetToBeginning();
                    t.PlayForward();
                }
            }
        }

        if (current >= total) {
            FragmentNumber.text = MultilanguageMgr.GetMutiText("text_76");
            UseButton.GetComponent<BoxCollider>().enabled = true;
            BorderAnimeObj.SetActive(true);
        }
        else {
            FragmentNumber.text = current.ToString() + "/" + total.ToString();
            UseButton.GetComponent<BoxCollider>().enabled = false;
            BorderAnimeObj.SetActive(false);
        }

        // Multiplying by 1.0f forces float division, so counts below total don't truncate to zero.
        int barWidth = Mathf.RoundToInt(((1.0f * current) / total) * Width);
        if (barWidth > Width) {
            barWidth = Width;
        }
        this.SpriteBar.width = barWidth; //进度条染色
    }

    /// <summary>
    /// When an XDataBagItem is present, its references replace the serialized ones. The lottery
    /// item reuses the LotteryItem already on that object or adds one.
    /// </summary>
    void Awake() {
        XDataBagItem x = GetComponent<XDataBagItem>();
        if (x != null) {
            enabled = x.enabled;
            if (x.lotteryItem != null) {
                lotteryItem = x.lotteryItem.gameObject.GetComponent<LotteryItem>();
                if (lotteryItem == null) {
                    lotteryItem = x.lotteryItem.gameObject.AddComponent<LotteryItem>();
                }
            }
            UseButton = x.UseButton;
            ItemUseButton = x.ItemUseButton;
            ButtonText = x.ButtonText;
            SpriteBar = x.SpriteBar;
            FragmentNumber = x.FragmentNumber;
            AleadyWear = x.AleadyWear;
            BorderAnimeObj = x.BorderAnimeObj;
        }
    }
}
