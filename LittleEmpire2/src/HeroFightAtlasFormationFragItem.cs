/*
 * Fills one NGUI row in a list of formations for a hero. Assigning FormationConf triggers Refresh.
 * Refresh reads the user's formation, material and fragment views for that gid from data system
 * 201, then sets the icon, name, level, equip button, synthesis effect and the name of the hero
 * using the formation. Start wires two buttons. Synthesis hands the config to frame 241. Equip
 * sends a request for the current HeroInformationFrame hero, and on success reloads that hero and
 * closes frame 242.
 */
using UnityEngine;

using log4net;

using LittleEmpire2;
using LittleEmpire2.GameLogic;
using LittleEmpire2.GameLogic.DataSystem;
using LittleEmpire2.GameLogic.DataSystem.Extension;
using LittleEmpire2.GameLogic.UI;
using LittleEmpire2.GameLogic.UI.Extension;
using LittleEmpire2.GameLogic.UI.LogicFrame;
using LittleEmpire2.GameLogic.UI.Utils;
using LittleEmpire2.GameLogic.HttpMsgSender;
using LittleEmpire2.UnityEx;

using rpc;
using view;
using config;


public class HeroFightAtlasFormationFragItem : MonoBehaviour
{
    public GameObject GoIcon;
    public GameObject GoGearer;
    public UIButton BtnSynthesis;
    public UIButton BtnEquip;
    public UITable TabBtnCtl;
    public GameObject GoSynthesisEffect;
    public UILabel LabName;
    public UILabel LabLevel;
    public UILabel LabGearer;

    private PBFormationConf mFormationConf;
     
    /// <summary>
    /// Filled by Refresh. A null FormationView means the user has no level for this formation, and
    /// the equip button stays hidden.
    /// </summary>
    public PBViewUserFormation FormationView{ get; set; }
    public PBViewUserFormationFragment FormationFragView{ get; set; }
    public PBViewUserFormationMaterials FormationMaterialView{ get; set; }
    /// <summary>
    /// True once the fragment count reaches the fragment config's needNum.
    /// </summary>
    public bool IsSynthesisEnable{ get; set; }

    /// <summary>
    /// Refresh reads the UI fields immediately, so they must be assigned (normally by Awake) before
    /// this setter runs.
    /// </summary>
    public PBFormationConf FormationConf {
        get { return mFormationConf; }
        set {
            mFormationConf = value;
            Refresh();
        }
    }

    private void Awake() {
        var xData = this.gameObject.GetComponent<XDataHeroFightAtlasFormationFragItem>();
        if (xData != null) {
            this.enabled = xData.enabled;
            GoIcon = xData.GoIcon;
            GoGearer = xData.GoGearer;
            BtnSynthesis = xData.BtnSynthesis;
            BtnEquip = xData.BtnEquip;
            TabBtnCtl = xData.TabBtnCtl;
            GoSynthesisEffect = xData.GoSynthesisEffect;
            LabName = xData.LabName;
            LabLevel = xData.LabLevel;
            LabGearer = xData.LabGearer;
        }
    }

    /// <summary>
    /// The handlers read FormationConf and FormationView when clicked, so later reassignments are
    /// picked up without rewiring.
    /// </summary>
    private void Start() {
        UIEventListener.Get(BtnSynthesis.gameObject).onClick = (go) => {
            FightAtlasInformationFrame.FormationConf = FormationConf;
            LittleEmpire2.App.Game.GUIFrameMgr.Active(241);
        };
        UIEventListener.Get(BtnEquip.gameObject).onClick = (go) => {
            // Nothing is sent for a formation the user does not own.
            if (FormationView != null) {
                LittleEmpire2.GameLogic.HttpMsgSender.Http_HeroManagemnet_Sender.SendPBHeroEquipFormationMessage(FormationConf.gid,HeroInformationFrame.Hero.id,(msgReq,msgRsp) => {
                    // On success the hero is reloaded from data system 200 before the information
                    // frame refreshes, so the frame shows the new equipment. Frame 242 is closed
                    // only after that.
                    var ds = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(200) as DataSysWarrior;
                    HeroInformationFrame.Hero = ds.GetHero(HeroInformationFrame.HeroID);
                    HeroInformationFrame.Instance.Refresh();
                    HeroInformationFrame.Formation = FormationView;
                    LittleEmpire2.App.Game.GUIFrameMgr.DeActive(242, false);
                },(errReq,errRsp) => {
                    // Any failed request only shows a localised toast. No hero or frame state is
                    // changed.
                    UICommon.ShowToast( MultilanguageMgr.GetMutiText( "text_1047"),0);
                });
            }
        };
    }

    public void Refresh() {
        if (FormationConf != null) {
            var ds = LittleEmpire2.App.Game.DataSysMgr.GetDataSys(201) as DataSysItem;
            FormationView = ds.GetFormation(FormationConf.gid);
            FormationMaterialView = ds.GetFormationMaterial(FormationConf.gid);
            FormationFragView = ds.GetFormationFragment(FormationConf.gid);
            // The fragment config key is the formation gid plus 1000000, so gid 5 reads config
            // 1000005.
            var confFormationFragment = LittleEmpire2.App.Game.ConfigureMgr.GetFormationFragmentConf(FormationConf.gid + 1000000);
            // Missing views count as 0, so an unowned formation shows count 0 and level 0.
            int count = FormationMaterialView == null ? 0 : FormationMaterialView.count;
            int fragCount = FormationFragView == null ? 0 : FormationFragView.count;
            int curLv = FormationView == null ? 0 : FormationView.level;
            // Example: 30 fragments with needNum 30 enables synthesis, while 29 does not.
            IsSynthesisEnable = fragCount >= confFormationFragment.needNum ? true : false;
            
            GoIcon.GetComponent<LotteryItem>().RefreshItemByGid(FormationConf.gid, (int)FormationConf.quality, count, -1);
            LabName.text = MultilanguageMgr.GetMutiText(FormationConf.nameId);
            LabName.color = UIUtils.GetTextColorByHeroQuality(FormationConf.quality);
            // Level 0 hides the equip button and leaves the level label empty.
            BtnEquip.gameObject.SetActive(curLv == 0 ? false : true);
            LabLevel.text = curLv == 0 ? string.Empty : "Lv." + curLv.ToString();

            // The same comparison is computed again here to switch the synthesis effect tween on
            // or off.
            var isSynthesisEnable = fragCount >= confFormationFragment.needNum ? true : false;
            GoSynthesisEffect.SetTweenerStatus(isSynthesisEnable);

            // Hero Gearer
            var gearerName = GameLogicUtil.GetEquippedFormationHeroName(FormationConf.gid);
            // The gearer row is shown only when some hero has this formation equipped.
            if (!string.IsNullOrEmpty(gearerName)) {
                GoGearer.gameObject.SetActive(true);
                LabGearer.text = gearerName;
                
            } else {
                GoGearer.gameObject.SetActive(false);
            }
        } else {
            // A null config leaves the widgets as they were and only logs an error.
            Debug.LogError("---> NULL Conf");
        }
    }
}
